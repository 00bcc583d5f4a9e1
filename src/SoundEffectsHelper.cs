/*
 * Publishes itself as the static Instance on Start and plays its tap clip at its own position.
 * Instance stays null until that Start.
 */
using UnityEngine;

public class SoundEffectsHelper : MonoBehaviour {
	public static SoundEffectsHelper Instance;
	public AudioClip tapSound;
	void Start () {
		Instance=this;
	}
	public void MakeTapSound () {
		AudioSource.PlayClipAtPoint(tapSound,transform.position);
	}
}
