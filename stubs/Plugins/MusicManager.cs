// A small replacement for the MusicManager plugin: one music emitter with an AudioSource, made on first use; fades are done at once.
using UnityEngine;

public static class MusicManager {

	static GameObject Emitter;		// the music emitter

	public static GameObject getMusicEmitter() {
		// made again if it was destroyed
		if (!Emitter) {
			Emitter = new GameObject("Music Emitter");
			Emitter.AddComponent<AudioSource>();
		}
		return Emitter;
	}

	static AudioSource Source() {
		return getMusicEmitter().GetComponent<AudioSource>();
	}

	public static void play(AudioClip clip, float fadeOut = 0f, float fadeIn = 0f) {
		AudioSource source = Source();
		source.Stop();
		source.clip = clip;
		source.Play();
	}

	public static void setVolume(float volume = 1f, float duration = 0f) {
		Source().volume = volume;
	}

	public static void stop(float fadeOut = 0f) {
		Source().Stop();
	}

	public static void pause() {
		Source().Pause();
	}

	public static void unpause() {
		Source().UnPause();
	}
}
