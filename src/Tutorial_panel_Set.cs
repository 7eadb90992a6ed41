/*
 * Shows or hides the first tutorial overlay when this panel starts, based on the state
 * Tutorial_Script holds on Tutorial_Object. In Tut_Type_0_END the READY overlay is hidden and
 * joysticks are on. In Tut_Type_0_READY it is shown with strings 362 and 284 and joysticks are
 * off. Any other state leaves both as they are.
 */
using UnityEngine;

public class Tutorial_panel_Set : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	
		if( GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().Tutorial_Type_State == (int)Tutorial_Script.Tutorial_Type.Tut_Type_0_END ){
			
			gameObject.transform.FindChild("Tut_Type_0_READY").gameObject.SetActive(false);
			GameObject.Find("Controllers").GetComponent<UMJDemo_JoysticksManager>().enabled = true;
			
		}else if( GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().Tutorial_Type_State == (int)Tutorial_Script.Tutorial_Type.Tut_Type_0_READY )
		{
			
			gameObject.transform.FindChild("Tut_Type_0_READY").gameObject.SetActive(true);
			gameObject.transform.FindChild("Tut_Type_0_READY").transform.FindChild("about").GetComponent<UILabel>().text = "[ffc000]"+GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(362)+"[ffffff] \n \n"+GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(284);
			// Tutorial_Script turns input back on for Tut_Type_0_READY_Cls or at the final
			// item-start step.
			GameObject.Find("Controllers").GetComponent<UMJDemo_JoysticksManager>().enabled = false;
			
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	
}
