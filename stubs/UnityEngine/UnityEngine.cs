// A plain stand-in for the Unity engine, which can't be had here: only the members that the scripts
// call, and the few that a host sets to lay out a scene and feed it input. No renderer, no device:
// what they would show or do is printed.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class Object
{
	public string name;
	/// <summary>
	/// Removes the object from the scene at once and does nothing when given a component, unlike
	/// Unity, which destroys either one at the end of the frame.
	/// </summary>
	public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
}

public class GameObject : Object
{
	internal static List<GameObject> scene = new();
	public string tag;
	public bool active = true;
	public Transform transform;
	List<Component> components = new();

	public GameObject(string name)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		scene.Add(this);
	}

	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T { gameObject = this, name = name };
		components.Add(component);
		return component;
	}

	public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
	/// <summary>
	/// Inactive objects are returned too, unlike Unity, which returns only active ones.
	/// </summary>
	public static GameObject[] FindGameObjectsWithTag(string tag) => scene.FindAll(g => g.tag == tag).ToArray();
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
}

public class Behaviour : Component { public bool enabled = true; }

public class MonoBehaviour : Behaviour
{
	// Nothing resumes the routine after its first yield.
	public void StartCoroutine(IEnumerator routine) => routine.MoveNext();
}

/// <summary>
/// The seconds are ignored, unlike Unity, where a routine resumes after that delay.
/// </summary>
public class WaitForSeconds { public WaitForSeconds(float seconds) { } }
public class Transform : Component { public Vector3 position; }
public class Collider : Component { }
public class Collision { public Collider collider; }
public class Texture2D { }
public class GUIText : Behaviour { public string text; }

public class GUITexture : Behaviour
{
	public Rect pixelInset;
	public bool HitTest(Vector2 screenPosition) => pixelInset.Contains(screenPosition);
}

public class Camera : Behaviour
{
	public static Camera main => GameObject.scene.Find(g => g.tag == "MainCamera")?.GetComponent<Camera>();

	// One world unit is one pixel.
	public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(Screen.width / 2f + p.x - transform.position.x, Screen.height / 2f + p.y - transform.position.y, p.z - transform.position.z);
}

public record struct Vector2(float x, float y);
public record struct Vector3(float x, float y, float z);

public record struct Rect(float x, float y, float width, float height)
{
	public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
}

public record struct Color(float r, float g, float b, float a)
{
	public static Color clear = new(0, 0, 0, 0), black = new(0, 0, 0, 1);
}

public static class Mathf { public static float Round(float f) => (float)Math.Round(f); }

public static class Random
{
	public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

// Set by the host, as the device does.
public static class Screen { public static int width = 800, height = 480; }
public static class Time { public static float deltaTime = 1 / 30f; }
public enum RuntimePlatform { WindowsEditor, Android, IPhonePlayer }
public enum TouchPhase { Began, Stationary }
public record struct Touch(Vector2 position, TouchPhase phase);

public static class Input
{
	public static Touch[] touches = [];
	// The point clicked this frame, if any.
	public static Vector2? click;
}

public static class Application
{
	public static RuntimePlatform platform;
	public static string loadedLevelName;

	public static void LoadLevel(string name)
	{
		loadedLevelName = name;
		GameObject.scene.Clear();
		Console.WriteLine("level " + name);
	}

	public static void OpenURL(string url) => Console.WriteLine("open " + url);
	public static void Quit() => Console.WriteLine("quit");
}

public static class PlayerPrefs
{
	/// <summary>
	/// Values live only in memory, unlike Unity, which keeps them between runs.
	/// </summary>
	static Dictionary<string, int> ints = new();
	public static void SetInt(string key, int value) => ints[key] = value;
	public static int GetInt(string key) => ints.GetValueOrDefault(key);
}

public class GUIStyle { public int fontSize; }
public class GUISkin { public GUIStyle button = new(); }

public static class GUI
{
	public static GUISkin skin = new();
	public static Color backgroundColor, color = new(1, 1, 1, 1);
	public static bool Button(Rect position, object content) => Input.click is Vector2 p && position.Contains(p);

	// The alpha is clamped, as on a screen.
	public static void Label(Rect position, string text) => Console.WriteLine($"label \"{text}\" at {position.x},{position.y} alpha {Math.Clamp(color.a, 0, 1):0.##}");
}
