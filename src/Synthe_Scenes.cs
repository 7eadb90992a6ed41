/*
 * Sets up the synthesis screen once when it starts. It fills the selected monster's label and icon
 * from DumScripts.Char_Select_info on the Dum object, and asks DumScripts for the synthesis list
 * and a party refresh. It then leaves the submit button disabled and grey. This class keeps no
 * state of its own.
 */
using UnityEngine;

public class Synthe_Scenes : MonoBehaviour {
	
	
	
	
	
	
	// Use this for initialization
	void Start () {
	
		
		// ------ 합성된 몬스터 레벨/수치 표시 ------ //
		if( GameObject.Find("Char_Select_Item").transform.FindChild("Label_mon_nm") != null )
		{
			// Level, name, then STR_cnt in red: for level 5, name N and STR_cnt 2 the label
			// becomes "LV.5 N[ff0000]+2[-]", where [-] closes the NGUI colour tag.
			GameObject.Find("Char_Select_Item").transform.FindChild("Label_mon_nm").GetComponent<UILabel>().text = "LV." + GameObject.Find("Dum").GetComponent<DumScripts>().Char_Select_info.mon_level + " " + GameObject.Find("Dum").GetComponent<DumScripts>().Char_Select_info.mon_nm + "[ff0000]+" + GameObject.Find("Dum").GetComponent<DumScripts>().Char_Select_info.STR_cnt + "[-]";
		}
		
		
		// ------ 베이스몬 이미지 셋 ------ //
		GameObject.Find("Sprite_Synthe_mon").GetComponent<UISprite>().spriteName = GameObject.Find("Dum").GetComponent<DumScripts>().MonsterGetIcon(GameObject.Find("Sprite_Synthe_mon"),GameObject.Find("Dum").GetComponent<DumScripts>().Char_Select_info.mon_id);
		
		
		// ------ 아이템 합성 서버전송 ------ //
		GameObject.Find("Dum").GetComponent<DumScripts>().Synthe_List_Req_Net();
		
		
		// ------ 파티셋 갱신 ------ //
		GameObject.Find("Dum").GetComponent<DumScripts>().PartySet();

		
		
		/// 합성 선택전 버튼 state false
		GameObject.Find("Synth_Submit_Button").GetComponent<UIImageButton>().isEnabled = false;
		
		
		//생성버튼 컬러.
		GameObject.Find("Synth_Submit_Button").transform.FindChild("Background").GetComponent<UISprite>().color = Color.grey;
		// The button's background, label and icon are greyed by hand alongside isEnabled, and this
		// class never re-enables the button.
		GameObject.Find("Synth_Submit_Button").transform.FindChild("Label").GetComponent<UILabel>().color = Color.grey;
		GameObject.Find("Synth_Submit_Button").transform.FindChild("Synth_icon").GetComponent<UISprite>().color = Color.grey;
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

	
}
