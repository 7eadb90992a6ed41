/*
 * Rewrites the scene's header labels every frame from the DumScripts component on the object named
 * Dum: level, nickname, gold, crystal count and experience.
 */
using UnityEngine;

public class FriListScenes : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		GameObject.Find("Label_LV_State").GetComponent<UILabel>().text = "LV " + GameObject.Find("Dum").GetComponent<DumScripts>().User_Lv;
		GameObject.Find("Label_Nic_State").GetComponent<UILabel>().text =  string.Empty + GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname;
		
		// Gold above 100000 is shown divided by 10000 with the Korean ten-thousand unit, so 250000
		// reads 25 만; exactly 100000 still shows in full.
		if(GameObject.Find("Dum").GetComponent<DumScripts>().User_gold > 100000)
		{
			GameObject.Find("Label_Gold_State").GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<DumScripts>().User_gold / 10000 + " 만";			
		}
		else
		{			
			GameObject.Find("Label_Gold_State").GetComponent<UILabel>().text = string.Empty + GameObject.Find("Dum").GetComponent<DumScripts>().User_gold;
		}
		
		GameObject.Find("Label_Crystal_State").GetComponent<UILabel>().text = string.Empty + GameObject.Find("Dum").GetComponent<DumScripts>().User_coin;
		
		// Both values are cast to float before dividing, so 30 of 120 gives 0.25, shown as 25% and
		// used as the bar's fill, instead of an integer 0.
		float _Exp_Amount =(float)GameObject.Find("Dum").GetComponent<DumScripts>().User_Exp /(float) GameObject.Find("Dum").GetComponent<DumScripts>().User_MaxExp;
		GameObject.Find("Label_EXP_State").GetComponent<UILabel>().text = string.Empty + (int)(_Exp_Amount*100) + "%";
		GameObject.Find("Sprite_Exp_Filled").GetComponent<UISprite>().fillAmount = _Exp_Amount;
	}
}
