using UnityEngine;

public class LoadStartScenes : MonoBehaviour {

	AsyncOperation async;
	
	// Use this for initialization
	void Start () {
		
		// Starts loading the "Start" scene at once; Update needs async set here.
		async = Application.LoadLevelAsync("Start");
			
	}
	
	// Update is called once per frame
	void Update () {
	
		
		// The sprite fill follows load progress from 0 to 1.
		gameObject.GetComponent<UISprite>().fillAmount = async.progress;
		
		
	}
	
}
