using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// The requests to the game server, the popups, the object factories and the battle and
/// scene helpers of DumScripts.
/// </summary>
public partial class DumScripts : MonoBehaviour
{
	public void Achv_Rwd_Net_Req(AchvInfo achvinfo, int n)
	{
		throw new System.NotImplementedException();
	}

	public void Battle_AttDecSelect_Req_Net(int account)
	{
		throw new System.NotImplementedException();
	}

	public void Battle_Day_Result_Req_Net(int dunId, int dunLevel, int attendSn, int n)
	{
		throw new System.NotImplementedException();
	}

	public void Battle_Fail_Select_Net_Req(int a, int b)
	{
		throw new System.NotImplementedException();
	}

	public void Battle_Infinity_MyDecSelect_Req_Net()
	{
		throw new System.NotImplementedException();
	}

	public void Battle_List_Req_Net()
	{
		throw new System.NotImplementedException();
	}

	public void Battle_MyDecSelect_Req_Net()
	{
		throw new System.NotImplementedException();
	}

	public void Battle_Ready_Fri_List_Req_Net(int n)
	{
		throw new System.NotImplementedException();
	}

	public void Battle_Ready_Ranking_Req_Net(int a, int b)
	{
		throw new System.NotImplementedException();
	}

	public void Battle_Ready_WorldBoss_Ranking_Req_Net(int n)
	{
		throw new System.NotImplementedException();
	}

	public void BossInfo_Req_Net(int account)
	{
		throw new System.NotImplementedException();
	}

	public void Char_List_Req_Net(int n)
	{
		throw new System.NotImplementedException();
	}

	public void Day_Battle_Info_Req_Net()
	{
		throw new System.NotImplementedException();
	}

	public void DayCheck_Req_Net()
	{
		throw new System.NotImplementedException();
	}

	public void Fri_MgmFrd_Net_Req(FriInfo info, int type)
	{
		throw new System.NotImplementedException();
	}

	public void Fri_MgmFrd_Net_Req(int account, int type)
	{
		throw new System.NotImplementedException();
	}

	public void Fri_ShakeFrd_Net_Req(FriInfo info)
	{
		throw new System.NotImplementedException();
	}

	public void GoogleCoin_Payment_Req_Net(int cashId)
	{
		throw new System.NotImplementedException();
	}

	public void Infinity_Req_Net(int a, int b)
	{
		throw new System.NotImplementedException();
	}

	public void Invasion_Req_Net()
	{
		throw new System.NotImplementedException();
	}

	public void Item_Make_Req_Net(int itemId, int itemUid)
	{
		throw new System.NotImplementedException();
	}

	public void MainUI_Req_Net()
	{
		throw new System.NotImplementedException();
	}

	public void Mission_List_Req_Net()
	{
		throw new System.NotImplementedException();
	}

	public void Mission_Reward_Req_Net()
	{
		throw new System.NotImplementedException();
	}

	public void Mission_Start_Req_Net()
	{
		throw new System.NotImplementedException();
	}

	public void MyDecSelect_Req_Net()
	{
		throw new System.NotImplementedException();
	}

	public void Quest_Current_Req_Net()
	{
		throw new System.NotImplementedException();
	}

	public void Quest_rwd_Req_Net(int idx)
	{
		throw new System.NotImplementedException();
	}

	public void Shop_Req_Net(ItemInfo info)
	{
		throw new System.NotImplementedException();
	}

	public void Sub_Mission_List_Req_Net()
	{
		throw new System.NotImplementedException();
	}

	public void Synthe_List_Req_Net()
	{
		throw new System.NotImplementedException();
	}

	public void Tre_OneSetInfo_Req_Net(int id)
	{
		throw new System.NotImplementedException();
	}

	public void TstoreCoin_Payment_Req_Net(int cashId)
	{
		throw new System.NotImplementedException();
	}

	public void Tut_Mission_Start_Req_Net()
	{
		throw new System.NotImplementedException();
	}

	public void user_tutUpdate_Req_Net(int n)
	{
		throw new System.NotImplementedException();
	}

	public void Visit_Char_List_Req_Net(int n)
	{
		throw new System.NotImplementedException();
	}

	public void Visit_Net_Req()
	{
		throw new System.NotImplementedException();
	}

	public void WorldBossResult_Req_Net(int worldBossId, int bossId, int hp)
	{
		throw new System.NotImplementedException();
	}

	public void Alet_Day_rivival_PopUp(string icon, int fee, int coin)
	{
		throw new System.NotImplementedException();
	}

	public void Alet_Icon_PopUp(string title, string icon, string msg)
	{
		throw new System.NotImplementedException();
	}

	public void Alet_PopUp(string title, string msg)
	{
		throw new System.NotImplementedException();
	}

	public void Alet_Tutorial_Exit_PopUp()
	{
		throw new System.NotImplementedException();
	}

	public void Battle_Exit_Panel_Popup()
	{
		throw new System.NotImplementedException();
	}

	public void Boss_Battle_Result_PopUp(int state)
	{
		throw new System.NotImplementedException();
	}

	public void Boss_Start_Panel_PopUp()
	{
		throw new System.NotImplementedException();
	}

	public void Exit_Panel_PopUp()
	{
		throw new System.NotImplementedException();
	}

	public void INFINITY_Battle_Result_PopUp(int state)
	{
		throw new System.NotImplementedException();
	}

	public void Mission_Clear_PopUp(string result)
	{
		throw new System.NotImplementedException();
	}

	public void Notice_Web_PopUp()
	{
		throw new System.NotImplementedException();
	}

	public void Tre_Battle_Result_PopUp(int state)
	{
		throw new System.NotImplementedException();
	}

	public void VS_Battle_Result_PopUp(int state)
	{
		throw new System.NotImplementedException();
	}

	public void VS_Result_PopUp(int a, int b, int c, int d, int e)
	{
		throw new System.NotImplementedException();
	}

	public GameObject BattleCharNewSet(GameObject obj, int a, int b, int c, bool e)
	{
		throw new System.NotImplementedException();
	}

	public GameObject BattleCharNewSet(GameObject obj, int a, int b, int c, int d, bool e)
	{
		throw new System.NotImplementedException();
	}

	public GameObject BGNewSet(int stage)
	{
		throw new System.NotImplementedException();
	}

	public GameObject BundleRoad(string name)
	{
		throw new System.NotImplementedException();
	}

	public IEnumerator Coroutine_CharNewSet(GameObject obj, int dir, int state, int weaponsStr, int charId, int account, string nicName, int bossInt, float x, float y, float z)
	{
		throw new System.NotImplementedException();
	}

	public Texture EtcImageNewSet(string name, bool b)
	{
		throw new System.NotImplementedException();
	}

	public GameObject MonNewSet(int monId)
	{
		throw new System.NotImplementedException();
	}

	public GameObject SDMonNewSet(GameObject obj, int monId, int costume)
	{
		throw new System.NotImplementedException();
	}

	public void Boss_Update(int n)
	{
		throw new System.NotImplementedException();
	}

	public void Char_State_Mon_Set(CharInfo info)
	{
		throw new System.NotImplementedException();
	}

	public void CopySkill(ArrayList from, ArrayList to)
	{
		throw new System.NotImplementedException();
	}

	public void DEFANCE_Battle_End(bool win)
	{
		throw new System.NotImplementedException();
	}

	public void DEFANCE_Battle_Start()
	{
		throw new System.NotImplementedException();
	}

	public void Equip_Mon_Set(CharInfo info)
	{
		throw new System.NotImplementedException();
	}

	public void FieldZoomIn()
	{
		throw new System.NotImplementedException();
	}

	public void FieldZoomOut()
	{
		throw new System.NotImplementedException();
	}

	public void INFINITY_Battle_End(bool win, int a, int b, int c, int d)
	{
		throw new System.NotImplementedException();
	}

	public void INFINITY_Battle_Revival()
	{
		throw new System.NotImplementedException();
	}

	public void INFINITY_Battle_Start()
	{
		throw new System.NotImplementedException();
	}

	public void INFINITY_Battle_Start(int a, int b)
	{
		throw new System.NotImplementedException();
	}

	public bool isQuestBattleCom()
	{
		throw new System.NotImplementedException();
	}

	public void Mission_Fri_Info(int frdAccount)
	{
		throw new System.NotImplementedException();
	}

	public void MonSet(int a, int b, string c, int d, int e, int f, int g, bool h)
	{
		throw new System.NotImplementedException();
	}

	public string MonsterGetIcon(GameObject target, int monId)
	{
		throw new System.NotImplementedException();
	}

	public string MonsterGetIcon(Transform target, int monId)
	{
		throw new System.NotImplementedException();
	}

	public void MtrBagInfo_Item_Set(GameObject go)
	{
		throw new System.NotImplementedException();
	}

	public void PartySet()
	{
		throw new System.NotImplementedException();
	}

	public void PVP_MonInfo(int account)
	{
		throw new System.NotImplementedException();
	}

	public void Random_GaCha_Mov()
	{
		throw new System.NotImplementedException();
	}

	public void ScenesChange(string name)
	{
		throw new System.NotImplementedException();
	}

	public void Terms_Check_File()
	{
		throw new System.NotImplementedException();
	}

	public void Tre_Battle_Start(int a, int account)
	{
		throw new System.NotImplementedException();
	}

	public void TstoreComPack(string strParam)
	{
		throw new System.NotImplementedException();
	}

	public void Use_Mon_Item_Fri_Crunt(int n)
	{
		throw new System.NotImplementedException();
	}

	public CharInfo VcMonAllInfoGet(int monId)
	{
		throw new System.NotImplementedException();
	}

	public void VibRateStart()
	{
		throw new System.NotImplementedException();
	}

	public void VS_Battle_End(bool win)
	{
		throw new System.NotImplementedException();
	}

	public void VS_Battle_Start(int a)
	{
		throw new System.NotImplementedException();
	}

	public void VS_TRE_Battle_End(bool win, int n)
	{
		throw new System.NotImplementedException();
	}
}
