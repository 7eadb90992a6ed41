/*
 * Holds one friend row's data (account, nickname, level, a monster's stats and boss figures).
 * Every frame, it turns clicks on that row's buttons into actions on the shared DumScripts
 * component found on the object named Dum. Update first checks the rank-list button whatever the
 * state, then picks a branch by DumScripts.ReqState. Within that branch it checks each named child
 * button's ButtonOnClick flag, clears it, writes this row's values into DumScripts fields and
 * calls a request method. SetAll copies another row's values in, which the battle-select branch
 * uses to record the chosen friend.
 */
using UnityEngine;

public class FriInfo : MonoBehaviour {	
	/// <summary>
	/// frd_account is the key every button path hands to DumScripts: for visits, boss requests,
	/// battles and the battle selection.
	/// </summary>
	public int 	frd_account;			// 친구 계정
	public string   frd_nickName;			// 친구 닉네임
	public int 	frd_image;			// 친구 이미지
	public int 	frd_level;			// 친구 레벨	
	public int 	frd_cnt;	    		// 신청상태 (0:신청 대기)	
	public int 	frd_monster;			// 친구보유몬스터 id
	public int	first_shake_flag;		// 친구 몬스터 shake 여부 (t:shake함, f:안함)
	/// <summary>
	/// Together with frd_account, this is the pair the battle-select toggle compares to decide
	/// whether this row is the one already chosen.
	/// </summary>
	public int	frd_mon_id;			// 친구몬스터(shake용등록 몬스터 갯수)
	public string 	frd_mon_nm;			// 친구 몬스터 이름	
	public int	frd_mon_att;			// 친구 몬스터 공격력
	public int	frd_mon_def;			// 친구 몬스터 방어력
	public int	frd_mon_lv;			// 친구 몬스터 레벨
	public int	frd_mon_hp;			// 친구 몬스터 보유체력
	public int	frd_mon_type;			// 친구 몬스터 type
	public int	frd_mon_rare_degree;		// 친구 몬스터 이로치 여부(t : 이로치)	
	public int	frd_flag;			// 결재 대기수 떄리는 팝업 지우기용

	public int 	frd_Boss_id;			// Boss id
	public string 	frd_Boss_nm;			// Boss 이름
	public int 	frd_Boss_MaxHp;			// Boss Max Hp
	public int 	frd_Boss_CurHp;			// Boss Cur Hp
	public int 	frd_Boss_att;			// Boss createrNo(만든사람)		
	public int 	frd_Boss_def;			// Boss participateCnt(참여 횟수)	

	// Use this for initialization
	void Start()
	{
	}

	// 객체로 들어온다
	public void SetAll(FriInfo friinfo)
	{
		// Copies the fields one by one, so friinfo must not be null, or this first line throws
		// NullReferenceException.
		frd_account   		= friinfo.frd_account;				// 친구 계정
		frd_nickName  		= friinfo.frd_nickName;				// 친구 닉네임
		frd_image    		= friinfo.frd_image;				// 친구 이미지
		frd_level     		= friinfo.frd_level;				// 친구 레벨	
		frd_cnt      		= friinfo.frd_cnt;		    			// 신청상태 (0:신청 대기)	
		frd_monster   		= friinfo.frd_monster;				// 친구보유몬스터 id
		first_shake_flag	= friinfo.first_shake_flag;			// 친구 몬스터 shake 여부 (t:shake함, f:안함)
		frd_mon_id	  	= friinfo.frd_mon_id;				// 친구몬스터(shake용등록 몬스터 갯수)
		frd_mon_nm		= friinfo.frd_mon_nm;				// 친구 몬스터 이름	
		frd_mon_att		= friinfo.frd_mon_att;				// 친구 몬스터 공격력	
		frd_mon_def		= friinfo.frd_mon_def;				// 친구 몬스터 방어력	
		frd_mon_lv  		= friinfo.frd_mon_lv;				// 친구 몬스터 레벨	
		frd_mon_hp  		= friinfo.frd_mon_hp;				// 친구 몬스터 보유체력	
		frd_mon_type		= friinfo.frd_mon_type;				// 친구 몬스터 type
		frd_mon_rare_degree	= friinfo.frd_mon_rare_degree;			// 친구 몬스터 이로치 여부(t : 이로치)		
		frd_flag		= friinfo.frd_flag;				// 결재 대기수 떄리는 팝업 지우기용
		
		frd_Boss_id 		= friinfo.frd_Boss_id;				// Boss id
		frd_Boss_nm 		= friinfo.frd_Boss_nm;				// Boss 이름
		frd_Boss_MaxHp 		= friinfo.frd_Boss_MaxHp;			// Boss Max Hp
		frd_Boss_CurHp 		= friinfo.frd_Boss_CurHp;			// Boss Cur Hp
		frd_Boss_att 		= friinfo.frd_Boss_att;				// Boss createrNo(만든사람)		
		frd_Boss_def 		= friinfo.frd_Boss_def;				// Boss participateCnt(참여 횟수)		
	}

	// Update is called once per frame
	void Update()
	{		
		// Checked before the ReqState branches, so the rank-list button acts in any state.
		// FindChild looks the child up by name on each call, and only its existence is checked, so
		// the child must carry a UIButtonMessage.
		if(base.gameObject.transform.FindChild("Battle_Ready_Rank_List_Button") != null )
		{	
			if(base.gameObject.transform.FindChild("Battle_Ready_Rank_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick == true)
			{		
				// Clearing the flag before acting makes one click fire once; otherwise the next
				// frame would see it still set and send the request again.
				base.gameObject.transform.FindChild("Battle_Ready_Rank_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
				GameObject.Find("Dum").GetComponent<DumScripts>().Visit_account = frd_account;
				GameObject.Find("Dum").GetComponent<DumScripts>().Visit_Lv = frd_level;
				GameObject.Find("Dum").GetComponent<DumScripts>().Visit_NicNm = frd_nickName;
				// Unlike the other visit paths, this one sets ReqState to -1 before the request,
				// so on later frames none of the state branches below match until ReqState is set
				// again.
				GameObject.Find("Dum").GetComponent<DumScripts>().ReqState = -1;
				GameObject.Find("Dum").GetComponent<DumScripts>().Visit_Net_Req();
				return;
			}
		}
		
		// The state checks form one if/else-if chain on ReqState (14, 10, 12, 13, 15, 16); any
		// other value leaves only the rank-list check above active. Each handler returns after
		// acting, so at most one action runs per frame for this row.
		if(GameObject.Find("Dum").GetComponent<DumScripts>().ReqState == 14)
		{
			// 버튼 선택을 풀어 준다
			if(base.gameObject.transform.FindChild("Battle_Select_Fri_Button") != null)
			{			
				if(base.gameObject.transform.FindChild("Battle_Select_Fri_Button").GetComponent<UIButtonMessage>().ButtonOnClick == true)
				{						
					base.gameObject.transform.FindChild("Battle_Select_Fri_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;

					// 누를때 내가 선택한 친구와 비교(이미 선택한 친구를 누르면 일단 선택을 풀고)
					if(  GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_account == frd_account 
					  && GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_id == frd_mon_id)
					{
						// Writing -1 into both keys clears the selection, so the next click on
						// this row takes the else path and selects it again.
						GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_mon_id = -1;
						GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.frd_account = -1;					
						base.gameObject.transform.FindChild("Battle_Select_Fri_Button").FindChild("Sprite (ROE_icon_accept)").GetComponent<UISprite>().alpha =0f;
					}
					else
					{
						// SetAll overwrites every field of the stored selection, including both
						// keys the comparison above reads.
						GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Select_Fri_info.SetAll(this); // 선택한 친구 구조체 채우기
					
					
						// 다른 친구들의 선택 표시는 꺼주고							
						int _FriCnt = GameObject.Find("Dum").GetComponent<DumScripts>().VcFriInfo.Count;
					
						// Walks every row in VcFriInfo from last to first and hides each
						// checkmark, this row's included; an empty list skips the loop. Each
						// element must be a Transform with the same child path, or the cast or the
						// GetComponent call on a missing child throws.
						for(int i=_FriCnt-1;i>-1;i--)
						{
							Transform _CloneObject = (Transform)GameObject.Find("Dum").GetComponent<DumScripts>().VcFriInfo[i];
							_CloneObject.transform.FindChild("Battle_Select_Fri_Button").FindChild("Sprite (ROE_icon_accept)").GetComponent<UISprite>().alpha =0f;						
						}					
						// Shown only after the loop, because the loop also hides this row's own
						// mark; doing it first would leave no mark on screen.
						base.gameObject.transform.FindChild("Battle_Select_Fri_Button").FindChild("Sprite (ROE_icon_accept)").GetComponent<UISprite>().alpha =1f;
					}				
					return;
				}	
			}						
		}

		// 친구관리 - 흔들기
		else if(GameObject.Find("Dum").GetComponent<DumScripts>().ReqState == 10)
		{
			if(base.gameObject.transform.FindChild("Fri_List_Button") != null )
			{	
				if(base.gameObject.transform.FindChild("Fri_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick == true)
				{		
					base.gameObject.transform.FindChild("Fri_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
					// The shake request receives this whole row, not just its account.
					GameObject.Find("Dum").GetComponent<DumScripts>().Fri_ShakeFrd_Net_Req(this);
					
					// The button is then disabled and its background and two icons are grayed to
					// half alpha, so this row cannot shake again; nothing here turns it back on.
					base.gameObject.transform.FindChild("Fri_List_Button").GetComponent<UIImageButton>().isEnabled = false;					
					base.gameObject.transform.FindChild("Fri_List_Button").FindChild("Background").GetComponent<UISprite>().color = Color.gray;
					base.gameObject.transform.FindChild("Fri_List_Button").FindChild("Sprite (ROE_icon_Arrow04)").GetComponent<UISprite>().color = Color.gray;
					base.gameObject.transform.FindChild("Fri_List_Button").FindChild("Sprite (ROE_icon_heart)").GetComponent<UISprite>().color = Color.gray;
					
					base.gameObject.transform.FindChild("Fri_List_Button").FindChild("Background").GetComponent<UISprite>().alpha = 0.5f;
					base.gameObject.transform.FindChild("Fri_List_Button").FindChild("Sprite (ROE_icon_Arrow04)").GetComponent<UISprite>().alpha = 0.5f;
					base.gameObject.transform.FindChild("Fri_List_Button").FindChild("Sprite (ROE_icon_heart)").GetComponent<UISprite>().alpha = 0.5f;
					return;
				}							
			}

			if(base.gameObject.transform.FindChild("Visit_Button") != null )
			{	
				if(base.gameObject.transform.FindChild("Visit_Button").GetComponent<UIButtonMessage>().ButtonOnClick == true)
				{		
					base.gameObject.transform.FindChild("Visit_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
					// The three visit fields are filled before Visit_Net_Req is called, and
					// ReqState is left as it is, unlike the rank-list path.
					GameObject.Find("Dum").GetComponent<DumScripts>().Visit_account = frd_account;										
					GameObject.Find("Dum").GetComponent<DumScripts>().Visit_Lv = frd_level;
					GameObject.Find("Dum").GetComponent<DumScripts>().Visit_NicNm = frd_nickName;		
					GameObject.Find("Dum").GetComponent<DumScripts>().Visit_Net_Req();
					return;
				}							
			}

			if(base.gameObject.transform.FindChild("block_Button") != null)
			{					
				if(base.gameObject.transform.FindChild("block_Button").GetComponent<UIButtonMessage>().ButtonOnClick == true)
				{					
					base.gameObject.transform.FindChild("block_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
					// Fri_MgmFrd_Net_Req takes this row plus a mode number; this branch passes 5,
					// while the apply and accept branches below pass 1, 2 and 3.
					GameObject.Find("Dum").GetComponent<DumScripts>().Fri_MgmFrd_Net_Req(this, 5);
					return;
				}	
			}	
		}
		// 친구관리 - 신청하기	
		else if(GameObject.Find("Dum").GetComponent<DumScripts>().ReqState == 12)
		{
			if(base.gameObject.transform.FindChild("Apply_Button") != null)
			{					
				if(base.gameObject.transform.FindChild("Apply_Button").GetComponent<UIButtonMessage>().ButtonOnClick == true)
				{						
					base.gameObject.transform.FindChild("Apply_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
					// Applying sends mode 1 and then calls Use_Mon_Item_Fri_Crunt(3), the same
					// pair of calls the accept button makes with mode 2.
					GameObject.Find("Dum").GetComponent<DumScripts>().Fri_MgmFrd_Net_Req(this, 1);
					GameObject.Find("Dum").GetComponent<DumScripts>().Use_Mon_Item_Fri_Crunt(3);
					return;
				}	
			}	

			if(base.gameObject.transform.FindChild("Apply_Visit_Button") != null)
			{					
				if(base.gameObject.transform.FindChild("Apply_Visit_Button").GetComponent<UIButtonMessage>().ButtonOnClick == true)
				{						
					base.gameObject.transform.FindChild("Apply_Visit_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
					GameObject.Find("Dum").GetComponent<DumScripts>().Visit_account = frd_account;
					GameObject.Find("Dum").GetComponent<DumScripts>().Visit_Lv = frd_level;
					GameObject.Find("Dum").GetComponent<DumScripts>().Visit_NicNm = frd_nickName;
					GameObject.Find("Dum").GetComponent<DumScripts>().Visit_Net_Req();					
					return;
				}	
			}	
		}
		// 친구관리 - 보고받기
		else if(GameObject.Find("Dum").GetComponent<DumScripts>().ReqState == 13)
		{

			if(base.gameObject.transform.FindChild("Accept_Button") != null)
			{					
				if(base.gameObject.transform.FindChild("Accept_Button").GetComponent<UIButtonMessage>().ButtonOnClick == true)
				{						
					base.gameObject.transform.FindChild("Accept_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;				
					GameObject.Find("Dum").GetComponent<DumScripts>().Fri_MgmFrd_Net_Req(this, 2);
					GameObject.Find("Dum").GetComponent<DumScripts>().Use_Mon_Item_Fri_Crunt(3);
					return;
				}	
			}

			if(base.gameObject.transform.FindChild("Accept_block_Button") != null)
			{					
				if(base.gameObject.transform.FindChild("Accept_block_Button").GetComponent<UIButtonMessage>().ButtonOnClick == true)
				{					
					base.gameObject.transform.FindChild("Accept_block_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;										
					// Unlike accepting, this path sends mode 3 without the
					// Use_Mon_Item_Fri_Crunt(3) call.
					GameObject.Find("Dum").GetComponent<DumScripts>().Fri_MgmFrd_Net_Req(this, 3);
					return;
				}	
			}

			if(base.gameObject.transform.FindChild("Accept_Visit_Button") != null)
			{					
				if(base.gameObject.transform.FindChild("Accept_Visit_Button").GetComponent<UIButtonMessage>().ButtonOnClick == true)
				{						
					base.gameObject.transform.FindChild("Accept_Visit_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;					
					GameObject.Find("Dum").GetComponent<DumScripts>().Visit_account = frd_account;
					GameObject.Find("Dum").GetComponent<DumScripts>().Visit_Lv = frd_level;
					GameObject.Find("Dum").GetComponent<DumScripts>().Visit_NicNm = frd_nickName;		
					GameObject.Find("Dum").GetComponent<DumScripts>().Visit_Net_Req();		
					return;
				}	
			}	
		}
		// BossList
		else if(GameObject.Find("Dum").GetComponent<DumScripts>().ReqState == 15)
		{
			if(base.gameObject.transform.FindChild("Boss_List_Button") != null )
			{	
				if(base.gameObject.transform.FindChild("Boss_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick == true)
				{		
					base.gameObject.transform.FindChild("Boss_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;					
					// With User_Wp at zero or below, only the alert pops up and no boss request
					// goes out. The click flag is still cleared, so the player has to click again
					// once points are available.
					if(GameObject.Find("Dum").GetComponent<DumScripts>().User_Wp <=0)
					{
						GameObject.Find("Dum").GetComponent<DumScripts>().Alet_Icon_PopUp("알림","ROE_icon_BP","필요한 포인트가 부족합니다.");
					}
					else
					{
						// Boss_Have_account records whose boss is being requested before
						// BossInfo_Req_Net is sent for that same account.
						GameObject.Find("Dum").GetComponent<DumScripts>().Boss_Have_account=frd_account;
						GameObject.Find("Dum").GetComponent<DumScripts>().BossInfo_Req_Net(frd_account);	
					}
					return;
				}							
			}	
		}	
		// 옆사람 몬
		else if(GameObject.Find("Dum").GetComponent<DumScripts>().ReqState == 16)
		{
			if(base.gameObject.transform.FindChild("Battle_Tre_Battle_List_Button") != null )
			{	
				if(base.gameObject.transform.FindChild("Battle_Tre_Battle_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick == true)
				{		
					base.gameObject.transform.FindChild("Battle_Tre_Battle_List_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;
					
					// Copies the opponent into the Att_ fields, using frd_monster (not frd_mon_id)
					// as the monster id and frd_mon_lv as its level. It then starts the battle
					// with 0 and this row's account.
					GameObject.Find("Dum").GetComponent<DumScripts>().Att_account = frd_account;
					GameObject.Find("Dum").GetComponent<DumScripts>().Att_User_NicName = frd_nickName;
					GameObject.Find("Dum").GetComponent<DumScripts>().Att_Mon_Id = frd_monster;
					GameObject.Find("Dum").GetComponent<DumScripts>().Att_Mon_Level = frd_mon_lv;						
					GameObject.Find("Dum").GetComponent<DumScripts>().Tre_Battle_Start(0, frd_account);
					return;
				}							
			}	
		}	
	}
}
