using UnityEngine;

public class LoadingScene : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Build index 1 loads in the background while this scene shows.
		Application.LoadLevelAsync(1);	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
