/*
 * MoveStop replays this object's TweenScale from a near-zero scale. After 0.1 s it grows over 0.1
 * s to the popup size when the Dum battle mode is MY_BOSS; in any other mode it stays shrunk.
 * MoveStart sets the global time scale.
 */
using UnityEngine;
public class Boss_Start_Alet_Stop : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }
    public void MoveStop()
    {

        if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_BOSS_MODE_WBS == (int)DumScripts.BATTLE_BOSS_STATE_WBS.MY_BOSS)
        {
            TweenScale tween = this.gameObject.GetComponent<TweenScale>();

            tween.Reset();
            // The x, y and z targets differ, so the popup ends up non-uniformly scaled.
            tween.to.x = 0.7565963f;
            tween.to.y = 1.025898f;
            tween.to.z = 1.025898f;
            tween.from.x = 0.001f;
            tween.from.y = 0.001f;
            tween.from.z = 0.001f;
            tween.delay = 0.1f;
            tween.duration = 0.100f;
            tween.enabled = true;
        }
        else
        {
            TweenScale tween = this.gameObject.GetComponent<TweenScale>();

            tween.Reset();
            // Here both from and to are tiny, so the object stays practically invisible.
            tween.to.x = 0.0001f;
            tween.to.y = 0.0001f;
            tween.to.z = 0.0001f;
            tween.from.x = 0.001f;
            tween.from.y = 0.001f;
            tween.from.z = 0.001f;
            tween.delay = 0.1f;
            tween.duration = 0.100f;
            tween.enabled = true;
        }
    }

    public void MoveStart()
    {
        // Time.timeScale scales Time.deltaTime for the whole game, so every deltaTime-driven
        // animation then runs 25% faster.
        Time.timeScale = 1.25f;
    }
    // Update is called once per frame
    void Update()
    {

    }
}
