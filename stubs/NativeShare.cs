// Stand-in for the NativeShare plugin: no share sheet here, so the text is printed.
using System;

public class NativeShare
{
	public static readonly NativeShare Instance = new NativeShare();

	public void ShareScreenshotWithText(string text) {
		Console.WriteLine("[share] " + text);
	}
}
