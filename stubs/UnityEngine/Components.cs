// Stand-in for the Unity engine's built-in components and assets. There is no physics simulation,
// sound or rendering: each keeps what was asked of it, so a run can read it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		// Sums of what was applied, in world axes.
		public Vector3 force;
		public Vector3 torque;

		public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force) { force += f; }

		public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddForce(new Vector3(x, y, z)); }

		public void AddRelativeForce(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddForce(transform.rotation * new Vector3(x, y, z)); }

		public void AddTorque(float x, float y, float z) { torque += new Vector3(x, y, z); }

		public void AddRelativeTorque(float x, float y, float z) { torque += transform.rotation * new Vector3(x, y, z); }
	}

	// Each collider is a box of the given size around its object's position.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);

		// Distance along the ray to the box, or -1 when the ray misses it.
		internal float Distance(Ray ray)
		{
			Vector3 c = transform.position;
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] low = { c.x - size.x / 2, c.y - size.y / 2, c.z - size.z / 2 };
			float[] high = { c.x + size.x / 2, c.y + size.y / 2, c.z + size.z / 2 };
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				if (direction[i] == 0)
				{
					if (origin[i] < low[i] || origin[i] > high[i])
						return -1;
					continue;
				}
				float t1 = (low[i] - origin[i]) / direction[i], t2 = (high[i] - origin[i]) / direction[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		// Finds the nearest collider on the ray.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (Collider c in Host.objects.SelectMany(o => o.components.OfType<Collider>()))
			{
				float d = c.Distance(ray);
				if (d >= 0 && d < nearest)
				{
					nearest = d;
					hitInfo.transform = c.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5;

		// The camera tagged MainCamera.
		public static Camera main
		{
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		// An orthographic view along +z: the screen's height spans twice orthographicSize.
		public Ray ScreenPointToRay(Vector3 position)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 p = transform.position;
			Vector3 origin = new Vector3(p.x + (position.x - Screen.width / 2f) * unit, p.y + (position.y - Screen.height / 2f) * unit, p.z);
			return new Ray(origin, Vector3.forward);
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}

	public class Texture : Object { }

	// A blank placeholder: only its name tells it apart.
	public class Texture2D : Texture { }
}
