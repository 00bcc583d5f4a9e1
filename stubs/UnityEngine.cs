// Stand-in for the Unity engine: the members the scripts call, and Host.Frame() to play a frame.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector2 { public float x, y; public Vector2(float x, float y) { this.x = x; this.y = y; } }
public struct Vector3
{
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public override string ToString() => $"({x}, {y}, {z})";
}
public struct Color { public float a; }
public enum TouchPhase { Began, Moved, Stationary, Ended }
public struct Touch { public Vector3 position; public TouchPhase phase; }
public class AudioClip { public string name; }

public class Object
{
	public static T Instantiate<T>(T original) where T : Component => new GameObject(original.gameObject.name + "(Clone)", original.gameObject.components.Select(c => (Component)c.MemberwiseClone()).ToArray()).GetComponent<T>();
	/// <summary>
	/// Removes the object at once, while Unity destroys it at the end of the frame.
	/// </summary>
	public static void Destroy(GameObject obj) => GameObject.all.Remove(obj);
}
public class GameObject : Object
{
	public static List<GameObject> all = new();
	public string name;
	public Component[] components;
	public GameObject(string name, params Component[] components)
	{
		this.name = name;
		this.components = components;
		foreach (var c in components) c.gameObject = this;
		all.Add(this);
	}
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}
public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => GetComponent<Transform>();
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}
public class Transform : Component { public Vector3 position, localScale; }
public class SpriteRenderer : Component { public Color color; }
public class Rigidbody2D : Component { public Vector3 velocity; }
public class Collider2D : Component { }
public class MonoBehaviour : Component
{
	internal bool started;
	/// <summary>
	/// Treats the delay as 60 Host frames per second, while Unity times it in real seconds.
	/// </summary>
	public void Invoke(string method, float delay) => Host.invokes.Add((this, method, Host.frame + delay * 60));
	internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }
public static class Application
{
	public static void Quit() => Debug.Log("Quit");
	/// <summary>
	/// Only logs, while Unity's LoadLevel loads the scene and Quit ends the player.
	/// </summary>
	public static void LoadLevel(int level) => Debug.Log("LoadLevel " + level);
}
public static class AudioSource { public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Debug.Log("Play " + clip.name); }
public static class Input { public static Touch[] touches = { }; public static int touchCount => touches.Length; public static Touch GetTouch(int index) => touches[index]; }
/// <summary>
/// Returns the point unchanged, while Unity maps it through the camera into world space.
/// </summary>
public class Camera { public static Camera main = new(); public Vector3 ScreenToWorldPoint(Vector3 position) => position; }
public static class Physics2D
{
	public static Collider2D OverlapPoint(Vector2 point) => GameObject.all.SelectMany(o => o.components.OfType<Collider2D>()).FirstOrDefault(c => System.Math.Abs(point.x - c.transform.position.x) * 2 <= c.transform.localScale.x && System.Math.Abs(point.y - c.transform.position.y) * 2 <= c.transform.localScale.y);
}

public static class Host
{
	internal static int frame;
	internal static List<(MonoBehaviour script, string method, float due)> invokes = new();
	public static void Frame()
	{
		frame++;
		var objects = GameObject.all.ToList();
		var scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		foreach (var s in scripts.Where(s => !s.started))
		{
			s.started = true;
			s.Call("Start");
		}
		foreach (var body in objects.SelectMany(o => o.components.OfType<Rigidbody2D>()))
		{
			var t = body.transform;
			t.position = new Vector3(t.position.x + body.velocity.x / 60, t.position.y + body.velocity.y / 60, t.position.z);
		}
		foreach (var s in scripts) s.Call("Update");
		foreach (var i in invokes.Where(i => i.due <= frame).ToList())
		{
			invokes.Remove(i);
			if (GameObject.all.Contains(i.script.gameObject)) i.script.Call(i.method);
		}
	}
}
