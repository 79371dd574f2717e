using UnityEngine;

/// <summary>
/// A main-menu button of the OnGUI menu: a GUITexture pressed by touch or mouse as a
/// levelcompleted button is. Setting hides the menu (window) and opens Menu_GUI's settings panel;
/// Exit opens its quit dialog.
/// </summary>
public class Menu_GUIButton : levelcompleted {
	public MenuButton MenuBtnType;

	public override void action_up ()
	{
		switch (MenuBtnType) {
		case MenuButton.Setting:
			window.SetActive (false);
			Menu_GUI.isAboutPress = true;
			break;
		case MenuButton.Exit:
			Menu_GUI.isQuit = true;
			break;
		}
	}
}
