// Stand-in for the Unity engine's physics, plainly: a rigidbody that moves, fades by its drag and comes
// to rest, colliders, the contacts' Collision, a camera looking straight down and a raycast onto flat ground.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		internal const float RestSpeed = 0.1f;

		public Vector3 velocity { get; set; }
		public float drag { get; set; }
	}

	public class Collider : Component
	{
		public bool isTrigger { get; set; }
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }

		public Collision(GameObject other) { gameObject = other; }

		public Transform transform { get { return gameObject.transform; } }
		public Collider collider { get { return gameObject.collider; } }
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 10;
		public float aspect { get; set; }

		// Looking straight down: the screen's x runs along the world's x, its y along the world's z
		public Ray ScreenPointToRay(Vector3 position)
		{
			float fUnitsPerPixel = 2 * orthographicSize / Screen.height;
			Vector3 centre = transform.position;
			return new Ray
			{
				origin = new Vector3(centre.x + (position.x - Screen.width / 2f) * fUnitsPerPixel, centre.y,
									 centre.z + (position.y - Screen.height / 2f) * fUnitsPerPixel),
				direction = new Vector3(0, -1, 0)
			};
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
		{
			foreach (GameObject go in Engine.s_listObjects)
				if (go.active && go.collider != null && (layerMask & (1 << go.layer)) != 0)
				{
					hit = new RaycastHit { point = new Vector3(ray.origin.x, go.transform.position.y, ray.origin.z) };
					return true;
				}
			hit = new RaycastHit();
			return false;
		}
	}

	public static class LayerMask
	{
		static List<string> s_listLayers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "", "", "" };

		public static int NameToLayer(string layerName)
		{
			if (!s_listLayers.Contains(layerName))
				s_listLayers.Add(layerName);
			return s_listLayers.IndexOf(layerName);
		}
	}
}
