using UnityEngine;

public class Sub_Mission_Scenes : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Runs once on Start; throws if no object named Dum exists.
		GameObject.Find ("Dum").GetComponent<DumScripts>().Sub_Mission_List_Req_Net();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
