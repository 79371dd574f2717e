using UnityEngine;

public class PlayModeButtonSounds : MonoBehaviour {
	
	// Use this for initialization
	public AudioClip ButtonSound;
	public static bool ButtonSoundBool = true,ButtonSoundPlay = false;
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {
		// Reapplied each frame, so toggling the setting takes effect at once.
		if(ButtonSoundBool)
		{
			AudioListener.volume = 1;
		}
		else
		{
			
			AudioListener.volume = 0;
		}
		
		if(ButtonSoundBool && ButtonSoundPlay)
		{
			audio.PlayOneShot(ButtonSound);
			Debug.Log("hello sound");
			// Cleared so each press plays once.
			ButtonSoundPlay=false;
		}
		
		
	}
}
