using UnityEngine;

/// <summary>
/// One achievement row. SetAll copies every field from another instance, so a new field has to be
/// added there too.
/// </summary>
public class AchvInfo : MonoBehaviour {

    public int achv_type; //업적타입
    public int achv_id; //업적 id
    public string achv_title; // 업적 타이틀
    public string achv_content; // 업적 컨텐츠 타이틀
    public int achv_total_cnt;  // 업적 필요 카운트
    public int rwd_type; // 업적 보상 타입
    public int rwd_id;  // 업적 보상 id
    public int rwd_sub_id; // 업적 보상 sub id
    public string rwd_name; // 업적 보상명
    public int achv_complete_flag; // 업적 완료 플래그
    public int rwd_rcv_flag; // 업적 보상 수령 플래그
    public int achv_cnt; // 업적 카운트
    public bool RankinglistBool; // Ranking_list유저 확인
    

    public void SetAll(AchvInfo achvinfo)
    {
        achv_type = achvinfo.achv_type;
        achv_id = achvinfo.achv_id;
        achv_title = achvinfo.achv_title;
        achv_content = achvinfo.achv_content;
        achv_total_cnt = achvinfo.achv_total_cnt;
        rwd_type = achvinfo.rwd_type;
        rwd_id = achvinfo.rwd_id;
        rwd_sub_id = achvinfo.rwd_sub_id;
        rwd_name = achvinfo.rwd_name;
        achv_complete_flag = achvinfo.achv_complete_flag;
        rwd_rcv_flag = achvinfo.rwd_rcv_flag;
        achv_cnt = achvinfo.achv_cnt;
        RankinglistBool = achvinfo.RankinglistBool;

    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The button raises ButtonOnClick. Clearing it first means one press sends one reward
        // request.
        if (transform.FindChild("Compensation_Submit_Button") !=null && transform.FindChild("Compensation_Submit_Button").GetComponent<UIButtonMessage>().ButtonOnClick) {
            transform.FindChild("Compensation_Submit_Button").GetComponent<UIButtonMessage>().ButtonOnClick=false;
            // Reward type 21 also plays the random gacha movie before the request.
            if (rwd_type == 21)
            {
                GameObject.Find("Dum").GetComponent<DumScripts>().Random_GaCha_Mov();
            }
            // The achievement type is stored on DumScripts before this instance is handed to the
            // reward request.
            GameObject.Find("Dum").GetComponent<DumScripts>().TempAchvType = achv_type;
            GameObject.Find("Dum").GetComponent<DumScripts>().Achv_Rwd_Net_Req(this,1);
        
        }    
    }


}
