// Stands in for the Unity engine: plain physics (bodies move in straight lines, colliders are boxes) and the camera.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag, angularDrag;
		public bool isKinematic;
		internal readonly HashSet<Collider> touching = new HashSet<Collider>();

		/// <summary>An impulse in the body's own axes, for a mass of 1.</summary>
		public void AddRelativeForce(Vector3 force, ForceMode mode) => velocity += transform.rotation * force;
		public void Sleep() => velocity = Vector3.zero;
	}

	/// <summary>A box round its object, of the size the host sets, not turned with it.</summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest box the ray enters; triggers are left out.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = default;
			direction.Normalize();
			float best = float.MaxValue;
			foreach (var c in Engine.Live<Collider>().Where(c => !c.isTrigger))
			{
				if (Enter(origin, direction, c.transform.position, c.size / 2, out var t) && t > 0 && t < best)
				{
					best = t;
					hit = new RaycastHit { point = origin + direction * t, collider = c, distance = t };
				}
			}
			return hit.collider != null;
		}

		/// <summary>Where along origin + t * d the point enters the box (centre, half size); t may be below 0 when it starts inside.</summary>
		static bool Enter(Vector3 origin, Vector3 d, Vector3 centre, Vector3 half, out float t)
		{
			float[] o = { origin.x - centre.x, origin.y - centre.y, origin.z - centre.z }, v = { d.x, d.y, d.z }, h = { half.x, half.y, half.z };
			float near = float.MinValue, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(v[i]) < 1e-9f)
				{
					if (Math.Abs(o[i]) > h[i]) { t = 0; return false; }
					continue;
				}
				float a = (-h[i] - o[i]) / v[i], b = (h[i] - o[i]) / v[i];
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			t = near;
			return near <= far && far >= 0;
		}

		/// <summary>
		/// Moves every body by its velocity. The first overlap with another collider sends OnTriggerEnter to both where
		/// either is a trigger; else OnCollisionEnter to both, and the body stops there.
		/// </summary>
		internal static void Step(float dt)
		{
			var colliders = Engine.Live<Collider>();
			foreach (var body in Engine.Live<Rigidbody>())
			{
				var own = body.collider;
				var half = own ? own.size / 2 : Vector3.zero;
				var from = body.transform.position;
				var move = body.isKinematic ? Vector3.zero : body.velocity * dt;
				var met = new List<(float t, Collider c)>();
				foreach (var c in colliders.Where(c => c.gameObject != body.gameObject && !body.touching.Contains(c)))
					if (Enter(from, move, c.transform.position, c.size / 2 + half, out var t) && t <= 1) met.Add((Math.Max(t, 0), c));
				float end = 1;
				foreach (var (t, c) in met.OrderBy(m => m.t))
				{
					body.touching.Add(c);
					if (c.isTrigger || own && own.isTrigger)
					{
						Engine.Call(c.gameObject, "OnTriggerEnter", own);
						Engine.Call(body.gameObject, "OnTriggerEnter", c);
						continue;
					}
					end = t;
					body.velocity = Vector3.zero;
					Engine.Call(c.gameObject, "OnCollisionEnter", new Collision { gameObject = body.gameObject });
					Engine.Call(body.gameObject, "OnCollisionEnter", new Collision { gameObject = c.gameObject });
					break;
				}
				// A body that a handler moved stays where it was put.
				if (body.transform.position.Equals(from)) body.transform.position = from + move * end;
				var at = body.transform.position;
				body.touching.RemoveWhere(c => !(Enter(at, Vector3.zero, c.transform.position, c.size / 2 + half, out _) && c.gameObject.live));
			}
		}
	}

	/// <summary>A plain perspective camera looking along its transform's forward.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>The active object tagged MainCamera.</summary>
		public static Camera main => Engine.Live<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

		float Scale => MathF.Tan(fieldOfView * MathF.PI / 360) / (Screen.height / 2f);

		public Ray ScreenPointToRay(Vector3 p) =>
			new Ray(transform.position, transform.rotation * new Vector3((p.x - Screen.width / 2f) * Scale, (p.y - Screen.height / 2f) * Scale, 1));

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			return new Vector3(v.x / v.z / Scale + Screen.width / 2f, v.y / v.z / Scale + Screen.height / 2f, v.z);
		}
	}
}
