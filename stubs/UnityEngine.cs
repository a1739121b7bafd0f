// A plain stand-in for the Unity engine: what src/ calls, and a frame loop.
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;
using static System.Math;

namespace UnityEngine;

public struct Vector3 { public float x, y, z; }
public struct Quaternion { public static Quaternion identity; }
public struct Ray { public Vector3 origin; } // along +z
public struct RaycastHit { public Collider collider; }
public enum SendMessageOptions { DontRequireReceiver }
public class AudioClip { public string name; }
public class Transform { public Vector3 position; }

public class GameObject
{
	public static List<GameObject> all = []; // the scene
	public static int ms; // its clock: a frame is 100 ms
	public static List<(GameObject, string, int, int)> repeats = [];
	public string name, tag;
	public bool activeSelf = true;
	public Transform transform = new();
	public Component[] parts;
	public GameObject(string name, params Component[] parts)
	{
		(this.name, this.parts) = (name, parts);
		foreach (var c in parts) c.gameObject = this;
		all.Add(this);
	}
	public Renderer renderer => GetComponent<Renderer>();
	public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
	public void SetActive(bool on) => activeSelf = on;
	public static GameObject Find(string name) => all.FirstOrDefault(o => o.activeSelf && o.name == name);
	public void SendMessage(string method, params object[] args)
	{
		foreach (var b in parts.OfType<MonoBehaviour>()) b.GetType().GetMethod(method, Instance | Public | NonPublic)?.Invoke(b, args);
	}
	public static void Load(GameObject[] scene)
	{
		(all, ms, repeats) = ([.. scene], 0, []);
		Send("Awake");
		Send("Start");
	}
	/// <summary>
	/// Awake, Start and Update reach inactive objects too in this stub, whereas Unity skips them.
	/// </summary>
	static void Send(string method) => all.ToList().ForEach(o => o.SendMessage(method));
	public static void Frame()
	{
		foreach (var (o, method, at, every) in repeats)
			if (ms >= at && (ms - at) % every < 100) o.SendMessage(method);
		Send("Update");
		(Input.tap, ms) = (null, ms + 100);
	}
}

public class Component
{
	public GameObject gameObject;
	public string tag => gameObject.tag;
	public void SendMessage(string method, SendMessageOptions options) => gameObject.SendMessage(method);
	internal Component Copy() => (Component)MemberwiseClone();
}
public class Collider : Component { }
public class Renderer : Component { public bool enabled = true; }
public class TextMesh : Component { public string text; }
public class AudioSource : Component { public AudioClip clip, played; public void Play() => played = clip; }
public class Camera : Component
{
	public Ray ScreenPointToRay(Vector3 p)
	{
		var c = gameObject.transform.position;
		return new() { origin = new() { x = c.x + p.x, y = c.y + p.y, z = c.z } };
	}
}

public class MonoBehaviour : Component
{
	public void InvokeRepeating(string method, float delay, float rate) =>
		GameObject.repeats.Add((gameObject, method, GameObject.ms + (int)Round(delay * 1000), (int)Round(rate * 1000)));
	public static GameObject Instantiate(GameObject prefab, Vector3 position, Quaternion rotation) =>
		new(prefab.name + "(Clone)", [.. prefab.parts.Select(c => c.Copy())]) { tag = prefab.tag, transform = { position = position } };
}

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
public static class Mathf { public static int RoundToInt(float f) => (int)Round(f); }
public static class Input
{
	public static Vector3? tap; // held one frame
	public static bool GetMouseButtonDown(int button) => button == 0 && tap != null;
	public static Vector3 mousePosition => tap ?? default;
}
public static class Physics
{
	public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
	{
		var r = ray.origin; // a collider is a 1x1 box
		// The first hit in scene order wins here, not the nearest one as in Unity.
		hit.collider = GameObject.all.Where(g => g.activeSelf && g.transform.position is var p && p.z >= r.z && p.z - r.z <= distance
			&& Max(Abs(p.x - r.x), Abs(p.y - r.y)) <= .5f).Select(g => g.GetComponent<Collider>()).FirstOrDefault(c => c != null);
		return hit.collider != null;
	}
}
