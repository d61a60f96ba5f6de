/*
 * Checks the stag's running loop and the ad's show-once behaviour by driving the scripts by hand.
 * Reflection calls Start, Update and the pending Invoke target, and remainingDistance is set
 * directly.
 */
using System.IO;
using System.Numerics;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class JobTests {
	[Fact]
	public void StagRunsToTheOtherWalkPosOnceStarted () {
		Vector3 a = new Vector3 (0, 0, 0), b = new Vector3 (20, 0, 0);
		var stag = Program.Scene (8, a, b);
		Program.Send (stag, "Start");
		var agent = stag.GetComponent<NavMeshAgent> ();
		var first = agent.destination;
		Assert.Equal ("runBite", stag.animation.playing);
		Assert.Contains (first, new[] { a, b });
		Program.Send (stag, "Update");
		Assert.Equal (first, agent.destination);
		// Runs the pending Invoke target at once, as Program's loop would when its time arrives.
		Program.Send (stag, stag.invokeMethod);
		agent.remainingDistance = 3;
		Program.Send (stag, "Update");
		Assert.Equal (first, agent.destination);
		agent.remainingDistance = 2;
		Program.Send (stag, "Update");
		// A distance of 3 keeps the goal while 2 switches to the other point, so the switch
		// distance lies between them.
		Assert.Equal (first == a ? b : a, agent.destination);
	}

	[Fact]
	public void AdShowsOncePerRequest () {
		var output = new StringWriter ();
		// Captures console output so the stub's logged call names can be counted.
		System.Console.SetOut (output);
		var ad = new AdmobInterstitial ();
		ad.Awake ();
		ad.Update ();
		ad.Update ();
		Assert.Single (Regex.Matches (output.ToString (), "displayInterstitial"));
		ad.calling_admob ();
		ad.Update ();
		Assert.Equal (2, Regex.Matches (output.ToString (), "displayInterstitial").Count);
	}
}
