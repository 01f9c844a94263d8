// Stand-in for the SoundManager audio plug-in: keeps which clips play where, silently.
using System.Collections.Generic;
using UnityEngine;

public static class SoundManager {
	public static List<KeyValuePair<GameObject, AudioClip>> playing = new List<KeyValuePair<GameObject, AudioClip>>();

	public static void PlaySFX(AudioClip clip) { PlaySFX(null, clip); }
	public static void PlaySFX(GameObject on, AudioClip clip) { playing.Add(new KeyValuePair<GameObject, AudioClip>(on, clip)); }
	public static void StopSFXObject(GameObject on) { playing.RemoveAll(p => p.Key == on); }
}
