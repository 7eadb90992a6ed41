/*
 * Animates an item's level and experience gauge from its pre-synthesis values to its new ones,
 * then shows the synthesis result. SetIteminfo loads the item, shows the starting level and fill,
 * sets the icon and stars, and starts the animation. Each Update fills "Sprite_Item_exp" and
 * counts up levels until templv reaches item_level, then fills to the final ratio, spawns the
 * clear particle, opens Synth_Result_Panel and deactivates this object. The percent label follows
 * the gauge every frame.
 */
using UnityEngine;

public class Synth_Progr_Script : MonoBehaviour {

	ItemInfo iteminfo = new ItemInfo();

	// Use this for initialization
	void Start () {
	}

	/// <summary>
	/// Lets Update animate; it is true from SetIteminfo until the result is shown.
	/// </summary>
	bool SetIteminfoBool=false;
	public void SetIteminfo(ItemInfo setiteminfo){
		iteminfo.SetAll (setiteminfo);
		if (this.gameObject.transform.FindChild ("Item_STR_Label") != null) {
			this.gameObject.transform.FindChild ("Item_STR_Label").GetComponent<UILabel> ().text = "" + iteminfo.item_bf_lv;
		}

		if (this.gameObject.transform.FindChild ("Sprite_Item_exp") != null) {
			float fill = iteminfo.target_exp_bf;
			// A zero target counts as 1 so the division works; for example, 30 exp with a target
			// of 120 gives a fill of 0.25.
			if(fill==0)fill=1;
			fill = ((float)iteminfo.item_bf_exp/fill);
			this.gameObject.transform.FindChild ("Sprite_Item_exp").GetComponent<UISprite> ().fillAmount = fill;
		}
		templv = iteminfo.item_bf_lv;
		tempexp = iteminfo.item_bf_exp;
		GameObject.Find ("Sprite_select_Item_icon").GetComponent<UISprite>().spriteName = "Item_"+iteminfo.item_img_no;
		// Star strip width is 55 per rarity degree, so rarity 3 is 165 wide.
		GameObject.Find ("Sprite_select_Item_star").transform.localScale = new Vector3(55f*iteminfo.Item_rare_degree,55f,1);
		GameObject.Find ("Sprite_select_Item_star").GetComponent<UISprite>().spriteName = "ROE_icon_Star_"+iteminfo.Item_rare_degree;
		SetIteminfoBool = true;
	}

	/// <summary>
	/// Displayed level, starting at item_bf_lv and counting up to item_level.
	/// </summary>
	int templv;
	int tempexp;

	// Update is called once per frame
	void Update () {

		if (SetIteminfoBool == true) {
			if(templv < iteminfo.item_level){
				float tempfloat=this.gameObject.transform.FindChild ("Sprite_Item_exp").GetComponent<UISprite> ().fillAmount;
				// Adding deltaTime/3 fills an empty bar in about 3 seconds.
				tempfloat = tempfloat+Time.deltaTime/3;
				// A full bar counts one level and restarts at 0; going from level 5 to 7 takes two
				// full fills before the final partial fill.
				if(tempfloat>=1){
					templv+=1;
					
					tempfloat = 0;
					
					tempexp=0;
					this.gameObject.transform.FindChild ("Item_STR_Label").GetComponent<UILabel> ().text = ""+templv;
				}
				this.gameObject.transform.FindChild ("Sprite_Item_exp").GetComponent<UISprite> ().fillAmount = tempfloat;
			}else if(templv == iteminfo.item_level){
				float targetfloat = iteminfo.target_exp;
				if(targetfloat==0)targetfloat=1;
				targetfloat = ((float)iteminfo.item_exp/targetfloat);
				float tempfloat=this.gameObject.transform.FindChild ("Sprite_Item_exp").GetComponent<UISprite> ().fillAmount;

				// The bar can overshoot the target by one frame's step; the next frame's else
				// branch sets it back to the exact target.
				if(tempfloat<targetfloat){
					tempfloat = tempfloat+Time.deltaTime/3;
					this.gameObject.transform.FindChild ("Sprite_Item_exp").GetComponent<UISprite> ().fillAmount = tempfloat;
				}else{
					tempfloat = targetfloat;
					this.gameObject.transform.FindChild ("Sprite_Item_exp").GetComponent<UISprite> ().fillAmount = tempfloat;
					GameObject.Find("Anchor").transform.FindChild("Synth_Result_Panel").gameObject.SetActive(true);
					Transform mission_clear = Instantiate(GameObject.Find("Dum").GetComponent<DumScripts>().Mission_Clear_Paticle) as Transform;
					mission_clear.name = "Mission_Clear_Paticle";
					mission_clear.position = GameObject.Find("Anchor").transform.FindChild("Synth_Result_Panel").transform.FindChild("Sprite_select_Item_icon").gameObject.transform.position;
					mission_clear.localScale = new Vector3(1,1,1);
					mission_clear.localRotation = Quaternion.identity;
					// Clearing the flag and hiding this object makes sure the result panel and
					// particle appear only once.
					SetIteminfoBool = false;
					this.gameObject.SetActive(false);
					if(GameObject.Find ("Tutorial_Object").GetComponent<Tutorial_Script> ().Tutorial_Type_State==(int)Tutorial_Script.Tutorial_Type.Tut_Type_0_Syn_SubmitButton){
						GameObject.Find ("Tutorial_Panel").transform.FindChild ("Tut_Type_0_Syn_SubmitButton_CLS").gameObject.SetActive (true);
					}
				}
			}
			float percent = this.gameObject.transform.FindChild ("Sprite_Item_exp").GetComponent<UISprite> ().fillAmount;
			// The label drops the fraction, so a fill of 0.456 shows "45 %".
			percent*=100;
			GameObject.Find ("Item_STR_exp_Label").GetComponent<UILabel> ().text = ""+(int)percent+" %";
		}
	}
}
