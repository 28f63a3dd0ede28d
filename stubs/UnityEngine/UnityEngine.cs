// Stand-in for the Unity engine, the host that loads the game's scripts; Unity itself is not rebuilt here.
// It holds only the UnityEngine members that the scripts and their host (the example, the tests) call,
// and hands the rotation math on to System.Numerics.
using System;
using System.Collections.Generic;
using System.Reflection;
using Numerics = System.Numerics;

namespace UnityEngine
{
	public class ExecuteInEditModeAttribute : Attribute
	{
	}

	public struct Vector2
	{
		public float x, y;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Matrix4x4
	{
		internal Numerics.Matrix4x4 matrix;

		public Vector3 MultiplyPoint3x4(Vector3 point)
		{
			Numerics.Vector3 p = Numerics.Vector3.Transform(new Numerics.Vector3(point.x, point.y, point.z), matrix);
			return new Vector3(p.X, p.Y, p.Z);
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
	}

	// Set by the host before each frame.
	public static class Time
	{
		public static float deltaTime;
	}

	public class Mesh
	{
		/// <summary>
		/// In Unity the vertices and uv getters return a new copy each time. Here they are plain
		/// fields, so reads return the same array.
		/// </summary>
		public Vector3[] vertices;
		public Vector2[] uv;
	}

	public class Transform
	{
		Numerics.Quaternion rotation = Numerics.Quaternion.Identity;

		public Matrix4x4 localToWorldMatrix
		{
			get { return new Matrix4x4 { matrix = Numerics.Matrix4x4.CreateFromQuaternion(rotation) }; }
		}

		// Degrees, about the object's own axes, Z then X then Y.
		public void Rotate(Vector3 eulers)
		{
			const float toRadians = MathF.PI / 180f;
			rotation *= Numerics.Quaternion.CreateFromYawPitchRoll(eulers.y * toRadians, eulers.x * toRadians, eulers.z * toRadians);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component
	{
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class GameObject
	{
		readonly List<Component> components = new List<Component>();

		public Transform transform { get; } = new Transform();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		// Calls the method of that name, public or private, on each component, as Unity sends Start and Update.
		public void SendMessage(string methodName)
		{
			foreach (Component component in components)
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}
}
