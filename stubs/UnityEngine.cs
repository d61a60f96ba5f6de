// Stand-in for the Unity engine and the Android ad plugin: only the members that the scripts call.
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace UnityEngine;

public record struct Quaternion (Vector3 forward) {
	public static Quaternion LookRotation (Vector3 forward) => new (forward);
	public static Quaternion Slerp (Quaternion a, Quaternion b, float t) => new (Vector3.Lerp (a.forward, b.forward, t));
}

public static class Random {
	static System.Random random = new ();
	public static int Range (int min, int max) => random.Next (min, max);
}

public static class Time {
	public static float time, deltaTime;
}

public static class Debug {
	public static void Log (object message) => System.Console.WriteLine (message);
}

public class Transform {
	public Vector3 position;
	public Quaternion rotation;
}

public class GameObject {
	public static List<GameObject> all = new ();
	public string tag;
	public Transform transform = new ();
	public List<object> components = new ();
	public GameObject () { all.Add (this); }
	public static GameObject[] FindGameObjectsWithTag (string tag) => all.Where (g => g.tag == tag).ToArray ();
}

public class MonoBehaviour {
	public GameObject gameObject;
	public string invokeMethod;
	public float invokeTime;
	public Transform transform => gameObject.transform;
	public Animation animation => GetComponent<Animation> ();
	public T GetComponent<T> () => gameObject.components.OfType<T> ().FirstOrDefault ();
	/// <summary>
	/// Keeps only one pending call, so a second Invoke replaces the first, unlike Unity, which
	/// schedules each.
	/// </summary>
	public void Invoke (string methodName, float time) {
		invokeMethod = methodName;
		invokeTime = Time.time + time;
	}
}

public class NavMeshAgent {
	public float speed, remainingDistance;
	public Vector3 destination;
}

public class Animation {
	public string playing;
	public void Play (string name) { playing = name; }
}

public class AndroidJavaObject {
	bool loaded;
	public AndroidJavaObject (string className) { }
	/// <summary>
	/// Only logs the name instead of calling Java. Call&lt;T&gt; returns whether "playintads" was
	/// called, whatever name it is given.
	/// </summary>
	public void Call (string methodName, params object[] args) {
		Debug.Log (methodName);
		if (methodName == "playintads") loaded = true;
	}
	public T Call<T> (string methodName) => (T)(object)loaded;
}
