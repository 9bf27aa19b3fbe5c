// Stand-in for NGUI's tweens: PlayForward and PlayReverse enable the tween, which then moves over
// the frames' game time toward `to` or `from`, disables itself there and sends callWhenFinished
// to eventReceiver, where one is set.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;
	float factor;
	float amountPerDelta = 1f;

	public AnimationOrTween.Direction direction {
		get { return amountPerDelta < 0f ? AnimationOrTween.Direction.Reverse : AnimationOrTween.Direction.Forward; }
	}

	public void PlayForward() {
		amountPerDelta = 1f;
		enabled = true;
	}

	public void PlayReverse() {
		amountPerDelta = -1f;
		enabled = true;
	}

	public void ResetToBeginning() {
		factor = amountPerDelta < 0f ? 1f : 0f;
		Sample(factor);
	}

	void Update() {
		factor += amountPerDelta * Time.deltaTime / duration;
		if (factor >= 1f || factor <= 0f) {
			factor = factor >= 1f ? 1f : 0f;
			enabled = false;
		}
		Sample(factor);
		if (!enabled && eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished);
	}

	protected abstract void Sample(float f);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float f) {
		transform.localPosition = Vector3.Lerp(from, to, f);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1f, 1f, 1f), to = new Vector3(1f, 1f, 1f);

	protected override void Sample(float f) {
		transform.localScale = Vector3.Lerp(from, to, f);
	}
}
