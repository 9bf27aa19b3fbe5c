// Stand-in for NGUI's widgets: UITexture (texture, alpha within 0..1, MakePixelPerfect takes the
// texture's size), UIProgressBar (value within 0..1), UIDragObject, and NGUITools.Broadcast.
using System;
using UnityEngine;

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
	public int width = 100, height = 100;
	float mAlpha = 1f;

	public float alpha {
		get { return mAlpha; }
		set { mAlpha = Math.Clamp(value, 0f, 1f); }
	}

	public void MakePixelPerfect() {
		if (mainTexture != null) {
			width = mainTexture.width;
			height = mainTexture.height;
		}
	}
}

public class UIProgressBar : MonoBehaviour
{
	float mValue;

	public float value {
		get { return mValue; }
		set { mValue = Math.Clamp(value, 0f, 1f); }
	}
}

public class UIDragObject : MonoBehaviour
{
}

public static class NGUITools
{
	/// <summary>
	/// Sends the message to every active object.
	/// </summary>
	public static void Broadcast(string funcName) {
		foreach (GameObject go in GameObject.all.ToArray()) go.SendMessage(funcName);
	}
}
