/*
 * Sets up the character selection scene and reacts to its two item buttons. At start, the shared
 * DumScripts on the "Dum" object applies equipment from Char_Select_info and then sets up the
 * party. Each frame, Update polls the attack and defense item buttons and fills the about popup.
 */
using UnityEngine;

public class Char_Select_Scenes : MonoBehaviour {


	void	Start ()
	{
		GameObject.Find("Dum").GetComponent<DumScripts>().Equip_Mon_Set(GameObject.Find("Dum").GetComponent<DumScripts>().Char_Select_info);
		GameObject.Find("Dum").GetComponent<DumScripts>().PartySet();
	}

	void Update ()
	{
		// A tap on an equipped item's button shows that item's text in the about popup.
		if(gameObject.transform.FindChild("CharSelect_Item_Att_Button").GetComponent<UIButtonMessage>().ButtonOnClick)
		{
			// Clearing the flag first means each click is handled once; the button raises the flag
			// and this poll consumes it.
			gameObject.transform.FindChild("CharSelect_Item_Att_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
			// The attack button passes 3 with equipped item 1, and the defense button below passes
			// 4 with item 2.
			gameObject.transform.FindChild("CharSelect_About_PopUp").GetComponent<CharSelect_About_PopUp>().SetMSG(3, GameObject.Find("Dum").GetComponent<DumScripts>().Char_Select_info.GetAboutEqItem(1));
		}
		if(gameObject.transform.FindChild("CharSelect_Item_Def_Button").GetComponent<UIButtonMessage>().ButtonOnClick)
		{
			gameObject.transform.FindChild("CharSelect_Item_Def_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
			gameObject.transform.FindChild("CharSelect_About_PopUp").GetComponent<CharSelect_About_PopUp>().SetMSG(4, GameObject.Find("Dum").GetComponent<DumScripts>().Char_Select_info.GetAboutEqItem(2));
		}
	}







}
