// Stand-in for UnityEngine's cameras, colliders, ray casts, renderers, sound and art: no device is driven.
using System;
using System.Linq;

namespace UnityEngine
{
	// Looks along +z from its position, without rotation.
	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5f, fieldOfView = 60f, nearClipPlane = 0.3f;

		// The live camera whose object is tagged "MainCamera".
		public static Camera main { get { return Engine.Live().OfType<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera"); } }

		float PixelsPerUnit(float depth)
		{
			return Screen.height / 2f / (orthographic ? orthographicSize : depth * (float)Math.Tan(fieldOfView * Math.PI / 360));
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 d = p - transform.position;
			float k = PixelsPerUnit(d.z);
			return new Vector3(Screen.width / 2f + d.x * k, Screen.height / 2f + d.y * k, d.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			float k = PixelsPerUnit(s.z);
			return transform.position + new Vector3((s.x - Screen.width / 2f) / k, (s.y - Screen.height / 2f) / k, s.z);
		}

		public Ray ScreenPointToRay(Vector3 s)
		{
			Vector3 near = ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane));
			return orthographic ? new Ray(near, new Vector3(0, 0, 1)) : new Ray(transform.position, near - transform.position);
		}
	}

	// A collider's bounds: its object's position and scale (a unit box).
	public class Collider : Component
	{
		public Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }
	}

	public class BoxCollider : Collider { }
	public class MeshCollider : Collider { }
	public class Rigidbody : Component { }

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer { }

	public static class Physics
	{
		// The nearest live collider that the ray meets.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (Collider c in Engine.Live().OfType<Collider>())
			{
				float d;
				if (c.bounds.IntersectRay(ray, out d) && d < hit.distance)
					hit = new RaycastHit { point = ray.origin + ray.direction * d, distance = d, collider = c };
			}
			return hit.collider != null;
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	// Plays by printing the clip's name.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play() { Debug.Log("sound " + clip.name); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Debug.Log("sound " + clip.name + " at " + position); }
	}

	// Blank art of a size.
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class TextAsset : Object
	{
		public string text;
		public TextAsset(string text) { this.text = text; }
		public override string ToString() { return text; }
	}

	public class GUIText : Behaviour
	{
		public string text;
	}
}
