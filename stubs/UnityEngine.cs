// A stand-in for the Unity engine, not Unity: only what the scripts and the example call.
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public static T[] FindObjectsOfType<T>() => Player.Components.Where(c => c.gameObject.activeInHierarchy).OfType<T>().ToArray();
}

public class GameObject : Object
{
	public string name;
	public bool activeSelf = true;
	public Transform transform;

	public GameObject(string name)
	{
		this.name = name;
		transform = AddComponent<Transform>();
	}

	public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
	/// <summary>
	/// This stub only sets the flag, whereas Unity runs Awake and OnEnable at once when an object
	/// is activated.
	/// </summary>
	public void SetActive(bool value) => activeSelf = value;

	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T { gameObject = this };
		Player.Components.Add(component);
		return component;
	}

	public T GetComponent<T>() => Player.Components.Where(c => c.gameObject == this).OfType<T>().FirstOrDefault();

	/// <summary>
	/// A missing method is silently skipped here, unlike Unity's SendMessage, which by default logs
	/// an error when no receiver exists.
	/// </summary>
	public void SendMessage(string methodName)
	{
		foreach (MonoBehaviour behaviour in Player.Components.Where(c => c.gameObject == this).OfType<MonoBehaviour>().ToList())
			behaviour.Call(methodName);
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
	public Transform parent;
}

public class Behaviour : Component
{
	public bool enabled = true;
}

public class Camera : Behaviour { }

public class Canvas : Behaviour { }

public class MonoBehaviour : Behaviour
{
	internal bool started;

	public void Invoke(string methodName, float time) => Player.Invokes.Add((Player.Time + time, this, methodName));
	public void CancelInvoke(string methodName) => Player.Invokes.RemoveAll(i => i.behaviour == this && i.methodName == methodName);

	internal void Call(string methodName) =>
		GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, null);
}

// The stand-in's own, not Unity's API: it does the engine's part of starting scripts and running Invokes.
public static class Player
{
	internal static List<Component> Components = new();
	internal static List<(float time, MonoBehaviour behaviour, string methodName)> Invokes = new();
	internal static float Time;

	public static void Run(float seconds)
	{
		foreach (MonoBehaviour behaviour in Components.OfType<MonoBehaviour>().Where(b => b.enabled && b.gameObject.activeInHierarchy && !b.started).ToList())
		{
			behaviour.started = true;
			behaviour.Call("Start");
		}
		float end = Time + seconds;
		while (Invokes.Count > 0 && Invokes.Min(i => i.time) <= end)
		{
			var next = Invokes.MinBy(i => i.time);
			Invokes.Remove(next);
			Time = next.time;
			next.behaviour.Call(next.methodName);
		}
		Time = end;
	}

	public static void Clear()
	{
		Components.Clear();
		Invokes.Clear();
		Time = 0;
	}
}
