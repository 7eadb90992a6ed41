/*
 * Shows the visited player's level and nickname from the Dum object's DumScripts. Start requests
 * the visited character list with argument 5 and runs PartySet once, then Update redraws both
 * labels every frame.
 */
using UnityEngine;

public class Visit_CharListScenes : MonoBehaviour 
{
	//mainstateset
	public void SetMainStateDraw()
	{
		// Each label is written only when it exists in the scene, so a missing label is skipped.
		if (GameObject.Find ("Label_LV_State") != null) 
		{
			GameObject.Find ("Label_LV_State").GetComponent<UILabel>().text = "LV "+GameObject.Find ("Dum").GetComponent<DumScripts>().Visit_Lv;
		}
		
		if (GameObject.Find ("Label_Nic_State") != null) 
		{
			GameObject.Find ("Label_Nic_State").GetComponent<UILabel>().text = ""+GameObject.Find ("Dum").GetComponent<DumScripts>().Visit_NicNm;
		}
	}
	// Use this for initialization
	void Start () 
	{
		GameObject.Find ("Dum").GetComponent<DumScripts>().Visit_Char_List_Req_Net(5); //리스트 불러오기...
		GameObject.Find ("Dum").GetComponent<DumScripts>().PartySet();
	}
	
	// Update is called once per frame
	void Update () 
	{
		SetMainStateDraw ();
	}
}
