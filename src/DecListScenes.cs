/*
 * Calls MyDecSelect_Req_Net on the Dum object's DumScripts once, when the scene starts.
 */
using UnityEngine;





public class DecListScenes : MonoBehaviour {

	void Start() {

		GameObject.Find("Dum").GetComponent<DumScripts>().MyDecSelect_Req_Net();
	}

	void Update() {

	}

}
