/*
 * Holds one monster card's stats, its skills and its equipped items, and handles clicks on the
 * card's list button. The item lookups scan VcEqItem for the first entry of a given Item_type.
 * SkillSet and EqItemSet append an entry and return its index, and both copy methods use them to
 * append another card's lists. Each frame Update reads ReqState from the shared DumScripts on Dum.
 * In states 9, 4, 6 and 7 it consumes the matching button's ButtonOnClick flag and writes the
 * selection into DumScripts fields and into scene widgets found by name.
 */
using System.Collections;
using UnityEngine;

public class CharInfo : MonoBehaviour
{

    /// <summary>
    /// Set to true only when this card takes one of the three decompose slots in Update; nothing in
    /// this class sets it back to false.
    /// </summary>
    public bool DecBool = false;
    public bool LeaderBool = false;

    public int user_mon_sn;     // 개인 모선번호
    public int mon_id;         // 몬스터 ID
    public int mon_level;       // 레벨
    public int mon_type;        // 몬스터 속성
    public float max_exp;         // 필요 경험치
    public float mon_exp;          // 현재 경험치

    public int HP;              // HP
    public int cur_HP;          // 자연회복까지


    public int carry_flag;      // 메인화면 상단 출력 여부. 0 : 메인에 출력하지 않음. 1 : 메인에 출력함.
    public string mon_nm;       // 몬스터 이름
    public int ATT_STR;         // 공격
    public int DEF_STR;         // 방어
    /// <summary>
    /// Shown in red as "+N" after the level on the evolve and synth labels.
    /// </summary>
    public int STR_cnt;

    public int SPEED_STR;        // SPEED
    public int AGI_STR;         // 민첩
    public int LUCK_STR;        // 행운
    public int CRI_STR;         // 치명타
    public int win_cnt;         // 승리 횟수
    public int lose_cnt;        // 패배 횟수
    public int deck_flag;       // 덱 포지션 번호. 포지션에 몬스터 없음 : 0, .1~5
    /// <summary>
    /// Sets the star strip width (32.5 per point), picks the ROE_icon_Star_N sprite, and fixes the
    /// synth success rate in Update.
    /// </summary>
    public int rare_degree;      // 레어도
    public int mon_BP;           // 전투력
    public int char_check_flag;

    public int mon_max_level;
    public int mon_get_cnt;
    public int max_level_flag;
    public int Book_mon_check_flag;

    /// <summary>
    /// These are untyped lists. VcSkill must hold SkillInfo and VcEqItem must hold ItemInfo,
    /// because every method here casts the elements, and a cast of any other element type throws
    /// InvalidCastException.
    /// </summary>
    public ArrayList VcSkill = new ArrayList();
    public ArrayList VcEqItem = new ArrayList();

    /// <summary>
    /// Returns the index of the first equipped item whose Item_type equals type, or -1 when none
    /// matches; later items of the same type are never reached.
    /// </summary>
    public int GetTypeEqItem(int type)
    {
        int Size =VcEqItem.Count;
       
        for (int i = 0; i < Size; i++)
        {
            ItemInfo itemtemp = (ItemInfo)VcEqItem[i];
            if (itemtemp.Item_type == type)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns Item_ATT of the first item of that type and logs it, or returns -1 when no equipped
    /// item has that type.
    /// </summary>
    public int GetATTEqItem(int type)
    {
        int Size = VcEqItem.Count;

        for (int i = 0; i < Size; i++)
        {
            ItemInfo itemtemp = (ItemInfo)VcEqItem[i];
            if (itemtemp.Item_type == type)
            {
                Debug.Log("Itemtemp.Item_ATT" + itemtemp.Item_ATT + " , type" + type);

                return itemtemp.Item_ATT;
            }
        }
        return -1;
    }
    /// <summary>
    /// Uses the same first-match scan as GetATTEqItem but returns Item_Def, or -1 when no item of
    /// that type is equipped.
    /// </summary>
    public int GetDefEqItem(int type)
    {
        int Size = VcEqItem.Count;

        for (int i = 0; i < Size; i++)
        {
            ItemInfo itemtemp = (ItemInfo)VcEqItem[i];
            if (itemtemp.Item_type == type)
            {
                Debug.Log("Itemtemp.Item_ATT" + itemtemp.Item_Def + " , type" + type);

                return itemtemp.Item_Def;
            }
        }
        return -1;
    }
    /// <summary>
    /// Returns Item_nm of the first item of that type, or an empty string when the list is empty or
    /// has no match.
    /// </summary>
    public string GetNmEqItem(int type)
    {
        int Size = VcEqItem.Count;

        for (int i = 0; i < Size; i++)
        {
            ItemInfo itemtemp = (ItemInfo)VcEqItem[i];
            if (itemtemp.Item_type == type)
            {
                return itemtemp.Item_nm;
            }
        }
        return string.Empty;
    }
    /// <summary>
    /// Returns Item_desc of the first item of that type and logs it, or an empty string when none
    /// matches.
    /// </summary>
    public string GetAboutEqItem(int type)
    {
        int Size = VcEqItem.Count;

        for (int i = 0; i < Size; i++)
        {
            ItemInfo itemtemp = (ItemInfo)VcEqItem[i];
            if (itemtemp.Item_type == type)
            {
                Debug.Log("Itemtemp.Item_desc" + itemtemp.Item_desc + " , type" + type);

                return itemtemp.Item_desc;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// The returned index is the count taken before the add, so it is the new entry's position; on
    /// an empty list it returns 0. Duplicates are not checked.
    /// </summary>
    public int SkillSet(SkillInfo skillinfo)
    {
        int Size = VcSkill.Count;
        VcSkill.Add(skillinfo);
        return Size;
    }
    /// <summary>
    /// Works like SkillSet but appends to VcEqItem and returns the new item's index.
    /// </summary>
    public int EqItemSet(ItemInfo iteminfo)
    {
        int Size = VcEqItem.Count;
        VcEqItem.Add(iteminfo);
        return Size;
    }

    /// <summary>
    /// Copies every stat field from charinfo, then appends charinfo's skills and items to whatever
    /// lists this card already holds. Nothing is cleared first, and DecBool and LeaderBool are not
    /// copied.
    /// </summary>
    public void FieldSetAll(CharInfo charinfo)
    {
        this.user_mon_sn = charinfo.user_mon_sn;      // 개인 모선번호
        this.mon_id = charinfo.mon_id;          // 몬스터 ID
        this.mon_level = charinfo.mon_level;        // 레벨
        this.mon_type = charinfo.mon_type;          // 몬스터 속성
        this.max_exp = charinfo.max_exp;          // 필요 경험치
        this.mon_exp = charinfo.mon_exp;           // 현재 경험치

        this.HP = charinfo.HP;
        this.cur_HP = charinfo.cur_HP; // 자연회복까지


        this.carry_flag = charinfo.carry_flag;       // 메인화면 상단 출력 여부. 0 : 메인에 출력하지 않음. 1 : 메인에 출력함.
        this.mon_nm = charinfo.mon_nm;            // 몬스터 이름
        this.ATT_STR = charinfo.ATT_STR;          // 공격
        this.DEF_STR = charinfo.DEF_STR;          // 방어
        this.STR_cnt = charinfo.STR_cnt;         // 강화회수

        this.SPEED_STR = charinfo.SPEED_STR;         // 속도
        this.AGI_STR = charinfo.AGI_STR;          // 민첩
        this.LUCK_STR = charinfo.LUCK_STR;         // 행운
        this.CRI_STR = charinfo.CRI_STR;          // 치명타
        this.win_cnt = charinfo.win_cnt;          // 승리 횟수
        this.lose_cnt = charinfo.lose_cnt;         // 패배 횟수
        this.deck_flag = charinfo.deck_flag;        // 덱 포지션 번호. 포지션에 몬스터 없음 : 0, .1~5
        this.rare_degree = charinfo.rare_degree;       // 레어도
        this.char_check_flag = charinfo.char_check_flag;
        this.mon_BP = charinfo.mon_BP;            // 전투력

        this.mon_max_level = charinfo.mon_max_level;
        this.mon_get_cnt = charinfo.mon_get_cnt;
        this.max_level_flag = charinfo.max_level_flag;
        this.Book_mon_check_flag = charinfo.Book_mon_check_flag;

        // Size is read once before the loop. If charinfo is this same card, the loop stops at the
        // original count, and each entry then appears twice instead of looping forever.
        int Size = charinfo.VcSkill.Count;
        for (int i = 0; i < Size; i++)
        {
            this.SkillSet((SkillInfo)charinfo.VcSkill[i]);
        }

        Size = charinfo.VcEqItem.Count;
        for (int i = 0; i < Size; i++)
        {
            this.EqItemSet((ItemInfo)charinfo.VcEqItem[i]);
        }
    }

    /// <summary>
    /// Does the same field copy and the same list append as FieldSetAll, field for field.
    /// </summary>
    public void SetAll(CharInfo charinfo)
    {
        this.user_mon_sn = charinfo.user_mon_sn;      // 개인 모선번호
        this.mon_id = charinfo.mon_id;          // 몬스터 ID
        this.mon_level = charinfo.mon_level;        // 레벨
        this.mon_type = charinfo.mon_type;          // 몬스터 속성
        this.max_exp = charinfo.max_exp;          // 필요 경험치
        this.mon_exp = charinfo.mon_exp;           // 현재 경험치

        this.HP = charinfo.HP; // 현재 HP
        this.cur_HP = charinfo.cur_HP; // 자연회복까지


        this.carry_flag = charinfo.carry_flag;       // 메인화면 상단 출력 여부. 0 : 메인에 출력하지 않음. 1 : 메인에 출력함.
        this.mon_nm = charinfo.mon_nm;            // 몬스터 이름
        this.ATT_STR = charinfo.ATT_STR;          // 공격
        this.DEF_STR = charinfo.DEF_STR;          // 방어
        this.STR_cnt = charinfo.STR_cnt;         // 강화회수

        this.SPEED_STR = charinfo.SPEED_STR;         // SPEED
        this.AGI_STR = charinfo.AGI_STR;          // 민첩
        this.LUCK_STR = charinfo.LUCK_STR;         // 행운
        this.CRI_STR = charinfo.CRI_STR;          // 치명타
        this.win_cnt = charinfo.win_cnt;          // 승리 횟수
        this.lose_cnt = charinfo.lose_cnt;         // 패배 횟수
        this.deck_flag = charinfo.deck_flag;        // 덱 포지션 번호. 포지션에 몬스터 없음 : 0, .1~5
        this.rare_degree = charinfo.rare_degree;       // 레어도
        this.char_check_flag = charinfo.char_check_flag;
        this.mon_BP = charinfo.mon_BP;            // 전투력

        this.mon_max_level = charinfo.mon_max_level;
        this.mon_get_cnt = charinfo.mon_get_cnt;
        this.max_level_flag = charinfo.max_level_flag;
        this.Book_mon_check_flag = charinfo.Book_mon_check_flag;

        int Size = charinfo.VcSkill.Count;
        for (int i = 0; i < Size; i++)
        {
            this.SkillSet((SkillInfo)charinfo.VcSkill[i]);
        }

        Size = charinfo.VcEqItem.Count;
        for (int i = 0; i < Size; i++)
        {
            this.EqItemSet((ItemInfo)charinfo.VcEqItem[i]);
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Dum is looked up again on every call. ReqState decides which list button this card
        // answers to, and only one branch runs per frame.
        if (GameObject.Find("Dum").GetComponent<DumScripts>().ReqState == 9) //분해
        {
            // Skipped when this card has no Dec_List_Button child, so cards built for other lists
            // are ignored here.
            if (this.gameObject.transform.FindChild("Dec_List_Button") != null)
            {
                if (this.gameObject.transform.FindChild("Dec_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick)
                {
                    // The flag is cleared right away, so one click is handled once and not again
                    // on the next frame.
                    this.gameObject.transform.FindChild("Dec_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
                    // slot is the count before the add, so it picks the slot label. The first pick
                    // fills slot 00 and the third fills slot 02. From the fourth pick on, and for a
                    // card already picked, nothing is added or labelled.
                    int slot = GameObject.Find("Dum").GetComponent<DumScripts>().DecCharInfo.Contains(this) ? 3 : GameObject.Find("Dum").GetComponent<DumScripts>().DecCharInfo.Count;
                    if (slot < 3)
                    {
                        // DecBool is set only for a card that takes a slot.
                        this.DecBool = true;
                        GameObject.Find("Dum").GetComponent<DumScripts>().DecCharInfo.Add(this);
                    }
                    // mon_id + string.Empty turns the id into the label text for the chosen
                    // Dec_List_Item slot.
                    if (slot == 0)
                        GameObject.Find("Dec_List_Item_00").transform.FindChild("Dec_List_Button").transform.FindChild("Label").GetComponent<UILabel>().text = this.mon_id + string.Empty;
                    if (slot == 1)
                        GameObject.Find("Dec_List_Item_01").transform.FindChild("Dec_List_Button").transform.FindChild("Label").GetComponent<UILabel>().text = this.mon_id + string.Empty;
                    if (slot == 2)
                        GameObject.Find("Dec_List_Item_02").transform.FindChild("Dec_List_Button").transform.FindChild("Label").GetComponent<UILabel>().text = this.mon_id + string.Empty;

                }
            }


        }
        // 팀짜기
        else if (GameObject.Find("Dum").GetComponent<DumScripts>().ReqState == 4)
        {
            // Unlike the other branches, there is no null check here, so every card shown in state
            // 4 must have a Char_List_Button child.
            if (this.gameObject.transform.FindChild("Char_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick)
            {
                this.gameObject.transform.FindChild("Char_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
                //Task 처리 
                if (GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().Tutorial_Type_State == (int)Tutorial_Script.Tutorial_Type.Tut_Type_31_Char_PartyButton)
                {
                    // In tutorial step 31, only the card with user_mon_sn 1 and mon_id 3 goes on
                    // to selection. Any other card shows the Tut_Type_21 hint, hides the
                    // party-button hint, moves the tutorial state there and returns.
                    if (this.user_mon_sn == 1 && this.mon_id == 3)
                    {

                    }
                    else
                    {
                        GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_21_CharMonButton").gameObject.SetActive(true);
                        GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_3_Char_PartyButton").gameObject.SetActive(false);
                        GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().Tutorial_Type_State = (int)Tutorial_Script.Tutorial_Type.Tut_Type_21_CharMonButton;
                        // Returning skips the selection and scene change below; the click flag was
                        // already cleared, so the click is used up.
                        return;
                    }

                }
                else if (GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().Tutorial_Type_State == (int)Tutorial_Script.Tutorial_Type.Tut_Type_32_Char_PartyButton)
                {
                    // Step 32 makes the same check for mon_id 50, and any other card falls back to
                    // the Tut_Type_22 hint.
                    if (this.user_mon_sn == 1 && this.mon_id == 50)
                    {

                    }
                    else
                    {
                        GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_22_CharMonButton").gameObject.SetActive(true);
                        GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_3_Char_PartyButton").gameObject.SetActive(false);

                        GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().Tutorial_Type_State = (int)Tutorial_Script.Tutorial_Type.Tut_Type_22_CharMonButton;
                        return;
                    }
                }
                else if (GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().Tutorial_Type_State == (int)Tutorial_Script.Tutorial_Type.Tut_Type_0_Char_SynthButton)
                {
                    // The synth tutorial step accepts only mon_id 100. Any other card shows the
                    // Tut_Type_23 hint and hides the synth-button hint instead.
                    if (this.user_mon_sn == 1 && this.mon_id == 100)
                    {

                    }
                    else
                    {
                        GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_23_CharMonButton").gameObject.SetActive(true);
                        GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Char_SynthButton").gameObject.SetActive(false);
                        GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().Tutorial_Type_State = (int)Tutorial_Script.Tutorial_Type.Tut_Type_23_CharMonButton;
                        return;
                    }

                }


                // This card is stored as Char_Select_info before Equip_Mon_Set, which receives
                // that same stored value. The state 7 branch later reads its rare_degree to set
                // the synth rate.
                GameObject.Find("Dum").GetComponent<DumScripts>().Char_Select_info = this;
                GameObject.Find("Dum").GetComponent<DumScripts>().ScenesChange("CharSelect_Main_Panel");

                GameObject.Find("Dum").GetComponent<DumScripts>().Equip_Mon_Set(GameObject.Find("Dum").GetComponent<DumScripts>().Char_Select_info);
                GameObject.Find("Dum").GetComponent<DumScripts>().PartySet();
            }
        }

        // 진화
        else if (GameObject.Find("Dum").GetComponent<DumScripts>().ReqState == 6)
        {

            // This branch runs only for cards that have an Evl_List_Button. A click stores the
            // card as Evl_Select_info, fills the material panel, and enables the submit button.
            if (this.gameObject.transform.FindChild("Evl_List_Button") != null)
            {
                if (this.gameObject.transform.FindChild("Evl_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick)
                {
                    this.gameObject.transform.FindChild("Evl_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
                    GameObject.Find("Dum").GetComponent<DumScripts>().Evl_Select_info = this;
                    // The name label may be missing from the scene, so the name and the icon are
                    // written only when it is found.
                    if (GameObject.Find("Label_mtr_nm") != null)
                    {
                        // Example: level 12 with STR_cnt 3 gives "LV.12" and a red "+3" on the
                        // first line and the white name below; [rrggbb] is NGUI's inline color
                        // markup.
                        GameObject.Find("Label_mtr_nm").GetComponent<UILabel>().text = "LV." + this.mon_level + "      [ff0000]+" + this.STR_cnt + "\n [ffffff]" + this.mon_nm;
                        GameObject.Find("Sprite_mtr_mon").GetComponent<UISprite>().spriteName = GameObject.Find("Dum").GetComponent<DumScripts>().MonsterGetIcon(GameObject.Find("Sprite_mtr_mon"), this.mon_id);
                    }
                    // The rarity widgets are made visible (alpha 1) only when the Pc Card object
                    // has the star child.
                    if (GameObject.Find("Pc Card").transform.FindChild("Label_mtr_rare_star") != null)
                    {
                        GameObject.Find("Pc Card").transform.FindChild("Label_mtr_rare_star").GetComponent<UISprite>().alpha = 1.0f;
                        GameObject.Find("Pc Card").transform.FindChild("Label_mtr_rare_type").GetComponent<UISprite>().alpha = 1.0f;
                        // The star width is 32.5 per rarity point, and y and z are kept:
                        // rare_degree 4 gives an x scale of 130 with sprite ROE_icon_Star_4.
                        GameObject.Find("Pc Card").transform.FindChild("Label_mtr_rare_star").transform.localScale = new Vector3(32.5f * this.rare_degree, GameObject.Find("Pc Card").transform.FindChild("Label_mtr_rare_star").transform.localScale.y, GameObject.Find("Pc Card").transform.FindChild("Label_mtr_rare_star").transform.localScale.z);
                        GameObject.Find("Pc Card").transform.FindChild("Label_mtr_rare_star").GetComponent<UISprite>().spriteName = "ROE_icon_Star_" + this.rare_degree;
                        // The type icon is named from mon_type, so mon_type 2 selects ui_icon_2.
                        GameObject.Find("Pc Card").transform.FindChild("Label_mtr_rare_type").GetComponent<UISprite>().spriteName = "ui_icon_" + this.mon_type;

                    }

                    // The evolve submit becomes usable, and its background and label are tinted
                    // white to show that it is active.
                    GameObject.Find("Evl_Submit_button").GetComponent<UIImageButton>().isEnabled = true;
                    GameObject.Find("Evl_Submit_button").transform.FindChild("Background").GetComponent<UISprite>().color = Color.white;
                    GameObject.Find("Evl_Submit_button").transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;


                }
            }

        }

        // 합성
        else if (GameObject.Find("Dum").GetComponent<DumScripts>().ReqState == 7)
        {
            // Synthesis has two kinds of card. A Synthe_List_Button card picks the material, and a
            // Synth_Select_Button card clears that pick; a card with neither does nothing.
            if (this.gameObject.transform.FindChild("Synthe_List_Button") != null)
            {
                if (this.gameObject.transform.FindChild("Synthe_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick)
                {
                    this.gameObject.transform.FindChild("Synthe_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;


                    // From here, Synth_Select_info is this card, so the values read back from it
                    // below are this card's own.
                    GameObject.Find("Dum").GetComponent<DumScripts>().Synth_Select_info = this;
                    if (GameObject.Find("Synth_Select_Item").transform.FindChild("Label_mon_nm") != null)
                    {
                        if (GameObject.Find("Synth_Select_Item").transform.FindChild("Label_mon_nm") != null)
                        {
                            // Uses the same LV, +STR_cnt and name layout as the evolve label.
                            GameObject.Find("Synth_Select_Item").transform.FindChild("Label_mon_nm").GetComponent<UILabel>().text = "LV." + GameObject.Find("Dum").GetComponent<DumScripts>().Synth_Select_info.mon_level + "      [ff0000]+" + GameObject.Find("Dum").GetComponent<DumScripts>().Synth_Select_info.STR_cnt + "\n [ffffff]" + GameObject.Find("Dum").GetComponent<DumScripts>().Synth_Select_info.mon_nm;
                            GameObject.Find("Synth_Select_Item").transform.FindChild("Sprite_mon").GetComponent<UISprite>().spriteName = GameObject.Find("Dum").GetComponent<DumScripts>().MonsterGetIcon(GameObject.Find("Synth_Select_Item").transform.FindChild("Sprite_mon"), this.mon_id);
                            GameObject.Find("Sprite_Synth_Select_rare_type").GetComponent<UISprite>().alpha = 1.0f;
                            GameObject.Find("Sprite_Synth_Select_rare_type").GetComponent<UISprite>().spriteName = "ui_icon_" + GameObject.Find("Dum").GetComponent<DumScripts>().Synth_Select_info.mon_type;
                            GameObject.Find("Sprite_Synth_Select_rare_star").GetComponent<UISprite>().alpha = 1.0f;
                            // Uses the same 32.5-per-point star width as the evolve panel, with z
                            // set to 1.
                            GameObject.Find("Sprite_Synth_Select_rare_star").transform.localScale = new Vector3(32.5f * GameObject.Find("Dum").GetComponent<DumScripts>().Synth_Select_info.rare_degree, GameObject.Find("Sprite_Synth_Select_rare_star").transform.localScale.y, 1f);
                            GameObject.Find("Sprite_Synth_Select_rare_star").GetComponent<UISprite>().spriteName = "ROE_icon_Star_" + GameObject.Find("Dum").GetComponent<DumScripts>().Synth_Select_info.rare_degree;

                            GameObject.Find("Synth_Submit_Button").GetComponent<UIImageButton>().isEnabled = true;
                            GameObject.Find("Synth_Submit_Button").transform.FindChild("Background").GetComponent<UISprite>().color = Color.white;
                            GameObject.Find("Synth_Submit_Button").transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;
                            GameObject.Find("Synth_Submit_Button").transform.FindChild("Synth_icon").GetComponent<UISprite>().color = Color.white;
                            // The rate comes from the gap d = Char_Select_info.rare_degree −
                            // material rare_degree: d ≤ 0 gives 100, 1 gives 50, 2 gives 25, 3
                            // gives 20, and anything larger gives 10. A 5-star base with a 3-star
                            // material gives d = 2, so 25%. Char_Select_info must already be set
                            // by the state 4 click.
                            if (GameObject.Find("Dum").GetComponent<DumScripts>().Char_Select_info.rare_degree <= GameObject.Find("Dum").GetComponent<DumScripts>().Synth_Select_info.rare_degree)
                            {

                                GameObject.Find("Dum").GetComponent<DumScripts>().result_per_Temp = 100;
                                // The rate is kept in result_per_Temp and shown with a % sign,
                                // such as "100%".
                                GameObject.Find("result_per_Label").GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<DumScripts>().result_per_Temp + string.Empty + "%";
                            }
                            else if (GameObject.Find("Dum").GetComponent<DumScripts>().Char_Select_info.rare_degree == GameObject.Find("Dum").GetComponent<DumScripts>().Synth_Select_info.rare_degree + 1)
                            {
                                GameObject.Find("Dum").GetComponent<DumScripts>().result_per_Temp = 50;
                                GameObject.Find("result_per_Label").GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<DumScripts>().result_per_Temp + string.Empty + "%";
                            }
                            else if (GameObject.Find("Dum").GetComponent<DumScripts>().Char_Select_info.rare_degree == GameObject.Find("Dum").GetComponent<DumScripts>().Synth_Select_info.rare_degree + 2)
                            {
                                GameObject.Find("Dum").GetComponent<DumScripts>().result_per_Temp = 25;
                                GameObject.Find("result_per_Label").GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<DumScripts>().result_per_Temp + string.Empty + "%";
                            }
                            else if (GameObject.Find("Dum").GetComponent<DumScripts>().Char_Select_info.rare_degree == GameObject.Find("Dum").GetComponent<DumScripts>().Synth_Select_info.rare_degree + 3)
                            {
                                GameObject.Find("Dum").GetComponent<DumScripts>().result_per_Temp = 20;
                                GameObject.Find("result_per_Label").GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<DumScripts>().result_per_Temp + string.Empty + "%";
                            }
                            else
                            {
                                GameObject.Find("Dum").GetComponent<DumScripts>().result_per_Temp = 10;
                                GameObject.Find("result_per_Label").GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<DumScripts>().result_per_Temp + string.Empty + "%";
                            }

                            // Picking a material unchecks sub_Synth_Button and puts rf_cost back
                            // into the gold label, as the clear branch below also does.
                            GameObject.Find("sub_Synth_Button").GetComponent<UICheckbox>().isChecked = false;
                            GameObject.Find("Label_Synth_Gold").GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<DumScripts>().rf_cost + string.Empty;

                        }
                    }
                }
            }
            else if (this.gameObject.transform.FindChild("Synth_Select_Button") != null)
            {
                // Clicking the selected-material slot undoes the pick. The label is emptied, the
                // icon goes back to ROE_partyBG, the stars are hidden, the rate drops to 0%, and
                // the submit is disabled. Synth_Select_info itself is left as it was.
                if (this.gameObject.transform.FindChild("Synth_Select_Button").GetComponent<UIButtonMessage>().ButtonOnClick)
                {
                    this.gameObject.transform.FindChild("Synth_Select_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;

                    GameObject.Find("Synth_Select_Item").transform.FindChild("Label_mon_nm").GetComponent<UILabel>().text = string.Empty;
                    GameObject.Find("Synth_Select_Item").transform.FindChild("Sprite_mon").GetComponent<UISprite>().spriteName = "ROE_partyBG";
                    GameObject.Find("Synth_Select_Item").transform.FindChild("Sprite_Synth_Select_rare_star").GetComponent<UISprite>().alpha = 0f;
                    GameObject.Find("Synth_Select_Item").transform.FindChild("Sprite_Synth_Select_rare_type").GetComponent<UISprite>().alpha = 0f;
                    GameObject.Find("Dum").GetComponent<DumScripts>().result_per_Temp = 0;
                    GameObject.Find("result_per_Label").GetComponent<UILabel>().text = "0%";
                    GameObject.Find("sub_Synth_Button").GetComponent<UICheckbox>().isChecked = false;
                    GameObject.Find("Synth_Submit_Button").GetComponent<UIImageButton>().isEnabled = false;
                    GameObject.Find("Label_Synth_Gold").GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<DumScripts>().rf_cost + string.Empty;

                    // The grey tint mirrors the white tint that picking a material sets, including
                    // on Synth_icon.
                    GameObject.Find("Synth_Submit_Button").transform.FindChild("Background").GetComponent<UISprite>().color = Color.grey;
                    GameObject.Find("Synth_Submit_Button").transform.FindChild("Label").GetComponent<UILabel>().color = Color.grey;
                    GameObject.Find("Synth_Submit_Button").transform.FindChild("Synth_icon").GetComponent<UISprite>().color = Color.grey;
                }
            }
        }
    }
}
