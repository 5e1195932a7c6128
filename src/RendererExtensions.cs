/*
 * Extension that reports whether a renderer's world bounding box intersects a camera's view
 * frustum.
 */
using UnityEngine;
public static class RendererExtensions{
		
	public static bool IsVisibleFrom(this Renderer renderer, Camera camera)
    {
    var planes = GeometryUtility.CalculateFrustumPlanes(camera);
    return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
	}
}
