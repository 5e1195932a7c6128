/*
 * Runs in edit mode too, copying SortingOrder truncated to int (2.7 gives 2) into the renderer
 * each frame, and removes itself when there is no renderer.
 */
using UnityEngine;
[ExecuteInEditMode]

public class SortingOrderUpdate : MonoBehaviour
{
    public float SortingOrder;
    private Renderer cachedRenderer;
 
    void Start()
    {
        cachedRenderer = renderer;
 
        if(!cachedRenderer)
        {
            Destroy(this);
        }
    }
 
    void Update()
    {
        cachedRenderer.sortingOrder = (int)SortingOrder;
    }
}
