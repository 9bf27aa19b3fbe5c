using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the host does, on a fresh engine with no saved prefs, and keeps
/// what it prints in Output.
/// </summary>
public abstract class Fixture : IDisposable
{
	protected readonly StringWriter Output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Fixture() {
		Console.SetOut(Output);
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Biller.paid = false;
		AdRequest.filled = true;
		RewardBasedVideoAd.watchedToEnd = true;
		RewardBasedVideoAd.Restart();
		Shell.Start();
	}

	/// <summary>
	/// The game started again, keeping the saved prefs.
	/// </summary>
	protected static void Restart() {
		Engine.Reset();
		RewardBasedVideoAd.Restart();
		Shell.Start();
	}

	public void Dispose() {
		Console.SetOut(console);
	}

	/// <summary>
	/// Types a host command; the game must not fail on it.
	/// </summary>
	protected void Do(string command) {
		Shell.Run(command);
		Assert.DoesNotContain("error:", Output.ToString());
	}

	protected static GameObject At(string path) {
		return Shell.Find(path);
	}

	protected static GameNavigationController Navigation {
		get { return GameNavigationController.Instance; }
	}
}
