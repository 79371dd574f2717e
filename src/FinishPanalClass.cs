/*
 * Runs when the finish panel starts. It shows one ad, then compares the run's stored minutes and
 * seconds with the stored best time. When the run is lower, it saves the run as the new best and
 * shows the new-best marker, then fills both time labels. The Home and Replay buttons share one
 * click handler, which zeroes the game-play timer statics, restores the time scale and loads a
 * scene. MenuClass.counter2 is shared with other code and is set to 2 once a best time exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class FinishPanalClass : MonoBehaviour
{
	public GameObject HomeButton;
	public GameObject ReplayButton;
	public GameObject FinishPanal;
	public UILabel GameTime;
	public UILabel BestTime;
	public GameObject NewBestSprite;
	public GameObject unityAds;

	/// <summary>
	/// Set once an ad has been shown, so ShowAdd shows at most one per panel; the click handler
	/// clears it.
	/// </summary>
	private bool forAds;

	void Start ()
	{
		unityAds.SetActive(false);

		ShowAdd();

		Debug.Log("finish game");
		
		// counter2 is 1 again at each launch, so a best time kept from an earlier launch is
		// compared by the same rules as later finishes.
		if (MenuClass.counter2 == 1 && (PlayerPrefs.GetFloat ("MinMin") > 0 || PlayerPrefs.GetFloat ("MinSec") > 0))
			MenuClass.counter2 = 2;
		// While counter2 is 1, no best time is stored yet (both are 0), so the first branch takes
		// any time as the best.
		if ((PlayerPrefs.GetFloat ("minutes") >= PlayerPrefs.GetFloat ("MinMin")) && (PlayerPrefs.GetFloat ("seconds") >= PlayerPrefs.GetFloat ("MinSec")) && MenuClass.counter2 == 1)
		{
			PlayerPrefs.SetFloat ("MinMin",PlayerPrefs.GetFloat ("minutes"));
			PlayerPrefs.SetFloat ("MinSec",PlayerPrefs.GetFloat ("seconds"));
			MenuClass.counter2 = 2;
			NewBestSprite.SetActive(true);
			
		}
		else if ((PlayerPrefs.GetFloat ("minutes") >= PlayerPrefs.GetFloat ("MinMin")) && (PlayerPrefs.GetFloat ("seconds") >= PlayerPrefs.GetFloat ("MinSec")) && MenuClass.counter2 != 1) 
		{
			// Reached when both minutes and seconds are at least the best's, so an equal time,
			// such as 1:30 against 1:30, is not a new best.
			MenuClass.counter2 = 2;
			NewBestSprite.SetActive(false);
			
		}
		else if ((PlayerPrefs.GetFloat ("minutes") > PlayerPrefs.GetFloat ("MinMin")) && (PlayerPrefs.GetFloat ("seconds") <= PlayerPrefs.GetFloat ("MinSec")) && MenuClass.counter2 != 1) 
		{
			// Minutes grew while seconds fell, e.g. 2:10 against a best of 1:30, so the run is
			// slower and the best stays.
			MenuClass.counter2 = 2;
			NewBestSprite.SetActive(false);
			
		}
		else if ((PlayerPrefs.GetFloat ("minutes") <= PlayerPrefs.GetFloat ("MinMin")) && (PlayerPrefs.GetFloat ("seconds") <= PlayerPrefs.GetFloat ("MinSec"))  && MenuClass.counter2 != 1)
		{
			// Both parts are at most the best's, e.g. 1:20 against 1:30, so the run becomes the
			// new best.
			PlayerPrefs.SetFloat ("MinMin",PlayerPrefs.GetFloat ("minutes"));
			PlayerPrefs.SetFloat ("MinSec",PlayerPrefs.GetFloat ("seconds"));
			MenuClass.counter2 = 2;
			NewBestSprite.SetActive(true);
			
		}
		else if ((PlayerPrefs.GetFloat ("minutes") <= PlayerPrefs.GetFloat ("MinMin")) && (PlayerPrefs.GetFloat ("seconds") >= PlayerPrefs.GetFloat ("MinSec"))  && MenuClass.counter2 != 1)
		{
			// Minutes fell while seconds grew, e.g. 0:50 against 1:30; the run is still faster, so
			// it replaces the best.
			PlayerPrefs.SetFloat ("MinMin",PlayerPrefs.GetFloat ("minutes"));
			PlayerPrefs.SetFloat ("MinSec",PlayerPrefs.GetFloat ("seconds"));
			MenuClass.counter2 = 2;
			NewBestSprite.SetActive(true);
			
		}

		// Parts are rounded and not zero-padded, so a best of 1 minute 5 seconds shows as 00:1:5.
		BestTime.text = "00:" + Mathf.Round (PlayerPrefs.GetFloat ("MinMin")) + ":" + Mathf.Round (PlayerPrefs.GetFloat ("MinSec")); 
		UIEventListener.Get (HomeButton).onClick = MyClickEvent;
		UIEventListener.Get (ReplayButton).onClick = MyClickEvent;
		// The run's own time comes from the GamePlayClass statics, not from the stored minutes and
		// seconds compared above.
		GameTime.text = "00:" + Mathf.Round (GamePlayClass.Minutes) + ":" + Mathf.Round (GamePlayClass.Seconds);
	}

	private void ShowAdd()
	{
		// The int overload of Random.Range excludes its upper bound, so value is 0 or 1.
		int value = Random.Range(0, 2);
		Debug.Log("Curent add: " + value);

		if(value == 0 && !forAds)
		{
			unityAds.SetActive(true);
			forAds = true;
		}

		if(value == 1 && !forAds)
		{
			GameObject admobObj = new GameObject("Admob");
			// The component is added by type name, so no compile-time reference to its class is
			// needed.
			admobObj.AddComponent("AdmobInterstitial");

			forAds = true;
		}

		if(value == 2 && !forAds)
		{
			GameObject heyzap = new GameObject("HeyzapAds");
			heyzap.AddComponent("HeyzapAdding");
			
			forAds = true;
		}
	}

	void Update ()
	{
	}

	void MyClickEvent (GameObject obj)
	{
		// Buttons are matched by GameObject name, so the two buttons need different names.
		if (obj.name == HomeButton.name) 
		{
			PlayModeButtonSounds.ButtonSoundPlay = true;
			GamePlayClass.Minutes = 0;
			GamePlayClass.Seconds = 0;
			// Time scale is global and is not reset by loading a scene, so it is set back to 1
			// here.
			Time.timeScale = 1;
			forAds = false;
			unityAds.SetActive(false);
			Application.LoadLevel(0);
		} else if (obj.name == ReplayButton.name) 
		{
			PlayModeButtonSounds.ButtonSoundPlay = true;
			GamePlayClass.Minutes = 0;
			GamePlayClass.Seconds = 0;
			Time.timeScale = 1;
			forAds = false;
			unityAds.SetActive(false);
			Application.LoadLevel(1);
		}
	}

	string setTimeFromate (float ti)
	{
		if (ti>9) 
		{
			return string.Empty + ti;
		}
		return "0" + ti;
	}


}
