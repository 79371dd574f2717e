/*
 * Sets up the match intro screen: reads the player's team and the tournament stage from
 * PlayerPrefs, picks the opponent saved for that stage, copies both into "playerteam" and
 * "oppentsteam", and shows both flags and the stage image.
 */
using UnityEngine;

public class matchwith : MonoBehaviour {
	public GUITexture playerflages_guitexture;

	public GUITexture oppontflages_guitexture;

	public Texture2D[] flages_texture2d;

	public GUITexture match_status_gui;

	public Texture2D[] match_status;

	public static int p_flage_no;

	public static int op_flage_no;

	void Start ()
	{
		oponect_team_selection ();

	}

	public virtual void oponect_team_selection ()
	{
		p_flage_no = PlayerPrefs.GetInt ("player_tournament");
		int status_tounament = PlayerPrefs.GetInt ("status_tounament");
		PlayerPrefs.SetInt ("playerteam", p_flage_no);
		// Stages 0 to 3 are group 1, group 2, semifinal and final; any other stage leaves
		// op_flage_no as it was, since it is static.
		if (status_tounament == 0) {
			op_flage_no = PlayerPrefs.GetInt ("oponent_tournament_group1");
			PlayerPrefs.SetInt ("oppentsteam", op_flage_no);
		} else if (status_tounament == 1) {
			op_flage_no = PlayerPrefs.GetInt ("oponent_tournament_group2");
			PlayerPrefs.SetInt ("oppentsteam", op_flage_no);
		} else if (status_tounament == 2) {
			op_flage_no = PlayerPrefs.GetInt ("oponent_tournament_semifinal");
			PlayerPrefs.SetInt ("oppentsteam", op_flage_no);
		} else if (status_tounament == 3) {
			op_flage_no = PlayerPrefs.GetInt ("oponent_tournament_final");
			PlayerPrefs.SetInt ("oppentsteam", op_flage_no);
		}
		playerflages_guitexture.texture = flages_texture2d [p_flage_no];
		oppontflages_guitexture.texture = flages_texture2d [op_flage_no];
		match_status_gui.texture = match_status [status_tounament];
	}
}
