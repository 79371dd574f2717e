/*
 * Drives the main menu: Start restores saved settings, shows the best time and routes every button
 * click to MyClickEvent, which compares the clicked object's name against each button field.
 * Update saves the sensitivity slider to PlayerPrefs every frame and quits on the Android back
 * key. Button clicks ask for a click sound by setting static flags in MenueButtonSounds, whose own
 * Update plays the sound and resets the flag. Sound on/off and the Auto/Manual choice change both
 * the shown toggles and shared static or PlayerPrefs state.
 */
using UnityEngine;

public class MenuClass : MonoBehaviour {
	
	public GameObject MoreButton,RateButton,RaceButton,SettingButton,SoundOnButton,SoundOffButton,shareButton;
	public GameObject AllButton,SettingPanal,SaveButton;
	public GameObject AutoUnChecked,ManualUnChecked;
	public GameObject Auto_Checked,Manual_Checked;
	public static int counter = 0;
	public static int counter2 ;
	public UILabel BestTime;
	public UISlider slider;
	
	// Use this for initialization

	public static float val;
	void Start () {
		
		GameObject admob = new GameObject("Admob");
		admob.AddComponent ("AdmobInterstitial");
		// Gets back the value that Update saved under the same key in an earlier frame or session.
		slider.sliderValue = PlayerPrefs.GetFloat("senstivity");
		if(counter == 0) {counter =1;}
		// The static counter2 keeps its value across scene loads but not across launches, so this
		// branch runs only on the first menu Start after launch. It sets ManualOn to 1 and the
		// slider to 0.5, overriding the values loaded above.
		if(counter2 == 0) 
		{
			counter2 =1;
			PlayerPrefs.SetInt("ManualOn", 1);
			slider.sliderValue = (0.5f);
		}
		GamePlayClass.Minutes = 0;
		GamePlayClass.Seconds = 0;
		
		// If neither ManualOn nor AutoOn is 1, both checkmarks keep the state set in the scene.
		if(PlayerPrefs.GetInt("ManualOn") == 1)
		{
			Manual_Checked.SetActive(true);
			Auto_Checked.SetActive(false);
		}
		else if(PlayerPrefs.GetInt("AutoOn") == 1)
		{
			Manual_Checked.SetActive(false);
			Auto_Checked.SetActive(true);
		}
		
	
		
		// All buttons share one handler, so each button needs a name different from the others for
		// the name comparison to pick its branch.
		UIEventListener.Get(MoreButton).onClick = this.MyClickEvent;
		UIEventListener.Get(RateButton).onClick = this.MyClickEvent;
		UIEventListener.Get(RaceButton).onClick = this.MyClickEvent;
		UIEventListener.Get(SettingButton).onClick = this.MyClickEvent;
		
		UIEventListener.Get(SaveButton).onClick = this.MyClickEvent;
		UIEventListener.Get(AutoUnChecked).onClick = this.MyClickEvent;
		UIEventListener.Get(ManualUnChecked).onClick = this.MyClickEvent;
		UIEventListener.Get(SoundOnButton).onClick = this.MyClickEvent;
		UIEventListener.Get(SoundOffButton).onClick = this.MyClickEvent;
		UIEventListener.Get(shareButton).onClick = this.MyClickEvent;
		
		// Values are rounded but not zero-padded: MinMin 2.4 and MinSec 7.6 give "0:2:8".
		BestTime.text = "0:"+Mathf.Round(PlayerPrefs.GetFloat("MinMin")) +":"+ Mathf.Round(PlayerPrefs.GetFloat("MinSec"));
	}
	// Update is called once per frame
	void Update () {
		// Saved every frame, so the last slider position is kept even without pressing Save.
		PlayerPrefs.SetFloat("senstivity", slider.sliderValue);
		
		if(Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
                {
                    Application.Quit();
                }
        }
		
	}
	void MyClickEvent( GameObject obj)
	{
		// Branches are tested in order and the first name match wins.
		if(obj.name == MoreButton.name)
		{
			MenueButtonSounds.ButtonSoundPlay = true;
			
			Application.OpenURL("https://play.google.com/store/apps/developer?id=lanrifen");
		}
		
		else if(obj.name == RateButton.name)
		{
			MenueButtonSounds.ButtonSoundPlay = true;
			
			Application.OpenURL("https://play.google.com/store/search?q=com.evderia.autobus.driver.simulator");
		}
		
		else if(obj.name == RaceButton.name)
		{
			MenueButtonSounds.ButtonSoundPlay = true;
			
			Application.LoadLevel(2);
		}
		
		else if(obj.name == SettingButton.name)
		{
			AllButton.SetActive(false);
			MenueButtonSounds.ButtonSoundPlay = true;
			
			SettingPanal.SetActive(true);
		}
		else if(obj.name == shareButton.name)
		{
			GameObject.Find("Share").SendMessage("CallSharePlug");
		}
		
		else if(obj.name == SoundOnButton.name) // OFF SOUND
		{
			// SoundOnButton is the visible control while sound is on, so clicking it mutes.
			// Setting ButtonSoundBool to false also makes MenueButtonSounds keep the volume at 0
			// on every frame.
			AudioListener.volume = 0;
			MenueButtonSounds.ButtonSoundPlay = false;
			MenueButtonSounds.ButtonSoundBool =false;
			PlayModeButtonSounds.ButtonSoundBool =false;
			SoundOffButton.SetActive(true);
			SoundOnButton.SetActive(false);
			Debug.Log("sound off");
		}
		else if(obj.name == SoundOffButton.name) // ON SOUND
		{
			AudioListener.volume = 1;
			
			MenueButtonSounds.ButtonSoundPlay = true;
			MenueButtonSounds.ButtonSoundBool =true;
			PlayModeButtonSounds.ButtonSoundBool =true;
			SoundOnButton.SetActive(true);
			SoundOffButton.SetActive(false);
			Debug.Log("sound on");
		}
		
		else if(obj.name == AutoUnChecked.name)
		{
			Auto_Checked.SetActive(true);	
			Manual_Checked.SetActive(false);
			
			PlayerPrefs.SetInt("AutoOn", 1);
			PlayerPrefs.SetInt("ManualOn", 0);
		}
		else if(obj.name == ManualUnChecked.name)
		{
			Auto_Checked.SetActive(false);
			Manual_Checked.SetActive(true);

			PlayerPrefs.SetInt("ManualOn", 1);
			PlayerPrefs.SetInt("AutoOn",0);
		}
		else if(obj.name == SaveButton.name)
		{
			// Closing settings with Save creates another Admob object with an AdmobInterstitial
			// component, as Start does.
			MenueButtonSounds.ButtonSoundPlay = true;
			
			GameObject admob = new GameObject("Admob");
			admob.AddComponent ("AdmobInterstitial");
			
			SettingPanal.SetActive(false);
			AllButton.SetActive(true);
		
		}
		
		
	}
}
