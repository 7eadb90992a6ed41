using UnityEngine;

public class Battle_List_Scenes : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Requests the battle list as soon as this scene object starts.
		GameObject.Find("Dum").GetComponent<DumScripts> ().Battle_List_Req_Net ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
