/*
 * Acts as a level-complete button: it shows texture 1 while pressed or hovered and texture 0
 * otherwise, and on release loads a scene chosen by BtnType with Time.timeScale reset to 1.
 */
using UnityEngine;

public class levelcompleted : MonoBehaviour {
	public Btn BtnType = Btn.Mainmenu;
	public GUITexture level_guitexture;
	public Texture2D[] level_tex2d;
	public AudioClip click_BtnSound;
	public GameObject window;
	public static int abc;
	void Start ()
	{

	}

	public virtual void btn_sound ()
	{
		if (PlayerPrefs.GetInt ("sound") == 1) {
			audio.PlayOneShot (click_BtnSound);
		}
	}

	void Update ()
	{
		if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {
				if (touch.phase == TouchPhase.Began && level_guitexture.HitTest (touch.position)) {
					level_guitexture.texture = level_tex2d [1];
				}

				//*********** WHEN TOUCH ENDED ************
				if (touch.phase == TouchPhase.Ended) {
					// A release counts only if it ends over the button; the pressed look is
					// cleared either way.
					if (level_guitexture.HitTest (touch.position)) {
						action_up ();
					}
					level_guitexture.texture = level_tex2d [0];
				}
			}
		}
	}

	void OnMouseEnter ()
	{
		btn_sound ();
		level_guitexture.texture = level_tex2d [1];
	}

	void OnMouseExit ()
	{
		level_guitexture.texture = level_tex2d [0];
	}

	void OnMouseUp ()
	{
		// Touch releases are handled in Update, so on iPhone and Android this is skipped to avoid
		// a second action.
		if (!IsMobile ())
			action_up ();
	}

	public virtual void action_up ()
	{
		switch (BtnType) {
		case Btn.Mainmenu:
			Application.LoadLevel (0);
			Time.timeScale = 1;
			break;
		case Btn.Next_half:
			Time.timeScale = 1;
			Application.LoadLevel (1);
			break;
		case Btn.Replay:
			Application.LoadLevel (1);
			Time.timeScale = 1;
			break;
		}
	}

	public virtual bool IsMobile ()
	{
		return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android;
	}
}
