/*
 * Sets up a scene and keeps two labels current. Start fits the NGUI root height and effect camera
 * to a few exact screen sizes, sends Visit_Net_Req through DumScripts and places the main camera.
 * Update then calls SetMainStateDraw every frame, copying DumScripts' Visit_Lv and Visit_NicNm
 * into the labels, so they follow any change to those fields.
 */
using UnityEngine;

public class VisitMainScenes : MonoBehaviour {
	
	
	/// <summary>
	/// Each label is written only when an object with that name exists in the scene, so a missing
	/// label is simply skipped.
	/// </summary>
	public void SetMainStateDraw()
	{
		// ------ 레벨 ------ //
		if(GameObject.Find("Label_LV_State") != null )
		{
			GameObject.Find("Label_LV_State").GetComponent<UILabel>().text = "LV "+GameObject.Find("Dum").GetComponent<DumScripts>().Visit_Lv;
		}

		// ------ 닉네임 ------ //
		if(GameObject.Find("Label_Nic_State") != null )
		{
			GameObject.Find("Label_Nic_State").GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<DumScripts>().Visit_NicNm;
			
		}
	}
		
	// Use this for initialization
	void Start () {
		
		// && binds tighter than ||, so each width and height pair is tested together. For example,
		// 1136x640 matches the fourth case and gives height 367, and any size not listed keeps the
		// UIRoot's existing manualHeight.
		if( Screen.width == 1280 && Screen.height == 800 || Screen.width == 1920 && Screen.height == 1200 )
		{
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 410;
		}else if( Screen.width == 480 && Screen.height == 320 || Screen.width == 960 && Screen.height == 640 )
		{
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 436;
		}else if( Screen.width == 800 && Screen.height == 480)
		{
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 395;
		}else if( Screen.width == 854 && Screen.height == 480 || Screen.width == 1136 && Screen.height == 640 || Screen.width == 1280 && Screen.height == 720 || Screen.width == 1920 && Screen.height == 1080 )
		{
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 367;
		}else if( Screen.width == 1024 && Screen.height == 600 )
		{
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 382;
			GameObject.Find("Eff_Camera").GetComponent<Camera>().fieldOfView = 41.5f;
		}else if( Screen.width == 1024 && Screen.height == 768 )
		{
			GameObject.Find("UI Root (2D)").GetComponent<UIRoot>().manualHeight = 488;
			GameObject.Find("Eff_Camera").GetComponent<Camera>().fieldOfView = 41.5f;
		}
		
		GameObject.Find("Dum").GetComponent<DumScripts>().Visit_Net_Req();
		
		
		GameObject.Find("Main Camera").transform.localPosition = new Vector3(0.06339709f,0.6412987f,-1.129471f);
	}
	
	// Update is called once per frame
	void Update () {
		
		SetMainStateDraw();
	
	}
	

	
}
