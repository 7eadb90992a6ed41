/*
 * Holds one world map zone's mission data and reacts to clicks on its World_zone_Button child.
 * Update polls and clears the button's ButtonOnClick flag. For an open zone, a click on the zone
 * that is already selected enters it, and a click on any other zone selects that zone and
 * highlights its icon. The selected mission and the list of zone transforms live on the Dum
 * object's DumScripts.
 */
using UnityEngine;

public class World_zone_Info : MonoBehaviour 

{
    public int mis_id;    //지역미션 번호
    public string mis_nm;   //지역미션 이름
    public int mis_limit_lv;//지역 제한 렙
    public int open_flag;   //지역 오픈 플레그
    public int complete_rate; //지역 퍼센테이지
    public int cur_flag;

    /// <summary>
    /// Copies each of the six fields from the given instance, so the argument must not be null.
    /// </summary>
    public void SetAll(World_zone_Info world_zone_info)
    {


        this.mis_id = world_zone_info.mis_id;
        this.mis_nm = world_zone_info.mis_nm;
        this.mis_limit_lv = world_zone_info.mis_limit_lv;
        this.open_flag = world_zone_info.open_flag;
        this.complete_rate = world_zone_info.complete_rate;
        this.cur_flag = world_zone_info.cur_flag;
    }

	// Use this for initialization
	void Start () 
    {

    }
	
	// Update is called once per frame
	void Update () 
    {
        if (gameObject.transform.FindChild("World_zone_Button").GetComponent<UIButtonMessage>().ButtonOnClick == true)
        {
            // The flag is cleared first so one click is handled once rather than on every
            // following frame.
            gameObject.transform.FindChild("World_zone_Button").GetComponent<UIButtonMessage>().ButtonOnClick = false;

            if (open_flag == 1)
            {

                // Clicking the selected zone a second time enters it. It switches to the sub
                // mission scene, destroys the world map panel clone and requests the sub mission
                // list, with mis_sub_id set to -1.
                if (GameObject.Find("Dum").GetComponent<DumScripts>().Select_Mission_idx == mis_id)
                {
                    GameObject.Find("Dum").GetComponent<DumScripts>().worldmapAlet_bool = false;
                    GameObject.Find("Dum").GetComponent<DumScripts>().Select_summissioninfo.mis_sub_id = -1; //클리어할껀대 내가클릭한 

                    GameObject.Find("Dum").GetComponent<DumScripts>().ScenesChange("Sub_Mission_Main_Panel");
                    Destroy(GameObject.Find("WorldMapPanel(Clone)"));
                    GameObject.Find("Dum").GetComponent<DumScripts>().Sub_Mission_List_Req_Net();
                }
                else
                {
                    GameObject.Find("Dum").GetComponent<DumScripts>().Select_Mission_idx = mis_id;

                    int zoneCount = GameObject.Find("Dum").GetComponent<DumScripts>().VcWorlMapInfo.Count;

                    // Every zone icon is reset to 001 before this zone gets 002, so only the newly
                    // selected zone is highlighted.
                    for (int i = 0; i < zoneCount; i++)
                    {
                        Transform zone = GameObject.Find("Dum").GetComponent<DumScripts>().VcWorlMapInfo[i] as Transform;
                        zone.FindChild("World_zone_Button").GetComponent<UIImageButton>().normalSprite = "ROE_mapicon_001";
                        zone.FindChild("World_zone_Button").GetComponent<UIImageButton>().target.spriteName = "ROE_mapicon_001";
                        zone.FindChild("World_zone_Button").GetComponent<UIImageButton>().target.MakePixelPerfect();
                    }

                    gameObject.transform.FindChild("World_zone_Button").GetComponent<UIImageButton>().normalSprite = "ROE_mapicon_002";
                    gameObject.transform.FindChild("World_zone_Button").GetComponent<UIImageButton>().target.spriteName = "ROE_mapicon_002";
                }
            }
        }

	}
}
