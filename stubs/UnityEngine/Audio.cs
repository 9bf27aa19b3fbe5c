// Stand-in for Unity's AudioSource and AudioListener. No speaker here: a source keeps what it was
// asked and prints one line for each sound it starts or stops.
using System;

namespace UnityEngine
{
	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public bool isPlaying;
		public AudioClip oneShot;

		public void Play() {
			isPlaying = true;
			Print("play " + clip.name);
		}

		public void Stop() {
			if (isPlaying) Print("stop " + clip.name);
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip) {
			oneShot = clip;
			Print(clip.name);
		}

		void Print(string what) {
			Console.WriteLine("[sound] " + what + (mute || AudioListener.volume == 0f ? " (silent)" : ""));
		}
	}
}
