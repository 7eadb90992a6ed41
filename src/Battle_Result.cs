/*
 * Drives the battle result screen. SetInfo chooses the reward icon by reward type and sets how far
 * the gold counter will count. SetResultChar fills one row of CharExp per party slot. Update then
 * counts the gold label up each frame. For each slot flagged 1, it animates the level and EXP bar
 * from the values in DumScripts.Mis_Result_Exp, and it destroys the other slots. SetResultChar
 * must flag a slot before the first Update, or that slot's GameObject is gone for good.
 */
using UnityEngine;

public class Battle_Result : MonoBehaviour {

	private int Result_Type;// 아이템인가 몬스터인가
	private int Result_Gold;//실제 획득한 골드
	/// <summary>
	/// Integer copy of floatGold; it only serves as the stop test for counting.
	/// </summary>
	private int Result_Start_Gold = 0; // 연출에 쓰일 초기 골드
	private float floatGold = 0; //숫자를 카운팅해줄때 쓰이는 부동소수점형 수
	private int Result_End_Gold; // 연출의 끝이 되는 골드
	private int Result_Time; //연춘 시간을 조정하기 위해 
	private float fadeDir = -0.2f; //투명도 단계 
    public Transform LevelupEff;
	/// <summary>
	/// One row per slot 0 to 2: [0] monster id, [1] level, [2] exp, and [3] a flag that keeps the
	/// slot when it is 1.
	/// </summary>
	public int[,] CharExp =new int[3, 4]; // 현재 배틀 캐릭의 번호를 배열로 잡고 그안에 캐릭 경험치 요런식으론고..
	public string[] charNm = new string[3]; // 캐릭 이름을 잡으려고....

	//타입 ( 보상내용 /  id /  subid / 획득기본골드 / 골드 연출 추가값 / 보상Label텍스트화 )
	public void SetInfo(int type, int stdGold, int id, int subid, int plGold, string about,string grade){

		// Type 1 is an item. grade must be numeric text, because Convert.ToInt32 throws on
		// anything else. The star strip is 30 units wide per star, so grade "3" gives width 90 and
		// sprite "ROE_icon_Star_3".
		if (type == 1) {
			transform.FindChild("Sprite_Result_Icon").GetComponent<UISprite>().atlas = Resources.Load("images/Item/Item", typeof(UIAtlas)) as UIAtlas;
			transform.FindChild("Sprite_Result_Icon").GetComponent<UISprite>().spriteName = "Item_"+id;
			
			int grade_new=System.Convert.ToInt32(grade.Trim());//별 그리기
			
			transform.FindChild("Sprite_Result_star").localScale=new Vector3(30*grade_new,30,1);
			transform.FindChild("Sprite_Result_star").GetComponent<UISprite>().spriteName = "ROE_icon_Star_"+grade;//별 등급
			transform.FindChild("Sprite_Result_star").GetComponent<UISprite>().alpha=1;


		}
		else if (type == 2) {
			transform.FindChild("Sprite_Result_Icon").GetComponent<UISprite>().atlas = Resources.Load("Char_2D/Char_2D_M", typeof(UIAtlas)) as UIAtlas;
			transform.FindChild("Sprite_Result_Icon").GetComponent<UISprite>().spriteName = GameObject.Find ("Dum").GetComponent<DumScripts> ().MonsterGetIcon(transform.FindChild("Sprite_Result_Icon"), id);

		}
		else if (type == 3) {
			// Type 3 picks a prefix by id 1 to 5, and any other id keeps the default. subid is
			// then appended, so id 3 with subid 2 gives "Ring_tre_2".
			string result_str = "Exclamation_tre_";
			if(id ==1){
				result_str = "Bracelet_tre_";
			}
			else if(id ==2){
				result_str = "Necklace_tre_";
			}
			else if(id ==3){
				result_str = "Ring_tre_";
			}
			else if(id ==4){
				result_str = "Diamond_tre_";
			}
			else if(id ==5){
				result_str = "Earring_tre_";
			}
			result_str +=subid;

			transform.FindChild("Sprite_Result_Icon").GetComponent<UISprite>().atlas = Resources.Load("Trea/Trea", typeof(UIAtlas)) as UIAtlas;
			transform.FindChild("Sprite_Result_Icon").GetComponent<UISprite>().spriteName = result_str;
		}
		else if (type == 4) {
			transform.FindChild("Sprite_Result_Icon").GetComponent<UISprite>().atlas = Resources.Load("images/My Atlas", typeof(UIAtlas)) as UIAtlas;
			transform.FindChild("Sprite_Result_Icon").GetComponent<UISprite>().spriteName = "ROE_icon_GOLD";
			// For type 4, id is a gold amount. It is added to plGold so the counter includes it,
			// and it prefixes the label: id 500 with about "Gold" shows "500 Gold".
			plGold += id;
			about = id+" "+about;
		}
		else if (type == 5) {
			transform.FindChild("Sprite_Result_Icon").GetComponent<UISprite>().atlas = Resources.Load("images/My Atlas", typeof(UIAtlas)) as UIAtlas;
			transform.FindChild("Sprite_Result_Icon").GetComponent<UISprite>().spriteName = "ROE_icon_CRYSTAL";
			// Types 5 and 6 prefix the label with id in the same way, but they don't add to the
			// gold count.
			about = id+" "+about;
		}
		else if (type == 6) {
			transform.FindChild("Sprite_Result_Icon").GetComponent<UISprite>().atlas = Resources.Load("images/My Atlas", typeof(UIAtlas)) as UIAtlas;
			transform.FindChild("Sprite_Result_Icon").GetComponent<UISprite>().spriteName = "ROE_icon_heart";
			about = id+" "+about;
		}
		else {
			// Any other type counts as a loss. The sprite is moved and rescaled, the label is
			// cleared, and the upgrade button panel is shown.
			transform.FindChild("Sprite_Result_Icon").GetComponent<UISprite>().atlas = Resources.Load("EffectAtlas/EffectAtlas", typeof(UIAtlas)) as UIAtlas;
			transform.FindChild("Sprite_Result_Icon").GetComponent<UISprite>().spriteName = "lose";
			transform.FindChild("Sprite_Result_Icon").localPosition=new Vector3(207.92f,-126.5f,0);
			transform.FindChild("Sprite_Result_Icon").localScale=new Vector3(545.7954f,141.4592f,1);
			about="";
			transform.FindChild("Battle_Result_Upgrade_Button").GetComponent<UIPanel>().alpha=1;
			
		}
		
	
		Result_Start_Gold = 0;
		// The counter's target is base gold plus the bonus: stdGold 100 with plGold 50 counts up
		// to 150.
		Result_End_Gold = stdGold + plGold;
        transform.FindChild("Label_Result_Item").GetComponent<UILabel>().text = about;
	}
	/// <summary>
	/// Writes only into row idx, which must be 0 to 2. It stores moninfo and the truncated b_monlv
	/// and b_monexp, and it stores Boolean as the keep flag.
	/// </summary>
	public void SetResultChar(int idx, int moninfo, float a_monlv, float b_monlv, float a_monexp, float b_monexp,float a_monMaxexp, float b_monMaxexp, int Boolean)
	{ // 캐릭 번호, 캐릭 경험치
		CharExp[idx,0] = moninfo;
		CharExp[idx, 1] = (int)b_monlv;
		CharExp[idx,2] = (int)b_monexp;
		CharExp[idx, 3] =Boolean;

	}
	// Use this for initialization
	void Start () {
		  
	}
	
	// Update is called once per frame
	void Update () {
        
		// floatGold grows by Result_End_Gold per second, so the count takes about one second
		// whatever the amount. For 150 at 60 fps, it adds 2.5 per frame.
		if (Result_Start_Gold < Result_End_Gold) { // 시작골드가 끝골드보다 작은동안...
            floatGold += Result_End_Gold * Time.deltaTime;// 부동소수점형 수에 모든 경험치를 돌때까지 계속 처리해줌
			Result_Start_Gold = (int)floatGold; // int형으로 받아줌
		}
		// Clamps the last frame's overshoot so the label never shows more than the target.
		if (floatGold > Result_End_Gold) { // 부동소수점형 수가 최대 경험치(한계치)보다 크면 
			floatGold = Result_End_Gold; // 부동소수점형 수는 최대경험치 수 와 같게 함
		}
        transform.FindChild("Label_Result_gold").GetComponent<UILabel>().text = "" + (int)floatGold;
        // Slot index a maps to the objects "Mon_00" to "Mon_02".
        for (int a = 0; a < 3; a++) { // 캐릭터 배열숫자 만큼 반복문을 돌림 
			if (CharExp [a, 3] == 1) {
                GameObject.Find("Mon_0" + a).transform.FindChild("Sprite_MonIcon").GetComponent<UISprite>().spriteName = GameObject.Find("Dum").GetComponent<DumScripts>().MonsterGetIcon(GameObject.Find("Mon_0" + a).transform.FindChild("Sprite_MonIcon"), CharExp[a, 0]);

                // The monster id is looked up here only to show its name.
                CharInfo temp = GameObject.Find("Dum").GetComponent<DumScripts>().VcMonAllInfoGet(CharExp[a, 0]);
                GameObject.Find("Mon_0" + a).transform.FindChild("Label_MonNm").GetComponent<UILabel>().text = temp.mon_nm;
                GameObject.Find("Mon_0" + a).transform.FindChild("Label_lv").GetComponent<UILabel>().text = "Lv " + GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 2];
                // Below the stop level [a,5], the exp in [a,3] fills up to the per-level amount in
                // [a,4]. Then the level goes up by one, a LevelupEff is spawned, and the exp
                // resets to 0. This repeats over frames until the level reaches [a,5].
                if (GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 2] < GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 5])
                {
                    if (GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 3] < GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 4])
                    {
                        // The step per frame is ([a,4]/100 + 1) * deltaTime * 10, computed as
                        // floating-point. With [a,4] = 200, that is 3 * 10 = 30 exp per second.
                        GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 3] += (GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 4] / 100 + 1) * (Time.deltaTime * 10); // 경험치 연출
                        if (GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 3] > GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 4])
                        {
                            GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 3] = GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 4];
                        }
                    }
                    else
                    {
                        // One effect is spawned for each level gained, and it is parented to that
                        // slot's object.
                        GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 2]++; // 캐릭터 레벨 0++ 하나 플러스 시킴 캐릭터 레벨이 올라감
                        Transform t = Instantiate(LevelupEff) as Transform;
                        t.name = "LevelupEff"; // 생성후 이름을 바꿔줌
                        t.parent = GameObject.Find("Mon_0" + a).transform;
                        t.localPosition = new Vector3(-589.694f, 0, -40);
                        t.localScale = new Vector3(183.4926f, 183.4926f, 183.4926f);
                        t.localRotation = Quaternion.identity;
                        GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 3] = 0;

                    }
                }
                else if (GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 2] == GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 5])
                {

                    // At the stop level, the exp fills only up to [a,6], clamped on the frame it
                    // passes. The step size still scales with [a,4].
                    if (GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 3] < GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 6])
                    {

                        GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 3] += (GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 4] / 100 + 1) * (Time.deltaTime * 10); // 경험치 연출
                        if (GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 3] > GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 6])
                        {
                            GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 3] = GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 6];
                        }

                    }

                }
                // A zero per-level amount is set to 1 so the fill ratio below never divides by
                // zero.
                if (GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 4] == 0)
                {
                    GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 4] = 1;
                }
                GameObject.Find("Mon_0" + a).transform.FindChild("Sprite_Exp_Filled").GetComponent<UISprite>().fillAmount = Mathf.Clamp01(GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 3] / GameObject.Find("Dum").GetComponent<DumScripts>().Mis_Result_Exp[a, 4]); // 프로그레스 오브젝트의 fillamount 부분

                // The percentage is truncated, not rounded, so a fill of 0.456 shows "45%".
                int value = (int)(GameObject.Find("Mon_0" + a).transform.FindChild("Sprite_Exp_Filled").GetComponent<UISprite>().fillAmount * 100);	//프로그레스 정수형식캐스팅
                GameObject.Find("Mon_0" + a).transform.FindChild("Label_exp_Per").GetComponent<UILabel>().text = "" + value + "%";
            }
            else
            {
                // DestroyImmediate removes the slot at once, so GameObject.Find no longer returns
                // it later in this same frame.
                Object.DestroyImmediate(GameObject.Find("Mon_0"+a));//함수 강제시점에서 부수기
            }
		}

	}


}
