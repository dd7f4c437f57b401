// Stand-in for Unity's engine, written from what the scripts in src/ call: Unity is not rebuilt here.
// Bodies, rays and the camera: no gravity, and every active object is a unit box at its position.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 position => transform.position;

		public void MovePosition(Vector3 position) => transform.position = position;

		/// <summary>Mass 1: velocity grows by the force times the frame's time, whatever the mode.</summary>
		public void AddForce(Vector3 force) => velocity = velocity + force * Time.deltaTime;

		public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddForce(new Vector3(x, y, z));
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Transform transform;
		public Collider collider;
	}

	public class Collision
	{
		public GameObject gameObject;

		public Collision(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}
	}

	public class Collider : Component
	{
		/// <summary>Its own box only.</summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Physics.Enters(gameObject, ray.origin, ray.direction, maxDistance, out hitInfo);
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) => Nearest(origin, direction, float.PositiveInfinity, out hitInfo);

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo) => Nearest(start, end - start, Vector3.Distance(start, end), out hitInfo);

		static bool Nearest(Vector3 origin, Vector3 direction, float maxDistance, out RaycastHit hitInfo)
		{
			hitInfo = default;
			foreach (GameObject objeto in GameObject.scene)
				if (objeto.activeSelf && Enters(objeto, origin, direction, maxDistance, out RaycastHit hit) && (hitInfo.collider == null || hit.distance < hitInfo.distance))
					hitInfo = hit;
			return hitInfo.collider != null;
		}

		/// <summary>Whether the ray enters objeto's box within maxDistance; a ray that starts inside it does not.</summary>
		internal static bool Enters(GameObject objeto, Vector3 origin, Vector3 direction, float maxDistance, out RaycastHit hit)
		{
			hit = default;
			N.Vector3 o = origin, d = N.Vector3.Normalize(direction), c = objeto.transform.position;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float t1 = (c[i] - 0.5f - o[i]) / d[i], t2 = (c[i] + 0.5f - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			if (!(near > 0 && near <= far && near <= maxDistance)) return false;
			hit = new RaycastHit { point = o + d * near, distance = near, transform = objeto.transform, collider = objeto.collider };
			return true;
		}
	}

	public class Camera : Component
	{
		/// <summary>The camera of the object tagged MainCamera.</summary>
		public static Camera main => GameObject.FindWithTag("MainCamera")?.camera;

		/// <summary>Straight ahead (+z), the screen's centre on the camera's axis, 100 pixels to a world unit.</summary>
		public Ray ScreenPointToRay(Vector3 position) =>
			new Ray(transform.position + new Vector3((position.x - Screen.width / 2f) / 100, (position.y - Screen.height / 2f) / 100, 0), Vector3.forward);
	}
}
