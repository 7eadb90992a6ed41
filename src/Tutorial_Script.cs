/*
 * Runs the tutorial as a state machine. Tutorial_Type_State holds one Tutorial_Type value as an
 * int. OnEvent receives the name of a UI event and compares it with the current state; on a match
 * it hides one overlay under Tutorial_Panel, shows the next one and moves the state on. Start
 * resets the state to Tut_Type_0_READY, and Tutorial_panel_Set reads the same field when its panel
 * starts. Some steps also call DumScripts on the Dum object for progress or mission requests, or
 * toggle the joystick manager and quest panel.
 */
using UnityEngine;

public class Tutorial_Script : MonoBehaviour {
	
	/// <summary>
	/// Values are kept as their int positions, so Tut_Type_0_READY is 0 and the rest follow in
	/// declaration order. State names and the overlay child names OnEvent toggles are separate
	/// sets: state Tut_Type_31_Char_PartyButton shows the child Tut_Type_3_Char_PartyButton.
	/// </summary>
	public enum Tutorial_Type {
	  	Tut_Type_0_READY,					//준비상황, 레이더 THOUCH
	  	Tut_Type_0_END,						//종료 후 1.바보
	  	Tut_Type_Boss_Battle,				//보스 몬스터 등장씬 부터 
	  	Tut_Type_Boss_Battle_END,			//1.바보 일대기
		Tut_Type_start_MessageButton,		// 게임 시작전 문서 버튼
		Tut_Type_1_MainMonButton,			//몬스터 버튼
	  	Tut_Type_2_MainMonButton,			//2.합성(버튼 및 문서) 
	  	Tut_Type_31_Char_PartyButton,		//미션 가방버튼,
		Tut_Type_32_Char_PartyButton,		//미션 가방버튼,
	  	Tut_Type_0_Char_SynthButton,		//합성 받고, 2.문서
	  	Tut_Type_0_Mission_Friend_Select,	//프랜드 death check
	  	Tut_Type_0_Mission_Friend_Start,	//시작버튼, 3.문서 
	  	Tut_Type_0_Mission_Start,			//아이템, 4.문서
	  	Tut_Type_0_RandomBox_SubmitButton,	//5.objectType 결과
	  	Tut_Type_0_Sub_Mission_Selelct,		//6.문서
	  	Tut_Type_0_Sub_Mission_Start,
	  	Tut_Type_0_Syn_Select,				//7.
	  	Tut_Type_0_Syn_SubmitButton,		//8.
	  	Tut_Type_3_MainMission,				//3. 미션(버튼 및 문서) 
	  	Tut_Type_4_MainRandomBox,			//랜덤박스
	  	Tut_Type_5_MainRandomBox,
		
		Tut_Type_21_CharMonButton,			//몬스터2 버튼
	  	Tut_Type_22_CharMonButton,			//몬스터2 버튼
	  	Tut_Type_23_CharMonButton,			//몬스터 버튼 2
		
		Tut_Type_81_Char_Party_Select,		//백버튼
		Tut_Type_82_Char_Party_Select,		//백버튼
		
		Tut_Type_0_back,		//백버튼
		
		
		
		
		Tut_Type_0_Alet_Ok_Button,			//얼럿 있을때 확인버튼
	  	Tut_Type_0_PopUp_SynthProEff_SKIP_Button,	//합성 연출 작아지는 버튼.
		Tut_Type_0_Menu,		//메뉴..
		Tut_Type_1_Menu,		//메뉴..
		Tut_Type_0_PopUp_Synth_Result_Button, //연출 끝난후 결과창.
		Tut_Type_0_PopUp_Synth_Result_Button_OK //연출 끝난후 결과창.
	  
	}
	
	/// <summary>
	/// Current step, compared against (int)Tutorial_Type casts in OnEvent; Tutorial_panel_Set also
	/// reads it.
	/// </summary>
	public int Tutorial_Type_State;
	
	// Use this for initialization
	void Start () {
	
		// Every start begins at READY, overwriting any value set on the component, and the object
		// is then made a child of Dum.
		Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_READY;
		gameObject.transform.parent = GameObject.Find("Dum").transform;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	/// <summary>
	/// Returns true when a branch matched the state and event, and false otherwise. Branches are
	/// tested top to bottom and each returns at once. No two branches share both state and event,
	/// and only the Tut_Type_0_END and Tut_Type_0_Alet_Ok_Button branches ignore the event name.
	/// Some states accept two events with different next states: Tut_Type_0_back goes to
	/// Tut_Type_32_Char_PartyButton on Field_1_Button but to Tut_Type_2_MainMonButton on Back
	/// Button.
	/// </summary>
	public bool OnEvent(string eventstring) {
		
		
		///////// 0. Ready //////
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_READY 
	     && 	eventstring == "Tut_Type_0_READY_Cls" )
		{
			// Closing the READY overlay skips the guided walk: progress is sent, input is turned
			// back on and the state jumps straight to Tut_Type_0_END.
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_READY").gameObject.SetActive(false);
			GameObject.Find("Dum").GetComponent<DumScripts>().user_tutUpdate_Req_Net( 0 );
			
			//조작가능여부 on
			GameObject.Find("Controllers").GetComponent<UMJDemo_JoysticksManager>().enabled = true;
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_END;
			
			return true;
		}
		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_READY 
	     && 	eventstring == "Tut_Type_0_READY_Ok" )
		{
			GameObject.Find("Dum").GetComponent<DumScripts>().user_tutUpdate_Req_Net( 0 );
			
			// Tutorial_Panel is activated through Anchor first because GameObject.Find only
			// returns active objects, and the next finds by name rely on it; Quest_Panel below is
			// handled the same way.
			GameObject.Find("Anchor").transform.FindChild("Tutorial_Panel").gameObject.SetActive(true);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_READY").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_22_CharMonButton").gameObject.SetActive(true);
			
			// The quest text is a title from string 389 inside the [ffc000] tag, then a blank line
			// and the body from string 383.
			string Quest_Txt = "[ffc000] < "+GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(389)+" >[ffffff]\n";
			Quest_Txt += "\n"+GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(383);
			
			GameObject.Find("Anchor").transform.FindChild("Quest_Panel").gameObject.SetActive(true);
			GameObject.Find("Quest_Panel").transform.FindChild("about").GetComponent<UILabel>().text = Quest_Txt;
			GameObject.Find("Quest_Panel").transform.FindChild("QuestCharTexture").GetComponent<UITexture>().mainTexture = Resources.Load("QuestImg/doc_char_1",typeof(Texture)) as Texture;
			GameObject.Find("Anchor").transform.FindChild("Main_Panel").gameObject.SetActive(false);
			
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_Boss_Battle;
			
			return true;
		}
		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_Boss_Battle 
	     && 	eventstring == "Quest_Ok_Button" )
		{
			// The state is not changed here, so another Quest_Ok_Button in Tut_Type_Boss_Battle
			// sends Tut_Mission_Start_Req_Net again; this method never sets
			// Tut_Type_Boss_Battle_END itself.
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_22_CharMonButton").gameObject.SetActive(false);
			GameObject.Find("Dum").GetComponent<DumScripts>().Tut_Mission_Start_Req_Net();
			
			
			return true;
		}
		
		
		////// 3. 튜토1 결과 START
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_Boss_Battle_END 
	     && 	eventstring == "Quest_Ok_Button" )
		{
			// Same quest-panel setup as the READY_Ok step, with strings 384 and 385, and it moves
			// on to Tut_Type_start_MessageButton so the next Quest_Ok_Button closes it.
			GameObject.Find("Dum").GetComponent<DumScripts>().user_tutUpdate_Req_Net( 0 );			
			
			
			GameObject.Find("Anchor").transform.FindChild("Tutorial_Panel").gameObject.SetActive(true);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_READY").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_22_CharMonButton").gameObject.SetActive(true);
			
			
			string Quest_Txt = "[ffc000]< "+GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(384)+" >[ffffff]\n";
			Quest_Txt += "\n"+GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(385);
			
			GameObject.Find("Anchor").transform.FindChild("Quest_Panel").gameObject.SetActive(true);
			GameObject.Find("Quest_Panel").transform.FindChild("about").GetComponent<UILabel>().text = Quest_Txt;
			GameObject.Find("Quest_Panel").transform.FindChild("QuestCharTexture").GetComponent<UITexture>().mainTexture = Resources.Load("QuestImg/doc_char_1",typeof(Texture)) as Texture;
			GameObject.Find("Anchor").transform.FindChild("Main_Panel").gameObject.SetActive(false);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_start_MessageButton;
			
			return true;
		}
		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_start_MessageButton 
	     && 	eventstring == "Quest_Ok_Button" )
		{
			// From here each step hides the overlay for the button just pressed and shows the
			// overlay for the next one, so the hide and show names and the new state must be
			// changed together.
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_22_CharMonButton").gameObject.SetActive(false);
			
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_1_MainMonButton").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_1_MainMonButton;
			
			return true;
		}
		
		
		// Bag_Select_Button, BagList_Button and Bag_Use_Item_Button advance 1, then 21, then 31,
		// then 81 in that order; any other event in these states returns false and changes
		// nothing.
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_1_MainMonButton 
	     && 	eventstring == "Bag_Select_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_1_MainMonButton").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_21_CharMonButton").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_21_CharMonButton;
			
			return true;
		}
		
		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_21_CharMonButton 
	     && 	eventstring == "BagList_Button" )	// 가방버튼 > 아이템 장착
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_21_CharMonButton").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_3_Char_PartyButton").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_31_Char_PartyButton;
			
			return true;	
		}
		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_31_Char_PartyButton
	     && 	eventstring == "Bag_Use_Item_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_3_Char_PartyButton").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_81_Char_Party_Select").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_81_Char_Party_Select;
			
			return true;
		}
		
		
		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_81_Char_Party_Select 
	     && 	eventstring == "CharSelect_Main_Back Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_81_Char_Party_Select").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_back").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_back;
			
			return true;
		}
		
		
		// Field_1_Button only hides the back overlay and moves to Tut_Type_32_Char_PartyButton,
		// which waits for Quest_Accept_Button.
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_back
	     && 	eventstring == "Field_1_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_back").gameObject.SetActive(false);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_32_Char_PartyButton;
			
			return true;
		}
		
		// The Tut_Type_0_back overlay is reused, but the state becomes
		// Tut_Type_82_Char_Party_Select, so the next Field_1_Button is taken by the 82 branch
		// rather than the Tut_Type_0_back one.
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_32_Char_PartyButton
	     && 	eventstring == "Quest_Accept_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_32_Char_PartyButton").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_back").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_82_Char_Party_Select;
			
			return true;
		}
		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_82_Char_Party_Select
	     && 	eventstring == "Field_1_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_back").gameObject.SetActive(false);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_Menu;
			
			return true;
		}
		
		// Quest_Ok_Button here points at the main monster button again and enters the synthesis
		// steps through Tut_Type_0_Char_SynthButton.
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_Menu
	     && 	eventstring == "Quest_Ok_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_22_CharMonButton").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_1_MainMonButton").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_Char_SynthButton;
			
			return true;
		}
		
		// In Tut_Type_0_Char_SynthButton, Bag_Select_Button leads to item selection;
		// Mon_Syn_Button in the same state leads to the same next state in the other chain.
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_Char_SynthButton
	     && 	eventstring == "Bag_Select_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_1_MainMonButton").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Syn_Select").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_Syn_Select;
			
			return true;
		}
		
		// Choosing item 1 and then Equp_Bag_STR_Item_Button walk Syn_Select, then
		// Syn_SubmitButton, then PopUp_SynthProEff_SKIP_Button; the Mon_Syn_Button chain below
		// reaches the same states with different event names.
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_Syn_Select
	     && 	eventstring == "CharSelect_Item_1_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Syn_Select").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Syn_SubmitButton").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_Syn_SubmitButton;
			
			return true;
		}
		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_Syn_SubmitButton
	     && 	eventstring == "Equp_Bag_STR_Item_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Syn_SubmitButton").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_21_CharMonButton").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_PopUp_SynthProEff_SKIP_Button;
			
			return true;
		}
		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_PopUp_SynthProEff_SKIP_Button
	     && 	eventstring == "BagList_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_21_CharMonButton").gameObject.SetActive(false);
			// The result overlay is the child Tut_Type_0_Syn_SubmitButton_OK, which has no
			// Tutorial_Type member of that name; Synth_OK_Button hides it again.
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Syn_SubmitButton_OK").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_PopUp_Synth_Result_Button;
			
			return true;
		}
		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_PopUp_Synth_Result_Button
	     && 	eventstring == "Synth_OK_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Syn_SubmitButton_OK").gameObject.SetActive(false);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_PopUp_Synth_Result_Button_OK;
			
			return true;
		}
		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_PopUp_Synth_Result_Button_OK
	     && 	eventstring == "Synth_Result_Cls_Button" )
		{
			// The _OK child was already hidden by the previous step; closing the result
			// deactivates the child Tut_Type_0_Syn_SubmitButton_CLS and shows the party-select
			// overlay again for the trip back to the field.
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Syn_SubmitButton_CLS").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_81_Char_Party_Select").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_4_MainRandomBox;
			
			return true;
		}
		
		// CharSelect_Main_Back Button and then Field_1_Button move 4, then 5, then
		// Tut_Type_0_RandomBox_SubmitButton, and show the Tut_Type_32_Char_PartyButton overlay for
		// the next Quest_Accept_Button.
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_4_MainRandomBox
	     && 	eventstring == "CharSelect_Main_Back Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_81_Char_Party_Select").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_back").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_5_MainRandomBox;
			
			return true;
		}
		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_5_MainRandomBox
	     && 	eventstring == "Field_1_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_back").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_32_Char_PartyButton").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_RandomBox_SubmitButton;
			
			return true;
		}
		
		// This second Quest_Accept_Button leads to stage selection, the point where the Mission
		// Button chain also arrives.
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_RandomBox_SubmitButton
	     && 	eventstring == "Quest_Accept_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_32_Char_PartyButton").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Sub_Mission_Selelct").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_Sub_Mission_Selelct;
			
			return true;
		}
		
		
		////// 6. 스테이지 선택 //////
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_Sub_Mission_Selelct 
	     && 	eventstring == "stage Button_1" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Sub_Mission_Selelct").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Mission_Friend_Select").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_Mission_Friend_Select;
			
			return true;
		}
		
		////// 7. 프랜드 선택 //////
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_Mission_Friend_Select 
	     && 	eventstring == "Battle_Select_Fri_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Mission_Friend_Select").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Mission_Start").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_Mission_Start;
			
			return true;
		}
		
		
		////// 9. 아이템 선택/사용 // Msg 없슴 /////
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_Mission_Start 
	     && 	eventstring == "Battle_Ready_Item_Start_Button" )
		{
			// The tutorial ends in Tut_Type_0_END, joystick input returns and DayCheck_OpenBool on
			// DumScripts is set to 0; no user_tutUpdate_Req_Net is sent in this step.
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Mission_Start").gameObject.SetActive(false);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_END;
			
			GameObject.Find("Controllers").GetComponent<UMJDemo_JoysticksManager>().enabled = true;
		
			GameObject.Find("Dum").GetComponent<DumScripts>().DayCheck_OpenBool = 0;
			
			return true;
		}
		
		
		// Once ended, every event returns true and nothing else happens, since no other branch
		// tests Tut_Type_0_END.
		if(Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_END ){
			return true;
		}
		
		////// 3. 팔레트 결과창 ////////
		if(Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_Alet_Ok_Button ){
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_back").gameObject.SetActive(true);
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_back; 
			
			return true;
		}
		
		// Second chain from Tut_Type_0_back: Back Button, Monster Button, Char_List_Button,
		// Mon_Syn_Button, Synthe_List_Button, then Synth_Submit_Button, reusing the synthesis
		// states of the first chain.
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_back 
	     && 	eventstring == "Back Button" )	
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_back").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_1_MainMonButton").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_2_MainMonButton;
			
			return true;
		}
		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_2_MainMonButton
	     && 	eventstring == "Monster Button" )	// 몬스터 버튼
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_1_MainMonButton").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_23_CharMonButton").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_23_CharMonButton;
			
			return true;
		}
		
		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_23_CharMonButton 
	     && 	eventstring == "Char_List_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_23_CharMonButton").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Char_SynthButton").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_Char_SynthButton;
			
			return true;
		}
		
		////// 2. 합성 Select //////
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_Char_SynthButton 
	     && 	eventstring == "Mon_Syn_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Char_SynthButton").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Syn_Select").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_Syn_Select;
			
			return true;
		}
		
		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_Syn_Select
	     && 	eventstring == "Synthe_List_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Syn_Select").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Syn_SubmitButton").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_Syn_SubmitButton;
			
			return true;
		}
		
		////// 3. 합성Submit ///////
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_Syn_SubmitButton
	     && 	eventstring == "Synth_Submit_Button" )
		{
			
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Syn_SubmitButton").gameObject.SetActive(false);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_PopUp_SynthProEff_SKIP_Button;
			
			return true;
		}
		
		
		// PopUp_SynthProEff_SKIP_Button only advances the state and toggles no overlay.
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_PopUp_SynthProEff_SKIP_Button
	     && 	eventstring == "PopUp_SynthProEff_SKIP_Button" )
		{
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_PopUp_Synth_Result_Button;
			
			return true;
		}
		
		
		////// 5. 시험합성버튼 결과창 ////////		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_PopUp_Synth_Result_Button
	     && 	eventstring == "PopUp_Synth_Result_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Menu").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_1_Menu;
			
			return true;
		}
		
		
		// Menu Button swaps the menu overlay for the main mission overlay, and Mission Button then
		// joins stage selection at Tut_Type_0_Sub_Mission_Selelct.
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_1_Menu
	     && 	eventstring == "Menu Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Menu").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_3_MainMission").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_3_MainMission;
			
			return true;
		}
		
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_3_MainMission 
	     && 	eventstring == "Mission Button" )	// 미션 버튼
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_3_MainMission").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Sub_Mission_Selelct").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_Sub_Mission_Selelct;
			
			return true;	
		}
		
		
		////// 8. 미션 가방 선택 (단독전만) //////
		if( 	Tutorial_Type_State == (int)Tutorial_Type.Tut_Type_0_Mission_Friend_Start 
	     && 	eventstring == "Battle_Ready_Fri_Start_Button" )
		{
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Mission_Friend_Start").gameObject.SetActive(false);
			GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_0_Mission_Start").gameObject.SetActive(true);
			
			Tutorial_Type_State = (int)Tutorial_Type.Tut_Type_0_Mission_Start;
			
			return true;
		}

		
		// Any other pairing of state and event changes nothing and reports false.
		return false;
		
	}
	
}
