using UnityEngine;

/// <summary>
/// Plays a click sound on request and, on every frame, sets the global listener volume from
/// ButtonSoundBool.
/// </summary>
public class MenueButtonSounds : MonoBehaviour {
	
	public AudioClip ButtonSound;
	public static bool ButtonSoundPlay = false;
	public static bool ButtonSoundBool = true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(ButtonSoundBool == true)
		{
			AudioListener.volume = 1f;
		}
		else
		{
			AudioListener.volume = 0f;
		}
                      
		// ButtonSoundPlay is a one-shot request set by MenuClass. It is cleared only after
		// playing, so while sound is off it stays set.
		if(ButtonSoundBool == true && ButtonSoundPlay == true)
		{
			audio.PlayOneShot(ButtonSound);
			Debug.Log("hello sound");
			ButtonSoundPlay = false;
		}
	}
}
