// Stand-in for Unity's cameras, renderers, animators, audio and textures: they keep the state the
// scripts set, and answer visibility from positions and sizes, as there is no renderer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StbImageWriteSharp;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
	}

	public static class GeometryUtility
	{
		/// <summary>The four side planes of the orthographic view, facing inwards.</summary>
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			Vector3 p = camera.transform.position;
			float h = camera.orthographicSize, w = h * Screen.width / Screen.height;
			return new[]
			{
				new Plane(Vector3.right, p + Vector3.left * w),
				new Plane(Vector3.left, p + Vector3.right * w),
				new Plane(Vector3.up, p + new Vector3(0f, -h, 0f)),
				new Plane(new Vector3(0f, -1f, 0f), p + Vector3.up * h)
			};
		}

		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			Vector3 e = bounds.extents;
			return planes.All(p => p.GetDistanceToPoint(bounds.center + new Vector3(Math.Sign(p.normal.x) * e.x, Math.Sign(p.normal.y) * e.y, Math.Sign(p.normal.z) * e.z)) >= 0f);
		}
	}

	public class Material : Object
	{
	}

	public class Renderer : Component
	{
		public int sortingOrder;

		public Material material;

		/// <summary>The size of the art, set by the host; the bounds scale it with the object.</summary>
		public Vector3 size = Vector3.one;

		public Bounds bounds => new Bounds(this.transform.position, Vector3.Scale(this.size, new Vector3(Math.Abs(this.transform.localScale.x), Math.Abs(this.transform.localScale.y), 1f)));
	}

	public class SpriteRenderer : Renderer
	{
	}

	public class Animator : Behaviour
	{
		public readonly List<string> triggers = new List<string>();

		internal readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public void SetTrigger(string name) => this.triggers.Add(name);

		public void SetBool(string name, bool value) => this.values[name] = value;

		public void SetFloat(string name, float value) => this.values[name] = value;

		public bool GetBool(string name) => this.values.TryGetValue(name, out object v) && (bool)v;

		public float GetFloat(string name) => this.values.TryGetValue(name, out object v) ? (float)v : 0f;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool mute;

		public bool isPlaying { get; private set; }

		public void Play() => this.isPlaying = true;

		/// <summary>Counts as playing from the call on, as Unity's does.</summary>
		public void PlayDelayed(float delay) => this.isPlaying = true;

		public void Stop() => this.isPlaying = false;

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Debug.Log("PlayClipAtPoint " + clip.name);
		}
	}

	public enum TextureFormat
	{
		RGB24 = 3
	}

	public class Texture2D : Object
	{
		private readonly int width, height;

		private readonly byte[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			this.pixels = new byte[width * height * 3];
		}

		/// <summary>There is no renderer, so the screen read is blank.</summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			Array.Clear(this.pixels);
		}

		public void Apply()
		{
		}

		public byte[] EncodeToPNG()
		{
			using MemoryStream stream = new MemoryStream();
			new ImageWriter().WritePng(this.pixels, this.width, this.height, ColorComponents.RedGreenBlue, stream);
			return stream.ToArray();
		}
	}
}
