using UnityEngine;

/// <summary>
/// Header data for a shop pack, with no logic.
/// </summary>
public class Shop_PackItemPackInfo : MonoBehaviour {
	public int pack_type;
	public int pack_id;
	public int pack_sub_id;
	public string pack_nm;
	public int pack_img_no;
	public string pack_desc;
	public int pack_grade;
	public int pack_class;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
