/*
 * Runs the race HUD: each frame it shows the bus speed and a running clock, saves the clock to
 * PlayerPrefs, and switches to the finish panel once LapTimer reports completion. Start wires NGUI
 * handlers so pad presses reach the bus's CarControl, pause freezes time and shows an ad, and the
 * sound buttons toggle global volume.
 */
using UnityEngine;

public class GamePlayClass : MonoBehaviour
{
		public GameObject RacePad;
		public GameObject BrakePad;
		public GameObject PauseButton;
		public GameObject SoundOnButton;
		public GameObject MuteButton;
		public GameObject GamePlayPanal;
		public GameObject PausePanal;
		public GameObject FinishPanal;
		public static float Seconds = 0;
		public static float Minutes;
		public UILabel time;
		public UILabel BestTime;
		private float Hours;
		private float speed;
		public UILabel sp;
		public GameObject bus;
		private int count = 1;
		public GameObject unityAds;
		public static bool forHeyzAds = false;

		void Start ()
		{
            // Best time comes from the MinMin and MinSec keys, rounded, after a fixed 00 hours
            // part.
            BestTime.text = "00:" + Mathf.Round(PlayerPrefs.GetFloat ("MinMin")) + ":" + Mathf.Round (PlayerPrefs.GetFloat ("MinSec"));
			MuteButton.SetActive (false);

			UIEventListener.Get (RacePad).onPress = this.MyPressEvent;
			UIEventListener.Get (BrakePad).onPress = this.MyPressEvent;
			UIEventListener.Get (PauseButton).onClick = this.MyClickEvent;
			UIEventListener.Get (SoundOnButton).onClick = this.MyClickEvent;
			UIEventListener.Get (MuteButton).onClick = this.MyClickEvent;
			unityAds.SetActive (false);
			GameObject adMob = new GameObject ("Admob");
			adMob.AddComponent ("AdmobInterstitial");
		}

		void Update ()
		{
				speed = bus.rigidbody.velocity.magnitude;
				// Velocity magnitude doubled and rounded, e.g. 12.3 gives 25.
				sp.text = "" + Mathf.Round (speed * 2f) + " KPH";
				Seconds = Seconds + Time.deltaTime;
				// At 60 the seconds restart at 0, dropping any fraction past 60.
				if (Seconds >= 60) {
						Minutes++;
						Seconds = 0;
				}
        
                time.text = "00:"+setTimeFromate(Minutes)+":"+setTimeFromate(Mathf.Round(Seconds));
				PlayerPrefs.SetFloat ("seconds", Seconds);
				PlayerPrefs.SetFloat ("minutes", Minutes);
				// A completed lap brings up the finish panel in place of the HUD.
				if (LapTimer.isLevelComp) {
						GamePlayPanal.SetActive (false);
						FinishPanal.SetActive (true);
				}
        
		}

		/// <summary>
		/// Pads to two digits: 5 becomes "05", 12 stays "12".
		/// </summary>
		string setTimeFromate (float ti)
		{
				if (ti > 9) {
						return "" + ti;
				}
				return "0" + ti;
		}

		void ShowAdd ()
		{
				// A pick of 0 activates the unityAds object; 1 creates an Admob object with an
				// AdmobInterstitial component.
				int currentAdvType = Random.Range (0, 2);
				Debug.Log ("Curent add: " + currentAdvType + " " + forHeyzAds);
				if (currentAdvType == 0) {
						unityAds.SetActive (true);
				}
				if (currentAdvType == 1) {
						GameObject adMob = new GameObject ("Admob");
						adMob.AddComponent ("AdmobInterstitial");
				}
				if (currentAdvType == 2) {
						GameObject HeyzapAds = new GameObject ("HeyzapAds");
						HeyzapAds.AddComponent ("HeyzapAdding");
				}
		}

		/// <summary>
		/// Both press and release are forwarded with the pressed flag as argument: Race for the
		/// race pad, NotRace for the brake pad.
		/// </summary>
		void MyPressEvent (GameObject obj, bool pressed)
		{
				if (obj.name == RacePad.name) {
						if (pressed) {
								if (PlayModeButtonSounds.ButtonSoundBool && PlayModeButtonSounds.ButtonSoundPlay) {
								}
								bus.GetComponent ("CarControl").SendMessage ("Race", pressed);
						} else {
								bus.GetComponent ("CarControl").SendMessage ("Race", pressed);
						}
				} else if (obj.name == BrakePad.name) {
						if (pressed) {
								bus.GetComponent ("CarControl").SendMessage ("NotRace", pressed);
						} else {
								bus.GetComponent ("CarControl").SendMessage ("NotRace", pressed);
						}
				}
		}

		void MyClickEvent (GameObject obj)
		{
				if (obj.name == PauseButton.name) {
						PlayModeButtonSounds.ButtonSoundPlay = true;
						// A timeScale of 0 makes deltaTime 0, so the Update clock stops while
						// paused.
						Time.timeScale = 0f;
						ShowAdd ();
						PausePanal.SetActive (true);
						GamePlayPanal.SetActive (false);
				} else if (obj.name == SoundOnButton.name) {
           
						// The sound-on button mutes and shows the mute button, whose click
						// restores each step.
						AudioListener.volume = 0f;
						PlayModeButtonSounds.ButtonSoundBool = false;
						PlayModeButtonSounds.ButtonSoundPlay = false;
						SoundOnButton.SetActive (false);
						MuteButton.SetActive (true);
				} else if (obj.name == MuteButton.name) {
						AudioListener.volume = 1;
						PlayModeButtonSounds.ButtonSoundBool = true;
						PlayModeButtonSounds.ButtonSoundPlay = true;
						SoundOnButton.SetActive (true);
						MuteButton.SetActive (false);
				}
		}
}
