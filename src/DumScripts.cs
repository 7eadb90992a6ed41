/*
 * Builds the mission-map UI from server-supplied stage and zone records, routes socket packets
 * buffered by the Client component to chat, field or battle handlers, handles the back key per
 * scene, keeps character HUD panels over their models and wraps HTTP calls whose replies go to
 * csocket. Start creates the SubMissionInfo that Sub_Mission_List_Add reads and writes as
 * Select_summissioninfo, and ClientStart must run before Update can route packets.
 * Select_Mission_idx is shared between the stage and zone builders. TokenSet and nextToken share
 * the strresult/TokenInt cursor. GET freezes Time.timeScale and WaitForRequest restores it to
 * defultTimeScale.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Collections;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Collections.Generic;


public partial class DumScripts : MonoBehaviour
{
	/// <summary>
	/// Explicit values fix the ints stored in BATTLE_MODE_DMS; Update compares BOSS_BATTLE,
	/// MISSION_BATTLE, INFINITY_BATTLE and PVP_ATM_BATTLE against it to decide whether the back key
	/// opens the battle exit popup.
	/// </summary>
	public enum BATTLE_STATE_DMS{
	BATTLE_NULL=0,
	BOSS_START=1,
	BOSS_BATTLE=2,
	MISSION_BATTLE=3,
	VS_BATTLE=4,
	DEFANCE_BATTLE=5,
	ARRENA_BATTLE=6,
	INFINITY_BATTLE=7,
	VS_TRE_BATTLE=8,
	WIN_BATTLE=9,
	LOSE_BATTLE=10,
	PVP_ATM_BATTLE=11,
	RANDOM_BOSS_BATTLE=12
	
	};
	public enum BATTLE_BOSS_STATE_WBS{
	FRD_BOSS=0,
	MY_BOSS=1,
	WORLD_BOSS=2,
	MISSSION_BOSS=3
	};
	/// <summary>
	/// The first packet token is compared to these implicit ordinals: LOGIN 0, CHAT_STD 1,
	/// FIELD_MOVE 2, GROUP_CHANG 3, FILED_START 4, FILED_END 5, FILED_IS 6, FILED_EMOTION 7,
	/// BATTLE_ACTION 8, BATTLE_START 9, BATTLE_IS 10, BATTLE_MOVE 11. Reordering or inserting
	/// members changes how Update routes packets.
	/// </summary>
	public enum CLIENT_SOCK_PACKTYPE{	LOGIN, CHAT_STD , FIELD_MOVE , GROUP_CHANG , FILED_START , FILED_END , FILED_IS , FILED_EMOTION , BATTLE_ACTION , BATTLE_START , BATTLE_IS , BATTLE_MOVE , };
	public enum CLIENT_SOCK_SENDTYPE{	GROUP_SEND , ALL_SEND , TO_SEND , };

	public enum CLIENT_SOCK_BATTLE_ACTION_TYPE{
	BT_STD,
	BT_RUN,
	BT_CONATT_01,
	BT_CONATT_02,
	BT_CONATT_03,
	BT_ATT,
	BT_THROW,
	BT_MAGIC,
	BT_DEF,
	BT_FROLL,
	BT_DEAD,
	BT_DEAD_STOP,
	BT_KIC,
	BT_SPECIAL
	};	

	/// <summary>
	/// Every step looks up the scene object "stage Button_" + mis_sub_id by name. Only the first
	/// step checks that it exists, so the button must already be in the scene. The method sets its
	/// cleared or locked look, resets then reapplies the highlight, may move the player model onto
	/// it, labels it and spawns a boss model.
	/// </summary>
	public void Sub_Mission_List_Add(SubMissionInfo submissioninfo)
	{
		if(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id) != null)
		{
			GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).GetComponent<SubMissionInfo>().SetAll(submissioninfo);//스테이지객체에도 서브미션정보 삽입
		
		}
		// Complete_Rate 1 marks a cleared stage: the button is enabled and the star strip is
		// shown.
		if(submissioninfo.Complete_Rate ==1)
		{
			if(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_stage") != null)
			{
				if(submissioninfo.boss_flag == 1)
				{
					(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_stage").GetComponent<UISprite>()).spriteName="ROE_Monicon_Saalliq";
				}
				else
				{
					(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_stage").GetComponent<UISprite>()).spriteName="ROE_Monicon_Saalliq";
                   
				}
			
			}
			 GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).GetComponent<UIImageButton>().isEnabled = true;
			(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_sub_mis_star").GetComponent<UISprite>()).alpha=1;
			// The star strip widens with the rating: user_comp_degree 3 gives a width of 42.5 × 3
			// = 127.5 at height 42.5, and the sprite name ends in "_3".
			GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_sub_mis_star").transform.localScale=new Vector3(42.5f*submissioninfo.user_comp_degree,42.5f,0);
			(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_sub_mis_star").GetComponent<UISprite>()).spriteName="ROE_icon_Star_"+submissioninfo.user_comp_degree;
		}
		else
		{
			// For an uncleared stage the button is disabled only when a Sprite_stage child exists;
			// the stars are hidden either way.
			if(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_stage") != null)
			{
				(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_stage").GetComponent<UISprite>()).spriteName="UI_Miss_Lock_A";
			
			    GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).GetComponent<UIImageButton>().isEnabled = false;
			}
			(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_sub_mis_star").GetComponent<UISprite>()).alpha=0;
		}
		// The normal look and stopped tweens are applied first, so a button re-added after losing
		// the selection no longer shows the highlight; the branches below turn it back on only for
		// the selected stage.
		GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).GetComponent<UIImageButton>().normalSprite = "ROE_map_Button01";
		((GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Background")).GetComponent<TweenAlpha>()).enabled = false;
        ((GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Background")).GetComponent<TweenScale>()).enabled = false;
		((GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Background")).GetComponent<UISprite>()).alpha = 1;
		
		// The visible target sprite is changed as well, and MakePixelPerfect resizes it to the new
		// sprite's native size.
		GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).GetComponent<UIImageButton>().target.spriteName = "ROE_map_Button01";
		GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).GetComponent<UIImageButton>().target.MakePixelPerfect();
		((GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_new")).GetComponent<UISprite>()).alpha=0;
		
		if(submissioninfo.cur_flag == 1)
		{
			
			// 현재 진행 중
			if(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_stage") != null)
			{
				if(submissioninfo.boss_flag == 1)
				{
					(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_stage").GetComponent<UISprite>()).spriteName="ROE_Monicon_Saalliq";
				}
				else
				{
					(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_stage").GetComponent<UISprite>()).spriteName="ROE_Monicon_Saalliq";
				}
				
			}
			
			if(submissioninfo.Complete_Rate != 1)
			{
			(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_new").GetComponent<UISprite>()).alpha=1;
			}
			else
			{
			(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_new").GetComponent<UISprite>()).alpha=0;
			}
			
			GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).GetComponent<UIImageButton>().isEnabled = true;
			
			// The server's current stage takes the selection only when nothing is selected (id 0
			// or -1) or it is already the selected one, so a different stage the player picked
			// keeps the highlight.
			if(Select_summissioninfo.mis_sub_id ==0 || Select_summissioninfo.mis_sub_id == -1 || Select_summissioninfo.mis_sub_id == submissioninfo.mis_sub_id)
			{
				
				if(SDObject!=null)
				{
					// DestroyImmediate removes the old model in this frame, before the new one is
					// built, so only one player model stands on the map.
					DestroyImmediate(SDObject);
				}
				SDObject = GameObject.Find("Dum").GetComponent<DumScripts>().SDMonNewSet(SDObject,UserMon[0,1],MainCharCostumeImgNum);
				
				Vector3 point = GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.position;
				
				// The model stands 0.15 units below the button's centre, with z forced to 0.
				SDObject.transform.position = new Vector3(point.x,(point.y-0.15f),0);
				
				// Turned 140 degrees about Y before the run animation starts.
				SDObject.transform.Rotate(0,140,0);
				
				SDObject.animation.Play("run"); 
				
				Debug.Log("ROE_map_Button02="+1);

				GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).GetComponent<UIImageButton>().normalSprite = "ROE_map_Button02";
				((GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Background")).GetComponent<TweenAlpha>()).enabled = true;
        		((GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Background")).GetComponent<TweenScale>()).enabled = true;
				// normalSprite is copied into the target so the highlighted sprite appears at
				// once.
				GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).GetComponent<UIImageButton>().target.spriteName = GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).GetComponent<UIImageButton>().normalSprite;
				GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).GetComponent<UIImageButton>().target.MakePixelPerfect();
				//서브미션 정보 할당//
				Select_summissioninfo.SetAll(submissioninfo);
				
				//현재 지역월드맵 위치 표를 위해
				Select_Mission_idx=submissioninfo.mis_id;
			}
		}
		else
		{
			// A stage that is not current but matches the stored selection gets the same highlight
			// and model placement, so a player-chosen stage keeps its marker when the list is
			// rebuilt.
			if(Select_summissioninfo != null && Select_summissioninfo.mis_sub_id == submissioninfo.mis_sub_id)
			{
				if(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_stage") != null)
				{

					if(submissioninfo.boss_flag == 1)
					{
						(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_stage").GetComponent<UISprite>()).spriteName="ROE_Monicon_Saalliq";
					}
					else
					{
						(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_stage").GetComponent<UISprite>()).spriteName="ROE_Monicon_Saalliq";
					   
					}
				
				}
				GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).GetComponent<UIImageButton>().isEnabled = true;
				if(SDObject!=null)
				{
					DestroyImmediate(SDObject);
				}
				SDObject = GameObject.Find("Dum").GetComponent<DumScripts>().SDMonNewSet(SDObject,UserMon[0,1],MainCharCostumeImgNum);
				
				Vector3 point = GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.position;
				
				SDObject.transform.position = new Vector3(point.x,(point.y-0.15f),0);
				
				SDObject.transform.Rotate(0,140,0);
				
				SDObject.animation.Play("run"); 
				
				Debug.Log("ROE_map_Button02="+2);

				GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).GetComponent<UIImageButton>().normalSprite = "ROE_map_Button02";
				((GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Background")).GetComponent<TweenAlpha>()).enabled = true;
        		((GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Background")).GetComponent<TweenScale>()).enabled = true;
				
				GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).GetComponent<UIImageButton>().target.spriteName = GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).GetComponent<UIImageButton>().normalSprite;
				GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).GetComponent<UIImageButton>().target.MakePixelPerfect();
				// The "new" marker is shown only when the selected stage is still uncleared.
				if(submissioninfo.Complete_Rate != 1)
				{
				(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_new").GetComponent<UISprite>()).alpha=1;
				}
				else
				{
				(GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("Sprite_new").GetComponent<UISprite>()).alpha=0;
				}
				
				Debug.Log("add comm");
				
				// SetAll copies the record again, so the selection holds the latest server values
				// for that stage.
				Select_summissioninfo.SetAll(submissioninfo);
				Debug.Log("Select_summissioninfo :"+Select_summissioninfo.mis_sub_nm);
				
				Select_Mission_idx=submissioninfo.mis_id;
			}
		
		
		}
		

		// Label reads zone-stage, e.g. mis_id 2 and mis_sub_id 5 give "2-5".
		GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("stage_Num_Label").GetComponent<UILabel>().text = string.Empty+submissioninfo.mis_id+"-"+submissioninfo.mis_sub_id;
		
		
		//보스가 있다면.
		if(submissioninfo.boss_flag != 0)
		{
			// The boss model is scaled uniformly by its own Sub_Mission_Scale value.
			GameObject tempbossmonobj = MonNewSet(submissioninfo.boss_mon_id);
			tempbossmonobj.transform.localScale = new Vector3(tempbossmonobj.GetComponent<RealMobNomal>().Sub_Mission_Scale,tempbossmonobj.GetComponent<RealMobNomal>().Sub_Mission_Scale,tempbossmonobj.GetComponent<RealMobNomal>().Sub_Mission_Scale);
			
			// The behaviour, stat and NavMeshAgent components are switched off so the model stays
			// a static display; an enabled agent would keep control of its position.
			tempbossmonobj.GetComponent<RealMobNomal>().enabled=false;
			tempbossmonobj.GetComponent<Battle_Stat>().enabled=false;
			tempbossmonobj.GetComponent<NavMeshAgent>().enabled=false;
			
			// Placed at the button's monpoint child with z 0, turned 180 degrees about Y, and left
			// in its std animation.
			Vector3 temppoint=GameObject.Find("stage Button_"+submissioninfo.mis_sub_id).transform.FindChild("monpoint").position;
			tempbossmonobj.transform.Rotate(0,180,0);
			tempbossmonobj.transform.position=new Vector3(temppoint.x,temppoint.y,0);
			tempbossmonobj.animation.Play("std"); 
			
			
			// Each call with a nonzero boss_flag adds another model to SubMisMonArr, including
			// calls that re-add the same stage.
			SubMisMonArr.Add(tempbossmonobj);
			
			
			
			
		}
	}
	/// <summary>
	/// Instantiates one world-zone item per call, copies the record into it, sets its texture,
	/// name, lock and selection look, and appends it to VcWorlMapInfo.
	/// </summary>
	public void Mission_List_Add(World_zone_Info world_zone_info)
	{ 
		Transform World_zone_Item_obj=Instantiate(World_zone_Item, new Vector3(0,0,0), Quaternion.identity) as Transform;
		World_zone_Item_obj.GetComponent<World_zone_Info>().SetAll(world_zone_info);
		
		// The parent is set before the local scale, rotation and position, because those values
		// are relative to the Worldmap parent.
		World_zone_Item_obj.parent=GameObject.Find("Worldmap").transform;
		World_zone_Item_obj.localScale = new Vector3(1,1,1);
		World_zone_Item_obj.localRotation = Quaternion.identity;
		World_zone_Item_obj.localPosition = new Vector3(0,0,0);
		// Reposition re-lays out every child of the grid, so items are arranged as each one
		// arrives.
		GameObject.Find("Worldmap").GetComponent<UIGrid>().Reposition();
		if(World_zone_Item_obj.FindChild("World_zone_Button") != null)
		{
			// The zone picture is loaded by name, e.g. mis_id 3 loads "Mbg_3".
			Texture world_zone_tex=GameObject.Find("Dum").GetComponent<DumScripts>().EtcImageNewSet("Mbg_"+world_zone_info.mis_id,false);
			(World_zone_Item_obj.FindChild("World_zone_Button").FindChild("Sprite_World_zone").GetComponent<UITexture>()).mainTexture =  world_zone_tex;
			
			
			World_zone_Item_obj.FindChild("Label").GetComponent<UILabel>().text = world_zone_info.mis_nm;
			
			// Open zones get their button enabled and the lock hidden. Closed zones show the lock
			// and keep the button state the prefab had.
			if(world_zone_info.open_flag==1)	
			{
				World_zone_Item_obj.FindChild("World_zone_Button").GetComponent<UIImageButton>().isEnabled =true;
				World_zone_Item_obj.FindChild("World_zone_Button").FindChild("Sprite_World_Lock").GetComponent<UISprite>().alpha = 0;
			}
			else
			{
				World_zone_Item_obj.FindChild("World_zone_Button").FindChild("Sprite_World_Lock").GetComponent<UISprite>().alpha = 1;
			}
			// With no zone selected yet (-1), the first zone whose cur_flag is 1 becomes the
			// selection. Example: zones 1 (cur 0), 2 (cur 1), 3 (cur 0) in that order: zone 1
			// loses its four select sprites, zone 2 is highlighted and Select_Mission_idx becomes
			// 2, and zone 3 falls to the last branch.
			if(Select_Mission_idx == -1)
			{
				if(world_zone_info.cur_flag == 1)
				{
					World_zone_Item_obj.FindChild("World_zone_Button").FindChild("Background").GetComponent<UISprite>().spriteName="ROE_mapicon_002";
					Select_Mission_idx=world_zone_info.mis_id;
				}
				else
				{
					World_zone_Item_obj.FindChild("World_zone_Button").FindChild("Sprite_Select_1").active=false;
					World_zone_Item_obj.FindChild("World_zone_Button").FindChild("Sprite_Select_2").active=false;
					World_zone_Item_obj.FindChild("World_zone_Button").FindChild("Sprite_Select_3").active=false;
					World_zone_Item_obj.FindChild("World_zone_Button").FindChild("Sprite_Select_4").active=false;
				}
			}
			else if(Select_Mission_idx == world_zone_info.mis_id)
			{
				World_zone_Item_obj.FindChild("World_zone_Button").FindChild("Background").GetComponent<UISprite>().spriteName="ROE_mapicon_002";
				Select_Mission_idx=world_zone_info.mis_id;
			}	
			else
			{
				World_zone_Item_obj.FindChild("World_zone_Button").FindChild("Sprite_Select_1").active=false;
				World_zone_Item_obj.FindChild("World_zone_Button").FindChild("Sprite_Select_2").active=false;
				World_zone_Item_obj.FindChild("World_zone_Button").FindChild("Sprite_Select_3").active=false;
				World_zone_Item_obj.FindChild("World_zone_Button").FindChild("Sprite_Select_4").active=false;
			}
			
		}
		//배열에 월드존 객체 집어넣기
		VcWorlMapInfo.Add(World_zone_Item_obj);
	}
	
	
	 public void GetData(){}
	
	/// <summary>
	/// Plays only while the effect-sound option is on; PlayOneShot lets the clip overlap other
	/// sounds on the same AudioSource.
	/// </summary>
	public void SoundOnePlay(GameObject SoundObject, AudioClip Sound_ed)
	{
		if(Option_EffSound_bool == true)
		{
			SoundObject.audio.PlayOneShot(Sound_ed);
		}
		
	}
	
    void Awake()
    { 
		
		ImmersiveMode.ContainsCurrentActivity();
		
    	DontDestroyOnLoad (this); // Use this for persistance
     }   
	
	void OnDestroy()
	{
		ImmersiveMode.Clear();
		
	}
    /// <summary>
    /// ClientConnectBool allows a single Client to be added and connected. Update reads client
    /// whenever the flag is true, so the flag must not be set any other way.
    /// </summary>
    public void ClientStart()
    {
    	if(!ClientConnectBool)
    	{
    		ClientConnectBool=true;
    		GameObject.Find("Dum").AddComponent<Client>();
    
    		client= GameObject.Find("Dum").GetComponent<Client>();
    		client.Conneting();
    		
    	}
    	
    }
    
    
    /// <summary>
    /// Returns the localized text for the given index from the LocalTextLoad component on the Dum
    /// object.
    /// </summary>
    public string Define_Str_local(int localnm)
    {
    	return GameObject.Find("Dum").GetComponent<LocalTextLoad>().getLocalStringIdx(localnm);
    }
    /// <summary>
    /// Forces a 1280×720 full-screen resolution and creates the SubMissionInfo and FriInfo holders
    /// that other methods fill.
    /// </summary>
    void Start() 
    {
		Screen.SetResolution (1280, 720, true);
		
		
    	
    	// Select_summissioninfo is read without a null check in Sub_Mission_List_Add, so that
    	// method depends on this step having run.
    	GameObject.Find("Dum").AddComponent<SubMissionInfo>();
    	Select_summissioninfo=GameObject.Find("Dum").GetComponent<SubMissionInfo>();
    	
    	
    	GameObject.Find("Dum").AddComponent<FriInfo>();
    	Battle_Select_Fri_info=GameObject.Find("Dum").GetComponent<FriInfo>();
    	
    	Terms_Check_File();
    	
    	// NeverSleep keeps the device screen from dimming or locking while the game runs.
    	Screen.sleepTimeout=SleepTimeout.NeverSleep; 
    }
    
    /// <summary>
    /// Trims the message, splits it on '|' and resets the cursor. "1|0|42|P|hi" gives five tokens,
    /// and empty fields keep their slot, so "a||b" gives three.
    /// </summary>
    public void TokenSet(string Msg)
    {
        movebool=true;
        Msg = Msg.Trim();
    	TokenInt=0;
    	strresult = Msg.Split('|');
    }  
    /// <summary>
    /// Returns the token at the cursor, trimmed, and advances. A packet with fewer fields than
    /// Update reads makes a call throw IndexOutOfRangeException, which the FormatException handler
    /// does not catch.
    /// </summary>
    public string nextToken()
    {
        string token=strresult[TokenInt].Trim();
        TokenInt++;
        return token;
    }
    
   void Update ()
	{
		if (ClientConnectBool )
		{
			if(client.Chat_Add_bool)
			{
				

				// The flag is cleared before the Input check, so a packet that arrives while no
				// "Input" object exists is consumed without being shown.
				client.Chat_Add_bool=false;
				
				
				if(GameObject.Find("Input") != null) //로비에 있지 않으면 null
				{
					
					string receive = client.Chat_Add_text;
					// TokenSet overwrites the shared cursor, so tokens must be read here before
					// anything else tokenizes.
					TokenSet(receive);
					try {
						
						
						
						// Tokens come in the order type | send type | account | player name |
						// text. A non-numeric value in the first three throws FormatException,
						// which is caught below and drops the whole packet.
						int receivepackType = Convert.ToInt32(nextToken().Trim());
						int sendtype = Convert.ToInt32(nextToken().Trim());
						int account = Convert.ToInt32(nextToken().Trim());
						string playerName = nextToken().Trim();
						string str = nextToken().Trim();
						
										
						// LOGIN packets are shown the same way as CHAT_STD: NGUI color tags color
						// the player name and switch the text back to white, and the line goes to
						// the chat list and to the marquee if one exists.
						if(receivepackType == (int)CLIENT_SOCK_PACKTYPE.LOGIN) // chat
						{
							string repeatstr_stream = "[fff352]<"+playerName+"> [ffffff]"+str;
							
							GameObject.Find("Input").GetComponent<ChatInput>().textList.Add(repeatstr_stream);
							if(GameObject.Find("Marquee_Panel") != null)
							{
								GameObject.Find("Marquee_Panel").GetComponent<Marquee_MSG>().SetMSG(repeatstr_stream);
							}
						}
						else if(receivepackType == (int)CLIENT_SOCK_PACKTYPE.FIELD_MOVE || receivepackType == (int)CLIENT_SOCK_PACKTYPE.FILED_START || receivepackType == (int)CLIENT_SOCK_PACKTYPE.FILED_IS || receivepackType == (int)CLIENT_SOCK_PACKTYPE.FILED_EMOTION) // field, lobby
						{
							
							// Field packets are forwarded as the raw string, which FieldEvent
							// re-tokenizes itself, and only when both Cube and FIELD exist.
							if(GameObject.Find("Cube") != null && GameObject.Find("FIELD") != null)
							{
								
								GameObject.Find("FIELD").GetComponent<FieldEvent>().TokenSet(receive);
							}
						}
						else if(receivepackType == (int)CLIENT_SOCK_PACKTYPE.BATTLE_START || receivepackType == (int)CLIENT_SOCK_PACKTYPE.BATTLE_IS || receivepackType == (int)CLIENT_SOCK_PACKTYPE.BATTLE_MOVE || receivepackType == (int)CLIENT_SOCK_PACKTYPE.BATTLE_ACTION) // BATTLE
						{
							if(GameObject.Find("BATTLE_FIELD") != null)
							{
								GameObject.Find("BATTLE_FIELD").GetComponent<FieldEvent>().TokenSet(receive);
								
							}
						}
						else if(receivepackType == (int)CLIENT_SOCK_PACKTYPE.FILED_END)
						{
							
							if(GameObject.Find("FIELD") != null) //로비에 있든지 필드에 있든지 같은 리시브타입도 경우에따라 다르게 처리해줘야(타입이 틀릴때)
							{
								GameObject.Find("FIELD").GetComponent<FieldEvent>().TokenSet(receive);
							}
							else if(GameObject.Find("BATTLE_FIELD") != null)
							{
								GameObject.Find("BATTLE_FIELD").GetComponent<FieldEvent>().TokenSet(client.Chat_Add_text);
							}
							
						}
						else if(receivepackType == (int)CLIENT_SOCK_PACKTYPE.CHAT_STD) // chat
						{
							string repeatstr = "[fff352]<"+playerName+"> [ffffff]"+str;
							
							GameObject.Find("Input").GetComponent<ChatInput>().textList.Add(repeatstr);
							if(GameObject.Find("Marquee_Panel") != null)
							{
								GameObject.Find("Marquee_Panel").GetComponent<Marquee_MSG>().SetMSG(repeatstr);
							}
						}
					}
					catch (FormatException) {
						
						
						receive="";
					}
				}
			}
		}
		
		// Back-key handling runs on Android and in the Windows editor. GetKey stays true while the
		// key is held, so each popup branch guards itself with a flag.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
		{
			
			if(Input.GetKey(KeyCode.Escape)||Input.GetAxis("Cancel")==1)
			{
				// The back key is ignored while a loading panel is present.
				if(GameObject.Find("LoadingScenes_Panel") != null)
				{
					return;
				}
				
				if(Application.loadedLevelName == "UIMain") {
					// Tutorial_Script 에 의한 미션 Panel이 활성화라면
					if(GameObject.Find("Tutorial_Object").GetComponent<Tutorial_Script>().Tutorial_Type_State !=(int)Tutorial_Script.Tutorial_Type.Tut_Type_0_END)
					{
						if(Tutorial_Exit_bool == false)//이거는 이중터치 방지 처리 때문에
						{
							Tutorial_Exit_bool = true;
							Alet_Tutorial_Exit_PopUp();
							// Game time is slowed almost to a stop while the popup is up; the flag
							// keeps the popup from reopening until it is cleared.
							Time.timeScale = 0.0001f;
		
						}
						
						
					}
					else {
					
						if(ExitBool == false)
						{
							ExitBool = true;
							Exit_Panel_PopUp();
							Time.timeScale = 0.0001f;
						}
					
					}
					
		
				}
				else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS==(int)BATTLE_STATE_DMS.BOSS_BATTLE ||GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS==(int)BATTLE_STATE_DMS.MISSION_BATTLE ||GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS==(int)BATTLE_STATE_DMS.INFINITY_BATTLE||
				GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS==(int)BATTLE_STATE_DMS.PVP_ATM_BATTLE)
				{
					if(BattleExitBool == false)
					{
						Battle_Exit_Panel_Popup();
					}
				}
				else if(Application.loadedLevelName == "Loadstart")
				{
					// Back on the Loadstart scene quits the application.
					Application.Quit();
				}
				else if(Application.loadedLevelName == "Start")
				{
						// In the Start scene, back from nickname entry returns to the login panel
						// and its buttons instead of quitting.
						if(GameObject.Find("NickName_Panel") != null)
						{
						
							GameObject.Find("Anchor").transform.FindChild("Login_Panel").gameObject.SetActive(true);
							GameObject.Find("Login_Panel").transform.FindChild("Guest_Button").gameObject.SetActive(true);
							GameObject.Find("Login_Panel").transform.FindChild("Google_Button").gameObject.SetActive(true);
							GameObject.Find("Anchor").transform.FindChild("Panel").gameObject.SetActive(true);
						
							GameObject.Find("NickName_Panel").SetActive(false);
							GameObject.Find("GameStart_Button").SetActive(false);
						
						}
						else
						{
							Application.Quit();
						
						}
					
					
				}
				
				
			}
		}
        
    }
	
    /// <summary>
    /// Each call creates a new WebViewObject, overwrites m_webViewObject, logs every JavaScript
    /// callback, leaves a 128-pixel top margin, loads the URL, shows the view and parents it under
    /// inWeb_Panel.
    /// </summary>
    public void OpenWebView(string url)
    {
		Debug.Log(url);
		m_webViewObject = (new GameObject("WebViewObject")).AddComponent<WebViewObject>();
		m_webViewObject.gameObject.name = "WebView";
		
		m_webViewObject.Init(
            (string msg) => {
				Debug.Log(string.Format("CallFromJS[{0}]", msg));
				
            }
        );
		
		//launch the web view
		m_webViewObject.SetMargins(0, 128, 0, 0);
		m_webViewObject.LoadURL(url);
		m_webViewObject.SetVisibility(true);
		m_webViewObject.transform.parent=GameObject.Find("inWeb_Panel").transform;
    }
    
    
    /// <summary>
    /// Each HUD panel is placed by projecting the model's world position through worldCam to
    /// viewport space, then through guiCamUIChar back into UI world space.
    /// </summary>
    public void Drawhpbar_NGUI()
	{
		
		if(DrawUICharTrasfrom_00 != null && SubObject_00 != null && SubObject_00.active)
		{
			DrawUICharTrasfrom_00.GetComponent<UIPanel>().alpha=1;
			Vector3 UserPosition = guiCamUIChar.ViewportToWorldPoint(worldCam.WorldToViewportPoint(SubObject_00.transform.position));
			Vector3 BNkicpointV =  guiCamUIChar.ViewportToWorldPoint(worldCam.WorldToViewportPoint(SubObject_00.GetComponent<Char_Control>().BNkicpoint.position)); 
			// Panel 00 is lifted 1.8 above its BNkicpoint and lowered by FOV/30; a MainCameraFOV
			// of 60 gives a net offset of 1.8 − 2 = −0.2.
			float DeltaYPos=MainCameraFOV/30;
			
				DrawUICharTrasfrom_00.position = new Vector3(UserPosition.x,BNkicpointV.y+1.8f-DeltaYPos, 0);
		}
		
		if(DrawUICharTrasfrom_01 != null && SubObject_01 != null && SubObject_01.active)
		{
			DrawUICharTrasfrom_01.GetComponent<UIPanel>().alpha=1;
			Vector3 UserPosition = guiCamUIChar.ViewportToWorldPoint(worldCam.WorldToViewportPoint(SubObject_01.transform.position));
			// The other two panels take their height from a scene object named after the model
			// plus "BNkicpoint" and use no offset.
			Vector3 BNkicpointV =  guiCamUIChar.ViewportToWorldPoint(worldCam.WorldToViewportPoint(GameObject.Find(SubObject_01.name+"BNkicpoint").transform.position)); 
			
			
				DrawUICharTrasfrom_01.position = new Vector3(UserPosition.x,BNkicpointV.y, 0);
		}
		
		if(DrawUICharTrasfrom_02 != null && SubObject_02 != null && SubObject_02.active)
		{
			DrawUICharTrasfrom_02.GetComponent<UIPanel>().alpha=1;
			Vector3 UserPosition = guiCamUIChar.ViewportToWorldPoint(worldCam.WorldToViewportPoint(SubObject_02.transform.position));
			Vector3 BNkicpointV =  guiCamUIChar.ViewportToWorldPoint(worldCam.WorldToViewportPoint(GameObject.Find(SubObject_02.name+"BNkicpoint").transform.position)); 
			
			
				DrawUICharTrasfrom_02.position = new Vector3(UserPosition.x,BNkicpointV.y, 0);
		}
	
	}
	/// <summary>
	/// Sets timeScale to 0 and raises NETButton_Bool, then returns the WWW at once, before it
	/// completes; WaitForRequest restores both flags.
	/// </summary>
	public WWW GET(string url)
    {
    	NETButton_Bool=true;
    	Time.timeScale=0;
        WWW www = new WWW(url);
        StartCoroutine(WaitForRequest(www));
        return www;
    }
    /// <summary>
    /// Unlike GET, POST does not pause the game, but WaitForRequest still resets timeScale to
    /// defultTimeScale when the request ends.
    /// </summary>
    public WWW POST(string url, Dictionary<string, string> post)
    {
        WWWForm form = new WWWForm();
        foreach (KeyValuePair<string, string> post_arg in post)
        {
            form.AddField(post_arg.Key, post_arg.Value);
        }
        WWW www = new WWW(url, form);
        StartCoroutine(WaitForRequest(www));
        return www;
    }

    /// <summary>
    /// Yielding on a WWW does not depend on timeScale, so the coroutine still resumes while GET has
    /// the game frozen.
    /// </summary>
    IEnumerator WaitForRequest(WWW www)
    {
        yield return www;

        // check for errors
        if (www.error == null)
        {
            string result = www.text;
            result=result.Trim();
              
                // On success the trimmed body is tokenized and then processed by csocket; on error
                // it is dropped, and both paths clear the busy flag and restore time.
                csocket.TokenSet(result);
				csocket.NetPro(result);

            NETButton_Bool=false;
            Time.timeScale=defultTimeScale;
        }
        else
        {
            NETButton_Bool=false;
            Time.timeScale=defultTimeScale;
        } 
    }

    
    /// <summary>
    /// OnGUI can run several times per frame, so in UIMain the HUD panels are repositioned on every
    /// GUI event.
    /// </summary>
    void OnGUI ()
	{
		
		if(Application.loadedLevelName == "UIMain")
		{
			Drawhpbar_NGUI();
			
		}
		
		
	}
}
