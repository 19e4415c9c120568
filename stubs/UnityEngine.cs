// Stand-in for the Unity engine: what the scripts call, and what a caller playing the engine sets and reads.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public bool destroyed;

		/// <summary>
		/// Only sets a flag at once; Unity destroys the object after the current Update loop and
		/// removes it from the scene.
		/// </summary>
		public static void Destroy(Object obj) => obj.destroyed = true;
	}

	public class GameObject : Object
	{
		public string tag;

		public bool activeSelf = true;

		public Transform transform = new Transform();

		public Renderer renderer;

		public Animation animation;

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() => new T { gameObject = this };
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public Renderer renderer => gameObject.renderer;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Transform
	{
		public Vector3 position, eulerAngles;

		// Moves in the object's own space: roll z, then pitch x, then yaw y, in degrees.
		public void Translate(Vector3 v) {
			Turn(ref v.x, ref v.y, eulerAngles.z);
			Turn(ref v.y, ref v.z, eulerAngles.x);
			Turn(ref v.z, ref v.x, eulerAngles.y);
			position += v;
		}

		static void Turn(ref float a, ref float b, float degrees) {
			double r = degrees * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r);
			(a, b) = ((float)(a * c - b * s), (float)(a * s + b * c));
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

		public static Vector3 zero => new Vector3(0f, 0f, 0f);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1f;

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);
	}

	public enum KeyCode { W, A, S, D, LeftShift, Space, Alpha1, Alpha2 }

	public static class Input
	{
		public static Vector3 mousePosition;

		public static List<KeyCode> keysHeld = new List<KeyCode>(), keysDown = new List<KeyCode>();

		public static bool GetKey(KeyCode key) => keysHeld.Contains(key);

		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public class AudioClip : Object { }

	public class AudioSource
	{
		public static List<(AudioClip, Vector3)> played = new List<(AudioClip, Vector3)>();

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => played.Add((clip, position));
	}

	public class Texture : Object { }

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Animation : Component
	{
		public string playing;

		public void Stop() => playing = null;

		/// <summary>
		/// Only records the clip's name; Unity fades into the clip over time.
		/// </summary>
		public void CrossFade(string animation) => playing = animation;
	}

	public static class Application
	{
		public static string loadedLevelName;

		/// <summary>
		/// Only records the name; Unity loads the scene, which replaces the scene's objects.
		/// </summary>
		public static void LoadLevel(string name) => loadedLevelName = name;
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
