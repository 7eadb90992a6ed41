/*
 * Drives a world boss status widget. Start styles the Background and Label children once: bright
 * with the boss message when DumScripts.UIWMain_Boss_bool is set, greyed out otherwise. Update
 * then rewrites Label_Boss_Per every frame with a countdown of WBossratetime seconds minus the
 * seconds elapsed since WBOSSTIME, both read from the Dum object.
 */
using UnityEngine;
using System;
public class WBossTime : MonoBehaviour
{
    // Use this for initialization
     void Start ()
    {
        if (GameObject.Find("Dum").GetComponent<DumScripts>().UIWMain_Boss_bool)
        {
            gameObject.transform.FindChild("Background").GetComponent<UISprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            gameObject.transform.FindChild("Label").GetComponent<UILabel>().text = "월드보스 출현!!";
            gameObject.transform.FindChild("Label").transform.localScale = new Vector3 (40, 40, 1);
            
        }
        else
        {
            gameObject.transform.FindChild("Background").GetComponent<UISprite>().color = new Color(0.3529412F, 0.3529412F, 0.3529412F, 0.74509805F);
            gameObject.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(0.3529412F, 0.3529412F, 0.3529412F, 0.74509805F);
            gameObject.transform.FindChild("Label").GetComponent<UILabel>().text = "월드보스 가능시간 아닙니다";
            gameObject.transform.FindChild("Label").transform.localScale = new Vector3(30, 30, 1);
        }
    }

    // Update is called once per frame
    void Update()
    {
        DateTime start = GameObject.Find("Dum").GetComponent<DumScripts>().WBOSSTIME;
        TimeSpan t = DateTime.Now.Subtract(start);
        // Convert.ToInt32 rounds the fractional elapsed seconds to the nearest whole second.
        int passed = Convert.ToInt32(t.TotalSeconds);

        int time = GameObject.Find("Dum").GetComponent<DumScripts>().WBossratetime - passed;
        // Example: time 3725 gives 1시간2분5초 (3725/3600 = 1, 3725/60 = 62 and 62%60 = 2, 3725%60 =
        // 5). Hours wrap at 24, and once the time is negative the parts come out negative.
        string text = Convert.ToString(time / 60 / 60 % 24) + "시간" + Convert.ToString(time / 60 % 60) + "분" + Convert.ToString(time % 60) + "초";
        
        // The suffix reads the flag again each frame, while the colours and scale set in Start are
        // not refreshed.
        if (GameObject.Find("Dum").GetComponent<DumScripts>().UIWMain_Boss_bool)
        {
            text += "가능";
        }
        else
        {
            text += "남음";
        }
        
        gameObject.transform.FindChild("Label_Boss_Per").GetComponent<UILabel>().text = text;
    }
}
