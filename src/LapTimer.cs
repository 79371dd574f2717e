/*
 * Runs a start countdown, then an elapsed race clock, and draws the clock, the stored best time
 * and the speed with the immediate-mode GUI. Two seconds after Start, countDownStart runs each
 * second, stepping counter through four signal images and then clearing isTimeUp and
 * isLevelFailed. The clock starts only once the PlayerPrefs string "start" reads "1", and then
 * ticks every second until isLevelComp turns true.
 */
using UnityEngine;

public class LapTimer : MonoBehaviour {
	public GUISkin guiSkin;
	public float timer = -1;
	public float minute = 0;
	private float SW, SH; //ScreenWidth, ScreenHeight
	private int counter = -1;
	private string time;
	private int hour, min ,sec ,bestHour ,bestMin ,bestSec;
	public static bool isTimeUp, isLevelFailed, playOnce, isLevelComp;
	public static int carSpeed, totTime;
	public GUIStyle timerBg;
	public Texture signalTexture1, signalTexture2, signalTexture3, signalTexture4;

	public int oneI;

	void Start () {
		SW = Screen.width; SH = Screen.height;
		playOnce = false;
		totTime = 0;
		setMinSec();
		isTimeUp = true;
		isLevelFailed = isLevelComp = false;
		Invoke ("doFunctionality",2);
	}

	void startTimer(){
		setTime (totTime);
		// The value shown is taken before the increment, so the first tick reads 00:00:00.
		totTime++;

	}

	void setMinSec(){
		sec = totTime % 60;
		min = totTime / 60;
	}

	void Update () {
		// Emptying the key right after means the clock is scheduled only once.
		if (PlayerPrefs.GetString ("start")=="1"){
			Invoke("startTime",1);
			PlayerPrefs.SetString("start",string.Empty);
		}
		if (isLevelComp &&  !playOnce) {//win
			playOnce = true;
			CancelInvoke("startTimer");
		}
	}

	void doFunctionality(){
		InvokeRepeating ("countDownStart", 0,1);
	}

	void OnGUI () {
		GUI.skin = guiSkin;
		if (!isLevelFailed)
			timerBg.fontSize = (int)(SW * 0.035f);
		if (!isLevelComp) {
			// Screen size is read in Start, so this layout keeps the size from when the level
			// started.
			GUI.Button (new Rect (SW*0.4f, SH*0.02f, SW*0.15f, SH*0.1f),(setTimeFormate (hour) + ":" + setTimeFormate (min)+ ":" + setTimeFormate (sec))  , timerBg);

			setBestTime(PlayerPrefs.GetInt("time",0));
			GUI.Button (new Rect (SW*0.01f, SH*0.02f, SW*0.15f, SH*0.1f),(setTimeFormate (bestHour) + ":" + setTimeFormate (bestMin)+ ":" + setTimeFormate (bestSec))  , timerBg);

			GUI.Button (new Rect (SW*0.83f, SH*0.16f, SW*0.15f, SH*0.1f), ("KPH: " + carSpeed), timerBg);
		}
		if (counter == 1) {
			// Each draw bumps oneI four times, so the signal image grows a little every frame
			// until countDownStart resets oneI on its next step.
			GUI.DrawTexture (new Rect ((Screen.width * 0.45f)-oneI++/2, (Screen.height * 0.40f)-oneI++/2, (Screen.width*0.1f)+oneI++, (Screen.height*0.1f)+oneI++), signalTexture1);
		}
		if (counter == 2) {
			GUI.DrawTexture (new Rect ((Screen.width * 0.45f)-oneI++/2, (Screen.height * 0.40f)-oneI++/2, (Screen.width*0.1f)+oneI++, (Screen.height*0.1f)+oneI++), signalTexture2);
		}
		if (counter == 3) {
			GUI.DrawTexture (new Rect ((Screen.width * 0.45f)-oneI++/2, (Screen.height * 0.40f)-oneI++/2, (Screen.width*0.1f)+oneI++, (Screen.height*0.1f)+oneI++), signalTexture3);
		}
		if (counter == 4) {
			GUI.DrawTexture (new Rect ((Screen.width * 0.45f)-oneI++/2, (Screen.height * 0.40f)-oneI++/2, (Screen.width*0.1f)+oneI++, (Screen.height*0.1f)+oneI++), signalTexture4);
		}
	}

	void startTime(){
		InvokeRepeating ("startTimer", 0,1);
	}

	void setTime(float time){
		// Seconds are split into fields, e.g. 3725 gives hour 1, min 2, sec 5; hours do not wrap.
		min = (int)(time/ 60) % 60;
		sec = (int)(time % 60);
		hour = (int)(time / 3600);
	}

	void setBestTime(float time){
		bestSec= (int)(time % 60);
		bestMin = (int)(time/ 60) % 60;
		bestHour = (int)(time / 3600);
	}

	void countDownStart(){
		// counter goes from -1 to 5 over six calls, so images 1 to 4 each show for about a second;
		// the seventh call ends the countdown and stops the repeat.
		if (counter < 5) {
			oneI = 0;
			counter++;
		} else {
			counter++;
			isTimeUp = false;
			isLevelFailed = false;
			CancelInvoke ("countDownStart");
		}
	}

	object setTimeFormate(float time){
		// Pads single digits, e.g. 5 becomes "05".
		if(time <= 9)
		  return "0"+time;
		else
		  return time;
	}
}
