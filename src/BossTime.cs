/*
 * Each frame shows the time left in a boss interval on the child Label_Boss_Per, using BOSSTIME as
 * the start and Bossratetime seconds as the length, both read from the DumScripts on Dum.
 */
using UnityEngine;
using System;

public class BossTime : MonoBehaviour
{



    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


        DateTime start = GameObject.Find("Dum").GetComponent<DumScripts>().BOSSTIME;
        var passed = DateTime.Now.Subtract(start);
        int calcTime = System.Convert.ToInt32(passed.TotalSeconds);
        int calcTimeCH = GameObject.Find("Dum").GetComponent<DumScripts>().Bossratetime;
        int calcTimeS = calcTimeCH - calcTime;
        // For example, 3725 seconds left gives h 1, m 2, s 5; the % 24 drops whole days from the
        // hours.
        int h = (calcTimeS / 3600) % 24;// 몇시간인가
        int m = (calcTimeS / 60) % 60;// 몇분인가
        int s = (calcTimeS) % 60;// 몇초인가
        string Hours = h + "시간" + m + "분" + s + "초";
        gameObject.transform.FindChild("Label_Boss_Per").GetComponent<UILabel>().text = Hours;


    }
}
