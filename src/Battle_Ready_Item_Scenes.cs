/*
 * Fills the battle-ready party panel once, when the scene starts. Party01 to Party03 take their
 * icon from column 1 and their level text from column 2 of DumScripts.UserMon rows 0 to 2. The
 * friend slot shows the friend monster chosen in Battle_Select_Fri_info. If no friend was chosen,
 * it shows an empty background instead.
 */
using UnityEngine;

public class Battle_Ready_Item_Scenes : MonoBehaviour {

	// Use this for initialization
	void Start () {
		    
			

			// MonsterGetIcon gets the sprite's transform and the monster id, and its return value
			// becomes the sprite name. The level label is built as "LV" plus the stored value, for
			// example "LV12".
			GameObject.Find("Party01").transform.FindChild("Sprite_party").GetComponent<UISprite>().spriteName=GameObject.Find("Dum").GetComponent<DumScripts>().MonsterGetIcon(GameObject.Find("Party01").transform.FindChild("Sprite_party"), GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0,1]);  //몬스터아이콘
			GameObject.Find("Party01").transform.FindChild("Label_party").GetComponent<UILabel>().text="LV"+GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0,2]; //몬스터 레벨 부분
			GameObject.Find("Party02").transform.FindChild("Sprite_party").GetComponent<UISprite>().spriteName=GameObject.Find("Dum").GetComponent<DumScripts>().MonsterGetIcon(GameObject.Find("Party02").transform.FindChild("Sprite_party"), GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[1,1]);  //몬스터아이콘
			GameObject.Find("Party02").transform.FindChild("Label_party").GetComponent<UILabel>().text="LV"+GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[1,2]; //몬스터 레벨 부분
			GameObject.Find("Party03").transform.FindChild("Sprite_party").GetComponent<UISprite>().spriteName=GameObject.Find("Dum").GetComponent<DumScripts>().MonsterGetIcon(GameObject.Find("Party03").transform.FindChild("Sprite_party"), GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[2,1]);  //몬스터아이콘
			GameObject.Find("Party03").transform.FindChild("Label_party").GetComponent<UILabel>().text="LV"+GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[2,2]; //몬스터 레벨 부분

            // Battle_Ready_Fri_List_Scenes sets frd_mon_id to -1 when the friend list opens. So
            // -1, and also 0, mean no friend was picked and fall to the else branch.
            if (GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_id > 0)
            {
                GameObject.Find("Party_friend").transform.FindChild("Sprite_friend").GetComponent<UISprite>().spriteName = GameObject.Find("Dum").GetComponent<DumScripts>().MonsterGetIcon(GameObject.Find("Party_friend").transform.FindChild("Sprite_friend"), GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_id);
                GameObject.Find("Party_friend").transform.FindChild("Label_friend").GetComponent<UILabel>().text = "LV" + GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_lv;
            }
            else
            {
                // The slot is reset to its background sprite and blank text, so a friend shown
                // earlier does not stay visible.
                GameObject.Find("Party_friend").transform.FindChild("Sprite_friend").GetComponent<UISprite>().spriteName = "ROE_partyBG";
                GameObject.Find("Party_friend").transform.FindChild("Label_friend").GetComponent<UILabel>().text = string.Empty;
            }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
