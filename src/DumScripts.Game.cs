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
		Req_Net("Battle_Ready_Ranking", "type", a, "page", b);
	}

	public void Battle_Ready_WorldBoss_Ranking_Req_Net(int n)
	{
		Req_Net("Battle_Ready_WorldBoss_Ranking", "type", n);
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
		Req_Net("Day_Battle_Info");
	}

	public void DayCheck_Req_Net()
	{
		Req_Net("DayCheck");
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
		Req_Net("Infinity", "type", a, "page", b);
	}

	public void Invasion_Req_Net()
	{
		Req_Net("Invasion");
	}

	public void Item_Make_Req_Net(int itemId, int itemUid)
	{
		throw new System.NotImplementedException();
	}

	public void MainUI_Req_Net()
	{
		Req_Net("MainUI");
	}

	public void Mission_List_Req_Net()
	{
		Req_Net("Mission_List");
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
		Req_Net("Quest_Current");
	}

	public void Quest_rwd_Req_Net(int idx)
	{
		Req_Net("Quest_rwd", "idx", idx);
	}

	public void Shop_Req_Net(ItemInfo info)
	{
		throw new System.NotImplementedException();
	}

	public void Sub_Mission_List_Req_Net()
	{
		Req_Net("Sub_Mission_List", "mis_id", Select_Mission_idx);
	}

	public void Synthe_List_Req_Net()
	{
		throw new System.NotImplementedException();
	}

	public void Tre_OneSetInfo_Req_Net(int id)
	{
		Req_Net("Tre_OneSetInfo", "tre_id", id);
	}

	public void TstoreCoin_Payment_Req_Net(int cashId)
	{
		throw new System.NotImplementedException();
	}

	public void Tut_Mission_Start_Req_Net()
	{
		Req_Net("Tut_Mission_Start");
	}

	public void user_tutUpdate_Req_Net(int n)
	{
		Req_Net("user_tutUpdate", "tut", n);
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
		Transform popup = PopUpNewSet("Alet_PopUp");
		popup.FindChild("Title_Label").GetComponent<UILabel>().text = title;
		popup.FindChild("Msg_Label").GetComponent<UILabel>().text = msg;
	}

	public void Alet_Tutorial_Exit_PopUp()
	{
		PopUpNewSet("Alet_Tutorial_Exit_PopUp");
	}

	public void Battle_Exit_Panel_Popup()
	{
		// Set until the battle is left: the back key and the battle buttons then do nothing.
		BattleExitBool = true;
		PopUpNewSet("Battle_Exit_Panel_Popup");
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
		PopUpNewSet("Exit_Panel_PopUp");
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
		GameObject.Find("Anchor").transform.FindChild("inWeb_Panel").gameObject.SetActive(true);
		OpenWebView(httpurl + "Notice");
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
		// The field of each stage is the prefab of its zone bundle's name.
		GameObject bg = (GameObject)Instantiate(Resources.Load("BG/zone" + stage));
		bg.name = "zone" + stage;
		return bg;
	}

	public GameObject BundleRoad(string name)
	{
		throw new System.NotImplementedException();
	}

	public IEnumerator Coroutine_CharNewSet(GameObject obj, int dir, int state, int weaponsStr, int charId, int account, string nicName, int bossInt, float x, float y, float z)
	{
		// Named by the account, which the field packets address; it walks where they say.
		obj = MonNewSet(charId);
		obj.name = string.Empty + account;
		obj.transform.position = new Vector3(x, y, z);
		NavMeshAgent agent = obj.AddComponent<NavMeshAgent>();
		agent.angularSpeed = 1000.0f;
		agent.speed = 4.6f;
		agent.acceleration = 49.4f;
		Char_Control control = obj.GetComponent<Char_Control>();
		control.BNkicpoint = obj.transform.FindChild("BNkicpoint");
		control.OthercharBool = true;
		control.OtherAccount = account;
		control.OtherCharNicName = nicName;
		control.OtherCharLevel = string.Empty + bossInt;
		obj.animation.Play("std");
		GameObject.Find("Cube").GetComponent<NavMove>().OtherUser.Add(obj);
		yield break;
	}

	public Texture EtcImageNewSet(string name, bool builtIn)
	{
		// Loading pictures are built in, since they show before the bundles are loaded; the others
		// come from the image bundle.
		if (builtIn || Imagebundle == null)
		{
			return Resources.Load("Texture/" + name, typeof(Texture)) as Texture;
		}
		return Imagebundle.Load(name, typeof(Texture)) as Texture;
	}

	public GameObject MonNewSet(int monId)
	{
		UnityEngine.Object prefab = MonCharbundle != null ? MonCharbundle.Load("Mon_" + monId) : Resources.Load("Mon/Mon_" + monId);
		GameObject mon = (GameObject)Instantiate(prefab);
		mon.name = "Mon_" + monId;
		return mon;
	}

	public GameObject SDMonNewSet(GameObject obj, int monId, int costume)
	{
		// The small model of the leader on the stage map; the costume is the model art's.
		obj = (GameObject)Instantiate(MonCharbundle != null ? MonCharbundle.Load("SD_" + monId) : Resources.Load("Mon/SD_" + monId));
		obj.name = "SD_" + monId;
		return obj;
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
		FieldZoom(15f);
	}

	public void FieldZoomOut()
	{
		FieldZoom(30f);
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

	// The lobby camera eases to this field of view (NavMove.ZoominZoomout); the name tags follow it.
	void FieldZoom(float fov)
	{
		GameObject.Find("Cube").GetComponent<NavMove>().zoomfieldOfView = fov;
		MainCameraFOV = fov;
	}

	/// <summary>Whether the battle of the current quest has been won since the quest sent the player to it.</summary>
	public bool isQuestBattleCom()
	{
		return NBQuestBattleCompletBool;
	}

	public void Mission_Fri_Info(int frdAccount)
	{
		throw new System.NotImplementedException();
	}

	/// <summary>
	/// Puts the model of a party slot in the lobby, under Dum as SubObject_0n, with its name tag.
	/// For the player's own slot (mine) the name and the level are the player's; the equipment
	/// numbers are the model art's, which a blank model does not show.
	/// </summary>
	public void MonSet(int slot, int monId, string nicName, int level, int costume, int weapons, int weaponsStr, bool mine)
	{
		if (mine)
		{
			nicName = user_nickname;
			level = UserMon[slot, 2];
		}
		Transform old = transform.FindChild("SubObject_0" + slot);
		if (old != null)
		{
			DestroyImmediate(old.gameObject);
		}
		GameObject model = MonNewSet(monId);
		model.name = "SubObject_0" + slot;
		model.transform.parent = transform;
		model.transform.localPosition = new Vector3(slot, 0, 0);
		// Drawhpbar_NGUI finds the kick point of slots 1 and 2 by this name.
		Transform kick = model.transform.FindChild("BNkicpoint");
		kick.name = model.name + "BNkicpoint";
		model.GetComponent<Char_Control>().BNkicpoint = kick;
		model.animation.Play("std");

		Transform nameTag = (Transform)Instantiate(Resources.Load("Effect/DrawUIChar", typeof(Transform)));
		nameTag.name = model.name + "_DrawUI";
		nameTag.FindChild("CharNm_Label").GetComponent<UILabel>().text = "Lv." + level + " " + nicName;

		if (slot == 0) { SubObject_00 = model; DrawUICharTrasfrom_00 = nameTag; }
		if (slot == 1) { SubObject_01 = model; DrawUICharTrasfrom_01 = nameTag; }
		if (slot == 2) { SubObject_02 = model; DrawUICharTrasfrom_02 = nameTag; }
		guiCamUIChar = GameObject.Find("Camera").camera;
		worldCam = GameObject.Find("Main Camera").camera;
		MainCameraFOV = worldCam.fieldOfView;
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

	/// <summary>
	/// Shows the panel of that name under Anchor in place of the current one. It is also the panel
	/// that the lobby opens with after the next scene change.
	/// </summary>
	public void ScenesChange(string name)
	{
		Transform anchor = GameObject.Find("Anchor").transform;
		if (CurrentScenesName != name && CurrentScenesName != null && anchor.FindChild(CurrentScenesName) != null)
		{
			anchor.FindChild(CurrentScenesName).gameObject.SetActive(false);
		}
		anchor.FindChild(name).gameObject.SetActive(true);
		CurrentScenesName = name;
		SetScenesName = name;
	}

	/// <summary>
	/// The terms are taken as read on the first run, which the file records; the version step
	/// follows.
	/// </summary>
	public void Terms_Check_File()
	{
		string file = Application.persistentDataPath + "/terms.dat";
		if (!System.IO.File.Exists(file))
		{
			System.IO.File.WriteAllText(file, DateTime.Now.ToString("yyyy-MM-dd"));
		}
		Req_Net("Version");
	}

	/// <summary>
	/// Sends a request to the game server: its name, the account, then name and value pairs, as
	/// url?account=7&amp;n=1 for Req_Net("Name", "n", 1).
	/// </summary>
	public WWW Req_Net(string name, params object[] pairs)
	{
		string url = httpurl + name + "?account=" + user_account;
		for (int i = 0; i + 1 < pairs.Length; i += 2)
		{
			url += "&" + pairs[i] + "=" + Uri.EscapeDataString(string.Empty + pairs[i + 1]);
		}
		return GET(url);
	}

	// Opens a popup prefab under the UI anchor.
	Transform PopUpNewSet(string name)
	{
		Transform popup = (Transform)Instantiate(Resources.Load("PopUp/" + name, typeof(Transform)));
		popup.name = name;
		popup.parent = GameObject.Find("Anchor").transform;
		popup.localPosition = Vector3.zero;
		popup.localScale = new Vector3(1, 1, 1);
		return popup;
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
