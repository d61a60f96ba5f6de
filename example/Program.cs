/*
 * Builds a scene of points tagged "WalkPos" and a stag that has a NavMeshAgent and an Animation,
 * then runs 150 fixed frames of 0.1 s. Each frame moves the stag toward agent.destination at
 * agent.speed and updates remainingDistance. It then runs any pending Invoke target whose time has
 * come and calls Update through reflection. The ad is asked for at frame 100, and each change of
 * destination is printed.
 */
using System;
using System.Numerics;
using System.Reflection;
using UnityEngine;

public static class Program {
	public static void Send (object target, string message) {
		// Private methods are found too. A name with no such method makes GetMethod return null,
		// so Invoke then throws.
		target.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (target, null);
	}

	public static StagRunAi Scene (float speed, params Vector3[] walkPos) {
		// Each new GameObject adds itself to this list, so clearing it keeps tag searches to this
		// scene's objects.
		GameObject.all.Clear ();
		foreach (var p in walkPos) new GameObject { tag = "WalkPos" }.transform.position = p;
		var stag = new GameObject ();
		stag.components.Add (new NavMeshAgent ());
		stag.components.Add (new Animation ());
		return new StagRunAi { gameObject = stag, speed = speed };
	}

	public static void Main () {
		var stag = Scene (8, new Vector3 (0, 0, 0), new Vector3 (20, 0, 0), new Vector3 (20, 0, 20), new Vector3 (0, 0, 20));
		var agent = stag.GetComponent<NavMeshAgent> ();
		var ad = new AdmobInterstitial ();
		ad.Awake ();
		Send (stag, "Start");
		// NaN never compares equal, so the first frame always prints the starting destination.
		var heading = new Vector3 (float.NaN);
		Time.deltaTime = 0.1f;
		for (int frame = 0; frame < 150; frame++) {
			if (agent.destination != heading) Console.WriteLine ($"{Time.time:0.0} s: stag heads to {heading = agent.destination}");
			Time.time = (frame + 1) * Time.deltaTime;
			var way = agent.destination - stag.transform.position;
			float step = agent.speed * Time.deltaTime;
			// Snaps to the goal when it is within one step (8 × 0.1 = 0.8 units), so the stag
			// never overshoots.
			stag.transform.position = way.Length () <= step ? agent.destination : stag.transform.position + Vector3.Normalize (way) * step;
			agent.remainingDistance = Vector3.Distance (agent.destination, stag.transform.position);
			// Runs one pending Invoke once its time is reached, then clears it so it fires only
			// once.
			if (stag.invokeMethod != null && Time.time >= stag.invokeTime) {
				Send (stag, stag.invokeMethod);
				stag.invokeMethod = null;
			}
			if (frame == 100) ad.calling_admob ();
			Send (stag, "Update");
			ad.Update ();
		}
	}
}
