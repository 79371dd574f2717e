/*
 * Runs the pause menu, routing all three buttons to one handler that raises a static flag, which
 * PlayModeButtonSounds turns into a single click sound. Each choice restores time scale to 1 and
 * hides the ads object. Resume swaps the panels back, while Replay and Home zero the static timer
 * and load scene 1 or 0.
 */
using UnityEngine;

public class PasuedClass : MonoBehaviour {
	public GameObject ResumeButton,HomeButton,ReplayButton,GamePanal,PausePanal,unityAds;
	// Use this for initialization
	void Start () {
		UIEventListener.Get (ResumeButton).onClick = MyClickEvent;
		UIEventListener.Get (HomeButton).onClick = MyClickEvent;
		UIEventListener.Get (ReplayButton).onClick = MyClickEvent;
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void MyClickEvent(GameObject obj)
	{
		
		// Buttons are told apart by name, so two with the same name would both take the first
		// branch.
		if (obj.name == ResumeButton.name) 
		{
			
			PlayModeButtonSounds.ButtonSoundPlay=true;
			Time.timeScale = 1;
			GamePanal.SetActive(true);
			PausePanal.SetActive(false);
			unityAds.SetActive(false);
			
		} 
		else if (obj.name == ReplayButton.name) 
		{
			
			PlayModeButtonSounds.ButtonSoundPlay=true;
			GamePlayClass.Minutes = 0;
			GamePlayClass.Seconds = 0;
			Time.timeScale = 1;
			unityAds.SetActive(false);
			Application.LoadLevel(1);
			
		} 
		else if (obj.name == HomeButton.name)
		{
			
			PlayModeButtonSounds.ButtonSoundPlay=true;
			GamePlayClass.Minutes = 0;
			GamePlayClass.Seconds = 0;
			Time.timeScale = 1;
			unityAds.SetActive(false);
			Application.LoadLevel(0);
			
		}
	}
}
