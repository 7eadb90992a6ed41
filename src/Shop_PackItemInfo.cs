/*
 * Holds one shop pack item's data as public fields on a component, so UI objects can carry it.
 */
using UnityEngine;
using System.Collections;

public class Shop_PackItemInfo : MonoBehaviour {
	public int item_id;
	public string item_nm;
	public int item_category;
	public int item_type;
	public int item_price;
	public int unit_cd;
	public string item_desc;
	public int item_value;
	public int item_cnt;
	public int item_img_no;
	public int pack_cnt;
	
	public ArrayList VcItemPack = new ArrayList();
	
	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// Copies every scalar field from setpack; VcItemPack is not touched.
	/// </summary>
	public void SetAll(Shop_PackItemInfo setpack)
	{
		item_id = setpack.item_id;
		item_nm = setpack.item_nm;
		item_category = setpack.item_category;
		item_type = setpack.item_type;
		item_price = setpack.item_price;
		unit_cd = setpack.unit_cd;
		item_desc = setpack.item_desc;
		item_value = setpack.item_value;
		item_cnt = setpack.item_cnt;
		item_img_no = setpack.item_img_no;
		pack_cnt = setpack.pack_cnt;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
