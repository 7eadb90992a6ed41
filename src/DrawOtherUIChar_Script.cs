/*
 * Polls three child buttons every frame on another player's character panel, then hides the panel.
 * A pressed button's ButtonOnClick flag is cleared so it acts once. The Info button passes this
 * panel's account, level and nickname to the DumScripts component on the object named Dum, then
 * calls Visit_Net_Req. The Fri button calls Fri_MgmFrd_Net_Req with the account. The PVP button
 * calls PVP_MonInfo only while User_Wp is above zero.
 */
using UnityEngine;

public class DrawOtherUIChar_Script : MonoBehaviour {
	public string OtherCharNicName;
	public string OtherCharLevel;
	public int OtherAccount;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(gameObject.transform.FindChild("OtherUIChar_Info_Button") != null)
		if(gameObject.transform.FindChild("OtherUIChar_Info_Button").GetComponent<UIButtonMessage>().ButtonOnClick)
		{
			gameObject.transform.FindChild("OtherUIChar_Info_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
			
			GameObject.Find("Dum").GetComponent<DumScripts>().Visit_account = OtherAccount;
			// After trimming, OtherCharLevel must hold only an integer. Text such as "Lv 5" makes
			// Convert.ToInt32 throw FormatException, and Visit_Net_Req is then never reached.
			GameObject.Find("Dum").GetComponent<DumScripts>().Visit_Lv = System.Convert.ToInt32(OtherCharLevel.Trim());
			GameObject.Find("Dum").GetComponent<DumScripts>().Visit_NicNm = OtherCharNicName;
			GameObject.Find("Dum").GetComponent<DumScripts>().ReqState = -1;
			GameObject.Find("Dum").GetComponent<DumScripts>().Visit_Net_Req();
			this.gameObject.SetActive(false);
		}
		
		
		
		
		if(gameObject.transform.FindChild("OtherUIChar_Fri_Button") != null)
		if(gameObject.transform.FindChild("OtherUIChar_Fri_Button").GetComponent<UIButtonMessage>().ButtonOnClick)
		{
			gameObject.transform.FindChild("OtherUIChar_Fri_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
			GameObject.Find("Dum").GetComponent<DumScripts>().Fri_MgmFrd_Net_Req(OtherAccount,1);
			this.gameObject.SetActive(false);
		}
		
		
		
		if(gameObject.transform.FindChild("OtherUIChar_PVP_Button") != null)
		if(gameObject.transform.FindChild("OtherUIChar_PVP_Button").GetComponent<UIButtonMessage>().ButtonOnClick)
		{
			gameObject.transform.FindChild("OtherUIChar_PVP_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
			
			// When User_Wp is zero or below, a notice popup is shown instead, and the panel still
			// closes.
			if(GameObject.Find("Dum").GetComponent<DumScripts>().User_Wp <= 0)
			{
				GameObject.Find("Dum").GetComponent<DumScripts>().Alet_PopUp("알림","대전에 필요한 포인트가 부족합니다.");
			}
			else
			{
				GameObject.Find("Dum").GetComponent<DumScripts>().PVP_MonInfo(OtherAccount);
			}
			this.gameObject.SetActive(false);
		}
		
	}
}
