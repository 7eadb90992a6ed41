/*
 * Handles the end of a battle by reading the battle mode and related flags from the DumScripts
 * component on the scene object named "Dum". Mission_DA_Run shows a short-lived sprite, but only
 * for mission battles. Mission_Reward_Net picks the result popup or network request that fits the
 * current mode. The class keeps no state of its own, so every decision depends on DumScripts
 * values at the moment of the call.
 */
using UnityEngine;

public class Sprite_Mission_Clear_Event : MonoBehaviour {

	public Transform Sprite_DaStage;

	public void Mission_DA_Run(){
		// Any mode other than MISSION_BATTLE makes this method do nothing.
		if(GameObject.Find ("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS==(int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE){
			Transform daStage = Instantiate(Sprite_DaStage)as Transform;
			daStage.parent=GameObject.Find("Mission_Clear_Panel").transform;
			// The scale is set after parenting, so this fixed size is relative to
			// Mission_Clear_Panel.
			daStage.localScale=new Vector3 (2936.087f, 1203.08f, 1f);
			// Each call leaves its own copy on screen for three seconds.
			Destroy(daStage.gameObject,3.0f);
		}
	}

	public void Mission_Reward_Net(){
		// The modes are tested top to bottom and the first match wins, so order matters where
		// conditions overlap.
		if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS==(int)DumScripts.BATTLE_STATE_DMS.BOSS_BATTLE){
			if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_BOSS_MODE_WBS==(int)DumScripts.BATTLE_BOSS_STATE_WBS.WORLD_BOSS){
				GameObject.Find("Dum").GetComponent<DumScripts>().Boss_Battle_Result_PopUp(2);
			}else{
				GameObject.Find("Dum").GetComponent<DumScripts>().Boss_Battle_Result_PopUp(1);
			}			
		}else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS==(int)DumScripts.BATTLE_STATE_DMS.VS_BATTLE){
			GameObject.Find ("Dum").GetComponent<DumScripts>().VS_Battle_Result_PopUp(4);
		}else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS==(int)DumScripts.BATTLE_STATE_DMS.PVP_ATM_BATTLE){
			GameObject.Find ("Dum").GetComponent<DumScripts>().VS_Battle_Result_PopUp(11);
		}else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS==(int)DumScripts.BATTLE_STATE_DMS.VS_TRE_BATTLE){
			GameObject.Find ("Dum").GetComponent<DumScripts>().Tre_Battle_Result_PopUp(8);
		}else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS==(int)DumScripts.BATTLE_STATE_DMS.DEFANCE_BATTLE){
			// The scene name is stored before MainUI_Req_Net is called, so it is already set when
			// that request starts.
			GameObject.Find("Dum").GetComponent<DumScripts>().SetScenesName = "Battle_Ready_Def_Main_panel";
			GameObject.Find ("Dum").GetComponent<DumScripts>().MainUI_Req_Net();

		}else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS==(int)DumScripts.BATTLE_STATE_DMS.INFINITY_BATTLE){
			GameObject.Find ("Dum").GetComponent<DumScripts>().INFINITY_Battle_Result_PopUp(7);
		}else if(GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS==(int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE && GameObject.Find ("Dum").GetComponent<DumScripts>().Select_summissioninfo.boss_flag!=0 && GameObject.Find ("Dum").GetComponent<DumScripts>().Select_summissioninfo.mis_sub_id==10){
			GameObject.Find ("Dum").GetComponent<DumScripts>().Mission_Reward_Req_Net();
		}else{
			if(GameObject.Find("Dum").GetComponent<DumScripts>().Mission_Ing_Bool==false){
				if(GameObject.Find ("Dum").GetComponent<DumScripts>().Day_Battle_Bool==true){
					// The call below passes these as id, level, attend_sn, which is not the order
					// they are read in.
					int lDum_id=GameObject.Find ("Dum").GetComponent<DumScripts>().Today_DayDunInfo.dun_id;
					int lAttend_sn=GameObject.Find ("Dum").GetComponent<DumScripts>().Today_DayDunInfo.attend_sn;
					int lDun_level=GameObject.Find ("Dum").GetComponent<DumScripts>().Today_DayDunInfo.Select_Dun_level;
					
					GameObject.Find ("Dum").GetComponent<DumScripts>().Battle_Day_Result_Req_Net(lDum_id,lDun_level,lAttend_sn,1);
					
				}else{
					GameObject.Find ("Dum").GetComponent<DumScripts>().Mission_Reward_Req_Net();
				}
			}else{			
				// While a mission is still in progress no request is sent and only the mode is set
				// back to MISSION_BATTLE.
				GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS=(int)DumScripts.BATTLE_STATE_DMS.MISSION_BATTLE;
			}
		}
	}


}
