using System;
using UnityEngine;
using Xunit;

/// <summary>Characters and goods: lists, detail, synthesis, evolution, breakdown, crafting, shop, coins, achievements (J15-J23).</summary>
public class GoodsTests : Scene
{
	// Monster: CharInfo.SetAll's fields, then its equipped items (type|ATT|DEF|name|desc).
	const string Rider = "5001|82|12|1|1000|340|300|300|1|Rider|40|30|2|5|5|5|5|10|2|1|3|0|500|30|1|1|1|1|15|0|Iron sword|A plain blade";
	static string Mon(int sn, int id, string name, int rare) { return sn + "|" + id + "|9|2|800|100|200|200|0|" + name + "|20|20|0|3|3|3|3|1|1|0|" + rare + "|0|200|20|1|1|0"; }

	static Transform Row(int i) { return GameObject.Find("Dum").GetComponent<DumScripts>().CurrentScenesName == null ? null : GameObject.Find(GameObject.Find("Dum").GetComponent<DumScripts>().CurrentScenesName).transform.FindChild("Grid").GetChild(i); }

	static void TapRow(int i, string button) { Engine.Step(); Tap(Row(i).FindChild(button)); }

	DumScripts CharList()
	{
		Reply("Char_List", "Char_List|0|3|" + Rider + "|" + Mon(5002, 31, "Slime", 1) + "|" + Mon(5004, 55, "Bat", 2));
		DumScripts dum = Lobby();
		dum.ScenesChange("CharList_Main_Panel");
		Assert.True(Engine.StepUntil(() => GameObject.Find("Grid").transform.childCount == 3, 20));
		return dum;
	}

	// J15: the team screen lists the monsters and the party; a tap opens the monster with its equipment.
	[Fact]
	public void TheTeamScreenListsMonstersAndOpensOne()
	{
		DumScripts dum = CharList();
		Assert.Contains("Char_List?account=1001&state=4", Requests);
		Assert.Equal("Mon_82", GameObject.Find("Party_Slot_00").transform.FindChild("Sprite_mon").GetComponent<UISprite>().spriteName);
		Assert.Equal("LV.12", GameObject.Find("Party_Slot_00").transform.FindChild("Label_mon_lv").GetComponent<UILabel>().text);

		TapRow(0, "Char_List_Button");
		Assert.Equal("Rider", dum.Char_Select_info.mon_nm);
		Assert.Equal("CharSelect_Main_Panel", dum.CurrentScenesName);
		Assert.Equal("LV.12 Rider", Label("Label_CharSelect_Nm"));
		// A weapon adds its attack; no armour (the getters' -1) adds nothing and names nothing.
		Assert.Equal("55", Label("Label_CharSelect_ATT"));
		Assert.Equal("30", Label("Label_CharSelect_DEF"));
		Assert.Equal("Iron sword", GameObject.Find("CharSelect_Item_Att_Button").transform.FindChild("Label").GetComponent<UILabel>().text);
		Assert.Equal(string.Empty, GameObject.Find("CharSelect_Item_Def_Button").transform.FindChild("Label").GetComponent<UILabel>().text);
		Assert.Same(dum.Char_Select_info, dum.VcMonAllInfoGet(82));

		// Back from a battle on the team screen, it alone is shown, and its list keeps one record a
		// monster, the latest.
		Reply("Char_List", "Char_List|0|1|" + Rider.Replace("5001|82|12|", "5001|82|13|"));
		BackToLobbyAt(dum, "CharList_Main_Panel");
		Assert.Null(GameObject.Find("Main_Panel"));
		Assert.True(Engine.StepUntil(() => dum.VcMonAllInfoGet(82).mon_level == 13, 20));
		Assert.Single(dum.VcMonAllInfo.ToArray(), r => ((CharInfo)r).mon_id == 82);
		Assert.Empty(Engine.Errors);
	}

	// J16: a tap on the detail screen's weapon shows its text in the about popup, which fades out.
	[Fact]
	public void TheDetailScreenShowsAndFadesTheAboutPopup()
	{
		DumScripts dum = CharList();
		TapRow(0, "Char_List_Button");
		Engine.Step();
		CharSelect_About_PopUp about = GameObject.Find("CharSelect_About_PopUp").GetComponent<CharSelect_About_PopUp>();
		Tap(GameObject.Find("CharSelect_Item_Att_Button").transform);
		Assert.Equal("A plain blade", Label("Label_CharSelect_Item_About"));
		Assert.Equal(GameObject.Find("CharSelect_Item_Att_Button").transform.position.x, about.transform.position.x);
		Assert.True(Engine.StepUntil(() => about.GetComponent<UIPanel>().alpha == 0, 400));
	}

	// J17, and the odds by how far the base's rarity is above the material's: 100, 50, 25, 20, 10%.
	[Fact]
	public void SynthesisListsMaterialsWithTheirOdds()
	{
		DumScripts dum = CharList();
		TapRow(0, "Char_List_Button");
		Reply("Synthe_List", "Synthe_List|0|300|5|" + Mon(5002, 31, "Slime", 3) + "|" + Mon(5003, 32, "Slime", 2) + "|"
			+ Mon(5004, 33, "Slime", 1) + "|" + Mon(5005, 34, "Slime", 0) + "|" + Mon(5006, 35, "Slime", -1));
		dum.ScenesChange("Synthe_Main_Panel");
		Assert.True(Engine.StepUntil(() => GameObject.Find("Grid").transform.childCount == 5, 20));
		Assert.Contains("Synthe_List?account=1001&user_mon_sn=5001", Requests);
		Assert.Equal("LV.12 Rider[ff0000]+2[-]", GameObject.Find("Char_Select_Item").transform.FindChild("Label_mon_nm").GetComponent<UILabel>().text);
		Assert.False(GameObject.Find("Synth_Submit_Button").GetComponent<UIImageButton>().isEnabled);

		string[] odds = { "100%", "50%", "25%", "20%", "10%" };
		for (int i = 0; i < 5; i++)
		{
			TapRow(i, "Synthe_List_Button");
			Assert.Equal(odds[i], Label("result_per_Label"));
		}
		Assert.Equal("300", Label("Label_Synth_Gold"));
		Assert.True(GameObject.Find("Synth_Submit_Button").GetComponent<UIImageButton>().isEnabled);
		Assert.Empty(Engine.Errors);
	}

	// J18: the evolution list's pick shows the material card and enables the submit button.
	[Fact]
	public void EvolutionPicksTheMaterial()
	{
		Reply("Char_List", "Char_List|0|1|" + Mon(5002, 31, "Slime", 1));
		DumScripts dum = Lobby();
		dum.ScenesChange("Evl_Main_Panel");
		dum.Char_List_Req_Net(6);
		Engine.Step();
		TapRow(0, "Evl_List_Button");
		Assert.Equal(5002, dum.Evl_Select_info.user_mon_sn);
		Assert.Equal("LV.9      [ff0000]+0\n [ffffff]Slime", Label("Label_mtr_nm"));
		Assert.Equal("ROE_icon_Star_1", GameObject.Find("Label_mtr_rare_star").GetComponent<UISprite>().spriteName);
		Assert.True(GameObject.Find("Evl_Submit_button").GetComponent<UIImageButton>().isEnabled);
	}

	// J19, and the breakdown's three slots: a card picked again or a fourth pick adds nothing.
	[Fact]
	public void BreakdownFillsThreeSlots()
	{
		Reply("MyDecSelect", "MyDecSelect|0|4|" + Mon(5002, 31, "A", 1) + "|" + Mon(5003, 32, "B", 1) + "|" + Mon(5004, 33, "C", 1) + "|" + Mon(5005, 34, "D", 1));
		DumScripts dum = Lobby();
		dum.ScenesChange("Dec_Main_Panel");
		Assert.True(Engine.StepUntil(() => GameObject.Find("Grid").transform.childCount == 4, 20));
		TapRow(0, "Dec_List_Button");
		TapRow(0, "Dec_List_Button");
		Assert.Single(dum.DecCharInfo);
		for (int i = 1; i < 4; i++) TapRow(i, "Dec_List_Button");
		Assert.Equal(3, dum.DecCharInfo.Count);
		Assert.Equal("33", GameObject.Find("Dec_List_Item_02").transform.FindChild("Dec_List_Button").FindChild("Label").GetComponent<UILabel>().text);
		Assert.False(Row(3).GetComponent<CharInfo>().DecBool);
	}

	// J20: a material's info, then crafting with it runs the made item's progress to its result.
	[Fact]
	public void CraftingRunsTheItemsProgressToItsResult()
	{
		Reply("Item_Make", "Item_Make|0|100000|7|2|1|30|120|2|60|150");
		DumScripts dum = Lobby();
		dum.ScenesChange("Item_Make_Panel");
		Engine.Step();
		Tap(GameObject.Find("Item_Mtr_Info_Button").transform);
		Assert.Equal("Iron ore", Label("Label_Item_nm"));
		Assert.Equal("2/5", Label("Label_Item_cnt"));

		Tap(GameObject.Find("Item_Mtr_Select_Button").transform);
		Assert.Contains("Item_Make?account=1001&item_id=301&item_uid=9001", Requests);
		Assert.True(Engine.StepUntil(() => GameObject.Find("Synth_Result_Panel") != null, 600));
		Transform bar = GameObject.Find("Synth_Progr_Panel").transform.FindChild("Synth_Progr_Bar");
		Assert.False(bar.gameObject.activeSelf);
		Assert.Equal("2", bar.FindChild("Item_STR_Label").GetComponent<UILabel>().text);
		Assert.Equal("40 %", Label("Item_STR_exp_Label"));
		Assert.Equal("Item_7", GameObject.Find("Synth_Progr_Panel").transform.FindChild("Sprite_select_Item_icon").GetComponent<UISprite>().spriteName);
		Assert.NotNull(GameObject.Find("Mission_Clear_Paticle"));
		Assert.Equal(100000, dum.User_gold);
		Assert.Empty(Engine.Errors);
	}

	// J21: in a shop tab, a tap on a ware buys it.
	[Fact]
	public void TheShopSellsAWare()
	{
		Reply("Shop", "Shop|0|123000|57");
		DumScripts dum = Lobby();
		dum.ScenesChange("Shop_Main_Panel");
		dum.ReqState = dum.ShopReqState = 22;
		Engine.Step();
		Tap(GameObject.Find("Shop_List_Button").transform);
		Assert.Contains("Shop?account=1001&item_id=31&state=22", Requests);
		Assert.True(Engine.StepUntil(() => dum.User_gold == 123000, 10));
	}

	// J22: the store answers unpaid and nothing is granted; only the paid store's receipt brings crystals.
	[Fact]
	public void ACoinPackIsGrantedOnlyOnThePaidStoresReceipt()
	{
		Reply("TstoreCoin_Payment", "TstoreCoin_Payment|0|67");
		DumScripts dum = Lobby();
		dum.ScenesChange("Coin_Main_Panel");
		Engine.Step();
		foreach (int store in new[] { 1, 2 })
		{
			dum.NB_Payment_Type = store;
			Tap(GameObject.Find("Shop_List_Button").transform);
		}
		Assert.Equal(2, Array.FindAll(GameObject.Find("Anchor").GetComponentsInChildren<Transform>(), t => t.name == "Alet_PopUp").Length);
		Assert.DoesNotContain(Requests, r => r.StartsWith("TstoreCoin_Payment"));
		Assert.Equal(57, dum.User_coin);

		Engine.DeviceCall = (name, args) => 0;
		Tap(GameObject.Find("Shop_List_Button").transform);
		dum.GetComponent<AndroidBridge>().PurchaseComplete("receipt-2");
		Assert.Contains("TstoreCoin_Payment?account=1001&receipt=receipt-2", Requests);
		Assert.True(Engine.StepUntil(() => dum.User_coin == 67, 10));
	}

	// J23: an achievement's reward plays the gacha for a random reward and is asked with its type.
	[Fact]
	public void AnAchievementsRewardIsReceived()
	{
		Reply("Achv_Rwd", "Achv_Rwd|0|123456|60");
		DumScripts dum = Lobby();
		dum.ScenesChange("Achv_Main_Panel");
		Engine.Step();
		Tap(GameObject.Find("Compensation_Submit_Button").transform);
		Assert.NotNull(GameObject.Find("Random_GaCha_Mov"));
		Assert.Equal(2, dum.TempAchvType);
		Assert.Contains("Achv_Rwd?account=1001&achv_id=5&achv_type=2&n=1", Requests);
		Assert.True(Engine.StepUntil(() => dum.User_coin == 60, 10));
	}
}
