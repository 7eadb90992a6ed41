/*
 * On start, asks the Dum object's DumScripts to request the mission list.
 */
using UnityEngine;

public class Mission_Scenes : MonoBehaviour {
	

	void Start () {
		GameObject.Find("Dum").GetComponent<DumScripts>().Mission_List_Req_Net();
	}

	void Update () {
		
	}
	
}
