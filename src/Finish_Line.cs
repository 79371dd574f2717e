/*
 * Tracks lap progress from trigger and collision contacts: checkpoint names are added to a
 * comma-separated list kept in PlayerPrefs. Reaching a Finish object after checkpoints 1, 2 and 3
 * stores a best time and sets LapTimer's completion flags. Numbered wrongpathcheck markers are
 * compared in order to detect driving backwards. The trigger and collision handlers repeat the
 * same steps, so a change to one must be made in both.
 */
using UnityEngine;
using System;
using System.Collections;

public class Finish_Line : MonoBehaviour
{
	/// <summary>
	/// PlayerPrefs key of the checkpoint list; Start clears it so each run begins with no
	/// checkpoints.
	/// </summary>
	private string key = "Check_Point";
	private int blickCounter = 0;
	public GUIText notificationMassage;
	public GUIText wrongMassage;
	
	private string wrongMsg = string.Empty;
	/// <summary>
	/// Static, so all instances share the last two marker numbers; Start resets both to 1.
	/// </summary>
	public static int currentpoint = 1;
	public static int prepoint = 1;
	
	void Start ()
	{
		PlayerPrefs.SetString (key, string.Empty);
		PlayerPrefs.SetString ("start", string.Empty);
		currentpoint = 1;
		prepoint = 1;
		InvokeRepeating ("blickWrongText", 0.0f, 0.3f);
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "Start") {
			PlayerPrefs.SetString ("start", "1");
		}
		
		if (other.gameObject.tag == "Finish") {
			string lastResult = PlayerPrefs.GetString (key);
			string[] splitValue = lastResult.Split (new char[]{','});
			ArrayList checkPoints = new ArrayList (splitValue);		
			
			
			//All CheckPoints List Validate
			if (checkPoints.Contains ("1") && checkPoints.Contains ("2") && checkPoints.Contains ("3")) {
				//Time Save
				int minTime = PlayerPrefs.GetInt ("time", 0);
				// A stored time of 0 means none saved yet, so the first finish records; later ones
				// record only if totTime is lower or equal.
				if (LapTimer.totTime <= minTime || minTime == 0) {	  			
					PlayerPrefs.SetInt ("time", LapTimer.totTime);
				}
				LapTimer.isTimeUp = true;
				LapTimer.isLevelComp = true;
				
			} else {
				notificationMassage.text = string.Empty;
				Invoke ("removeMassage", 1f);
				
			}
			
			Debug.Log (lastResult);
		}
		
		
		if (other.gameObject.tag == "CheckPoint") {
			string lastResult = PlayerPrefs.GetString (key);
			string[] splitValue = lastResult.Split (new char[]{','});
			
			ArrayList checkPoints = new ArrayList (splitValue);
			
			// Names already listed are not added again: with "1,2" stored, passing 3 gives
			// "1,2,3", passing 2 leaves "1,2".
			if (lastResult == string.Empty || lastResult == null) {
				lastResult = other.gameObject.name;
			} else if (!checkPoints.Contains (other.gameObject.name)) {
				lastResult = lastResult + "," + other.gameObject.name;
			}
			
			PlayerPrefs.SetString (key, lastResult);
			notificationMassage.text = other.gameObject.name + " Check Point";			
			Invoke ("removeMassage", 1f);
		}
		
		
		//Wrong Side Code
		if (other.gameObject.tag == "wrongpathcheck") 
		{		
			currentpoint = int.Parse(other.gameObject.name);						
			// Going from 54 to 1 crosses the lap boundary forward, so the warning clears and the
			// checks below are skipped.
			if(prepoint == 54 && currentpoint == 1)
			{
				prepoint = currentpoint;
				wrongMsg = string.Empty;	
				return;
			}
			// A lower number than the previous marker means driving backwards: 10 then 9 sets the
			// warning, 9 then 10 clears it.
			if((currentpoint < prepoint)) 
			{
				wrongMsg = "Wrong Side..";			
			}
			else
			{
				wrongMsg = string.Empty;	
			}			
			// Going from 1 or 0 to 54 crosses the boundary backwards, which the comparison above
			// misses because 54 is higher.
			if(currentpoint == 54)
			{
				if(prepoint == 1 || prepoint == 0)
				{					
					wrongMsg = "Wrong Side..";					
				}				
			}
			prepoint = currentpoint;
		}
		//Wrong Side Code End		
	}
	
	void removeMassage ()
	{
		notificationMassage.text = string.Empty;
	}
	
	/// <summary>
	/// Called every 0.3 seconds from Start: even ticks show wrongMsg and odd ticks blank it, so a
	/// set warning flashes.
	/// </summary>
	void blickWrongText ()
	{ 
		if (blickCounter % 2 == 0) {
			wrongMassage.text = wrongMsg;
		} else {
			wrongMassage.text = string.Empty;
		}
		blickCounter++;
	}
   
	
	
	
	//For Collider 
	void OnCollisionEnter (Collision col)
	{
		// Unlike the trigger handler, a collision with Start clears the start flag instead of
		// setting it.
		if (col.gameObject.name == "Start") {
			PlayerPrefs.SetString ("start", string.Empty);
		}
		
		if (col.gameObject.tag == "Finish") {
			string lastResult = PlayerPrefs.GetString (key);
			string[] splitValue = lastResult.Split (new char[]{','});
			ArrayList checkPoints = new ArrayList (splitValue);	
			
			//All CheckPoints List Validate
			if (checkPoints.Contains ("1") && checkPoints.Contains ("2") && checkPoints.Contains ("3")) {
				//Time Save
				int minTime = PlayerPrefs.GetInt ("time", 0);
				if (LapTimer.totTime <= minTime || minTime == 0) {	  			
					PlayerPrefs.SetInt ("time", LapTimer.totTime);
				}
				LapTimer.isTimeUp = true;
				LapTimer.isLevelComp = true;
				
			} else {
				notificationMassage.text = string.Empty;
				Invoke ("removeMassage", 1f);
				
			}
			
			Debug.Log (lastResult);
		}
		
		
		if (col.gameObject.tag == "CheckPoint") {
			string lastResult = PlayerPrefs.GetString (key);
			string[] splitValue = lastResult.Split (new char[]{','});
			
			ArrayList checkPoints = new ArrayList (splitValue);
			
			if (lastResult == string.Empty || lastResult == null) {
				lastResult = col.gameObject.name;
			} else if (!checkPoints.Contains (col.gameObject.name)) {
				lastResult = lastResult + "," + col.gameObject.name;
			}
			
			PlayerPrefs.SetString (key, lastResult);
			notificationMassage.text = col.gameObject.name + " Completed";			
			Invoke ("removeMassage", 1f);
		}
		
		//Wrong Side Code
		if (col.gameObject.tag == "wrongpathcheck") {
			currentpoint = int.Parse(col.gameObject.name);	
			print(currentpoint + " , " + prepoint);
			if(prepoint == 54 && currentpoint == 1)
			{
				prepoint = currentpoint;
				wrongMsg = string.Empty;	
				return;
			}
			if((currentpoint < prepoint)) 
			{
				wrongMsg = "Wrong Side..";			
			}
			else
			{
				wrongMsg = string.Empty;	
			}				
			if(currentpoint == 54)
			{
				if(prepoint == 1 || prepoint == 0)
				{					
					wrongMsg = "Wrong Side..";					
				}				
			}
			prepoint = currentpoint;
		}
		//Wrong Side Code End
	}
	
	
}
