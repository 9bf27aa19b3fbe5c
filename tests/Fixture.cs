using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh engine for each test, with no saved prefs, its console output kept in Output.
/// </summary>
public abstract class Fixture : IDisposable
{
	protected readonly StringWriter Output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Fixture() {
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
		Biller.paid = false;
		GoogleMobileAds.Api.AdRequest.filled = true;
		Console.SetOut(Output);
	}

	public void Dispose() {
		Console.SetOut(console);
	}
}
