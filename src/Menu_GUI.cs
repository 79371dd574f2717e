/*
 * Draws the main menu overlays: the best time, a settings panel while the static isAboutPress is
 * set, and a quit dialog while isQuit is set. Start loads the sensitivity and simulation settings
 * from PlayerPrefs, and while the panel is open OnGUI writes both back every frame, so there is no
 * separate save step. Closing the panel by Escape or by its button reactivates the menu object;
 * isAbout marks the panel as open so Update can react to Escape.
 */
using UnityEngine;

public class Menu_GUI : MonoBehaviour {
	public GUIStyle aboutStyle;
	public GUIStyle aboutHeading;
	public GUIStyle texQuit;
	public GUIStyle texNo;
	public GUIStyle thumbstyle;
	public GUIStyle backstyle;
	public GUIStyle thumbstyle1;
	public GUIStyle backstyle1;
	public GUIStyle bestScore;
	public static bool isQuit, isAbout;
	public GUITexture bg;
	public GUIStyle barImage;
	public static bool isAboutPress;
	Texture about;
	public Texture texQuitBG,bgTexture;
	float SW, SH;
	int hour, min ,sec;
	bool isSave = false;
	float hSbarValue=0;
	public float x,y;
	public Texture bgSetting;
	public GUIStyle saveBtn;
	public GUIStyle headingStyle;
	public GUIStyle bodyStyle;
	public GUIStyle autoStyle;
	public GUIStyle manualStyle;
	public GameObject menu;
	bool auto,manual;
	public GUISkin skin;
	void Start(){
		SW = Screen.width; SH = Screen.height;
		getValueFromDb ();
	}
	void Update(){
		if (Input.GetKeyDown(KeyCode.Escape) && isAbout) {
			isAbout=false;
			menu.SetActive(true);
			isAboutPress=false;
		}
	}

	void setTime(float time){
		sec = (int)(time % 60);
		min = (int)(time/ 60) % 60;
		hour = (int)(time / 3600);
	}
	public void getValueFromDb(){
		hSbarValue = PlayerPrefs.GetInt ("sonsitivity",50);
		
		// "True" means manual mode; the panel stores the manual flag as this string.
		string sim=PlayerPrefs.GetString("simulation","True");
		if(sim=="False")
		{
			auto=true;
			manual=false;
		}
		else
		{
			auto=false;
			manual=true;
		}
	}
	object setTimeFormate(float time){
		if(time <= 9)
			return "0"+time;
		else
			return time;
	}

	void OnGUI () {
		int bestTime =  PlayerPrefs.GetInt( "time", 0);

		headingStyle.fontSize = (int)(SW * 0.03f);
		bodyStyle.fontSize = (int)(SW * 0.02f);
		setTime (bestTime);
		GUI.skin = skin;
		if (isAboutPress) {
			isAbout=true;
			GUI.DrawTexture(new Rect(SW*0.16f,SH*0.18f,SW*0.7f,SH*0.7f),bgSetting);
			if(GUI.Button (new Rect (SW*0.74f, (SH*-0.08f)+(SH*0.3f), SW*0.08f, SH*0.1f), string.Empty, saveBtn)){
				isAbout=false;	
				menu.SetActive(true);
				isAboutPress=false;
			}



			GUI.Button(new Rect(SW*0.42f,SH*0.27f,SW*0.2f,SH*0.2f),"SIMULATION", headingStyle);
			GUI.Button(new Rect(SW*0.42f,SH*0.53f,SW*0.2f,SH*0.2f),"SENSOR SENSITIVITY", headingStyle);
			
			backstyle.fixedHeight = SH*0.04f;	

			backstyle.fixedWidth=SW*0.39f;
			backstyle.overflow.bottom = (int)(backstyle.fixedHeight / 2);
			backstyle.overflow.top = (int)(-backstyle.fixedHeight / 2);
			barImage.overflow.bottom = (int)(backstyle.fixedHeight / 2);
			barImage.overflow.top = (int)(-backstyle.fixedHeight / 2);

			thumbstyle1.fixedHeight = SH*0.08f;

			thumbstyle1.fixedWidth=SW*0.06f;
			GUI.skin.horizontalScrollbarThumb = thumbstyle;
			GUI.skin.horizontalSlider.overflow.top = (int)(-SH*0.11f);
			GUI.skin.horizontalScrollbar = backstyle;
			// The thumb size is zero, so the value runs from 0 to backstyle.fixedWidth, which is
			// 39% of screen width in pixels, e.g. 0 to about 499 on a 1280-wide screen; the value
			// is then used directly as the fill bar's width.
			hSbarValue = GUI.HorizontalScrollbar (new Rect (SW*0.32f, SH*0.7f, SW*0.43f, SH*0.09f), hSbarValue, 0.0f, 0.0f,backstyle.fixedWidth);
			
			GUI.Button(new Rect(SW*0.316f,SH*0.7f,hSbarValue,SH*0.04f),"",barImage);
			
			// The same value is drawn again with the other styles, on top of the fill bar, and
			// this second result is the one saved.
			GUI.skin.horizontalScrollbarThumb = thumbstyle1;
			GUI.skin.horizontalScrollbar = backstyle1;
			hSbarValue = GUI.HorizontalScrollbar (new Rect (SW*0.3f, SH*0.7f, SW*0.43f, SH*0.09f), hSbarValue, 0.0f, 0.0f,backstyle.fixedWidth);
			PlayerPrefs.SetInt("sonsitivity",(int)hSbarValue);

			auto = GUI.Toggle(new Rect(SW*0.4f,SH*0.48f,SW*0.04f,SH*0.06f), auto, string.Empty, autoStyle);
			// After each toggle the other flag is set to its opposite, so exactly one mode is on
			// and clicking either toggle flips the mode.
			if(auto) manual=!auto; else manual=true;
			manual = GUI.Toggle(new Rect(SW*0.7f,SH*0.48f,SW*0.04f,SH*0.06f), manual, string.Empty, manualStyle);
			if(manual) auto=!manual; else auto=true;

			
			GUI.Button(new Rect(SW*0.23f,SH*0.41f,SW*0.2f,SH*0.2f),"AUTO : ", bodyStyle);
			
			GUI.Button(new Rect(SW*0.51f,SH*0.41f,SW*0.2f,SH*0.2f),"MANUAL : ", bodyStyle);
			
			PlayerPrefs.SetString("simulation",string.Empty+ manual);
		} 
		else 
		{
			bestScore.fontSize=(int)(SW*0.035f);
			GUI.Button (new Rect ((SW * 0.03f), SH * 0.08f + (SH * 0.1f), SW * 0.2f, SH*0.09f),(setTimeFormate (hour) + ":" + setTimeFormate (min)+ ":" + setTimeFormate (sec))  , bestScore);
			
		}
		if (isQuit) {
			GUI.DrawTexture (new Rect ((SW*0.2f), SH*0.2f, SW * 0.6f, SH*0.4f), texQuitBG);
			// The background image is set only while the quit dialog is up; the check at the end
			// clears it whenever neither overlay is open.
			bg.texture = bgTexture;
			if(GUI.Button (new Rect ((SW*0.27f), SH*0.15f + (SH*0.3f), SW*0.2f, SH*0.09f), string.Empty, texQuit)){
				Application.Quit();
			}
			
			if(GUI.Button (new Rect ((SW*0.52f), SH*0.15f + (SH*0.3f), SW*0.2f, SH*0.09f), string.Empty, texNo)){
				isQuit=false;
			}
		}
		if (!isQuit && !isAboutPress)
			bg.texture = null;
	}
}
