/*
 * Plays a random clip from sounds at random moments, but only while the audio source is idle.
 */
using UnityEngine;

public class JBird: MonoBehaviour {
	public AudioClip[] sounds;
	private static System.Random rnd = new System.Random();
	private AudioSource audioSource;
	
	void Start () {
		audioSource = (AudioSource)GetComponent(typeof(AudioSource));
	}
	
	void FixedUpdate () {
		if (!audioSource.isPlaying) {
			int num = rnd.Next(1000);
			// Only 998 and 999 pass out of 0 to 999, about a 0.2% chance per physics step.
			if (num > 997) {
				num = rnd.Next(sounds.Length);
				if (sounds[num].isReadyToPlay) {
					audioSource.PlayOneShot(sounds[num]);
				}
			}
		}
	}
}
