/*
 * Parses pipe-delimited network messages and applies them to other players' avatars, both in the
 * normal field and on the battle field. It also sends this client's own movement and replies.
 * TokenSet stores a message's tokens and raises movebool; the next Update reads a four-token
 * header through nextToken, switches on the packet type, reads that case's fields in order, and
 * clears the flag. Other players' avatars are GameObjects named by their account number and are
 * found again by that name with GameObject.Find. Every Update first runs MoveSendEvent, which
 * broadcasts the local character's position at most every 0.2 seconds while it changes, and mouse
 * clicks send a FIELD_MOVE with the clicked point.
 */
using System;
using System.Collections;

using UnityEngine;

public class FieldEvent : MonoBehaviour
{
	/// <summary>
	/// Avatars added by the FILED_START case; its Count is checked against 10 before another avatar
	/// is spawned there, so it caps how many that case creates.
	/// </summary>
	public ArrayList FieldCharArr = new ArrayList();
	
	string StringTokenSTR = string.Empty;
	/// <summary>
	/// Index of the token nextToken returns next; TokenSet resets it to 0 for each message.
	/// </summary>
	int TokenInt;
	/// <summary>
	/// Tokens of the current message, replaced on each TokenSet call, so a second call before
	/// Update runs discards the unread tokens of the first message.
	/// </summary>
	string[] strresult;
	/// <summary>
	/// Raised by TokenSet and cleared at the end of each switch case; Update parses only while it
	/// is set, so at most one message is handled per frame.
	/// </summary>
	bool movebool = false;
	/// <summary>
	/// Last position MoveSendEvent broadcast, shared by the field and battle branches; it starts as
	/// the zero vector, so the first check sends unless the character sits at the origin.
	/// </summary>
	Vector3 SaveHit;

	/// <summary>
	/// Countdown in seconds to the next movement check; starting at 0 makes the first Update run a
	/// check, and each check resets it to 0.2.
	/// </summary>
	public float MoveSendTic = 0.0f;
	
	//---------------------------------
	//토큰나누기
	public void TokenSet(string Msg)
	{
		// Raising the flag is what makes the next Update parse this message, and the whole message
		// is split here before any field is read.
		movebool = true;
		// Trim strips only whitespace, so a message ending in '|' still yields a final empty
		// token, e.g. "3|0|77|Nick|" splits into "3", "0", "77", "Nick" and "".
		Msg = Msg.Trim ();
		TokenInt = 0;
		strresult = Msg.Split ('|');
	}
	
	//토큰 다음 꺼내기
	public string nextToken()
	{
		// Returns string.Empty instead of throwing when the index runs past the array or no
		// message has been set, because the catch swallows the exception and only logs it.
		string next = string.Empty;
		try
		{
			next = strresult [TokenInt].Trim ();
			// The index advances only after a successful read, so a failed read leaves it where it
			// was.
			TokenInt += 1;
		}
		catch(Exception)
		{
			Debug.Log ("nextToken error");
		}
		// Callers pass this to Convert.ToInt32 or Convert.ToSingle, which throw FormatException on
		// an empty string, so each message must carry every field its case reads.
		return next;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Runs before the flag check, so position broadcasting goes on in frames with no incoming
		// message.
		MoveSendEvent ();
		
		if (!movebool) return;

		// The header is four tokens in fixed order: packet type, send type, account and nickname.
		// Each case reads its own fields after these, e.g. tokens P|S|1234|Nick|... give account
		// 1234, whose avatar is the GameObject named "1234".
		int packType = Convert.ToInt32 (nextToken().Trim());

		// Parsed to consume its token, so that account is read from the third position; no case
		// below looks at it.
		int sendType = Convert.ToInt32(nextToken().Trim());
		int account = Convert.ToInt32(nextToken().Trim());
		string NicName = nextToken().Trim();                      //User_Nic
		
		switch(packType)
		{
			//입장
			case (int)DumScripts.CLIENT_SOCK_PACKTYPE.FILED_START:
				// Eight body fields in this order: BossInt, character id, direction, state, x, y,
				// z and weapon strength.
				int BossInt = Convert.ToInt32(nextToken().Trim());
				int CharID =  Convert.ToInt32(nextToken().Trim());
				int CharDir = Convert.ToInt32(nextToken().Trim());
				int CharState = Convert.ToInt32(nextToken().Trim());
				float CharX = Convert.ToSingle(nextToken().Trim());
				float CharY = Convert.ToSingle(nextToken().Trim());
				float CharZ = Convert.ToSingle(nextToken().Trim());
				int CharWeaponsSTR = Convert.ToInt32(nextToken().Trim());
				
				//다른 유저 입장 2
				if(account != GameObject.Find("Dum").GetComponent<DumScripts>().user_account
				   &&  GameObject.Find(""+account) == null
				   && FieldCharArr.Count < 10)
				{
					// An avatar is spawned only for another player's account that has none yet,
					// and only while fewer than 10 are tracked, so a repeated FILED_START or an
					// eleventh player spawns nothing; obj is passed in as null.
					GameObject obj = null;
					StartCoroutine(GameObject.Find("Dum").GetComponent<DumScripts>().Coroutine_CharNewSet(obj,CharDir,CharState,CharWeaponsSTR,CharID,account,NicName,BossInt,CharX,CharY,CharZ));
					
					// The coroutine makes the avatar, named by the account, before its first yield.
					FieldCharArr.Add(GameObject.Find(""+account));
					
				}
				
				//유저값이 있다면 유저->유저 로Spawn좌표 보낸다.
				if(GameObject.Find("Cube")!= null){
					
					// This reply runs whenever the normal-field object "Cube" exists, even when
					// the joiner is this client or already has an avatar.
					int user_account = GameObject.Find("Dum").GetComponent<DumScripts>().user_account;//user_account
					// BossInt and CharID are reused here to hold this client's own UserMon values,
					// not the received ones.
					BossInt = GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0,2];//BossInt
					CharID = GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0,1];
					int CharCostumeImgNum =  GameObject.Find("Dum").GetComponent<DumScripts>().MainCharCostumeImgNum;
					int CharWeaponsImgNum = GameObject.Find("Dum").GetComponent<DumScripts>().MainCharWeaponsImgNum;
					int WeaponsStrNum = GameObject.Find("Dum").GetComponent<DumScripts>().MainCharWeaponsSTRNum;
					
					// Nine fields: the joiner's account, UserMon[0,2], UserMon[0,1], costume
					// image, weapon image, the x, y and z of SubObject_00, and weapon strength,
					// each followed by '|'.
					string userpacket = "" + account + "|" + BossInt + "|" + CharID + "|" + CharCostumeImgNum + "|" + CharWeaponsImgNum + "|" + GameObject.Find("Dum").transform.FindChild("SubObject_00").transform.position.x
						+"|"+ GameObject.Find("Dum").transform.FindChild("SubObject_00").transform.position.y+ "|"
						+ GameObject.Find("Dum").transform.FindChild("SubObject_00").transform.position.z + "|" + 
							WeaponsStrNum + "|";
					// Sent as FILED_IS with TO_SEND rather than GROUP_SEND, with this client's own
					// account and nickname as the header.
					GameObject.Find("Dum").GetComponent<DumScripts>().client.SendMessage((int)DumScripts.CLIENT_SOCK_PACKTYPE.FILED_IS, (int)DumScripts.CLIENT_SOCK_SENDTYPE.TO_SEND,
						GameObject.Find("Dum").GetComponent<DumScripts>().user_account,
						GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname,userpacket
					);
				}
				
				// Clearing the flag here, and in every other case, stops Update from parsing again
				// until the next TokenSet.
				movebool = false;
			break;
			//서버에서 온 좌표 //field
		case (int)DumScripts.CLIENT_SOCK_PACKTYPE.FIELD_MOVE:
			// Eight body fields; the coordinates are the fifth to seventh, the same positions
			// OnMouseDown, OnClick and MoveSendEvent give them in the FIELD_MOVE strings they
			// build.
			int CostumeNum = Convert.ToInt32(nextToken ().Trim());  //CostumeImg
			int CharNum = Convert.ToInt32(nextToken ().Trim());  //CharNum
			int WeaponsImgNum = Convert.ToInt32(nextToken ().Trim());  //WeaponsImg
			int WeaponsSTRNum = Convert.ToInt32(nextToken ().Trim());  //WeaponsSTR
			float CharNavXF = Convert.ToSingle(nextToken ().Trim());  //CharNav
			float CharNavYF = Convert.ToSingle(nextToken ().Trim());
			float CharNavZF = Convert.ToSingle(nextToken ().Trim());
			int CharStateInt = Convert.ToInt32 (nextToken ().Trim()); //Charstate
			
			// A message carrying this client's own account changes nothing. A known other player
			// is steered by setting its NavMeshAgent destination, and an unknown account is not
			// spawned here.
			if (account == GameObject.Find("Dum").GetComponent<DumScripts>().user_account)
			{
				//mychar
			}else if (GameObject.Find(""+account) != null)
			{
				//otherchar
				GameObject.Find(""+account).GetComponent<NavMeshAgent>().destination = new Vector3(
				CharNavXF,
				CharNavYF,
				CharNavZF);
			}else if(GameObject.Find(""+account) == null)
			{   
			}
			movebool = false;
		break;
		
		//이펙트표시 5
		case (int)DumScripts.CLIENT_SOCK_PACKTYPE.FILED_END:
			// FILED_END reads no body fields and only clears the flag.
			movebool = false;
		break;
		
		//춤추기7
		case (int)DumScripts.CLIENT_SOCK_PACKTYPE.FILED_EMOTION:
			
			// One body field; values 1 to 10 each pick one clip below, and any other value starts
			// no clip but still queues the return to std.
			int EmotionNum = Convert.ToInt32 (nextToken().Trim());
			
			if (account == GameObject.Find("Dum").GetComponent<DumScripts>().user_account)
			{
			}
			else if (GameObject.Find(""+account) != null)
			{
				//바로우리가 케릭터 움직이게 하자
				if( EmotionNum == 1)
					GameObject.Find(""+account).animation.Play ("Cheer");
				else if( EmotionNum == 2)
					GameObject.Find(""+account).animation.Play ("Smile");
				else if( EmotionNum == 3)
					GameObject.Find(""+account).animation.Play ("Anger");
				else if( EmotionNum == 4)
					GameObject.Find(""+account).animation.Play ("Sit");
				else if( EmotionNum == 5)
					GameObject.Find(""+account).animation.Play ("Forward");
				else if( EmotionNum == 6)
					GameObject.Find(""+account).animation.Play ("Disapp");
				else if( EmotionNum == 7)
					GameObject.Find(""+account).animation.Play ("Clapp");
				else if( EmotionNum == 8)
					GameObject.Find(""+account).animation.Play ("Sorrow");
				else if( EmotionNum == 9)
					GameObject.Find(""+account).animation.Play ("Dance01");
				else if( EmotionNum == 10)
					GameObject.Find(""+account).animation.Play ("Romanti");
				
				// Queues a 0.3 second cross-fade to "std" after the current clip, so EmotionNum 4,
				// for example, plays Sit once and then returns to standing.
				GameObject.Find(""+account).animation.CrossFadeQueued("std", 0.3f);
				
			}
			else if (GameObject.Find(""+account) == null)
			{
				// Only logs when the account has no avatar.
				Debug.Log("UserAccount UserAccount) == null");
			}
			movebool = false;
		break;
		
		
		case (int)DumScripts.CLIENT_SOCK_PACKTYPE.FILED_IS:
			
			int CostumeNum2= Convert.ToInt32(nextToken ().Trim());  //CostumeNum
			int CharNum2 = Convert.ToInt32(nextToken ().Trim());  //CharNum
			int WeaponsImgNum2 = Convert.ToInt32(nextToken ().Trim());  //WeaponsImg
			int WeaponStrNum2 = Convert.ToInt32(nextToken ().Trim());
			int CharStateInt2 = Convert.ToInt32 (nextToken ().Trim());  //Charstate
			
			float SpwanCharNavXF = Convert.ToSingle(nextToken ().Trim());  //CharNav
			float SpwanCharNavYF = Convert.ToSingle(nextToken ().Trim());
			float SpwanCharNavZF = Convert.ToSingle(nextToken ().Trim());
			
			int BossInt2 = Convert.ToInt32(nextToken ().Trim());  //BossInt
			
			if( account != GameObject.Find("Dum").GetComponent<DumScripts>().user_account
			   &&  GameObject.Find(""+account) == null)
			{
			}
			movebool = false;
			break;
		
		//전투 애니메이션 8
		case (int)DumScripts.CLIENT_SOCK_PACKTYPE.BATTLE_ACTION:
			
			// Body fields are read only inside the branch for a known other player. For this
			// client's own account or an unknown one they stay unread until the next TokenSet
			// replaces them.
			if (account == GameObject.Find("Dum").GetComponent<DumScripts>().user_account)
			{
			}
			else if (GameObject.Find(""+account) != null)
			{
				// Body: the pressed control's name, position x, y, z, then rotation x, y, z. The
				// rotation is applied as local Euler angles before the action is triggered.
				string ObjectName = nextToken ().Trim();  //ButtonName
				float x = Convert.ToSingle(nextToken ().Trim());  //CharNav
				float y = Convert.ToSingle(nextToken ().Trim());
				float z = Convert.ToSingle(nextToken ().Trim());
				float rotationX = Convert.ToSingle(nextToken ().Trim());
				float rotationY = Convert.ToSingle(nextToken ().Trim());
				float rotationZ = Convert.ToSingle(nextToken ().Trim());
				Vector3 _angle = new Vector3(rotationX,rotationY,rotationZ);
		
				GameObject.Find(""+account).transform.localEulerAngles = _angle;
				
					// Each control name maps to one RealCharNomal call. Skill_4_Button and
					// Special_Button both call Special_AttStart, and an unmatched name does
					// nothing beyond the rotation.
					if ( ObjectName == "Skill_0_Button" )
				{
					GameObject.Find(""+account).GetComponent<RealCharNomal>().Att_Message();
				}else if ( ObjectName == "Skill_1_Button" )
				{
					GameObject.Find(""+account).GetComponent<RealCharNomal>().Magic_Message();
				}
				else if ( ObjectName == "Skill_2_Button" )
				{
					GameObject.Find(""+account).GetComponent<RealCharNomal>().Throw_Message();
				}
				else if ( ObjectName == "Skill_3_Button" )
				{
					GameObject.Find(""+account).GetComponent<RealCharNomal>().Def_Message();
				}
				else if ( ObjectName == "Skill_4_Button" )
				{
					GameObject.Find(""+account).GetComponent<RealCharNomal>().Special_AttStart();
				}
				else if ( ObjectName == "Skill_5_Button" )
				{
					GameObject.Find(""+account).GetComponent<RealCharNomal>().FRoll_Message();
				}
				else if ( ObjectName == "Special_Button" )
				{
					GameObject.Find(""+account).GetComponent<RealCharNomal>().Special_AttStart();
					
				}
				else if ( ObjectName == "Def_Button_Release" )
				{
					// A release is ignored while the avatar is in either dead state. Otherwise the
					// avatar stops because its current position becomes the destination, its state
					// is set to std, and it cross-fades to std over 0.2 seconds.
					if( GameObject.Find(""+account).GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.DEAD_MAINSTATE 
						|| GameObject.Find(""+account).GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.DEAD_STOP_MAINSTATE)
					{
					}else{	
						GameObject.Find(""+account).GetComponent<NavMeshAgent>().destination = GameObject.Find(""+account).transform.position;
						GameObject.Find(""+account).GetComponent<RealCharNomal>().MainState = (int)RealCharNomal.TYPE_MAINSTATE.STD_MAINSTATE;
						GameObject.Find(""+account).animation.CrossFade("std",0.2f);
					}
				}
				else if ( ObjectName == "Conatt_Button" )
				{
					GameObject.Find(""+account).GetComponent<RealCharNomal>().ConAtt_Message();
				}
				else if ( ObjectName == "dead" )
				{
					// The dead action carries one more field: the account of the player who died,
					// which can differ from the sender's account.
					int deadUserNum_ = Convert.ToInt32 (nextToken ().Trim());  //dead user account
					
					// An avatar named by that account is marked dead, plays dead and is destroyed
					// 3 seconds later. The local character is handled only when no object carries
					// that name and the account is this client's own.
					if( GameObject.Find(""+deadUserNum_)!= null)
					{
						GameObject.Find(""+deadUserNum_).GetComponent<RealCharNomal>().MainState = (int)RealCharNomal.TYPE_MAINSTATE.DEAD_MAINSTATE;
						GameObject.Find(""+deadUserNum_).animation.Play("dead");
						
						if(GameObject.Find(""+deadUserNum_) != null)
						{
							Destroy(GameObject.Find(""+deadUserNum_), 3);
						}
					}
					else if(GameObject.Find("Dum").GetComponent<DumScripts>().user_account == deadUserNum_)
					{
						//나 
						GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<RealCharNomal>().MainState = (int)RealCharNomal.TYPE_MAINSTATE.DEAD_MAINSTATE;
						GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.animation.Play("dead");
						// This client's own death also calls VS_Result_PopUp, with all five
						// arguments 0.
						GameObject.Find("Dum").GetComponent<DumScripts>().VS_Result_PopUp(0,0,0,0,0);
					}

				}	
			} 
			movebool = false;
		break;
		
			case (int)DumScripts.CLIENT_SOCK_PACKTYPE.BATTLE_START:
			
				// Eleven body fields: level, character id, direction, state, x, y, z, HP, attack,
				// defence and weapon strength.
				int OtherCharLv = Convert.ToInt32 (nextToken ().Trim()); 
				int PlayerChar_ID= Convert.ToInt32 (nextToken ().Trim()); 
				int PlayerChar_Dir= Convert.ToInt32 (nextToken ().Trim()); 
				int PlayerChar_State= Convert.ToInt32 (nextToken ().Trim());
				float PlayerChar_X= Convert.ToSingle(nextToken ().Trim());
				float PlayerChar_Y= Convert.ToSingle(nextToken ().Trim());
				float PlayerChar_Z= Convert.ToSingle(nextToken ().Trim());
				int Player_Hp= Convert.ToInt32 (nextToken ().Trim());
				int Player_Att= Convert.ToInt32 (nextToken ().Trim());
				int Player_Def= Convert.ToInt32 (nextToken ().Trim());
				int Player_WeaponsStr= Convert.ToInt32 (nextToken ().Trim());
				
				//다른 유저 입장
				if(account != GameObject.Find("Dum").GetComponent<DumScripts>().user_account
				&& GameObject.Find(account+"") == null)
				{
					// The same spawn steps repeat in BATTLE_MOVE and BATTLE_IS: create the avatar
					// with BattleCharNewSet, disable its UMJDemo_PlayerController, place it at
					// this client's BattleCharMain position, and name it by the account.
					GameObject _TempChar = null;
					_TempChar = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharNewSet(_TempChar ,PlayerChar_ID,PlayerChar_Dir,PlayerChar_State ,Player_WeaponsStr,false);
					_TempChar.GetComponent<UMJDemo_PlayerController>().enabled = false;
					_TempChar.transform.position = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.transform.position;
					// The name must be set before the NavMeshAgent lines, because they find the
					// avatar by that name.
					_TempChar.name = account+"";
					
					if(_TempChar.GetComponent<Char_Control>() )
					{
						_TempChar.GetComponent<Char_Control>().OtherCharNicName = NicName;
						_TempChar.GetComponent<Char_Control>().OtherCharLevel = ""+OtherCharLv;
					}
					
					// The added agent gets speed 4.6, angular speed 1000 and acceleration 49.4,
					// and its destination is the received position, so the avatar starts at this
					// client's position and walks to the received coordinates.
					GameObject.Find(account+"").gameObject.AddComponent<NavMeshAgent>();
					GameObject.Find(account+"").gameObject.GetComponent<NavMeshAgent>().angularSpeed = 1000.0f;
					GameObject.Find(account+"").gameObject.GetComponent<NavMeshAgent>().speed = 4.6f;
					GameObject.Find(account+"").gameObject.GetComponent<NavMeshAgent>().acceleration = 49.4f;
					GameObject.Find(account+"").GetComponent<NavMeshAgent>().destination = new Vector3(
					PlayerChar_X,
					PlayerChar_Y,
					PlayerChar_Z);
						
					// HP and MAXHP both take the received HP, so HP starts equal to MAXHP.
					_TempChar.GetComponent<Battle_Stat>().HP = Player_Hp;
					_TempChar.GetComponent<Battle_Stat>().MAXHP = Player_Hp;
					_TempChar.GetComponent<Battle_Stat>().ATT = Player_Att;
					_TempChar.GetComponent<Battle_Stat>().DEF = Player_Def;
					
					// A near-zero agent radius, a disabled BoxCollider and a 0.04
					// CharacterController radius; every spawn path in this class uses the same
					// three values.
					_TempChar.GetComponent<NavMeshAgent>().radius = 0.0001f;
					_TempChar.GetComponent<BoxCollider>().enabled = false;
					_TempChar.GetComponent<CharacterController>().radius = 0.04f;
					
					// The avatar is flagged as a PvP enemy on its RealCharNomal and added to
					// OtherUser of the Battle_NavMove on this same GameObject, which must have
					// that component.
					_TempChar.GetComponent<RealCharNomal>().PvPEnemyCharBool = true;
					
					gameObject.GetComponent<Battle_NavMove>().OtherUser.Add(_TempChar);
				}
				
				//유저값이 있다면 유저->유저 로Spawn좌표 보낸다.
					int user_account2 = GameObject.Find("Dum").GetComponent<DumScripts>().user_account;//user_account
					// This reply runs on every BATTLE_START, outside the spawn condition, so the
					// sender gets this client's state even when its avatar already existed.
					// OtherCharLv and PlayerChar_ID are reused for this client's own UserMon
					// values.
					OtherCharLv = GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0,2];//BossInt
						
					PlayerChar_ID = GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0,1];

					int CharCostumeImgNum2 =  GameObject.Find("Dum").GetComponent<DumScripts>().MainCharCostumeImgNum;
					int CharWeaponsImgNum2 = GameObject.Find("Dum").GetComponent<DumScripts>().MainCharWeaponsImgNum;
					int WeaponsStrNum2 = GameObject.Find("Dum").GetComponent<DumScripts>().MainCharWeaponsSTRNum;
					
					// The battle position comes from Dum's charmain child, while HP, attack and
					// defence come from the Battle_Stat of BattleCharMain.
					Vector3 _TransoformVector = GameObject.Find("Dum").transform.FindChild("charmain").transform.position;
			
					int MyCharHp = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<Battle_Stat>().HP;
					int MyCharAtt = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<Battle_Stat>().ATT;
					int MyCharDef = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<Battle_Stat>().DEF;
		
					// Twelve fields: the starter's account, UserMon[0,2], UserMon[0,1], costume
					// image, weapon image, x, y, z, HP, attack, defence and weapon strength.
					// Twelve is also the number of body fields the BATTLE_IS case reads.
					string userpacket2 = "" + account + "|" + OtherCharLv + "|" + PlayerChar_ID + "|" + CharCostumeImgNum2 + "|" + CharWeaponsImgNum2 + "|" + _TransoformVector.x
						+"|"+ _TransoformVector.y + "|"
						+ _TransoformVector.z + "|" + MyCharHp + "|"+MyCharAtt+"|"+MyCharDef+"|"+WeaponsStrNum2+"|";
					// Sent with TO_SEND as BATTLE_IS; the BATTLE_IS case sends nothing back in
					// turn.
					GameObject.Find("Dum").GetComponent<DumScripts>().client.SendMessage((int)DumScripts.CLIENT_SOCK_PACKTYPE.BATTLE_IS, (int)DumScripts.CLIENT_SOCK_SENDTYPE.TO_SEND,
						GameObject.Find("Dum").GetComponent<DumScripts>().user_account,
						GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname,userpacket2
					);
				
				
				
				movebool = false;
				break;

				
				case (int)DumScripts.CLIENT_SOCK_PACKTYPE.BATTLE_MOVE:
				
				// Eleven body fields. The coordinates are the fifth to seventh and HP, attack and
				// defence the eighth to tenth, the positions MoveSendEvent gives them in its
				// BATTLE_MOVE string.
				int BossInt3 = Convert.ToInt32(nextToken ().Trim());  //BossInt
				int CharCostumeN = Convert.ToInt32 (nextToken ().Trim()); 
				int CharIDN = Convert.ToInt32 (nextToken ().Trim()); 
				int CharDirN = Convert.ToInt32 (nextToken ().Trim()); 
				float CharNavXN = Convert.ToSingle(nextToken ().Trim());
				float CharNavYN = Convert.ToSingle(nextToken ().Trim());
				float CharNavZN = Convert.ToSingle(nextToken ().Trim());
				int hp = Convert.ToInt32 (nextToken ().Trim());
				int att = Convert.ToInt32 (nextToken ().Trim());
				int def = Convert.ToInt32 (nextToken ().Trim());
				int Player_WeaponsStr1= Convert.ToInt32 (nextToken ().Trim());
				// For a known other player only the destination, attack and defence are refreshed;
				// HP is set only when the avatar is first created below.
				if (account == GameObject.Find("Dum").GetComponent<DumScripts>().user_account)
				{
				}
				else if (GameObject.Find(""+account) != null)
				{
					//otherchar
					GameObject.Find(""+account).GetComponent<NavMeshAgent>().destination = new Vector3(
					CharNavXN,
					CharNavYN,
					CharNavZN);
			
					GameObject.Find(""+account).GetComponent<Battle_Stat>().ATT = att;
					GameObject.Find(""+account).GetComponent<Battle_Stat>().DEF = def;
					
				}
				else if(GameObject.Find(""+account) == null)
				{   //Init
				
				// An unknown account is created on its first move message with the BATTLE_START
				// setup, so a player who was already moving still appears; the level label shows
				// BossInt3.
				GameObject _TEMP_Char = null;
		
				//Player costumenum , charid , chardir , weaponscoatumenum
				
				_TEMP_Char = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharNewSet(_TEMP_Char ,CharCostumeN,CharIDN,CharDirN ,Player_WeaponsStr1,false);
				_TEMP_Char.GetComponent<UMJDemo_PlayerController>().enabled = false;
				_TEMP_Char.transform.position = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.transform.position;
				_TEMP_Char.name = account+"";
				
				if(_TEMP_Char.GetComponent<Char_Control>() )
				{
					_TEMP_Char.GetComponent<Char_Control>().OtherCharNicName = NicName;
					_TEMP_Char.GetComponent<Char_Control>().OtherCharLevel = ""+BossInt3;
				}
				
				GameObject.Find(account+"").gameObject.AddComponent<NavMeshAgent>();
				GameObject.Find(account+"").gameObject.GetComponent<NavMeshAgent>().angularSpeed = 1000.0f;
				GameObject.Find(account+"").gameObject.GetComponent<NavMeshAgent>().speed = 4.6f;
				GameObject.Find(account+"").gameObject.GetComponent<NavMeshAgent>().acceleration = 49.4f;
				GameObject.Find(account+"").GetComponent<NavMeshAgent>().destination = new Vector3(
				CharNavXN,
				CharNavYN,
				CharNavZN);
					
				_TEMP_Char.GetComponent<Battle_Stat>().HP = hp;
				_TEMP_Char.GetComponent<Battle_Stat>().MAXHP = hp;
				_TEMP_Char.GetComponent<Battle_Stat>().ATT = att;
				_TEMP_Char.GetComponent<Battle_Stat>().DEF = def;
				
				_TEMP_Char.GetComponent<NavMeshAgent>().radius = 0.0001f;
				_TEMP_Char.GetComponent<BoxCollider>().enabled = false;
				_TEMP_Char.GetComponent<CharacterController>().radius = 0.04f;
				
				_TEMP_Char.GetComponent<RealCharNomal>().PvPEnemyCharBool = true;
				
				gameObject.GetComponent<Battle_NavMove>().OtherUser.Add(_TEMP_Char);
				}
				movebool = false;
			break;
			
			//리스폰일 때 받았음 다른 캐릭터들의 정보를 Battle_NavMove 에 추가
			case (int)DumScripts.CLIENT_SOCK_PACKTYPE.BATTLE_IS:
			
				// Twelve body fields: costume, level, character id, direction, state, x, y, z, HP,
				// attack, defence and weapon strength.
				int PlayerCostumeN_Other = Convert.ToInt32 (nextToken ().Trim()); 
				int OtherCharLv_Other = Convert.ToInt32 (nextToken ().Trim()); 
				int PlayerCharID_Other= Convert.ToInt32 (nextToken ().Trim()); 
				int PlayerChar_Dir_Other= Convert.ToInt32 (nextToken ().Trim()); 
				int PlayerChar_State_Other= Convert.ToInt32 (nextToken ().Trim());
				float PlayerChar_X_Other= Convert.ToSingle(nextToken ().Trim());
				float PlayerChar_Y_Other= Convert.ToSingle(nextToken ().Trim());
				float PlayerChar_Z_Other= Convert.ToSingle(nextToken ().Trim());
				int Player_Hp_Other= Convert.ToInt32 (nextToken ().Trim());
				int Player_Att_Other= Convert.ToInt32 (nextToken ().Trim());
				int Player_Def_Other= Convert.ToInt32 (nextToken ().Trim());
				
				int Player_WeaponsStr2= Convert.ToInt32 (nextToken ().Trim());
				
				//다른 유저 입장
				if(account != GameObject.Find("Dum").GetComponent<DumScripts>().user_account
				&& GameObject.Find(account+"") == null)
				{
				
				// Same spawn steps as BATTLE_START, with the avatar built from id, direction,
				// state and weapon strength; unlike BATTLE_START, this case sends no reply.
				GameObject _TEMP_Char2 = null;	
				//Player charid , chardir , state , weaponscoatumenum
				_TEMP_Char2 = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharNewSet(_TEMP_Char2 ,PlayerCharID_Other,PlayerChar_Dir_Other,PlayerChar_State_Other ,Player_WeaponsStr2,false);
				_TEMP_Char2.GetComponent<UMJDemo_PlayerController>().enabled = false;
				_TEMP_Char2.transform.position = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.transform.position;
				_TEMP_Char2.name = account+"";
				
				if(_TEMP_Char2.GetComponent<Char_Control>() )
				{
					_TEMP_Char2.GetComponent<Char_Control>().OtherCharNicName = NicName;
					_TEMP_Char2.GetComponent<Char_Control>().OtherCharLevel = ""+OtherCharLv_Other;
				}
				
				GameObject.Find(account+"").gameObject.AddComponent<NavMeshAgent>();
				GameObject.Find(account+"").gameObject.GetComponent<NavMeshAgent>().angularSpeed = 1000.0f;
				GameObject.Find(account+"").gameObject.GetComponent<NavMeshAgent>().speed = 4.6f;
				GameObject.Find(account+"").gameObject.GetComponent<NavMeshAgent>().acceleration = 49.4f;
				GameObject.Find(account+"").GetComponent<NavMeshAgent>().destination = new Vector3(
				PlayerChar_X_Other,
				PlayerChar_Y_Other,
				PlayerChar_Z_Other);
					
				_TEMP_Char2.GetComponent<Battle_Stat>().HP = Player_Hp_Other;
				_TEMP_Char2.GetComponent<Battle_Stat>().MAXHP = Player_Hp_Other;
				_TEMP_Char2.GetComponent<Battle_Stat>().ATT = Player_Att_Other;
				_TEMP_Char2.GetComponent<Battle_Stat>().DEF = Player_Def_Other;

				_TEMP_Char2.GetComponent<NavMeshAgent>().radius = 0.0001f;
				_TEMP_Char2.GetComponent<BoxCollider>().enabled = false;
				_TEMP_Char2.GetComponent<CharacterController>().radius = 0.04f;
				
				_TEMP_Char2.GetComponent<RealCharNomal>().PvPEnemyCharBool = true;
				
				gameObject.GetComponent<Battle_NavMove>().OtherUser.Add(_TEMP_Char2);
				}
				
				movebool = false;
				break;
			
		
		} //switch
		
	}//update
	

	//Mouse Control
	void OnMouseEnter(){
	}
	
	/// <summary>
	/// Unity calls this when a press starts over this object's collider. The ray from the main
	/// camera through the mouse then finds the clicked point on whatever collider it hits first.
	/// </summary>
	void OnMouseDown(){
		
			RaycastHit hit = new RaycastHit();
			Ray toMouse = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(toMouse, out hit))
			{

			// The click counts only when SubObject_00 exists under Dum, the normal-field Cube
			// exists and no Quest_Panel is open.
			if (GameObject.Find("Dum").transform.FindChild("SubObject_00") != null)
			{
				if( GameObject.Find("Cube") != null && GameObject.Find("Quest_Panel") == null)
				{
					// Steers the local field avatar directly; the broadcast below tells the other
					// players.
					GameObject.Find("Dum").transform.FindChild ("SubObject_00").GetComponent<NavMeshAgent> ().destination = hit.point;
	
					//point
					if (GameObject.Find ("Point3D") == null && GameObject.Find("Cube") != null)
					{
						// The marker is instantiated from NavMove.Point3D once and renamed
						// "Point3D", so later clicks find and move that same object. From then on
						// the NavMove field holds the clone instead of the template.
						GameObject.Find ("Cube").GetComponent<NavMove> ().Point3D = 
							Instantiate (GameObject.Find ("Cube").GetComponent<NavMove> ().Point3D) as Transform;
						GameObject.Find ("Cube").GetComponent<NavMove> ().Point3D.name = 
							"Point3D";
					}
						
					// The marker sits 0.5 above the hit point and is scaled to 5 on each axis; a
					// hit at (2, 0, 5) puts it at (2, 0.5, 5).
					GameObject.Find ("Point3D").transform.localPosition = 
									new Vector3 (hit.point.x, hit.point.y+0.5f, hit.point.z);
					GameObject.Find ("Point3D").transform.localScale = new Vector3 (5, 5, 5);
					
					int user_account = GameObject.Find ("Dum").GetComponent<DumScripts> ().user_account;//user_account
					int Boss = GameObject.Find ("Dum").GetComponent<DumScripts> ().UserMon [0, 2];//Boss
					int CharDirt = GameObject.Find ("Dum").GetComponent<DumScripts> ().UserMon [0, 1];//CharDir
					int CharCostumeImgNum = GameObject.Find ("Dum").GetComponent<DumScripts> ().MainCharCostumeImgNum;
					int CharWeaponsImgNum = GameObject.Find ("Dum").GetComponent<DumScripts> ().MainCharWeaponsImgNum;
					int WeaponsStrNum = GameObject.Find ("Dum").GetComponent<DumScripts> ().MainCharWeaponsSTRNum;
					// Eight fields: UserMon[0,2], UserMon[0,1], costume image, weapon image, the
					// clicked x, y and z, and weapon strength. It is sent with GROUP_SEND, with
					// this client's account and nickname as the header.
					string ClinetPacket = "" + Boss + "|" + CharDirt + "|" + CharCostumeImgNum + "|" + CharWeaponsImgNum + "|" + hit.point.x 
								+ "|" + (hit.point.y ) 
								+ "|" + hit.point.z + "|" + WeaponsStrNum+ "|";
				
					GameObject.Find("Dum").GetComponent<DumScripts>().client.SendMessage((int)DumScripts.CLIENT_SOCK_PACKTYPE.FIELD_MOVE, (int)DumScripts.CLIENT_SOCK_SENDTYPE.GROUP_SEND,
						GameObject.Find("Dum").GetComponent<DumScripts>().user_account,
						GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname,
						ClinetPacket
					);
					
					if(GameObject.Find("Cube")!= null){
						// NavMove.FieldMoveBool is set only after the target has been sent.
						GameObject.Find("Cube").GetComponent<NavMove>().FieldMoveBool = true;
					}
				}	
			}
		}//if
	}//if
	
	void OnMouseUp(){
	}
	
	void OnMouseDrag(){
	}
	
	/// <summary>
	/// Same steps as OnMouseDown, but without the SubObject_00, Cube and Quest_Panel checks. It is
	/// not one of Unity's mouse callbacks, so it runs only when something invokes it.
	/// </summary>
	void OnClick() {
		
		Debug.Log ("test");
		RaycastHit hit = new RaycastHit();
		Ray toMouse = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
		
		if(Physics.Raycast(toMouse, out hit))
		{
			GameObject.Find("Dum").transform.FindChild ("SubObject_00").GetComponent<NavMeshAgent> ().destination = hit.point;


			//point
			if (GameObject.Find ("Point3D") == null && GameObject.Find("Cube") != null)
			{
				GameObject.Find ("Cube").GetComponent<NavMove> ().Point3D = 
					Instantiate (GameObject.Find ("Cube").GetComponent<NavMove> ().Point3D) as Transform;
				GameObject.Find ("Cube").GetComponent<NavMove> ().Point3D.name = 
					"Point3D";
			}
			GameObject.Find ("Point3D").transform.localPosition = 
							new Vector3 (hit.point.x, hit.point.y+0.5f, hit.point.z);
			GameObject.Find ("Point3D").transform.localScale = new Vector3 (5, 5, 5);
			
			int user_account = GameObject.Find ("Dum").GetComponent<DumScripts> ().user_account;//user_account
			int CharNum = GameObject.Find ("Dum").GetComponent<DumScripts> ().UserMon [0, 2];//CharNum
			int CharDirt = GameObject.Find ("Dum").GetComponent<DumScripts> ().UserMon [0, 1];//CharDir
			int CharCostumeImgNum = GameObject.Find ("Dum").GetComponent<DumScripts> ().MainCharCostumeImgNum;
			int CharWeaponsImgNum = GameObject.Find ("Dum").GetComponent<DumScripts> ().MainCharWeaponsImgNum;
			int WeaponsStrNum = GameObject.Find ("Dum").GetComponent<DumScripts> ().MainCharWeaponsSTRNum;
			string ClinetPacket = "" + CharNum + "|" + CharDirt + "|" + CharCostumeImgNum + "|" + CharWeaponsImgNum + "|" + hit.point.x 
						+ "|" + (hit.point.y ) 
						+ "|" + hit.point.z + "|" + WeaponsStrNum+ "|";
		
			GameObject.Find("Dum").GetComponent<DumScripts>().client.SendMessage((int)DumScripts.CLIENT_SOCK_PACKTYPE.FIELD_MOVE, (int)DumScripts.CLIENT_SOCK_SENDTYPE.GROUP_SEND,
				GameObject.Find("Dum").GetComponent<DumScripts>().user_account,
				GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname,
				ClinetPacket
			);

			if(GameObject.Find("Cube")!= null){
				GameObject.Find("Cube").GetComponent<NavMove>().FieldMoveBool = true;
			}
			
		}//if
	}//onclick
	
	public void MoveSendEvent()
	{
			// Counts down by frame time. With 16 ms frames it drops below zero from 0.2 on the
			// 13th frame (0.2 - 13 × 0.016 = -0.008), so checks run about five times a second.
			MoveSendTic -= Time.deltaTime;
			
		if(MoveSendTic < 0.0f){
			
			//일반필드 일 때 길찾기
			if(GameObject.Find("Cube")!= null){
			
				// Unity's Vector3 inequality ignores tiny differences, so a standing character
				// sends nothing; only movement since the last send triggers a FIELD_MOVE.
				if(SaveHit != 	GameObject.Find("Dum").transform.FindChild ("SubObject_00").
						transform.position)
				{
					int user_account = GameObject.Find ("Dum").GetComponent<DumScripts> ().user_account;//user_account
					int CharNum = GameObject.Find ("Dum").GetComponent<DumScripts> ().UserMon [0, 2];//CharNum
					int CharDirt = GameObject.Find ("Dum").GetComponent<DumScripts> ().UserMon [0, 1];//CharDir
					int CharCostumeImgNum = GameObject.Find ("Dum").GetComponent<DumScripts> ().MainCharCostumeImgNum;
					int CharWeaponsImgNum = GameObject.Find ("Dum").GetComponent<DumScripts> ().MainCharWeaponsImgNum;
					
					int WeaponsStrNum = GameObject.Find ("Dum").GetComponent<DumScripts> ().MainCharWeaponsSTRNum;
					Vector3 _TransoformVector = GameObject.Find("Dum").transform.FindChild("SubObject_00").transform.position;
					
					string ClinetPacket = "" + CharNum + "|" + CharDirt + "|" + CharCostumeImgNum + "|" + CharWeaponsImgNum + "|" + _TransoformVector.x 
						+ "|" + (_TransoformVector.y ) 
						+ "|" + _TransoformVector.z + "|" + WeaponsStrNum+ "|";
					
					// A GROUP_SEND of FIELD_MOVE with the current position, in the same layout
					// OnMouseDown uses for a clicked target.
					GameObject.Find("Dum").GetComponent<DumScripts>().client.SendMessage((int)DumScripts.CLIENT_SOCK_PACKTYPE.FIELD_MOVE, (int)DumScripts.CLIENT_SOCK_SENDTYPE.GROUP_SEND,
						GameObject.Find("Dum").GetComponent<DumScripts>().user_account,
						GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname,
						ClinetPacket
					);
					
					// Recorded after sending, so the next check compares against the position the
					// others last received.
					SaveHit = GameObject.Find("Dum").transform.FindChild ("SubObject_00").transform.position;
				}
				
			
			//BATTLE_FIELD 배틀필드일 때
			}else if(GameObject.Find("BATTLE_FIELD")!= null){
				
				//무빙 패킷 (배틀 && 움직인 곳이 없을 때) 살았을 때
				if(SaveHit != 	GameObject.Find("Dum").transform.FindChild("charmain").transform.position
				   && GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<RealCharNomal>().MainState != (int)RealCharNomal.TYPE_MAINSTATE.DEAD_MAINSTATE
				   && GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<RealCharNomal>().MainState != (int)RealCharNomal.TYPE_MAINSTATE.DEAD_STOP_MAINSTATE)
				{	
					// In battle the position comes from charmain, and nothing is sent while
					// BattleCharMain is in either dead state, even if it moved.
					int user_account = GameObject.Find("Dum").GetComponent<DumScripts>().user_account;//user_account
					int CharNum = GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0,2];//CharNum
					int CharDirt = GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0,1];//CharDir
					int CharCostumeImgNum =  GameObject.Find("Dum").GetComponent<DumScripts>().MainCharCostumeImgNum;
					int CharWeaponsImgNum = GameObject.Find("Dum").GetComponent<DumScripts>().MainCharWeaponsImgNum;
					int WeaponsStrNum = GameObject.Find("Dum").GetComponent<DumScripts>().MainCharWeaponsSTRNum;
					
					Vector3 _TransoformVector = GameObject.Find("Dum").transform.FindChild("charmain").transform.position;
					
					int MyCharHp = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<Battle_Stat>().HP;
					int MyCharAtt = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<Battle_Stat>().ATT;
					int MyCharDef = GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<Battle_Stat>().DEF;
					
					
					
					// Eleven fields: UserMon[0,2], UserMon[0,1], costume image, weapon image, x,
					// y, z, HP, attack, defence and weapon strength.
					string ClinetPacket = "" + CharNum + "|" + CharDirt + "|" + CharCostumeImgNum + "|" + CharWeaponsImgNum + "|" + _TransoformVector.x 
						+"|"+ _TransoformVector.y + "|"
						+ _TransoformVector.z + "|" + MyCharHp + "|"+MyCharAtt+"|"+MyCharDef+"|"+WeaponsStrNum + "|";
					GameObject.Find("Dum").GetComponent<DumScripts>().client.SendMessage((int)DumScripts.CLIENT_SOCK_PACKTYPE.BATTLE_MOVE, (int)DumScripts.CLIENT_SOCK_SENDTYPE.GROUP_SEND,
						GameObject.Find("Dum").GetComponent<DumScripts>().user_account,
						GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname,
						ClinetPacket
					);
					// SaveHit is shared with the field branch, so after a mode switch the first
					// check compares against the other mode's last position.
					SaveHit = _TransoformVector;
				}
			}//else if
			
			// Reset whether or not anything was sent, so an idle character is still checked every
			// 0.2 seconds.
			MoveSendTic = 0.2f;
			}//MoveTIc
	}
}//class
