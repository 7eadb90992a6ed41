/*
 * Moves the player character on a field with NavMesh and steps it through a quest chain. QuestSet
 * parses the '|'-separated QuestList_rwd resource into QuestStruct records in the Dum object's
 * DumScripts.QuestArr, and currentQuestindex there selects the active quest. SendMove and
 * NextQuest pick a taget by index and set focustargetindex and QuestMissionbool. SendMove also
 * steers the agent and broadcasts the move to the group. Choosing index 3 raises QuestEventbool,
 * which the next Update turns into a QuestFind call that shows quest dialogs or switches to a
 * mission scene. Update also swaps run and std animations for the player and the OtherUser
 * objects, and eases the camera FOV toward zoomfieldOfView.
 */
using System;
using UnityEngine;
using System.Collections;


public class NavMove : MonoBehaviour {	
	
	/// <summary>
	/// Set by SendMove and NextQuest and cleared by QuestFind's mission branch, which runs only
	/// while this is true.
	/// </summary>
	public bool QuestMissionbool;
	/// <summary>
	/// Raised when target 3 is chosen. Update consumes it once: it clears the flag and calls
	/// QuestFind.
	/// </summary>
	public bool QuestEventbool;

	/// <summary>
	/// Positions for focus indices 1 to 7, looked up by SendMove and NextQuest; index 3 raises the
	/// quest event instead of reading a taget.
	/// </summary>
	public Transform taget1;
	public Transform taget2;
	public Transform taget3;
	public Transform taget4;
	public Transform taget5;
	public Transform taget6;
	public Transform taget7;
	public Transform Point3D;

	/// <summary>
	/// Index of the taget the character is heading to or standing at. QuestFind and QuestStartGo
	/// compare it with a quest's starttarget and misstarget.
	/// </summary>
	public int focustargetindex ;
	
	/// <summary>
	/// Cursor into strresult. nextToken advances it and TokenSet resets it to 0.
	/// </summary>
	private int TokenInt;
	private string[] strresult;
	private string StringTokenSTR = string.Empty;
	
	public bool FieldMoveBool;
	public bool FieldAutoMoveBool;
	
	/// <summary>
	/// Other players' objects. Update plays run while each one's agent is away from its destination
	/// and std once it arrives. Entries that are null or not GameObjects are skipped.
	/// </summary>
	public ArrayList OtherUser = new ArrayList();
	
	
	/// <summary>
	/// Target FOV that ZoominZoomout eases the Main Camera toward. While it is below 20 and the
	/// player is moving, Update also calls FieldZoomOut.
	/// </summary>
	public float zoomfieldOfView = 30f;//for quest
		
	/// <summary>
	/// Splits Msg on '|' and rewinds the cursor, so nextToken starts at the first field; an empty
	/// field between two adjacent separators is kept as an empty token.
	/// </summary>
	public void  TokenSet ( string Msg   ){
	
		TokenInt = 0;
		strresult = Msg.Split( '|' );
	
	}//string
	/// <summary>
	/// Returns the next field trimmed and moves the cursor on. Reading past the last field throws
	/// IndexOutOfRangeException from the array access.
	/// </summary>
	public string nextToken (   ){
		string returnstr = strresult[TokenInt].Trim();
		TokenInt++;
		return returnstr;
	}//string
	
		

	
	
	/// <summary>
	/// QuestSet fills QuestArr before the current-quest request is sent. Of the three SubObject
	/// children, only SubObject_00 is left active, and the camera is placed relative to it.
	/// </summary>
	void  Start (){
	
		focustargetindex = 1;
		zoomfieldOfView =30;
		GameObject.Find("Dum").GetComponent<DumScripts>().MainCameraFOV = zoomfieldOfView;
		
		GC.Collect();
		
		if(GameObject.Find("Dum").transform.FindChild("SubObject_00") !=null){
		GameObject.Find("Dum").transform.FindChild("SubObject_00").gameObject.SetActive(true);
		}
		if(GameObject.Find("Dum").transform.FindChild("SubObject_01") !=null){
		GameObject.Find("Dum").transform.FindChild("SubObject_01").gameObject.SetActive(false);
		}
		if(GameObject.Find("Dum").transform.FindChild("SubObject_02") !=null){
		GameObject.Find("Dum").transform.FindChild("SubObject_02").gameObject.SetActive(false);
		}
		 
		QuestSet();
		GameObject.Find("Dum").GetComponent<DumScripts>().Quest_Current_Req_Net();
		
		// Camera sits 4 above SubObject_00 and 9 further along z; for example, SubObject_00 at
		// (10,0,5) puts the camera at (10,4,14).
		GameObject.Find("Main Camera").transform.position  = new Vector3(GameObject.Find("Dum").transform.FindChild("SubObject_00").position.x , GameObject.Find("Dum").transform.FindChild("SubObject_00").position.y +4, GameObject.Find("Dum").transform.FindChild("SubObject_00").position.z +9);
		
	}
	 

	/// <summary>
	/// Expects a count N followed by N records of twelve '|'-separated fields in the order read
	/// below. For example, a file starting "2|" yields two records from the next 24 fields. A
	/// non-numeric value in an integer field makes Convert.ToInt32 throw FormatException. Records
	/// are appended, so currentQuestindex refers to list position, not to questindex.
	/// </summary>
	public void  QuestSet (){
		TextAsset bindata = Resources.Load("Data/QuestList_rwd") as TextAsset;
		string rec_str_arrs = System.Text.Encoding.UTF8.GetString(bindata.bytes);	
		rec_str_arrs = rec_str_arrs.Trim();
		this.TokenSet(rec_str_arrs);
		int maxint = Convert.ToInt32(nextToken().Trim());
		for (int i = 0; i < maxint; i++) {
				QuestStruct queststruct = new QuestStruct();
				queststruct.questindex = Convert.ToInt32(nextToken().Trim() );
				queststruct.questtitle = nextToken().Trim();
				queststruct.questtype = Convert.ToInt32(nextToken().Trim() );
				queststruct.questgetlevel = Convert.ToInt32(nextToken().Trim() );
				queststruct.temps = Convert.ToInt32(nextToken().Trim() );
				queststruct.starttarget = Convert.ToInt32(nextToken().Trim() ); //start_target
				queststruct.misstarget =	Convert.ToInt32(nextToken().Trim() ); //mission_target
				queststruct.MisBattleNm = Convert.ToInt32(nextToken().Trim() ); //mission_Battle_idx   mission_battle_sub_id
				queststruct.endtarget = Convert.ToInt32(nextToken().Trim() ); // end ->next  start_target
				queststruct.questabout = nextToken().Trim(); //	questabout
				queststruct.startdesc = nextToken().Trim();
				queststruct.enddesc = nextToken().Trim();
				
				GameObject.Find("Dum").GetComponent<DumScripts>().QuestArr.Add(queststruct);
				
		}//fir
		
	}///QuestSet
	
	
	
	
	
	
	/// <summary>
	/// Handles arrival at focustargetindex for the quest at currentQuestindex. At the quest's
	/// starttarget it locks player movement and shows either the previous quest's end text or the
	/// current quest's start dialog, then zooms in. At a nonzero misstarget, and only while
	/// QuestMissionbool is set, it records the chosen mission and changes scene.
	/// </summary>
	public void  QuestFind (){
		
		// Any currentQuestindex above 436 returns here, before QuestArr is read.
		if(GameObject.Find("Dum").GetComponent<DumScripts>().currentQuestindex > 436  ){return;}
		
		QuestStruct queststruct= (QuestStruct)GameObject.Find("Dum").GetComponent<DumScripts>().QuestArr[ GameObject.Find("Dum").GetComponent<DumScripts>().currentQuestindex ];
		
		 Debug.Log("queststruct.questtitle="+queststruct.questtitle);
		if(queststruct.starttarget == focustargetindex ){
			// Nothing is shown, and control is not locked, unless Anchor has a Quest_Panel child.
			if(GameObject.Find("Anchor").transform.FindChild("Quest_Panel") !=null ){
				
				GameObject.Find("Dum").transform.FindChild("SubObject_00").GetComponent<UMJDemo_PlayerController>().enabled = false;
				GameObject.Find("Controllers").transform.FindChild("LeftJoystick").gameObject.SetActive(false);
				
				GameObject.Find("Anchor").transform.FindChild("Quest_Panel").gameObject.SetActive(true);
					
					bool OverQuestbool ;
					OverQuestbool = false;
					// Previous quest. When currentQuestindex is 0 there is none, so the check
					// below is skipped and the start dialog is shown.
					int OverQuestindex = GameObject.Find("Dum").GetComponent<DumScripts>().currentQuestindex - 1;
				Debug.Log("OverQuestindex="+OverQuestindex);
					if(GameObject.Find("Dum").GetComponent<DumScripts>().currentQuestindex > 0){
						QuestStruct Overqueststruct= (QuestStruct)GameObject.Find("Dum").GetComponent<DumScripts>().QuestArr[ OverQuestindex ];
						Debug.Log("Overqueststruct.questtitle="+Overqueststruct.questtitle);
						Debug.Log("Overqueststruct.tempse="+Overqueststruct.temps);
						
							// temps of 0 on the previous quest selects its end text and a reward
							// request. OverQuestbool then keeps the current quest's start dialog
							// from showing on this call.
							if(Overqueststruct.temps == 0){
								 string showstr = "[ffc000]<" + Overqueststruct.questtitle + ">[ffffff]\n";
											 showstr += "\n"+Overqueststruct.enddesc;
											GameObject.Find("Quest_Panel").transform.FindChild("about").GetComponent<UILabel>().text = showstr;
											GameObject.Find("Quest_Panel").transform.FindChild("QuestCharTexture").GetComponent<UITexture>().mainTexture = Resources.Load("QuestImg/doc_char_" + queststruct.starttarget , typeof(Texture)) as Texture;
											
								GameObject.Find("Anchor").transform.FindChild("Quest_Panel").gameObject.SetActive(true);
								GameObject.Find("Anchor").transform.FindChild("Main_Panel").gameObject.SetActive(false);
								
								
								
								GameObject.Find("Dum").GetComponent<DumScripts>().Quest_rwd_Req_Net(GameObject.Find("Dum").GetComponent<DumScripts>().currentQuestindex);
								Overqueststruct.temps = 1;
								OverQuestbool = true;
								 // The tutorial button appears only while the tutorial is at the
								 // menu step.
								 if(GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().Tutorial_Type_State==(int)Tutorial_Script.Tutorial_Type.Tut_Type_0_Menu){
								   
									    GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_22_CharMonButton").gameObject.SetActive(true);
								  }
					
							}//ft
						
					}//fi
				// Start-dialog path. Quest_Panel is filled and then hidden, and Quest_Box_Panel is
				// what is shown, with NPC name, title and description.
				if(!OverQuestbool){
						   string showstr = "[ffc000]<" + queststruct.questtitle + ">[ffffff]\n";
						   showstr += "\n"+queststruct.startdesc;
						   showstr += "\n  ->"+queststruct.questabout;
						GameObject.Find("Quest_Panel").transform.FindChild("about").GetComponent<UILabel>().text = showstr;
						GameObject.Find("Quest_Panel").transform.FindChild("QuestCharTexture").GetComponent<UITexture>().mainTexture = Resources.Load("QuestImg/doc_char_" + queststruct.starttarget , typeof(Texture)) as Texture;
		
						GameObject.Find("Anchor").transform.FindChild("Quest_Panel").gameObject.SetActive(false);
						 Debug.Log("OverQuestbool="+OverQuestbool);
						GameObject.Find("Anchor").transform.FindChild("Quest_Box_Panel").gameObject.SetActive(true);
						GameObject.Find("Anchor").transform.FindChild("Main_Panel").gameObject.SetActive(false);
						
						GameObject.Find("Dum").transform.FindChild("SubObject_00").GetComponent<UMJDemo_PlayerController>().enabled = false;
						GameObject.Find("Controllers").transform.FindChild("LeftJoystick").gameObject.SetActive(false);
						
						string npcnmlocal = string.Empty;
						// NPC name comes from the Field_Cube_d on Cube_d_<starttarget>, so
						// starttarget 3 reads Cube_d_3. If no such object exists, the name label
						// is set empty.
						if(GameObject.Find("Cube_d_"+queststruct.starttarget ) !=null){
							int npcnm_idx = GameObject.Find("Cube_d_"+queststruct.starttarget ).GetComponent<Field_Cube_d>().LocalNpcNm_idx;
							npcnmlocal = GameObject.Find("Dum").GetComponent<DumScripts>().Define_Str_local(npcnm_idx);
						}
						
						
						   GameObject.Find("Quest_Box_Panel").transform.FindChild("Quest_Nm_Label").GetComponent<UILabel>().text = string.Empty + npcnmlocal;
						  GameObject.Find("Quest_Box_Panel").transform.FindChild("Quest_Title_Label").GetComponent<UILabel>().text = queststruct.questtitle ;
						  GameObject.Find("Quest_Box_Panel").transform.FindChild("Quest_desc_Label").GetComponent<UILabel>().text = queststruct.startdesc+"\n  ->"+queststruct.questabout;
						  GameObject.Find("Quest_Box_Panel").transform.FindChild("QuestCharTexture").GetComponent<UITexture>().mainTexture = Resources.Load("QuestImg/doc_char_" + queststruct.starttarget , typeof(Texture)) as Texture;
					
						if(GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().Tutorial_Type_State ==(int)Tutorial_Script.Tutorial_Type.Tut_Type_32_Char_PartyButton ){
							GameObject.Find("Tutorial_Panel").transform.FindChild("Tut_Type_32_Char_PartyButton").gameObject.SetActive(true);
						}
				}
		
				// Runs after both the end-text path and the start-dialog path.
				GameObject.Find("Dum").GetComponent<DumScripts>().FieldZoomIn();
			}
			
		}else if(queststruct.misstarget == focustargetindex  &&  queststruct.misstarget !=0 && QuestMissionbool ){
			// Values above 1000 select a special battle by exact match. Values 1001 to 1004 are
			// stored as mission 1000 with sub id 1 to 4. Any other value above 1000 changes no
			// scene but still clears the flags below.
			if(queststruct.MisBattleNm >1000     ){   
				if(queststruct.MisBattleNm == 1001   ){	
					GameObject.Find("Dum").GetComponent<DumScripts>().QuestSaveSelect_Mission_idx = 1000;
					GameObject.Find("Dum").GetComponent<DumScripts>().QuestSaveSelect_Mission_mis_sub_id = 1;
					GameObject.Find("Dum").GetComponent<DumScripts>().ScenesChange("Battle_Infinity_Ranking_Main_panel");
					GameObject.Find("Dum").GetComponent<DumScripts>().Infinity_Req_Net( 1 , 2 );
				}else if(queststruct.MisBattleNm == 1002   ){	
					GameObject.Find("Dum").GetComponent<DumScripts>().QuestSaveSelect_Mission_idx = 1000;
					GameObject.Find("Dum").GetComponent<DumScripts>().QuestSaveSelect_Mission_mis_sub_id = 2;
					GameObject.Find("Dum").GetComponent<DumScripts>().ScenesChange("Battle_Ready_BOSSRanking_Main_panel");
					GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Ready_WorldBoss_Ranking_Req_Net( 3 );
				}else if(queststruct.MisBattleNm == 1003   ){	
					GameObject.Find("Dum").GetComponent<DumScripts>().QuestSaveSelect_Mission_idx = 1000;
					GameObject.Find("Dum").GetComponent<DumScripts>().QuestSaveSelect_Mission_mis_sub_id = 3;
					GameObject.Find("Dum").GetComponent<DumScripts>().ScenesChange("Battle_Ready_Ranking_Main_panel");
					GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Ready_Ranking_Req_Net( 1 , 1 );
				}else if(queststruct.MisBattleNm == 1004   ){	
					GameObject.Find("Dum").GetComponent<DumScripts>().QuestSaveSelect_Mission_idx = 1000;
					GameObject.Find("Dum").GetComponent<DumScripts>().QuestSaveSelect_Mission_mis_sub_id = 4;
					GameObject.Find("Dum").GetComponent<DumScripts>().ScenesChange("Battle_Ready_Day_Panel");
					GameObject.Find("Dum").GetComponent<DumScripts>().Day_Battle_Info_Req_Net();	
				}
			}else{
				// Ordinary values pack mission and sub id in base ten. For example, 23 gives
				// mission 3, sub 3, while a multiple of ten such as 30 gives mission 3, sub 10
				// rather than mission 4, sub 0.
				GameObject.Find("Dum").GetComponent<DumScripts>().Select_Mission_idx  = (queststruct.MisBattleNm/10) +1;
				GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.mis_sub_id = ( queststruct.MisBattleNm%10 );
				if(GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.mis_sub_id == 0){
					GameObject.Find("Dum").GetComponent<DumScripts>().Select_Mission_idx  = (queststruct.MisBattleNm/10) ;
					GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.mis_sub_id = 10;
				}
				 

				// Copies the selection into the QuestSave fields, next to the Select fields that
				// the sub-mission screen receives.
				GameObject.Find("Dum").GetComponent<DumScripts>().QuestSaveSelect_Mission_idx = GameObject.Find("Dum").GetComponent<DumScripts>().Select_Mission_idx;
				GameObject.Find("Dum").GetComponent<DumScripts>().QuestSaveSelect_Mission_mis_sub_id = GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.mis_sub_id;
				
				GameObject.Find("Dum").GetComponent<DumScripts>().ScenesChange("Sub_Mission_Main_Panel");
				GameObject.Find("Dum").GetComponent<DumScripts>().Sub_Mission_List_Req_Net();
			}
		
				// Clearing the flag keeps this branch from firing again until SendMove or
				// NextQuest sets it.
				QuestMissionbool = false;
				GameObject.Find("Dum").GetComponent<DumScripts>().NBQuestBattleCompletBool = false;
		}
		
	}

	
/// <summary>
/// Uses the same Quest_Panel text layout as QuestFind's start dialog, with the strings given
/// directly. It leaves Quest_Panel hidden, shows Quest_Box_Panel without filling its labels, and
/// locks player control.
/// </summary>
public void Quest_Panel_Set ( string title , string desc , string about , int imgtarget ) {
		   string showstr = "[ffc000]<" + title + ">[ffffff]\n";
			   showstr += "\n"+desc;
			   showstr += "\n  ->"+about;
			GameObject.Find("Quest_Panel").transform.FindChild("about").GetComponent<UILabel>().text = showstr;
			GameObject.Find("Quest_Panel").transform.FindChild("QuestCharTexture").GetComponent<UITexture>().mainTexture = Resources.Load("QuestImg/doc_char_" + imgtarget , typeof(Texture)) as Texture;
			GameObject.Find("Anchor").transform.FindChild("Quest_Panel").gameObject.SetActive(false);
			GameObject.Find("Anchor").transform.FindChild("Quest_Box_Panel").gameObject.SetActive(true);
			GameObject.Find("Anchor").transform.FindChild("Main_Panel").gameObject.SetActive(false);
			GameObject.Find("Dum").transform.FindChild("SubObject_00").GetComponent<UMJDemo_PlayerController>().enabled = false;
			GameObject.Find("Controllers").transform.FindChild("LeftJoystick").gameObject.SetActive(false);
}
	
	
	
/// <summary>
/// Points focustargetindex at the current quest's starttarget without moving the character or
/// changing QuestMissionbool.
/// </summary>
public void  QuestCurrentFocus (){
		QuestStruct queststruct= (QuestStruct)GameObject.Find("Dum").GetComponent<DumScripts>().QuestArr[ GameObject.Find("Dum").GetComponent<DumScripts>().currentQuestindex ];
		focustargetindex = queststruct.starttarget;
	}
/// <summary>
/// Advances along the quest route. At starttarget with misstarget 0, it heads to endtarget and
/// moves to the next quest. At starttarget with a mission target, it heads to misstarget unless
/// isQuestBattleCom is true, and in that case it heads to endtarget and advances. At misstarget it
/// advances only once isQuestBattleCom is true; otherwise nothing happens.
/// </summary>
public void  QuestStartGo (){
		
		QuestStruct queststruct= (QuestStruct)GameObject.Find("Dum").GetComponent<DumScripts>().QuestArr[ GameObject.Find("Dum").GetComponent<DumScripts>().currentQuestindex ];
		
		
		if(queststruct.starttarget == focustargetindex ){
			if(queststruct.misstarget !=0 ){
				if(GameObject.Find("Dum").GetComponent<DumScripts>().isQuestBattleCom()){
					NextQuest(queststruct.endtarget);
					// Incremented in the same call as NextQuest, so if endtarget is 3, the
					// QuestFind that the next Update triggers already reads the following quest.
					GameObject.Find("Dum").GetComponent<DumScripts>().currentQuestindex += 1;
				}else{
					NextQuest(queststruct.misstarget);
				}
			}else{
				NextQuest(queststruct.endtarget);
				GameObject.Find("Dum").GetComponent<DumScripts>().currentQuestindex += 1;
			}
		}else if(queststruct.misstarget == focustargetindex ){
			if(GameObject.Find("Dum").GetComponent<DumScripts>().isQuestBattleCom()){
				NextQuest(queststruct.endtarget);
				GameObject.Find("Dum").GetComponent<DumScripts>().currentQuestindex += 1;
			}
		}

	}
	
	/// <summary>
	/// Moves FOV toward the target at 40 degrees per second and snaps to it on overshoot. For
	/// example, going from 60 to 30 with 0.02 s frames drops 0.8 per frame and arrives in about
	/// 0.75 s.
	/// </summary>
	public void  ZoominZoomout (){
		if(zoomfieldOfView <GameObject.Find("Main Camera").camera.fieldOfView){
			 GameObject.Find("Main Camera").camera.fieldOfView -= Time.deltaTime*40;
			if(zoomfieldOfView >= GameObject.Find("Main Camera").camera.fieldOfView){
				GameObject.Find("Main Camera").camera.fieldOfView = zoomfieldOfView;
			}
		}else if(zoomfieldOfView >GameObject.Find("Main Camera").camera.fieldOfView){
			GameObject.Find("Main Camera").camera.fieldOfView += Time.deltaTime*40;
			if(zoomfieldOfView <= GameObject.Find("Main Camera").camera.fieldOfView){
				GameObject.Find("Main Camera").camera.fieldOfView = zoomfieldOfView;
			}
		}else{
			
		}
	}//ZoominZoomout	
	
	
	/// <summary>
	/// Each frame, a pending quest event stops the player where it stands and runs QuestFind.
	/// Otherwise the player's animation follows whether its agent has reached the destination.
	/// OtherUser animations are updated either way, and the camera FOV is eased.
	/// </summary>
	void  Update (){
		try
		{
			if(QuestEventbool){
			
				GameObject.Find("Dum").transform.FindChild("SubObject_00").animation.Play("std");
				if(GameObject.Find("Point3D") !=null){
				GameObject.Find("Point3D").transform.localScale = new Vector3(0.001f,0.001f,0.001f);	
				}
				// Setting the destination to the current position halts the agent before the quest
				// UI appears.
				GameObject.Find("Dum").transform.FindChild("SubObject_00").GetComponent<NavMeshAgent>().destination = GameObject.Find("Dum").transform.FindChild("SubObject_00").position;
				// Cleared first, so a quest that fails to show is not tried again every frame.
				QuestEventbool = false;
				QuestFind();
			}else{
				// Unity's Vector3 == allows only a tiny tolerance, so this holds only once the
				// agent is essentially at its destination.
				if(GameObject.Find("Dum").transform.FindChild("SubObject_00").position ==GameObject.Find("Dum").transform.FindChild("SubObject_00").GetComponent<NavMeshAgent>().destination  ){
					// std is replayed only when run or std is playing, so any other animation is
					// left alone.
					if( GameObject.Find("Dum").transform.FindChild("SubObject_00").animation.IsPlaying("run") ||  GameObject.Find("Dum").transform.FindChild("SubObject_00").animation.IsPlaying("std")){
						GameObject.Find("Dum").transform.FindChild("SubObject_00").animation.Play("std");
					}
					// Shrinking Point3D to 0.001 scale effectively hides the marker once the
					// player has arrived.
					if(GameObject.Find("Point3D") !=null){
					GameObject.Find("Point3D").transform.localScale = new Vector3(0.001f,0.001f,0.001f);
					}
				}else {
					// Zooms the field out while the player is moving if a quest zoom-in has
					// dropped the target FOV below 20.
					if(zoomfieldOfView <20){
						GameObject.Find("Dum").GetComponent<DumScripts>().FieldZoomOut();
					}
					GameObject.Find("Dum").transform.FindChild("SubObject_00").animation.Play("run");
				}
			}
		
			for(int i = 0; i < OtherUser.Count ; i++){
				
					GameObject Otherobj = OtherUser[i] as GameObject;
					
					if(Otherobj !=null){
						if(Otherobj.transform.position ==Otherobj.GetComponent<NavMeshAgent>().destination  ){
							if(Otherobj.animation.IsPlaying("run") ){
								Otherobj.animation.Play("std");
							}
						}else {
							Otherobj.animation.Play("run");
						}
					}
			}
		}catch(Exception){}
		// Outside the try, so the camera keeps easing even when a lookup above throws and the
		// exception is swallowed.
		ZoominZoomout();
	}//up
	
	/// <summary>
	/// Resends a move to the current focus and marks the movement as automatic.
	/// </summary>
	public void  SendMoveDef (){	
		SendMove(focustargetindex);
		FieldAutoMoveBool = true;
	}//void
	
	
	/// <summary>
	/// Maps 1, 2 and 4 to 7 to the matching taget position, while 3 raises QuestEventbool instead.
	/// It then steers SubObject_00's agent, broadcasts a FIELD_MOVE group message and records the
	/// new focus.
	/// </summary>
	public void  SendMove (int ftargetindex  ){
	 
		QuestMissionbool = true;
		Vector3 destination;
		destination = new Vector3();
		
		if(ftargetindex == 1){
			destination = gameObject.GetComponent<NavMove>().taget1.transform.position;
	 
		}else if(ftargetindex == 2){
			destination = gameObject.GetComponent<NavMove>().taget2.transform.position;
		 
		}else if(ftargetindex == 3){
			gameObject.GetComponent<NavMove>().QuestEventbool = true;
		 
		}else if(ftargetindex == 4){
			destination = gameObject.GetComponent<NavMove>().taget4.transform.position;
		 
		}else if(ftargetindex == 5){
			destination = gameObject.GetComponent<NavMove>().taget5.transform.position;
		 
		}else if(ftargetindex == 6){
			destination = gameObject.GetComponent<NavMove>().taget6.transform.position;
		 
		}else if(ftargetindex == 7){
			destination = gameObject.GetComponent<NavMove>().taget7.transform.position;
		 
		}
		
		GameObject.Find("Dum").transform.FindChild("SubObject_00").GetComponent<NavMeshAgent>().destination = destination;
		int userLevel = GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0,2] ;
		int userMonId = GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0,1] ;
		int userCostume = GameObject.Find("Dum").GetComponent<DumScripts>().MainCharCostumeImgNum ;
		int userWeapons = GameObject.Find("Dum").GetComponent<DumScripts>().MainCharWeaponsImgNum ;
		int userWeaponsStr = GameObject.Find("Dum").GetComponent<DumScripts>().MainCharWeaponsSTRNum ;
	// Eight '|'-terminated fields: level, monster id, costume, weapon image, destination x, y, z
	// and weapon strength. For example, "12|5|0|3|1.5|0|-2|7|".
	string sendstr = userLevel + "|" + userMonId + "|" + userCostume + "|" + userWeapons + "|" + destination.x + "|" + destination.y + "|" + destination.z + "|" + userWeaponsStr + "|";
		GameObject.Find("Dum").GetComponent<DumScripts>().client.SendMessage((int)DumScripts.CLIENT_SOCK_PACKTYPE.FIELD_MOVE, (int)DumScripts.CLIENT_SOCK_SENDTYPE.GROUP_SEND,  GameObject.Find("Dum").GetComponent<DumScripts>().user_account, GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname,  sendstr);
	
	// Focus is updated after the send, so a later QuestFind compares quests against this new
	// target.
	gameObject.GetComponent<NavMove>().focustargetindex = ftargetindex;
	gameObject.GetComponent<NavMove>().FieldMoveBool = false;
	}
	
	/// <summary>
	/// Same index mapping and state updates as SendMove, but the destination is only computed: the
	/// agent is not steered and no network message is sent.
	/// </summary>
	public void  NextQuest (int ftargetindex  ){
		
		QuestMissionbool = true;
		Vector3 destination;
		destination = new Vector3();
		
		if(ftargetindex == 1){
			destination = gameObject.GetComponent<NavMove>().taget1.transform.position;
	
		}else if(ftargetindex == 2){
			destination = gameObject.GetComponent<NavMove>().taget2.transform.position;
	
		}else if(ftargetindex == 3){
			gameObject.GetComponent<NavMove>().QuestEventbool = true;
	
		}else if(ftargetindex == 4){
			destination = gameObject.GetComponent<NavMove>().taget4.transform.position;
	
		}else if(ftargetindex == 5){
			destination = gameObject.GetComponent<NavMove>().taget5.transform.position;
	
		}else if(ftargetindex == 6){
			destination = gameObject.GetComponent<NavMove>().taget6.transform.position;
	
		}else if(ftargetindex == 7){
			destination = gameObject.GetComponent<NavMove>().taget7.transform.position;
	
		}
		
		gameObject.GetComponent<NavMove>().focustargetindex = ftargetindex;
		gameObject.GetComponent<NavMove>().FieldMoveBool = false;

	}
	
	void  OnGUI (){
	}
}
