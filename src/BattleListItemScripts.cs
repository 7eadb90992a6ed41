using UnityEngine;

public class BattleListItemScripts : MonoBehaviour {

   private int user_account;
   /// <summary>
   /// Stores the account of the user this list row stands for.
   /// </summary>
   public void SetUser(int user_acc)
   {
       user_account = user_acc;
   }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A tap on the row challenges its player: the VS battle opens against that player's deck.
		if(gameObject.transform.FindChild("Battle_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick)
		{
			gameObject.transform.FindChild("Battle_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
			GameObject.Find("Dum").GetComponent<DumScripts>().Att_User_NicName = gameObject.transform.FindChild("Label_Nic").GetComponent<UILabel>().text;
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_AttDecSelect_Req_Net(user_account);
		}
	}
}
