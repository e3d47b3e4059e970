/*
 * Plays a given clip at this object's position; Awake stores the latest instance in I.
 */
using UnityEngine;

public class AudioMgr : MonoBehaviour {
	public static AudioMgr I;
	public AudioClip aud_MouseClick;
	public AudioClip aud_Throw1;
	public AudioClip aud_Throw2;

	void Awake (){
		I = this;
	}

	public void PlaySound(AudioClip clip, float volume) {
		AudioSource.PlayClipAtPoint(clip, transform.position, volume);
	}
}
