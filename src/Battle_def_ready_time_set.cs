/*
 * Counts down until an invasion can start. While def_set_boo is set, each frame works out the
 * seconds left as def_term minus the time since tempTIME and shows them. When the count drops
 * below zero, it calls Invasion_Req_Net once. tempTIME and def_term must be set before
 * def_set_boo.
 */
using UnityEngine;

public class Battle_def_ready_time_set : MonoBehaviour {

	public bool def_set_boo;
	public int  def_term;
	public int elapsedtime;
	public System.DateTime tempTIME;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (def_set_boo)
        {
            System.DateTime NowTIME = System.DateTime.Now;
            System.TimeSpan Cal = NowTIME.Subtract(tempTIME);
            int passed = System.Convert.ToInt32(Cal.TotalSeconds);
            int NowEmerTime = def_term - passed;

            string nstr = "";
            
             // For example, 3725 seconds shows as "1시간2분5초". Hours are left out when zero, and %
             // 24 drops whole days.
             if (NowEmerTime / 60 / 60 % 24 > 0)
             {

                 nstr = nstr + NowEmerTime / 60 / 60 % 24 + "시간";
             }
             nstr += NowEmerTime / 60 % 60 + "분" + NowEmerTime % 60 + "초";

             GameObject.Find("Label_Invasion_startTime").GetComponent<UILabel>().text = nstr;
             if (NowEmerTime < 0)
             {
                 GameObject.Find("Label_Invasion_startTime").GetComponent<UILabel>().text = "출격가능";
                 GameObject.Find("Dum").GetComponent<DumScripts>().Invasion_Req_Net();
                 // Clearing the flag stops the countdown, so the request is sent only once per
                 // arming.
                 def_set_boo = false;
             }
            
        }
	}
}
