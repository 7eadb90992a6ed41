/*
 * Drives one battle character as an integer state machine held in MainState, whose values come
 * from TYPE_MAINSTATE. Action methods such as Att_Message, ConAtt_Message and Def_Message set a
 * state and start an animation. Each frame, Update ends the hit flash and places the HP bar. It
 * then runs CharAutoPro when auto-play is on, followed by either PvPAutoDum or ControlPro plus
 * BossAutoPro; these move the character and return it to STD_MAINSTATE when clips end.
 * ConRun_TargetFind writes CONRUN_TargetMonster for all of them, collisions feed Collide, and
 * incoming hits go through Real_MyKic_Pro to DMG_Pro. Scene objects named Dum, Dumi, Main Camera
 * and OtherPanel must exist.
 */
using System;
using System.Collections;
using UnityEngine;


public class RealCharNomal : MonoBehaviour
{
    //Sound
    public AudioClip Char_Sound_1;
    public AudioClip Char_Sound_2;
    public AudioClip Char_Sound_3;
    public AudioClip Char_Sound_4;
    public AudioClip Char_Sound_5;
    public AudioClip Char_Sound_6;
    public AudioClip Char_Sound_7;
    public AudioClip Char_Sound_8;
    public AudioClip Char_Sound_9;
    public AudioClip Char_Sound_10;
    public AudioClip Char_Sound_11;
    public AudioClip Char_Sound_12;
    public AudioClip Char_Sound_13;
    public AudioClip Char_Sound_14;
    public AudioClip Char_Sound_15;
    public AudioClip Char_Sound_16;
    public AudioClip Char_Sound_17;
    public AudioClip Char_Sound_18;
    public AudioClip Char_Sound_19;
    public AudioClip Char_Sound_20;
    public AudioClip Char_Sound_21;
    public AudioClip Char_Sound_22;
    public AudioClip Char_Sound_23;
    public AudioClip Char_Sound_24;
    public AudioClip Char_Sound_25;
    public AudioClip Char_Sound_26;
    public AudioClip Char_Sound_27;
    public AudioClip Char_Sound_28;
    public AudioClip Char_Sound_29;
    public AudioClip Char_Sound_30; 
    /// <summary>
    /// Prefab cloned three times by Char_Buff_Effect_Start; the clones become children of the
    /// character and are destroyed after 30 seconds. The first clone needs a ParticleScaler and the
    /// third a char_Buff_Script.
    /// </summary>
    public Transform char_Buff_Fire;
    //Point
    public Transform BNkicpoint;


    /// <summary>
    /// Integer state codes for MainState. Members take implicit values from 0 in declaration order
    /// and are compared as ints, both here and against other characters' MainState, so inserting or
    /// reordering members changes what every stored value means.
    /// </summary>
    public enum TYPE_MAINSTATE
    {
        STD_MAINSTATE,
        ATT_MAINSTATE,
        CONATT_MAINSTATE,
        MAGIC_MAINSTATE,
        THROW_MAINSTATE,
        KIC_MAINSTATE,
        RUN_MAINSTATE,
        CONRUN_MAINSTATE,
        FROLL_MAINSTATE,
        DEF_MAINSTATE,
        DEAD_MAINSTATE,
        DEAD_STOP_MAINSTATE,
        MOVE_VICINTY_MAINSTATE,
        MOVE_HOVER_MAINSTATE,
        IDLE_MAINSTATE,
        JOYSTIC_MOVE,
        MOVE_CHAR_AUTOMOVE_MAINSTATE,
        MOVE_CHAR_AUTO_NEXTSTAGE,
        FRI_CREAT_IDLE_MAINSTATE,
        FINISH_EVENT_MOVE,
        SPECIAL_ATT_MAINSTATE,
        Buff_Start_MAINSTATE,
        Skill_MAINSTATE
    }

    /// <summary>
    /// The opponent this character faces, measures distance to and spawns hit effects on.
    /// FOV_PVPATM, the standing case of ControlPro and several effect methods dereference it
    /// directly, so it must be assigned before they run; ConRun_TargetFind overwrites it for
    /// MonsterBool characters in TYPE_GAME_PLAY_ING.
    /// </summary>
    public GameObject Monster_01;
    /// <summary>
    /// Current chase target chosen by ConRun_TargetFind; null means no living target was found in
    /// range. RUN_MAINSTATE and CONRUN_MAINSTATE in ControlPro treat null as arrival and start
    /// attacking on the spot.
    /// </summary>
    public GameObject CONRUN_TargetMonster;
    //EffecT
    public Transform Eff_Prefab;
    public Transform Eff_Move_Non_Prefab;
    /// <summary>
    /// Marks the enemy side: ConRun_TargetFind then searches VcPartyChar, BossAutoPro and
    /// PvPAutoDum run their AI, CharAutoPro does nothing, and hits neither cause a flinch nor call
    /// DumScripts.VibRateStart.
    /// </summary>
    public bool MonsterBool;
    public Transform Def_Eff_Prefab;
    public Transform Kic_Eff_Prefab;
    public Transform kic_Eff_ground_Prefab;
    public Transform Std_eff;
    public Transform CharHead;
    public ArrayList Parts_List = new ArrayList();
    /// <summary>
    /// Seconds left on the hit flash; Kic_Meterial_shader arms it to 0.1 and
    /// kic_Meterial_shaderReset counts it down, pinning any value at or below 0 to 0.
    /// </summary>
    public float Kic_shader_time = -0.1f;
    public Transform ConAttEffect01;
    public Transform CM1_Skill1_Eff;
    public Transform CM1_Skill3_Eff;
    public Transform char3ConAttEffect01;
    public Transform CoongEff;
    public Transform BingAttEff;
    public Transform Spe_Start_Eff;
    public Transform CM1_ATT2_Eff1;
    public Transform CM1_ATT5_Eff1;
    public Transform CW2_Skill3_Eff_move_Non;
    public Transform CM2_Def_Eff;
    public Transform CM2_Skill1_Eff;
    public Transform CM2_Att3_Eff1;

    /// <summary>
    /// Speed multiplier for the run clip: 1 normally, 1.5 while MoveSpeedUp is active.
    /// </summary>
    public float Movebuff = 1f;
    public Transform Hill_Eff01;
    public Transform Finish01_Eff;

    /// <summary>
    /// Seconds left on the MoveSpeedUp boost, decremented every frame by BuffPro whether or not a
    /// boost is active.
    /// </summary>
    public float MoveSpeedUpTime = 10.0f;
    public Transform DrawUICharTrasfrom;
    public Transform DrawDMGTrasfrom;
    /// <summary>
    /// NGUI camera of the HP bar's layer; together with worldCam it maps the character's world
    /// position into UI space.
    /// </summary>
    Camera guiCam;
    public Camera worldCam;
    /// <summary>
    /// Per-character index that Collide reads when choosing the PvP dummy's slot-3 skill.
    /// </summary>
    public int charindexVal;
    public bool PvPEnemyCharBool;
    public Transform Parts_1;
    public Transform Parts_2;
    public Transform Parts_3;
    public Transform Parts_4;
    public Transform Parts_5;
    public Transform Parts_6;
    public Transform Parts_7;
    public Transform Parts_8;
    public Transform Parts_9;
    public Transform Parts_10;
    public Shader Parts_moterial_Shader;
    /// <summary>
    /// The shader restored after the hit flash, captured from the first part that gets flashed.
    /// </summary>
    public Shader temp_Shader;
    /// <summary>
    /// Rate for the Lerp approach in RUN and CONRUN, and the PvP dummy's speed in units per second.
    /// </summary>
    private float MoveSpeed = 4.0f;    
    /// <summary>
    /// Units per second for the AI's approach and hover movement in ControlPro.
    /// </summary>
    private float MoveVicintySpeed = 4.5f;

    /// <summary>
    /// Combo step, from 0 (not started) to 5 (last hit queued); ConAtt_Message advances it and the
    /// return to STD resets it.
    /// </summary>
    public int conatt_cnt = 0;
    public bool MoveSpeedUpBool;
    public Transform Att_02_Eff01;
    public Transform Att_02_Eff02;
    public Transform Special_Char3_Eff01;
    public Transform Att_buff_Effect_01;
    public Transform Att_buff_Effect_02;
    /// <summary>
    /// True once CharAutoPro has turned toward the target for the current combo step;
    /// ConAtt_Message clears it on every advance so the next step turns once again.
    /// </summary>
    public bool AutoConnAttDirect_Bool = false;
    /// <summary>
    /// Enables CharAutoPro every frame.
    /// </summary>
    public bool Battle_Save_Item_Auto;
    /// <summary>
    /// When set, Update runs PvPAutoDum in place of ControlPro and BossAutoPro.
    /// </summary>
    public bool Battle_PVP_ATM_DUMBool;
    /// <summary>
    /// Countdown in seconds between BossAutoPro decisions, reset to 1 after each one.
    /// </summary>
    float actionTime = 1.0f;


    /// <summary>
    /// Current state as a TYPE_MAINSTATE value. Start sets the first one, and other characters read
    /// it to skip dead targets.
    /// </summary>
    public int MainState;
    /// <summary>
    /// Time scale applied to the MoveSpeedUpTime countdown in BuffPro.
    /// </summary>
    private float tm = 1;

    //PVP
    public Transform Party_HP_Panel;
    //props
    public bool Special_Speed_Up;
    /// <summary>
    /// Invincibility flag. Hits take the no-flinch branch of Real_MyKic_Pro, and in
    /// TYPE_GAME_PLAY_INFI_ING DMG_Pro deals 0 until Infinity_Super_count runs out.
    /// </summary>
    public bool Infinity_Super_bool;
    /// <summary>
    /// Marks a friend character whose HP Drawhpbar_NGUI mirrors into Party_HP_Panel.
    /// </summary>
    public bool FriCharMainBool;
    public float Infinity_Super_count;

    private float Frollsize = 2.0f;
    private float rotatespeed = 10.5f;
    /// <summary>
    /// PvPAutoDum's movement cycle timer, counting from 2 down to 0 seconds.
    /// </summary>
    public float AUTOMOVE_Direct_Timer = 2.0f;

    /// <summary>
    /// Clones obj at the given position and rotation and schedules the clone's GameObject for
    /// destruction after deltime seconds. It returns the Transform so callers can parent, move or
    /// configure the clone within that lifetime. obj must be a Transform; any other type makes the
    /// as-cast null and the Destroy line throw.
    /// </summary>
    public Transform InstantiateDel(UnityEngine.Object obj, Vector3 pion, Quaternion Qt,  float deltime) 
    {
        Transform tr = Instantiate(obj, pion,Qt) as Transform;
        Destroy(tr.gameObject, deltime);
        return tr;
    }


    /// <summary>
    /// Applies the lighter camera blur only when this object is RealDumMain.MainChar or its
    /// Monster_01, so other characters do not blur the shared Main Camera.
    /// </summary>
    public void SetShotMotionBlur()
    {
        if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar == gameObject || GameObject.Find("Dumi").GetComponent<RealDumMain>().Monster_01 == gameObject)
        {
            GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().SetMotionBlur(0.2f, 0.05f);
        }
     }


    /// <summary>
    /// Same gate with larger values. Att_Message and ConAtt_Message call it in TYPE_GAME_PLAY_ING
    /// when a run toward a target starts, and OffMotionBlur is called when the run turns into an
    /// attack.
    /// </summary>
    public void SetBigMotionBlur()
    {
        if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar == gameObject || GameObject.Find("Dumi").GetComponent<RealDumMain>().Monster_01 == gameObject)
        {
            GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().SetMotionBlur(0.4f, 0.2f);
        }
     }

    


    /// <summary>
    /// Only the object named charmain changes the camera field of view; FOV_out follows the same
    /// rule.
    /// </summary>
    public void FOV_in()
    {
        if (gameObject.name == "charmain")
        {
            GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().SetfieldOfViewIn();
        }
    }

    /// <summary>
    /// Widens the field of view with the distance to Monster_01: a distance d gives (d / 4 + 1) *
    /// 15. So 0 units gives 15, 8 units gives 45 and 20 units gives 90. Update calls this every
    /// frame for charmain in PvP practice.
    /// </summary>
    public void FOV_PVPATM()
    {
        float tempDistance = Vector3.Distance(gameObject.transform.position, Monster_01.transform.position);
        tempDistance = tempDistance / 4f + 1f;
        float finalFOV = tempDistance * 15f;
        GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().SetfieldOfViewPvPAtm(finalFOV);
    }




    /// <summary>
    /// ControlPro calls this every frame while standing, running to attack or in a combo, so the
    /// camera request repeats each frame. It is skipped for characters other than charmain and
    /// while BATTLE_MODE_DMS is PVP_ATM_BATTLE.
    /// </summary>
    public void FOV_std()
    {
        if (gameObject.name == "charmain" && GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS != (int)DumScripts.BATTLE_STATE_DMS.PVP_ATM_BATTLE)
        {
            GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().SetfieldOfViewStd();
        }
    }
    /// <summary>
    /// Run counterpart of FOV_std, called each frame from ControlPro in JOYSTIC_MOVE and in both
    /// auto-move states, under the same name and mode check.
    /// </summary>
    public void FOV_Run()
    {
        if (gameObject.name == "charmain"  && GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS != (int)DumScripts.BATTLE_STATE_DMS.PVP_ATM_BATTLE)
        {
            GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().SetfieldOfViewRun();
        }
    }
    public void FOV_out()
    {
        if (gameObject.name == "charmain")
        {
            GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().SetfieldOfViewOut();
        }
    } 



    /// <summary>
    /// Starts the hit flash: every non-null part gets Parts_moterial_Shader, and Kic_shader_time is
    /// armed to 0.1 seconds. The original shader is captured only while temp_Shader is null, so a
    /// second hit during the flash does not record the flash shader as the one to restore. Each
    /// part needs a SkinnedMeshRenderer; reading .material gives that renderer its own material
    /// instance, so other objects sharing the material keep their shader.
    /// </summary>
    public void Kic_Meterial_shader()
    {
        Kic_shader_time = 0.1f;
        int tempInt = Parts_List.Count;
        for (int i = 0; i < tempInt; i++) {
            Transform sample = (Transform)Parts_List[i];
            if (sample != null) {
                if (temp_Shader == null) {
                    temp_Shader = sample.GetComponent<SkinnedMeshRenderer>().material.shader;
                }
                sample.GetComponent<SkinnedMeshRenderer>().material.shader = Parts_moterial_Shader;
            }
        }
    }

    /// <summary>
    /// Runs every frame from Update and ends the flash once the timer crosses zero. With 0.1
    /// seconds and frames of 0.033 seconds, the timer goes 0.067, 0.034, 0.001, then -0.032, so the
    /// parts get temp_Shader back on the fourth frame and the timer is pinned at 0.
    /// </summary>
    public void kic_Meterial_shaderReset()
    {
        if (Kic_shader_time > 0)
        {
            Kic_shader_time -= Time.deltaTime;
            if (Kic_shader_time <= 0)
            {
                int tempInt = Parts_List.Count;
                for (int i = 0; i < tempInt; i++) {
                    Transform sample = (Transform)Parts_List[i];
                    if (sample != null) {
                        sample.GetComponent<SkinnedMeshRenderer>().material.shader = temp_Shader;
                    }
                }
                Kic_shader_time = 0;
            }
        }
        else
        {
            // Leftover negatives, such as the field's starting value of -0.1, are pinned to 0 so
            // the timer reads as idle.
            Kic_shader_time = 0;
        }
    }


    /// <summary>
    /// Maps a clip number to Char_Sound_1 through Char_Sound_20 and plays it; 0, negatives and
    /// numbers above 20 match no case and play nothing. Real_MyKic_Pro uses 11 for a blocked hit,
    /// 16 for a hit during an action, and 17 followed by 12 for an ordinary hit.
    /// </summary>
    public void SoundOneStart(int num)
    {
        switch (num) {
        case 1:
            SoundOnePlay(Char_Sound_1);
            break;
        case 2:
            SoundOnePlay(Char_Sound_2);
            break;
        case 3:
            SoundOnePlay(Char_Sound_3);
            break;
        case 4:
            SoundOnePlay(Char_Sound_4);
            break;
        case 5:
            SoundOnePlay(Char_Sound_5);
            break;
        case 6:
            SoundOnePlay(Char_Sound_6);
            break;
        case 7:
            SoundOnePlay(Char_Sound_7);
            break;
        case 8:
            SoundOnePlay(Char_Sound_8);
            break;
        case 9:
            SoundOnePlay(Char_Sound_9);
            break;
        case 10:
            SoundOnePlay(Char_Sound_10);
            break;
        case 11:
            SoundOnePlay(Char_Sound_11);
            break;
        case 12:
            SoundOnePlay(Char_Sound_12);
            break;
        case 13:
            SoundOnePlay(Char_Sound_13);
            break;
        case 14:
            SoundOnePlay(Char_Sound_14);
            break;
        case 15:
            SoundOnePlay(Char_Sound_15);
            break;
        case 16:
            SoundOnePlay(Char_Sound_16);
            break;
        case 17:
            SoundOnePlay(Char_Sound_17);
            break;
        case 18:
            SoundOnePlay(Char_Sound_18);
            break;
        case 19:
            SoundOnePlay(Char_Sound_19);
            break;
        case 20:
            SoundOnePlay(Char_Sound_20);
            break;
        }


    }

    /// <summary>
    /// PlayOneShot lets several clips overlap on this object's AudioSource instead of cutting the
    /// previous one off. The object must have an AudioSource.
    /// </summary>
    public void SoundOnePlay(AudioClip Sound_ed)
    {
        GetComponent<AudioSource>().PlayOneShot(Sound_ed);
    }

    /// <summary>
    /// Starts the single strong attack: the character runs toward a living target within 4 units in
    /// RUN_MAINSTATE, and ControlPro or Collide turns the run into Att_ani. Calls made while
    /// rolling, attacking or in the buff animation are ignored, so repeated presses cannot restart
    /// the run.
    /// </summary>
    public void Att_Message()
    {
        if (MainState == (int)TYPE_MAINSTATE.FROLL_MAINSTATE)
            return;
        if (MainState == (int)TYPE_MAINSTATE.ATT_MAINSTATE || MainState == (int)TYPE_MAINSTATE.Buff_Start_MAINSTATE)
            return;

        // Halts any path the NavMeshAgent was following before ControlPro takes over movement for
        // the run.
        gameObject.GetComponent<NavMeshAgent>().Stop();

        ConRun_TargetFind(4f);

        MainState = (int)TYPE_MAINSTATE.RUN_MAINSTATE;
        GetComponent<Animation>().Play("run");
        // The run clip plays at twice Movebuff: 2 normally, 3 while MoveSpeedUp is active.
        GetComponent<Animation>()["run"].speed = 2 * Movebuff;
        
        if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_ING)
        {
            SetBigMotionBlur();
        }
    }




    /// <summary>
    /// The heal effect is parented to the character so it follows movement, and is removed after 2
    /// seconds.
    /// </summary>
    public void Effect_Hill()
    {

        Transform EF_Ins = InstantiateDel(Hill_Eff01, BNkicpoint.transform.position, Quaternion.identity,2.0f);
        EF_Ins.parent = gameObject.transform;
    }

	/// <summary>
	/// Chooses CONRUN_TargetMonster within FindDis units, with a different rule for each
	/// BATTLE_MODE_DMS; in any mode not listed, the previous target is left untouched. Callers pass
	/// 3 to 5 for contact ranges, 10 for aiming throws, and 50 or 200 for wide searches, then test
	/// the field for null.
	/// </summary>
	public void ConRun_TargetFind(float FindDis)
	{
		if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_ING)
        {
            // In TYPE_GAME_PLAY_ING the search starts with no target. A MonsterBool character
            // scans VcPartyChar for the nearest living member inside FindDis and copies it into
            // Monster_01 as well. If none qualifies, Monster_01 keeps its old value while the
            // target stays null.
            CONRUN_TargetMonster = null;
            if (MonsterBool == true)
            {
				int tempInt = GameObject.Find("Dumi").GetComponent<RealDumMain>().VcPartyChar.Count;
				float tempDis = 0;
				for (int i = 0; i < tempInt; i++)
				{
					GameObject tempTarget = GameObject.Find("Dumi").GetComponent<RealDumMain>().VcPartyChar[i] as GameObject;
					if (tempTarget.GetComponent<RealCharNomal>().MainState != (int)TYPE_MAINSTATE.DEAD_MAINSTATE &&
                        tempTarget.GetComponent<RealCharNomal>().MainState != (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE)
                    {
                        float GoDistance = Vector3.Distance(tempTarget.transform.position, transform.position);
                        if (GoDistance < FindDis)
                        {
                            // The nearest member wins. With members at 3.0 and 2.5 units and
                            // FindDis 4, the first sets tempDis to 3.0 and the second replaces it
                            // because 3.0 > 2.5. On equal distance the earlier list entry stays.
                            if (CONRUN_TargetMonster == null)
                            {
                                CONRUN_TargetMonster = tempTarget;
                                Monster_01 = tempTarget;
                                tempDis = GoDistance;
                            }
                            else
                            {
                                if (tempDis > GoDistance)
                                {
                                    CONRUN_TargetMonster = tempTarget;
                                    Monster_01 = tempTarget;
                                    tempDis = GoDistance;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A player-side character only ever targets Monster_01, and only while it is alive
                // and closer than FindDis.
                if (Monster_01.GetComponent<RealCharNomal>().MainState != (int)TYPE_MAINSTATE.DEAD_MAINSTATE &&
                    Monster_01.GetComponent<RealCharNomal>().MainState != (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE)
                {
                    float GoDistance = Vector3.Distance(Monster_01.transform.position, transform.position);
                    if (GoDistance < FindDis)
                    {
                        CONRUN_TargetMonster = Monster_01;
                    }
                }
            }
        }
        else if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_SELECT3_PVP_PRAC)
        {
            // In PvP practice, Monster_01 stays a valid target during DEAD_MAINSTATE and is
            // dropped only once it reaches DEAD_STOP_MAINSTATE.
            CONRUN_TargetMonster = null;
            if (Monster_01.GetComponent<RealCharNomal>().MainState == (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE)
            {
                CONRUN_TargetMonster = null;
            }
            else
            {
                float GoDistance = Vector3.Distance(Monster_01.transform.position, transform.position);
                if (GoDistance < FindDis)
                {
                    CONRUN_TargetMonster = Monster_01;
                }
            }
        }
        else if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_MISSION_ING || GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_INFI_ING)
        {
            // Mission and infinite modes search VcMonster, whose entries must carry RealMobNomal;
            // monsters in DYING_MAINSTATE or in state 12 are skipped. The current target is not
            // cleared first. Once any monster is in range, a current target that is still alive is
            // kept and the method returns, even if it is farther away or outside FindDis.
            // Otherwise, the first living in-range monster in list order becomes the target.
            bool mSearchBool = false;

			int tempInt = GameObject.Find("Dumi").GetComponent<RealDumMain>().VcMonster.Count;
			float tempDis = 0;
			for (int i = 0; i < tempInt; i++)
			{
				GameObject tempTarget = GameObject.Find("Dumi").GetComponent<RealDumMain>().VcMonster[i] as GameObject;
				if (tempTarget.GetComponent<RealMobNomal>().MainState != (int)RealMobNomal.TYPE_STATE.DYING_MAINSTATE && tempTarget.GetComponent<RealMobNomal>().MainState != 12)
				{
					float GoDistance = Vector3.Distance(tempTarget.transform.position, transform.position);
					if (GoDistance < FindDis)
					{
						mSearchBool = true;
						if (CONRUN_TargetMonster != null)
						{
							if (CONRUN_TargetMonster.GetComponent<RealMobNomal>().MainState != (int)RealMobNomal.TYPE_STATE.DYING_MAINSTATE && CONRUN_TargetMonster.GetComponent<RealMobNomal>().MainState != 12)
							{
								return;
							}
							else
							{
								CONRUN_TargetMonster = null;
							}
						}
						if (CONRUN_TargetMonster == null)
						{
							CONRUN_TargetMonster = tempTarget;
							tempDis = GoDistance;
						}
						else
						{
							if (tempDis > GoDistance)
							{
								CONRUN_TargetMonster = tempTarget;
								tempDis = GoDistance;
							}
						}
					}
				}
			}
			
            
			// If no monster at all was inside FindDis, the target is cleared, even when the old
			// one is still alive.
			if (mSearchBool == false)
			{
				CONRUN_TargetMonster = null;
			}
		}
	}




    /// <summary>
    /// Advances the five-step combo one step per call, tracked in conatt_cnt. Calls are ignored
    /// while rolling or still running in, so presses during the approach cannot skip steps.
    /// Battle_Stat.NomalAttAction runs on every accepted call, including calls at step 5 that
    /// change nothing else. ControlPro returns the character to STD and resets conatt_cnt once std
    /// plays or nothing plays.
    /// </summary>
    public void ConAtt_Message()
    {
        if (MainState == (int)TYPE_MAINSTATE.FROLL_MAINSTATE)
            return;
        if (MainState == (int)TYPE_MAINSTATE.CONRUN_MAINSTATE)
            return;

        //New BattleStat
        gameObject.GetComponent<Battle_Stat>().NomalAttAction();


        // Step 0: in mission, PvP practice and infinite modes, a character under joystick control
        // keeps its current CONRUN_TargetMonster without a new search; otherwise a target within 4
        // units is looked up.
        if (conatt_cnt == 0)
        {
            if ((GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_MISSION_ING ||
            		   GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_SELECT3_PVP_PRAC ||
                       GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_INFI_ING)
                && MainState == (int)TYPE_MAINSTATE.JOYSTIC_MOVE)
            {
            }
            else
            {
                ConRun_TargetFind(4f);
            }
            // Switching to CONRUN_MAINSTATE hands movement to ControlPro, which lerps toward the
            // target or, if there is none, starts conatt_1 on the next frame.
            MainState = (int)TYPE_MAINSTATE.CONRUN_MAINSTATE;
            if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_ING)
            {
                SetBigMotionBlur();
            }

            conatt_cnt++;
            GetComponent<Animation>().Play("run");
            // In PvP practice the run clip keeps whatever speed it already had.
            if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS != (int)TYPE_GAME.TYPE_GAME_SELECT3_PVP_PRAC)
            {
                GetComponent<Animation>()["run"].speed = 2 * Movebuff;
            }
        }
        else if (conatt_cnt == 1)
        {
            MainState = (int)TYPE_MAINSTATE.CONATT_MAINSTATE;
            // The state becomes CONATT_MAINSTATE even when conatt_1 is not playing yet. That ends
            // the CONRUN approach in ControlPro while conatt_cnt stays at 1, so an early press
            // does not advance the combo.
            if (GetComponent<Animation>().IsPlaying("conatt_1"))
            {
                conatt_cnt = 2;
                AutoConnAttDirect_Bool = false;
                if (charindexVal == 3)
                {
                    GetComponent<Animation>().CrossFadeQueued("conatt_2", 0.3f);
                }
                else
                {
                    GetComponent<Animation>().CrossFadeQueued("conatt_2", 0.3f);
                }
            }
        }
        else if (conatt_cnt == 2)
        {
            MainState = (int)TYPE_MAINSTATE.CONATT_MAINSTATE;
            // Every later step follows the same rule. It advances only while the previous clip
            // plays, clears AutoConnAttDirect_Bool so CharAutoPro turns toward the target once
            // more, and queues the next clip to cross-fade in over 0.3 seconds when the current
            // one ends.
            if (GetComponent<Animation>().IsPlaying("conatt_2"))
            {
                conatt_cnt = 3;
                AutoConnAttDirect_Bool = false;
                GetComponent<Animation>().CrossFadeQueued("conatt_3", 0.3f);
            }
        }
        else if (conatt_cnt == 3)
        {
            MainState = (int)TYPE_MAINSTATE.CONATT_MAINSTATE;
            if (GetComponent<Animation>().IsPlaying("conatt_3"))
            {
                conatt_cnt = 4;
                AutoConnAttDirect_Bool = false;
                GetComponent<Animation>().CrossFadeQueued("conatt_4", 0.3f);
            }
        }
        else if (conatt_cnt == 4)
        {
            MainState = (int)TYPE_MAINSTATE.CONATT_MAINSTATE;
            if (GetComponent<Animation>().IsPlaying("conatt_4"))
            {
                conatt_cnt = 5;
                AutoConnAttDirect_Bool = false;
                GetComponent<Animation>().CrossFadeQueued("conatt_5", 0.3f);
                // std is queued after the last hit so that ControlPro and PvPAutoDum can detect
                // the end of the combo with IsPlaying("std"). Step 5 has no branch, so further
                // calls only repeat NomalAttAction.
                GetComponent<Animation>().CrossFadeQueued("std", 0.2f);
            }
        }
    }






    /// <summary>
    /// Grants a temporary speed boost. Movebuff 1.5 scales run clips,
    /// UMJDemo_PlayerController.MoveStrength is multiplied by 1.5, and MoveSpeedUpTime restarts at
    /// 10 seconds for BuffPro. While a boost is active, further calls are ignored, so the
    /// multiplier never stacks and the timer is not extended. On expiry BuffPro divides by 1.5, so
    /// 4 becomes 6 and then 4 again.
    /// </summary>
    public void MoveSpeedUp()
    {
        if (MoveSpeedUpBool == false)
        {
            gameObject.GetComponent<NavMeshAgent>().Stop();
            Movebuff = 1.5f;
            gameObject.GetComponent<UMJDemo_PlayerController>().MoveStrength = gameObject.GetComponent<UMJDemo_PlayerController>().MoveStrength * 1.5f;
            GetComponent<Animation>()["run"].speed = 1f * Movebuff;
            MoveSpeedUpBool = true;
            MoveSpeedUpTime = 10;
        }
    }

    //회피
    public void FRoll_Message()
    {
        // A roll is refused while already rolling, dead or in the buff animation. During the roll,
        // ControlPro sets every living monster's NavMeshAgent radius to 0 and restores it when the
        // FRoll clip ends.
        if (MainState != (int)TYPE_MAINSTATE.FROLL_MAINSTATE && MainState != (int)TYPE_MAINSTATE.DEAD_MAINSTATE 
            && MainState != (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE && MainState != (int)TYPE_MAINSTATE.Buff_Start_MAINSTATE)
        {
            gameObject.GetComponent<NavMeshAgent>().Stop();

            MainState = (int)TYPE_MAINSTATE.FROLL_MAINSTATE;
            System.Random TempSeed = new System.Random((int)System.DateTime.Now.Ticks);            
            GetComponent<Animation>().Play("FRoll");
        }
    }


    //방어
    public void Def_Message()
    {   //회피중이 아닐때만
        // Refused in the same states as a roll. In DEF_MAINSTATE, ControlPro drains SP, and hits
        // reaching Real_MyKic_Pro go through DMG_Pro's block divisor instead of causing a flinch.
        if (MainState == (int)TYPE_MAINSTATE.FROLL_MAINSTATE || MainState == (int)TYPE_MAINSTATE.DEAD_MAINSTATE 
            || MainState == (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE 
            || MainState == (int)TYPE_MAINSTATE.Buff_Start_MAINSTATE)
            return;
        gameObject.GetComponent<NavMeshAgent>().Stop();

        MainState = (int)TYPE_MAINSTATE.DEF_MAINSTATE;
        GetComponent<Animation>().Play("Def_ani");
    }




    //마법
    public void Magic_Message()
    {
        // Enters MAGIC_MAINSTATE with Magic_ani; ControlPro or PvPAutoDum returns the character to
        // STD once no clip is playing.
        if (MainState == (int)TYPE_MAINSTATE.FROLL_MAINSTATE || MainState == (int)TYPE_MAINSTATE.DEAD_MAINSTATE 
            || MainState == (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE 
            || MainState == (int)TYPE_MAINSTATE.Buff_Start_MAINSTATE)
            return;
        gameObject.GetComponent<NavMeshAgent>().Stop();

        MainState = (int)TYPE_MAINSTATE.MAGIC_MAINSTATE;
        GetComponent<Animation>().Play("Magic_ani");
    }


    /// <summary>
    /// Heals a living player-side character by half its MAXHP, rounded down by integer division and
    /// capped at MAXHP. With MAXHP 101 and HP 30 the result is 80; with HP 90 it is capped at 101.
    /// MonsterBool and dead characters get neither the heal nor the effect.
    /// </summary>
    public void Action_Hill_Start()
    {
        if (MonsterBool == false && MainState != (int)TYPE_MAINSTATE.DEAD_MAINSTATE && 
            MainState != (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE)
        {
            int tempHP = gameObject.GetComponent<Battle_Stat>().MAXHP / 2;
            gameObject.GetComponent<Battle_Stat>().HP = gameObject.GetComponent<Battle_Stat>().HP + tempHP;
            if (gameObject.GetComponent<Battle_Stat>().HP > gameObject.GetComponent<Battle_Stat>().MAXHP)
            {
                gameObject.GetComponent<Battle_Stat>().HP = gameObject.GetComponent<Battle_Stat>().MAXHP;
            }
            Effect_Hill();
        }
    }


    /// <summary>
    /// Auto-play skill picker that always acts on RealDumMain.MainChar, whichever object it runs
    /// on. An enabled special button wins: it is disabled, its Sprite_ani2 child is hidden, HitCnt
    /// is reset and the buff starts. Otherwise slots 0 to 4 are tried in order, and the first one
    /// for which SkillAction returns true is dispatched by comparing UserMon[0, 1] with 82, 99 and
    /// 94. It returns true whenever a branch was taken, even if that value matched none of the
    /// three.
    /// </summary>
    public bool Skill_Auto_Run()
    {
        bool mReturn = false;
        if (GameObject.Find("Special_Button").GetComponent<UIImageButton>().isEnabled == true)
        {
            GameObject.Find("Special_Button").GetComponent<UIImageButton>().isEnabled = false;
            GameObject.Find("Special_Button").transform.FindChild("Sprite_ani2").gameObject.SetActive(false);
            GameObject.Find("Dumi").GetComponent<RealDumMain>().HitCnt = 0;
            GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Char_Buff_Message();
            mReturn = true;
        }
        else if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<Battle_Stat>().SkillAction(0))
        {
            // The same slot leads to different actions per value: slot 0 runs Att_Message for 82,
            // Special_AttStart for 99 and skill_1 for 94.
            if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 82)
            {
                GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Att_Message();
            }
            else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 99)
            {
                GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Special_AttStart();
            }
            else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 94)
            {
                GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Skill_Run(1);
            }
            mReturn = true;
        }
        else if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<Battle_Stat>().SkillAction(1))
        {
            if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 82)
            {
                GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Skill_Run(1);
            }
            else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 99)
            {
                GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Att_Message();
            }
            else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 94)
            {
                GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Magic_Message();
            }
            mReturn = true;
        }
        else if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<Battle_Stat>().SkillAction(2))
        {
            if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 82)
            {
                GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Skill_Run(2);
            }
            else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 99)
            {
                GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Magic_Message();
            }
            else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 94)
            {
                GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Att_Message();
            }
            mReturn = true;
        }
        else if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<Battle_Stat>().SkillAction(3))
        {
            if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 82)
            {
                GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Throw_Message();
            }
            else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 99)
            {
                GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Throw_Message();
            }
            else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 94)
            {
                GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Def_Message();
            }
            mReturn = true;
        }
        else if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<Battle_Stat>().SkillAction(4))
        {
            if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 82)
            {
                GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Special_AttStart();
            }
            else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 99)
            {
                GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Skill_Run(3);
            }
            else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 94)
            {
                GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Special_AttStart();
            }
            mReturn = true;
        }

        return mReturn;
    }
    /// <summary>
    /// Plays the clip named skill_ followed by the number, so Skill_Run(2) needs a clip called
    /// skill_2. Refused in the same states as Def_Message; ControlPro returns the character to STD
    /// when the clip ends.
    /// </summary>
    public void Skill_Run(int skillnum)
    {
        if (MainState == (int)TYPE_MAINSTATE.FROLL_MAINSTATE || MainState == (int)TYPE_MAINSTATE.DEAD_MAINSTATE 
            || MainState == (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE 
            || MainState == (int)TYPE_MAINSTATE.Buff_Start_MAINSTATE)
            return;

        gameObject.GetComponent<NavMeshAgent>().Stop();

        MainState = (int)TYPE_MAINSTATE.Skill_MAINSTATE;
        GetComponent<Animation>().Play("skill_" + skillnum);
    }


    //던진다.
    public void Throw_Message()
    {
        // Refused in the same states as the other actions.
        if (MainState == (int)TYPE_MAINSTATE.FROLL_MAINSTATE || MainState == (int)TYPE_MAINSTATE.DEAD_MAINSTATE 
            || MainState == (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE 
            || MainState == (int)TYPE_MAINSTATE.Buff_Start_MAINSTATE)
            return;

        gameObject.GetComponent<NavMeshAgent>().Stop();

        MainState = (int)TYPE_MAINSTATE.THROW_MAINSTATE;
        GetComponent<Animation>().Play("Throw_ani");
        // In TYPE_GAME_PLAY_ING the character keeps its facing. In other modes it turns toward any
        // target within 10 units, which the non-targeted projectile then follows, since it copies
        // the character's rotation.
        if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_ING)
        {
        }
        else
        {
            ConRun_TargetFind(10f);
            if(CONRUN_TargetMonster != null)
            {
                gameObject.transform.LookAt(CONRUN_TargetMonster.transform);
            }
        }
    }



    /// <summary>
    /// Spawns the special-start effect where the character stands; it is removed after 3 seconds.
    /// </summary>
    public void Spe_Start_Eff_Meth()
    {
        Transform EF_Ins = InstantiateDel(Spe_Start_Eff, gameObject.transform.position, gameObject.transform.localRotation,3f);
    }

    /// <summary>
    /// Starts the special attack. Unlike the other action methods it checks no state, so it
    /// replaces a roll, a block or the buff state too. ControlPro switches straight to std once the
    /// spe clip ends.
    /// </summary>
    public void Special_AttStart()
    {
        gameObject.GetComponent<NavMeshAgent>().Stop();

        MainState = (int)TYPE_MAINSTATE.SPECIAL_ATT_MAINSTATE;
          gameObject.animation.Play("spe");
    }







    public void CM2_Def_Eff_Start()
    {
        Transform EF_Ins = InstantiateDel(CM2_Def_Eff, gameObject.transform.position, Quaternion.identity, 2f);
    }


    /// <summary>
    /// The skill effect becomes a child of the character and copies its rotation, so it moves and
    /// turns with it for 2 seconds.
    /// </summary>
    public void CM2_Skill1_Eff_Start()
    {
        Transform EF_Ins = InstantiateDel(CM2_Skill1_Eff, gameObject.transform.position, Quaternion.identity,2f);
        EF_Ins.parent = gameObject.transform;
        EF_Ins.transform.rotation = gameObject.transform.rotation;
    }


    /// <summary>
    /// Launches a non-targeted projectile from BNkicpoint carrying this character's Battle_Stat and
    /// owner, with Bing_stern_bool set. The rotation is copied before SetEff runs. charbool is true
    /// only for the object named charmain. The clone is destroyed after 3 seconds.
    /// </summary>
    public void CW2_Skill3_Eff_NonTarget_Start()
    {
        Transform EF_Ins = InstantiateDel(CW2_Skill3_Eff_move_Non, BNkicpoint.transform.position, Quaternion.identity,3f);
        EF_Ins.GetComponent<Eff_Move_NonTarget_Script>().char_Battle_Stat = gameObject.GetComponent<Battle_Stat>();
        EF_Ins.GetComponent<Eff_Move_NonTarget_Script>().MomGameObject = gameObject;

        EF_Ins.GetComponent<Eff_Move_NonTarget_Script>().Bing_stern_bool = true;

        EF_Ins.transform.rotation = gameObject.transform.rotation;
        EF_Ins.GetComponent<Eff_Move_NonTarget_Script>().SetEff();
        if (gameObject.name == "charmain")
            EF_Ins.GetComponent<Eff_Move_NonTarget_Script>().charbool = true;
        else
            EF_Ins.GetComponent<Eff_Move_NonTarget_Script>().charbool = false;

    }



    /// <summary>
    /// Plain non-targeted throw that Throw_Eff_Start uses outside TYPE_GAME_PLAY_ING and PvP
    /// practice. The setup matches the CW2 variant but without Bing_stern_bool, and the clone lives
    /// 1.5 seconds.
    /// </summary>
    public void Throw_Eff_NonTarget_Start()
    {
        Transform EF_Ins = InstantiateDel(Eff_Move_Non_Prefab, BNkicpoint.transform.position, Quaternion.identity, 1.5f);
        
        EF_Ins.GetComponent<Eff_Move_NonTarget_Script>().char_Battle_Stat = gameObject.GetComponent<Battle_Stat>();
        EF_Ins.GetComponent<Eff_Move_NonTarget_Script>().MomGameObject = gameObject;
        EF_Ins.transform.rotation = gameObject.transform.rotation;
        EF_Ins.GetComponent<Eff_Move_NonTarget_Script>().SetEff();
        if (gameObject.name == "charmain")
            EF_Ins.GetComponent<Eff_Move_NonTarget_Script>().charbool = true;
        else
            EF_Ins.GetComponent<Eff_Move_NonTarget_Script>().charbool = false;

    }

    /// <summary>
    /// In TYPE_GAME_PLAY_ING and PvP practice the projectile homes on Monster_01's BNkicpoint, so
    /// Monster_01 must carry RealCharNomal. This clone is made with a plain Instantiate and gets no
    /// timed destruction here.
    /// </summary>
    public void Throw_Eff_Start()
    {
        if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_ING ||
            GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_SELECT3_PVP_PRAC)
        {
            Transform EF_Ins = (Transform)UnityEngine.Object.Instantiate(Eff_Prefab, BNkicpoint.transform.position, Quaternion.identity);
            EF_Ins.GetComponent<Eff_Move_Script>().TargetPoint = Monster_01.GetComponent<RealCharNomal>().BNkicpoint;
            EF_Ins.GetComponent<Eff_Move_Script>().TargetgameObject = Monster_01;
            EF_Ins.GetComponent<Eff_Move_Script>().char_Battle_Stat = gameObject.GetComponent<Battle_Stat>();
        }
        else
        {
            Throw_Eff_NonTarget_Start();
        }
    }


    


    /// <summary>
    /// Only in TYPE_GAME_PLAY_ING: spawns at the opponent's BNkicpoint with that point's rotation,
    /// and is removed after 5 seconds.
    /// </summary>
    public void Real_Att_02_Eff01()
    {
        if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_ING)
        {
            Transform EF_Ins = InstantiateDel(Att_02_Eff01, Monster_01.GetComponent<RealCharNomal>().BNkicpoint.transform.position, Monster_01.GetComponent<RealCharNomal>().BNkicpoint.transform.rotation,5f);
        }
    }

    /// <summary>
    /// Takes x and z from the direct child Att_Col_1 and y from the character's own position, so
    /// the effect sits at the character's ground level under the collider.
    /// </summary>
    public void Real_Dia_Att_02_Eff01()
    {
        Transform EF_Ins = InstantiateDel(Att_02_Eff01, gameObject.transform.position, Quaternion.identity, 5f);
        EF_Ins.transform.position = new Vector3(gameObject.transform.FindChild("Att_Col_1").transform.position.x, gameObject.transform.position.y, gameObject.transform.FindChild("Att_Col_1").transform.position.z);
    }

    /// <summary>
    /// Dia_HeadBone is looked up scene-wide by name, so the first object found with that name gets
    /// the effect as a child.
    /// </summary>
    public void Real_Dia_Att_02_Eff02()
    {
        Transform EF_Ins = InstantiateDel(Att_02_Eff02, GameObject.Find("Dia_HeadBone").transform.position, GameObject.Find("Dia_HeadBone").transform.rotation, 5f);
        EF_Ins.parent = GameObject.Find("Dia_HeadBone").transform;
    }

    /// <summary>
    /// In TYPE_GAME_PLAY_ING the effect is parented to the opponent and follows it. Elsewhere it
    /// appears at this character's position with the opponent's rotation and stays where it was
    /// spawned.
    /// </summary>
    public void Real_Att_02_Eff02()
    {
        if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_ING)
        {
            Transform EF_Ins = InstantiateDel(Att_02_Eff02, Monster_01.transform.position, Monster_01.transform.rotation, 5f);
            EF_Ins.parent = Monster_01.transform;
        }
        else
        {
            Transform EF_Ins = InstantiateDel(Att_02_Eff02, transform.position, Monster_01.transform.rotation, 5f);
        }
    }

    /// <summary>
    /// The 180 degree turn about z flips the effect after it has taken the character's rotation.
    /// </summary>
    public void Real_char3_Att_02_Eff02()
    {
        Transform EF_Ins = InstantiateDel(Att_02_Eff02, BNkicpoint.position, gameObject.transform.localRotation, 5f);

        EF_Ins.Rotate(0, 0, 180);
    }

    /// <summary>
    /// Translate and Rotate work on the clone's own axes: it moves 1 unit forward and 0.3 right
    /// along its spawn facing, then tilts 35 degrees about its local x axis.
    /// </summary>
    public void Real_CM1_ATT2_Eff01()
    {
        Transform EF_Ins = InstantiateDel(CM1_ATT2_Eff1, gameObject.transform.position, gameObject.transform.localRotation, 3f);
        EF_Ins.transform.Translate(Vector3.forward * 1.0f);
        EF_Ins.transform.Translate(Vector3.right * 0.3f);
        EF_Ins.transform.Rotate(new Vector3(35.0f, 0.0f, 0.0f));
        
    }

    /// <summary>
    /// A short 0.3 second effect attached to the character. The 0.8 forward and 0.6 up offset uses
    /// the spawn rotation; after that, scale 0.4 and a zero local rotation line it up with the
    /// character.
    /// </summary>
    public void Real_CM2_Att3_Eff01()
    {
        Transform EF_Ins = InstantiateDel(CM2_Att3_Eff1, gameObject.transform.position, gameObject.transform.localRotation, 0.3f);
        EF_Ins.parent = gameObject.transform;
       
        EF_Ins.transform.Translate(Vector3.forward * 0.8f);
        EF_Ins.transform.Translate(Vector3.up * 0.6f);
        EF_Ins.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
        EF_Ins.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0f));

    }
    /// <summary>
    /// Placed 0.8 units in front of the character along its spawn facing.
    /// </summary>
    public void Real_CM1_ATT5_Eff01()
    {
        Transform EF_Ins = InstantiateDel(CM1_ATT5_Eff1, gameObject.transform.position, gameObject.transform.localRotation, 3f);
        EF_Ins.transform.Translate(Vector3.forward * 0.8f);
    }

    public void Real_char3_Special_Eff02()
    {
        Transform EF_Ins = InstantiateDel(Special_Char3_Eff01, gameObject.transform.position, gameObject.transform.localRotation, 3f);
    }

    /// <summary>
    /// Shares Special_Char3_Eff01 with Real_char3_Special_Eff02, but lives 2 seconds instead of 3
    /// at half scale.
    /// </summary>
    public void Real_charW2_Special_Eff02()
    {
        Transform EF_Ins = InstantiateDel(Special_Char3_Eff01, gameObject.transform.position, gameObject.transform.localRotation, 2f);
        EF_Ins.localScale = EF_Ins.localScale / 2f;
    }

    public void Real_WomanAtt_buff_Effect_01()
    {
        Transform EF_Ins = InstantiateDel(Att_buff_Effect_01, gameObject.transform.position, gameObject.transform.localRotation, 3f);
        EF_Ins.localScale = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// Spawned at BNkicpoint at double scale, whereas the first buff effect is reset to unit scale
    /// at the character's position.
    /// </summary>
    public void Real_WomanAtt_buff_Effect_02()
    {
        Transform EF_Ins = InstantiateDel(Att_buff_Effect_02, BNkicpoint.position, gameObject.transform.localRotation, 3f);
        EF_Ins.localScale = new Vector3(2, 2, 2);
    }

    public void Char3_BingAtt_Eff()
    {
        Transform EF_Ins = InstantiateDel(BingAttEff, gameObject.transform.position, gameObject.transform.localRotation, 5f);
    }

    /// <summary>
    /// Camera shake for hits, passing 0.03 here, 0.07 in SetMiddleShaking and 0.12 in SetBigShaking
    /// as the second argument. All three act only when this object is MainChar or its Monster_01.
    /// </summary>
    public void SetShotShaking(float timer)
    {
        if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar == gameObject || GameObject.Find("Dumi").GetComponent<RealDumMain>().Monster_01 == gameObject)
        {
            GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().SetShaking(timer, 0.03f);
        }
    }

    public void SetMiddleShaking(float timer)
    {
        if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar == gameObject || GameObject.Find("Dumi").GetComponent<RealDumMain>().Monster_01 == gameObject)
        {
            GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().SetShaking(timer, 0.07f);
        }
    }

    public void SetBigShaking(float timer)
    {
        if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar == gameObject || GameObject.Find("Dumi").GetComponent<RealDumMain>().Monster_01 == gameObject)
        {
            GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().SetShaking(timer, 0.12f);
        }
    }

    /// <summary>
    /// Forwards the timer to RealDumMain.Kic_Time. In PvP practice every character forwards it; in
    /// other modes only MainChar and its Monster_01 do.
    /// </summary>
    public void Kic_Time(float timer)
    {
        if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_SELECT3_PVP_PRAC)
        {
            GameObject.Find("Dumi").GetComponent<RealDumMain>().Kic_Time(timer);
        }
        else if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar == gameObject || GameObject.Find("Dumi").GetComponent<RealDumMain>().Monster_01 == gameObject)
        {
            GameObject.Find("Dumi").GetComponent<RealDumMain>().Kic_Time(timer);
        }
    }

    /// <summary>
    /// Enters the buff animation without any state check and queues std after it. ControlPro has no
    /// case for Buff_Start_MAINSTATE, so the state lasts until Char_Buff_Effect_Start sets
    /// STD_MAINSTATE. Until then Att_Message, rolls, blocks, magic, skills and throws are refused,
    /// and hits take the no-flinch branch.
    /// </summary>
    public void Char_Buff_Message()
    {
        gameObject.GetComponent<NavMeshAgent>().Stop();
        MainState = (int)TYPE_MAINSTATE.Buff_Start_MAINSTATE;
        GetComponent<Animation>().Play("buffstart");
        GetComponent<Animation>().CrossFadeQueued("std", 0.5f);
    }

    /// <summary>
    /// Applies the buff visuals and sets Special_Speed_Up. Three char_Buff_Fire clones become
    /// children of the character for 30 seconds. The first is at quarter scale with ParticleScaler
    /// at 2; the second is at 0.1 scale, raised 0.5 units; the third is at 0.2 scale, placed 0.4
    /// above the second and so 0.9 above the feet. Parenting comes before each localScale, so the
    /// scales are relative to the character.
    /// </summary>
    public void Char_Buff_Effect_Start()
    {
        Special_Speed_Up = true;
        float mPartsScale = 2;
        Transform EF_Ins_Parts = InstantiateDel(char_Buff_Fire, gameObject.transform.position, gameObject.transform.localRotation, 30f);
        EF_Ins_Parts.GetComponent<ParticleScaler>().particleScale = mPartsScale;
        EF_Ins_Parts.transform.parent = gameObject.transform;
        EF_Ins_Parts.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);

        Transform EF_Ins = InstantiateDel(char_Buff_Fire, gameObject.transform.position, gameObject.transform.localRotation, 30f);
        EF_Ins.transform.parent = gameObject.transform;
        EF_Ins.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        EF_Ins.transform.position = new Vector3(EF_Ins.transform.position.x, EF_Ins.transform.position.y + 0.5f, EF_Ins.transform.position.z);

        Transform EF_Ins_2 = InstantiateDel(char_Buff_Fire, gameObject.transform.position, gameObject.transform.localRotation, 30f);
        EF_Ins_2.transform.parent = gameObject.transform;
        EF_Ins_2.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
        EF_Ins_2.transform.position = new Vector3(EF_Ins.transform.position.x, EF_Ins.transform.position.y + 0.4f, EF_Ins.transform.position.z);
        EF_Ins_2.GetComponent<char_Buff_Script>().charPotion = gameObject.transform;
        EF_Ins_2.GetComponent<char_Buff_Script>().BNPotion = BNkicpoint;
        // Setting STD here is what releases the character from Buff_Start_MAINSTATE.
        MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
    }

    /// <summary>
    /// Receives a hit from the attacker's Battle_Stat and picks one reaction by state, in this
    /// order. Dead characters ignore it, and blocking ones take reduced damage. Characters busy in
    /// an action, or invincible, take unblocked damage with a flash but keep their state. Rolling
    /// ones take nothing, and MonsterBool characters take damage without flinching. Everyone else
    /// flinches into KIC_MAINSTATE.
    /// </summary>
    public void Real_MyKic_Pro(Battle_Stat CharBattle_Stat)
    {
        if (MainState == (int)TYPE_MAINSTATE.DEAD_MAINSTATE || MainState == (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE)
            return;

        if (this.MainState == (int)TYPE_MAINSTATE.DEF_MAINSTATE)
        {
            // A blocked hit restarts the block clip from its first frame, since the clip is
            // stopped before being played again.
            Transform EF_Ins = InstantiateDel(Def_Eff_Prefab, this.BNkicpoint.position, gameObject.transform.localRotation, 1f);
            SoundOneStart(11);
            GetComponent<Animation>().Stop("Def_ani");
            GetComponent<Animation>().Play("Def_ani");
            GameObject.Find("Dumi").GetComponent<RealDumMain>().ComboReset();
            // true selects DMG_Pro's block divisor.
            DMG_Pro(CharBattle_Stat, true);
        }
        else if (this.MainState == (int)TYPE_MAINSTATE.Buff_Start_MAINSTATE || this.MainState == (int)TYPE_MAINSTATE.ATT_MAINSTATE || this.MainState == (int)TYPE_MAINSTATE.MAGIC_MAINSTATE ||
                 this.MainState == (int)TYPE_MAINSTATE.Skill_MAINSTATE || this.MainState == (int)TYPE_MAINSTATE.CONATT_MAINSTATE || 
                 this.MainState == (int)TYPE_MAINSTATE.THROW_MAINSTATE || this.MainState == (int)TYPE_MAINSTATE.SPECIAL_ATT_MAINSTATE || Infinity_Super_bool == true)
        {
            // Infinity_Super_bool is tested after the block but before the roll, so an invincible
            // character that is rolling still goes through DMG_Pro here, which deals 0 in infinite
            // mode.
            SoundOneStart(16);
            Kic_Meterial_shader();
            InstantiateDel(Kic_Eff_Prefab, BNkicpoint.position, gameObject.transform.rotation, 2f);
            InstantiateDel(kic_Eff_ground_Prefab, gameObject.transform.position, gameObject.transform.rotation, 10f);
            GameObject.Find("Dumi").GetComponent<RealDumMain>().ComboReset();
            DMG_Pro(CharBattle_Stat,false);
            // Only player-side characters trigger DumScripts.VibRateStart.
            if (MonsterBool == false)
            {
                GameObject.Find("Dum").GetComponent<DumScripts>().VibRateStart();
            }
        }
        else if (MainState == (int)TYPE_MAINSTATE.FROLL_MAINSTATE)
        {
            // A roll avoids the damage entirely and only resets the combo.
            GameObject.Find("Dumi").GetComponent<RealDumMain>().ComboReset();
        }
        else if (MonsterBool == true)
        {
            Kic_Meterial_shader();
            InstantiateDel(Kic_Eff_Prefab, BNkicpoint.position, gameObject.transform.rotation, 2f);
            InstantiateDel(kic_Eff_ground_Prefab, gameObject.transform.position, gameObject.transform.rotation, 10f);
            SoundOneStart(17);
            SoundOneStart(12);
            // Enemy-side hits call ComboAction, where every other branch calls ComboReset.
            GameObject.Find("Dumi").GetComponent<RealDumMain>().ComboAction();
            DMG_Pro(CharBattle_Stat, false);

        }
        else
        {
            // Player-side flinch: KIC_MAINSTATE lasts until the kic clip ends, then ControlPro
            // cross-fades back to std.
            Kic_Meterial_shader();

            MainState = (int)TYPE_MAINSTATE.KIC_MAINSTATE;

            PositionReset();

            // Stopping every clip and then playing kic with StopAll restarts the flinch from its
            // first frame, even if one was already playing.
            GetComponent<Animation>().Stop();
            GetComponent<Animation>().Play("kic", PlayMode.StopAll);
            InstantiateDel(Kic_Eff_Prefab, BNkicpoint.position, gameObject.transform.rotation, 2f);
            InstantiateDel(kic_Eff_ground_Prefab, gameObject.transform.position, gameObject.transform.rotation, 10f);
            SoundOneStart(17);
            SoundOneStart(12);
            GameObject.Find("Dumi").GetComponent<RealDumMain>().ComboReset();
            DMG_Pro(CharBattle_Stat, false);
            if (MonsterBool == false)
            {
                GameObject.Find("Dum").GetComponent<DumScripts>().VibRateStart();
            }
        }
    }







    /// <summary>
    /// Applies this character's hit to Monster_01, only in TYPE_GAME_PLAY_ING; Monster_01 must
    /// carry RealCharNomal.
    /// </summary>
    public void Real_Kic_Event()
    {
        if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_ING)
        {
            Battle_Stat mBattle_Stat = gameObject.GetComponent<Battle_Stat>();
            Monster_01.GetComponent<RealCharNomal>().Real_MyKic_Pro(mBattle_Stat);
        }
    }

    /// <summary>
    /// Turns an attack collider on or off with one int: the sign is the switch and the magnitude is
    /// the child index. 2 enables Att_Col_2 and -2 disables it; 0 takes the negative path and
    /// disables Att_Col_0. charbool on CharCollCrash is true only under charmain. The direct child
    /// must exist, or Find returns null and the call throws.
    /// </summary>
    public void Att_Hit_bool(int setbool)
    {
        bool tempSetBool = false;
        if (setbool > 0)
            tempSetBool = true;
        else
        {
            setbool = setbool * -1;
            tempSetBool = false;
        }
        if (gameObject.name == "charmain")
        {
            if (gameObject.transform.FindChild("Att_Col_" + setbool).gameObject.GetComponent<CharCollCrash>() != null) 
                gameObject.transform.FindChild("Att_Col_" + setbool).gameObject.GetComponent<CharCollCrash>().charbool = true;            
        }
        else
        {
            if (gameObject.transform.FindChild("Att_Col_" + setbool).gameObject.GetComponent<CharCollCrash>() != null) 
                gameObject.transform.FindChild("Att_Col_" + setbool).gameObject.GetComponent<CharCollCrash>().charbool = false;
        }        

        gameObject.transform.FindChild("Att_Col_" + setbool).gameObject.SetActive(tempSetBool);
    }






    /// <summary>
    /// Attaches a spark effect loaded from Resources to the first scene object named Bip01 L
    /// Finger1, at that object's origin. Nothing here destroys it.
    /// </summary>
    public void HandEffect()
    {
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load("Effect/spark_fal"));
        effect.transform.parent = GameObject.Find("Bip01 L Finger1").transform;
        effect.transform.localPosition = new Vector3(0f, 0f, 0f);

    }
    /// <summary>
    /// Places a spark_act effect at that finger's world position without parenting it. The world
    /// position set last overrides the zero local position, and nothing here destroys it.
    /// </summary>
    public void HandEffect_act()
    {
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load("Effect/spark_act"));
        effect.transform.localPosition = new Vector3(0f, 0f, 0f);
        effect.transform.position = GameObject.Find("Bip01 L Finger1").transform.position;

    }


    /// <summary>
    /// Initialises battle stats, the starting state, the foot effect, the HP bar and Parts_List;
    /// Update relies on Std_eff and the bar being prepared here. A FRI_CREAT_IDLE_MAINSTATE set
    /// before Start survives, and any other state becomes STD_MAINSTATE. PvP practice overrides
    /// both with IDLE_MAINSTATE and the idle clip.
    /// </summary>
    void Start()
    {
        gameObject.GetComponent<Battle_Stat>().psion();
        if (MainState != (int)TYPE_MAINSTATE.FRI_CREAT_IDLE_MAINSTATE)
        {
            MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
        }

        if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_SELECT3_PVP_PRAC)
        {
            MainState = (int)TYPE_MAINSTATE.IDLE_MAINSTATE;
            GetComponent<Animation>().Play("idle");
        }

        // The prefab reference is replaced by its clone, so from here on Std_eff is a scene object
        // that Update moves every frame.
        Std_eff = (Transform)UnityEngine.Object.Instantiate(Std_eff, transform.position, Quaternion.identity);        
        Std_eff.parent = gameObject.transform;

        // Damage-number prefab for DrawDMG_NGUI. worldCam is the camera rendering BNkicpoint's
        // layer and projects world points to the viewport.
        DrawDMGTrasfrom = (Transform)Resources.Load("Effect/DrawDMGPrab", typeof(Transform));
        worldCam = NGUITools.FindCameraForLayer(BNkicpoint.gameObject.layer); 

        DrawUICharTrasfrom = (Transform)Resources.Load("Effect/DrawUIChar", typeof(Transform));
        // guiCam is taken from the prefab's layer before the reference is replaced by the clone.
        guiCam = NGUITools.FindCameraForLayer(DrawUICharTrasfrom.gameObject.layer);
        DrawUICharTrasfrom = (Transform)Instantiate(DrawUICharTrasfrom);
        DrawUICharTrasfrom.FindChild("Sprite_Char_CurHP").GetComponent<UISprite>().color = Color.white;
        // The bar is parented under OtherPanel only when that object exists. Drawhpbar_NGUI
        // recreates a bar only when DrawUICharTrasfrom is null, which it no longer is after this.
        if (GameObject.Find("OtherPanel") != null) 	DrawUICharTrasfrom.parent = GameObject.Find("OtherPanel").transform;
        // Same scale that Drawhpbar_NGUI applies when it creates a bar itself.
        DrawUICharTrasfrom.localScale = new Vector3(0.6360092f, 2.5f, 170f);

        // Parts_List is appended to, so after Start it holds ten entries, nulls included; the
        // shader flash skips the nulls.
        Parts_List.Add(Parts_1);
        Parts_List.Add(Parts_2);
        Parts_List.Add(Parts_3);
        Parts_List.Add(Parts_4);
        Parts_List.Add(Parts_5);
        Parts_List.Add(Parts_6);
        Parts_List.Add(Parts_7);
        Parts_List.Add(Parts_8);
        Parts_List.Add(Parts_9);
        Parts_List.Add(Parts_10);
    }

    
    /// <summary>
    /// Auto-play for player-side characters, run from Update while Battle_Save_Item_Auto is set,
    /// before ControlPro or PvPAutoDum in the same frame. It does nothing while start_ani or idle
    /// is playing. Standing characters look for a target within 50 units and path toward it; in
    /// range they start skills or the combo, and dead ones settle into DEAD_STOP_MAINSTATE.
    /// </summary>
    void CharAutoPro()
    {
        if (MonsterBool == false)
        {
            if (GetComponent<Animation>().IsPlaying("start_ani") || GetComponent<Animation>().IsPlaying("idle"))
            {
                return;
            }
            switch (MainState)
            {
                case (int)TYPE_MAINSTATE.STD_MAINSTATE:

                    ConRun_TargetFind(50.0f);
                    if (CONRUN_TargetMonster != null)
                    {
                        MainState = (int)TYPE_MAINSTATE.MOVE_CHAR_AUTOMOVE_MAINSTATE;
                        GetComponent<Animation>()["run"].speed = 1 * Movebuff;
                        GetComponent<Animation>().Play("run");
                        conatt_cnt = 0;
                    }
                    else if (GameObject.Find("Dumi").GetComponent<RealDumMain>().winpopupbool == true &&
                    GameObject.Find("Mon_Create") != null)
                    {
                        // With no target, a win popup showing and a Mon_Create object present, the
                        // character walks to Mon_Create. The NavMeshAgent is destroyed and added
                        // again, so the trip starts from a fresh agent whose destination, radius,
                        // turn speed, speed and acceleration are set right after.
                        MainState = (int)TYPE_MAINSTATE.MOVE_CHAR_AUTO_NEXTSTAGE;
                        DestroyImmediate(gameObject.GetComponent<NavMeshAgent>());
                        gameObject.AddComponent<NavMeshAgent>();
                        gameObject.GetComponent<NavMeshAgent>().destination = GameObject.Find("Mon_Create").transform.position;
                        gameObject.GetComponent<NavMeshAgent>().radius = 0.1f;
                        gameObject.GetComponent<NavMeshAgent>().angularSpeed = 2000;
                        gameObject.GetComponent<NavMeshAgent>().speed = 6.6f;
                        gameObject.GetComponent<NavMeshAgent>().acceleration = 80.4f;

                        GetComponent<Animation>()["run"].speed = 1 * Movebuff;
                        GetComponent<Animation>().Play("run");
                        conatt_cnt = 0;
                    }
                    break;
                case (int)TYPE_MAINSTATE.DEAD_MAINSTATE:
                    // While dead, the agent is stopped every frame until the dead clip ends. After
                    // that, every character except charmain loses its agent and both colliders, so
                    // it no longer paths or collides.
                    gameObject.GetComponent<NavMeshAgent>().Stop();
                    if (!GetComponent<Animation>().isPlaying)
                    {
                        MainState = (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE;
                        if (gameObject.name != "charmain")
                        {
                            DestroyImmediate(gameObject.GetComponent<NavMeshAgent>());
                            gameObject.GetComponent<BoxCollider>().enabled = false;
                            gameObject.GetComponent<CharacterController>().enabled = false;
                        }
                    }
                    break;
                case (int)TYPE_MAINSTATE.CONATT_MAINSTATE:
                    gameObject.GetComponent<NavMeshAgent>().Stop();
                    // Each frame, a target within 4 units lets ConAtt_Message try the next step,
                    // which only advances while the current clip plays. Without a target, std is
                    // queued to end the combo after the current clip.
                    ConRun_TargetFind(4f);
                    if (CONRUN_TargetMonster != null)
                    {                        
                        ConAtt_Message();
                    }
                    else
                    {
                        GetComponent<Animation>().CrossFadeQueued("std", 0.3f);                       
                    }
                    // After each step the character turns toward the target once, marked by
                    // AutoConnAttDirect_Bool, which ConAtt_Message clears on the next advance.
                    // When UserMon[0, 1] is 99 and conatt_4 plays after that turn, it re-aims
                    // every frame.
                    if (conatt_cnt == 2 && AutoConnAttDirect_Bool == false)
                    {
                        if (CONRUN_TargetMonster != null)
                        {
                            gameObject.transform.LookAt(CONRUN_TargetMonster.transform);
                            AutoConnAttDirect_Bool = true;
                        }
                    }
                    else if (conatt_cnt == 3 && AutoConnAttDirect_Bool == false)
                    {
                        if (CONRUN_TargetMonster != null)
                        {
                            gameObject.transform.LookAt(CONRUN_TargetMonster.transform);
                            AutoConnAttDirect_Bool = true;
                        }
                    }
                    else if (conatt_cnt == 4 && AutoConnAttDirect_Bool == false)
                    {
                        if (CONRUN_TargetMonster != null)
                        {
                            gameObject.transform.LookAt(CONRUN_TargetMonster.transform);
                            AutoConnAttDirect_Bool = true;
                        }
                    }
                    else if (conatt_cnt == 5 && AutoConnAttDirect_Bool == false)
                    {
                        if (CONRUN_TargetMonster != null)
                        {
                            gameObject.transform.LookAt(CONRUN_TargetMonster.transform);
                            AutoConnAttDirect_Bool = true;
                        }
                    }
                    else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 99 && gameObject.animation.IsPlaying("conatt_4") && CONRUN_TargetMonster != null)
                    {
                        gameObject.transform.LookAt(CONRUN_TargetMonster.transform);
                        AutoConnAttDirect_Bool = true;
                    }

                    break;
                case (int)TYPE_MAINSTATE.MOVE_CHAR_AUTOMOVE_MAINSTATE:
                    if (FriCharMainBool == true)
                    {
                        ConRun_TargetFind(3f);
                    }
                    else
                    {
                        ConRun_TargetFind(3f);
                    }
                    // A target within 3 units stops the agent and starts an attack.
                    if (CONRUN_TargetMonster != null)
                    {
                        gameObject.GetComponent<NavMeshAgent>().Stop();
                        // Only charmain, in mission mode with Battle_Mission_Item_Auto set, tries
                        // Skill_Auto_Run first, and falls back to the combo when that returns
                        // false.
                        if (GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_Auto == true &&
                                GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS ==(int)TYPE_GAME.TYPE_GAME_PLAY_MISSION_ING && gameObject.name == "charmain")
                        {
                            bool mSkillCheck = Skill_Auto_Run();
                            if (mSkillCheck == false)
                            {
                                ConAtt_Message();
                            }
                        }
                        else
                        {
                            ConAtt_Message();
                        }
                        

                    }
                    else
                    {
                        // Otherwise the destination is refreshed every frame toward a target
                        // within 50 units, so the path follows it as it moves. With no target
                        // left, the character stands.
                        ConRun_TargetFind(50f);
                        if (CONRUN_TargetMonster != null)
                        {
                            gameObject.GetComponent<NavMeshAgent>().destination = CONRUN_TargetMonster.transform.position;
                            gameObject.GetComponent<NavMeshAgent>().radius = 0.1f;
                            gameObject.GetComponent<NavMeshAgent>().angularSpeed = 2000f;
                            gameObject.GetComponent<NavMeshAgent>().speed = 6.6f;
                            gameObject.GetComponent<NavMeshAgent>().acceleration = 80.4f;

                            GetComponent<Animation>()["run"].speed = 1 * Movebuff;
                            GetComponent<Animation>().Play("run");
                            conatt_cnt = 0;
                        }
                        else
                        {
                            MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                            GetComponent<Animation>().Play("std");
                        }
                    }
                    break;
                case (int)TYPE_MAINSTATE.MOVE_CHAR_AUTO_NEXTSTAGE:
                    // The walk to the next stage ends as soon as any target comes within 50 units.
                    ConRun_TargetFind(50f);
                    if (CONRUN_TargetMonster != null)
                    {
                        MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                        GetComponent<Animation>().Play("std");
                        gameObject.GetComponent<NavMeshAgent>().Stop();
                    }
                    break;
                case (int)TYPE_MAINSTATE.FRI_CREAT_IDLE_MAINSTATE:
                    // A newly created friend character waits for its intro clip to finish before
                    // standing.
                    if (!GetComponent<Animation>().isPlaying)
                    {
                        MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                        GetComponent<Animation>().Play("std");
                    }
                    break;
            }
        }
    }
    
    /// <summary>
    /// Decision layer on Update's non-PvP path. For player-side characters it only moves a finished
    /// death to DEAD_STOP_MAINSTATE. MonsterBool characters pick a random action every second,
    /// while ControlPro moves them and returns attack, magic and idle states to STD when their
    /// clips end.
    /// </summary>
    void BossAutoPro()
    {
        if (MonsterBool == false)
        {
            switch (MainState)
            {
                case (int)TYPE_MAINSTATE.DEAD_MAINSTATE:
                    if (!GetComponent<Animation>().isPlaying)
                        MainState = (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE;
                    break;
            }
        }
        else
        {
            switch (MainState)
            {
                case (int)TYPE_MAINSTATE.STD_MAINSTATE:
                    // The roll is Next(1, 100), giving 1 to 99. From 2 to 40 (39 values) the
                    // character approaches a living target within 200 units; 41 to 60 (20) hover;
                    // 61 to 90 (30) cast magic; 1 or 91 to 99 (10) idle. A roll of 50, for
                    // example, turns it 70 degrees to one side and walks it forward for one
                    // second.
                    actionTime -= Time.deltaTime;
                    if (actionTime <= 0.0f)
                    {
                        System.Random TempSeed = new System.Random((int)System.DateTime.Now.Ticks);
                        int TempAutoBool = TempSeed.Next(1, 100);
                        if (TempAutoBool > 1 && TempAutoBool <= 40)
                        {
                            actionTime = 1.0f;
                            // If nothing is within 200 units, the character stays in STD and rolls
                            // again after another second.
                            ConRun_TargetFind(200f);
                            if (CONRUN_TargetMonster != null)
                            {
                                MainState = (int)TYPE_MAINSTATE.MOVE_VICINTY_MAINSTATE;
                                GetComponent<Animation>()["run"].speed = 1 * Movebuff;
                                GetComponent<Animation>().CrossFade("run", 0.3f);
                            }
                        }
                        else if (TempAutoBool > 40 && TempAutoBool <= 60)
                        {
                            // Next(1, 3) yields 1 or 2, choosing a turn of +70 or -70 degrees.
                            int TempAutoHover = TempSeed.Next(1, 3);
                            if (TempAutoHover == 1)
                            {
                                gameObject.transform.Rotate(0f, 70f, 0f);
                            }
                            else
                            {
                                gameObject.transform.Rotate(0f, -70f, 0f);
                            }
                            actionTime = 1.0f;
                            MainState = (int)TYPE_MAINSTATE.MOVE_HOVER_MAINSTATE;
                            GetComponent<Animation>()["run"].speed = 1 * Movebuff;
                            GetComponent<Animation>().CrossFade("run", 0.3f);

                        }
                        else if (TempAutoBool > 60 && TempAutoBool <= 90)
                        {
                            actionTime = 1.0f;
                            ConRun_TargetFind(200f);
                            if (CONRUN_TargetMonster != null)
                            {
                                MainState = (int)TYPE_MAINSTATE.MAGIC_MAINSTATE;
                                GetComponent<Animation>().Play("Magic_ani");
                            }

                        }
                        else
                        {
                            actionTime = 1.0f;
                            MainState = (int)TYPE_MAINSTATE.IDLE_MAINSTATE;
                            GetComponent<Animation>().Play("idle");
                        }
                    }
                    break;
                case (int)TYPE_MAINSTATE.DEAD_MAINSTATE:
                    if (!GetComponent<Animation>().isPlaying)
                    {
                        MainState = (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE;
                    }
                    break;
                case (int)TYPE_MAINSTATE.MOVE_VICINTY_MAINSTATE:
                    actionTime -= Time.deltaTime;
                    if (actionTime <= 0.0f)
                    {
                        System.Random TempSeed = new System.Random((int)System.DateTime.Now.Ticks);
                        int TempBool = TempSeed.Next(1, 100);

                        if (TempBool < 1)
                        {
                            actionTime = 1.0f;
                            ConRun_TargetFind(200f);
                            if (CONRUN_TargetMonster != null)
                            {
                                MainState = (int)TYPE_MAINSTATE.MAGIC_MAINSTATE;
                                GetComponent<Animation>().Play("Magic_ani");
                            }
                        }
                        else
                        {
                            // Each second of approach checks for a living target within 5 units
                            // and attacks if there is one; otherwise the approach continues for
                            // another second. Collide can end it sooner on contact.
                            actionTime = 1.0f;
                            ConRun_TargetFind(5f);
                            if (CONRUN_TargetMonster != null)
                            {
                                MainState = (int)TYPE_MAINSTATE.ATT_MAINSTATE;
                                GetComponent<Animation>().Play("Att_ani");
                            }
                        }
                    }
                    break;
                case (int)TYPE_MAINSTATE.MOVE_HOVER_MAINSTATE:
                    // Hovering lasts one second unless a collision ends it first.
                    actionTime -= Time.deltaTime;
                    if (actionTime <= 0.0f)
                    {
                        actionTime = 1.0f;
                        MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                        GetComponent<Animation>().Play("std");
                    }
                    break;
            }
        }
    }




    /// <summary>
    /// AI for the MonsterBool dummy in PvP, run by Update instead of ControlPro and BossAutoPro
    /// while Battle_PVP_ATM_DUMBool is set. It finds a target within 200 units and closes in on it;
    /// in PvP practice, Collide starts the attack on contact. Action states return to STD when
    /// their clips end. States without a case here, such as KIC_MAINSTATE or FROLL_MAINSTATE, are
    /// not left by this method.
    /// </summary>
    public void PvPAutoDum()
    {
        if (MonsterBool == true)
        {
            switch (MainState)
            {
                case (int)TYPE_MAINSTATE.IDLE_MAINSTATE:
                    if (!GetComponent<Animation>().isPlaying)
                    {
                        MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                        GetComponent<Animation>().CrossFade("std", 0.1f);
                    }
                    break;
                case (int)TYPE_MAINSTATE.STD_MAINSTATE:
                    ConRun_TargetFind(200.0f);
                    if (CONRUN_TargetMonster != null)
                    {                                            
                            MainState = (int)TYPE_MAINSTATE.MOVE_CHAR_AUTOMOVE_MAINSTATE;

                            GetComponent<Animation>()["run"].speed = 1 * Movebuff;
                            GetComponent<Animation>().Play("run");                                                        
                        conatt_cnt = 0;
                    }
                    break;
                case (int)TYPE_MAINSTATE.DEAD_MAINSTATE:
                    if (!GetComponent<Animation>().isPlaying)
                    {
                        MainState = (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE;
                    }
                    break;
                case (int)TYPE_MAINSTATE.CONATT_MAINSTATE:
                    // The combo advances only while a target stays within 4 units, and ends once
                    // the queued std clip starts.
                    ConRun_TargetFind(4f);
                    if (CONRUN_TargetMonster != null)
                    {
                        ConAtt_Message();
                    }
                    if (GetComponent<Animation>().IsPlaying("std"))
                    {
                        MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                        conatt_cnt = 0;
                    }

                    break;
                case (int)TYPE_MAINSTATE.THROW_MAINSTATE:
                    if (!GetComponent<Animation>().isPlaying)
                    {
                        MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                        GetComponent<Animation>().CrossFade("std", 1.15f);
                    }
                    break;
                case (int)TYPE_MAINSTATE.MAGIC_MAINSTATE:
                    if (!GetComponent<Animation>().isPlaying)
                    {
                        MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                        PositionReset();
                        GetComponent<Animation>().CrossFade("std", 1.15f);
                    }
                    break;
                case (int)TYPE_MAINSTATE.Skill_MAINSTATE:
                    if (!GetComponent<Animation>().isPlaying)
                    {
                        MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                        PositionReset();
                        GetComponent<Animation>().CrossFade("std", 1.15f);
                    }
                    break;
                case (int)TYPE_MAINSTATE.ATT_MAINSTATE:
                    if (!GetComponent<Animation>().isPlaying)
                    {
                        MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                        PositionReset();
                        GetComponent<Animation>().CrossFade("std", 1.15f);

                    }
                    break;
                case (int)TYPE_MAINSTATE.MOVE_CHAR_AUTOMOVE_MAINSTATE:
                    ConRun_TargetFind(200f);
                    if (CONRUN_TargetMonster != null)
                    {
                        // The timer cycles from 2 down to 0. From 2 to 1 seconds the dummy faces
                        // the target and moves toward it at MoveSpeed, 4 units per second, trying
                        // a throw whenever SkillAction(3) allows. From 1 to 0 it walks straight
                        // ahead. Below 0 it resets to 2, with no movement that frame.
                        AUTOMOVE_Direct_Timer = AUTOMOVE_Direct_Timer - Time.deltaTime;
                        if (AUTOMOVE_Direct_Timer < 0.0f)
                        {
                            AUTOMOVE_Direct_Timer = 2.0f;
                        }
                        else if (AUTOMOVE_Direct_Timer >= 1.0f && AUTOMOVE_Direct_Timer < 2.0f)
                        {
                            gameObject.transform.LookAt(CONRUN_TargetMonster.transform);
                            transform.position = Vector3.MoveTowards(transform.position, CONRUN_TargetMonster.transform.position, MoveSpeed * Time.deltaTime);
                            if (gameObject.GetComponent<Battle_Stat>().SkillAction(3))
                            {
                                Throw_Message();
                            }
                        }
                        else
                        {
                            gameObject.transform.Translate(Vector3.forward * MoveSpeed * Time.deltaTime);
                        }

                    }
                    else
                    {
                        // Once no target is within 200 units, the dummy goes back to STD and
                        // searches again every frame.
                        MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                        GetComponent<Animation>().Play("std");
                    }
                    break;
            }
        }
    }
    


    /// <summary>
    /// Attaches a 3 second effect to the scene object named Lightone; local position and rotation
    /// are zeroed after parenting so it sits exactly on that object.
    /// </summary>
    public void LightOneEff()
    {
        Transform EF_Ins = InstantiateDel(Att_02_Eff02, new Vector3(0f, 0f, 0f), Quaternion.identity, 3f);
        EF_Ins.parent = GameObject.Find("Lightone").transform;
        EF_Ins.localPosition = new Vector3(0f,0f,0f);
        EF_Ins.localRotation = Quaternion.identity;
    }

    public void PositionReset()
    {
    }

    /// <summary>
    /// Per-frame movement and state recovery on Update's non-PvP path. Running states move the
    /// character toward their target, and waiting states return to STD_MAINSTATE once nothing is
    /// playing. Standing, running and combo states keep the camera field of view updated.
    /// </summary>
    void ControlPro()
    {
        switch (MainState)
        {
            case (int)TYPE_MAINSTATE.STD_MAINSTATE:
                // In TYPE_GAME_PLAY_ING a standing character faces Monster_01 every frame.
                // conatt_cnt is reset so the next ConAtt_Message starts a new combo.
                if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_ING)
                {
                    gameObject.transform.LookAt(Monster_01.transform);
                }
                conatt_cnt = 0;
                FOV_std();
                break;
            case (int)TYPE_MAINSTATE.JOYSTIC_MOVE:
                // This case only keeps the run clip and the run field of view; it does not move
                // the character.
                GetComponent<Animation>()["run"].speed = 1 * Movebuff;
                GetComponent<Animation>().CrossFade("run", 0.2f);
                FOV_Run();
                break;

            case (int)TYPE_MAINSTATE.MOVE_VICINTY_MAINSTATE:
                gameObject.transform.LookAt(Monster_01.transform);
                // MoveTowards never overshoots. At 4.5 units per second and 60 frames per second,
                // each frame closes 0.075 units until the character reaches Monster_01's position
                // or Collide stops it.
                transform.position = Vector3.MoveTowards(transform.position, Monster_01.transform.position, MoveVicintySpeed * Time.deltaTime);
                break;
            //벗어나기 때때문에 여기서 해준다.
            case (int)TYPE_MAINSTATE.MOVE_HOVER_MAINSTATE:
                // Hover walks along the current facing; BossAutoPro ends it after one second, and
                // Collide ends it on any contact.
                transform.position += transform.forward * MoveVicintySpeed * Time.deltaTime;
                break;

            case (int)TYPE_MAINSTATE.DEF_MAINSTATE:
                // Blocking drains SP by 3 per second, so 10 SP last about 3 seconds. Once SP is
                // below 1, the reset is applied to RealDumMain.MainChar rather than to this
                // object, and only while MainChar is alive.
                gameObject.GetComponent<Battle_Stat>().SP = gameObject.GetComponent<Battle_Stat>().SP - Time.deltaTime * 3.0f;
                if (gameObject.GetComponent<Battle_Stat>().SP < 1)
                {                    
                        if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState != (int)TYPE_MAINSTATE.DEAD_MAINSTATE &&
                            GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState != (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE)
                        {
                            GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                            GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().GetComponent<Animation>().CrossFade("std", 0.2f);
                        }
                }
                break;
            case (int)TYPE_MAINSTATE.IDLE_MAINSTATE:
                Debug.Log("animation.IsPlaying(idle)=" + GetComponent<Animation>().IsPlaying("idle"));
                Debug.Log("animation.IsPlaying(std)=" + GetComponent<Animation>().IsPlaying("idle"));
                // An idle clip holds the character until it finishes, then it stands.
                if (!GetComponent<Animation>().isPlaying)
                {
                      Debug.Log("IDLE_MAINSTATEIDLE_MAINSTATEIDLE_MAINSTATEIDLE_MAINSTATEIDLE_MAINSTATEIDLE_MAINSTATE=2");
                    MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                    GetComponent<Animation>().Play("std");
                }
                break;
            case (int)TYPE_MAINSTATE.RUN_MAINSTATE: //ATT를 위한 움직임
                // Nothing here searches again, so the target found by Att_Message stays set during
                // the run, and the switch to Att_ani normally comes from Collide on contact. A
                // target that was null from the start means the attack happens on the spot.
                if (CONRUN_TargetMonster == null)
                {
                    MainState = (int)TYPE_MAINSTATE.ATT_MAINSTATE;
                    GetComponent<Animation>().Play("Att_ani");
                    GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().OffMotionBlur();
                }
                else
                {
                    gameObject.transform.LookAt(CONRUN_TargetMonster.transform);
                    // Lerp closes a fraction MoveSpeed * deltaTime of the remaining gap each
                    // frame. At 0.02 seconds per frame that is 8 percent, so the approach slows
                    // near the target; at 0.25 seconds or more the factor reaches 1 and the
                    // character lands on the target's position.
                    transform.position = Vector3.Lerp(transform.position, CONRUN_TargetMonster.transform.position, MoveSpeed * Time.deltaTime);
                }
                FOV_std();
                break;
            case (int)TYPE_MAINSTATE.CONRUN_MAINSTATE: //CONATT를 위한 움직임
                if (CONRUN_TargetMonster == null)
                {
                    // The same arrival rule for the combo run: a null target starts conatt_1 where
                    // the character stands.
                    MainState = (int)TYPE_MAINSTATE.CONATT_MAINSTATE;
                    GetComponent<Animation>().Play("conatt_1");
                }
                else
                {
                    gameObject.transform.LookAt(CONRUN_TargetMonster.transform);
                    transform.position = Vector3.Lerp(transform.position, CONRUN_TargetMonster.transform.position, MoveSpeed * Time.deltaTime);

                }
                break;
            case (int)TYPE_MAINSTATE.FROLL_MAINSTATE:

                // During the roll, every monster not in state 12 or DYING_MAINSTATE has its
                // NavMeshAgent avoidance radius set to 0 each frame. Each entry needs a
                // NavMeshAgent and a RealMobNomal.
                int TempCount = GameObject.Find("Dumi").GetComponent<RealDumMain>().VcMonster.Count;
                for (int i = 0; i < TempCount; i++)
                {
                    GameObject mTarget = GameObject.Find("Dumi").GetComponent<RealDumMain>().VcMonster[i] as GameObject;
                    if (mTarget.GetComponent<RealMobNomal>().MainState != 12 && mTarget.GetComponent<RealMobNomal>().MainState != (int)RealMobNomal.TYPE_STATE.DYING_MAINSTATE)
                    {
                        mTarget.GetComponent<NavMeshAgent>().radius = 0.0f;
                    }
                }

                // When the FRoll clip ends, monsters that are still alive get
                // SaveNavMeshAgentradius back. The character controller radius becomes 0.06, and
                // the character cross-fades to std over 0.5 seconds.
                if (!GetComponent<Animation>().isPlaying)
                {
                    for (int i = 0; i < TempCount; i++)
                    {
                        GameObject mTarget = GameObject.Find("Dumi").GetComponent<RealDumMain>().VcMonster[i] as GameObject;
                        if (mTarget.GetComponent<RealMobNomal>().MainState != 12 && mTarget.GetComponent<RealMobNomal>().MainState != (int)RealMobNomal.TYPE_STATE.DYING_MAINSTATE)
                        {
                            mTarget.GetComponent<NavMeshAgent>().radius = mTarget.GetComponent<RealMobNomal>().SaveNavMeshAgentradius;
                        }
                    }
                    gameObject.GetComponent<CharacterController>().radius = 0.06f;
                    Frollsize = 2f;
                    MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                    PositionReset();
                    GetComponent<Animation>().CrossFade("std", 0.5f);
                }
                break;
            case (int)TYPE_MAINSTATE.KIC_MAINSTATE:
                // Flinch, magic, skill, throw and strong attack all wait until no clip plays, then
                // cross-fade to std over 1.15 seconds; the special attack switches to std at once
                // instead.
                if (!GetComponent<Animation>().isPlaying)
                {
                    MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                    GetComponent<Animation>().CrossFade("std", 1.15f);
                }
                break;
            case (int)TYPE_MAINSTATE.MAGIC_MAINSTATE:
                if (!GetComponent<Animation>().isPlaying)
                {
                    MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                    PositionReset();
                    GetComponent<Animation>().CrossFade("std", 1.15f);
                }
                break;
            case (int)TYPE_MAINSTATE.Skill_MAINSTATE:
                if (!GetComponent<Animation>().isPlaying)
                {
                    MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                    PositionReset();
                    GetComponent<Animation>().CrossFade("std", 1.15f);
                }
                break;
            case (int)TYPE_MAINSTATE.THROW_MAINSTATE:
                if (!GetComponent<Animation>().isPlaying)
                {
                    MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                    PositionReset();
                    GetComponent<Animation>().CrossFade("std", 1.15f);
                }
                break;
            case (int)TYPE_MAINSTATE.SPECIAL_ATT_MAINSTATE:
                if (!GetComponent<Animation>().isPlaying)
                {
                    MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                    PositionReset();
                    GetComponent<Animation>().Play("std");
                }
                break;
            case (int)TYPE_MAINSTATE.ATT_MAINSTATE:
                if (!GetComponent<Animation>().isPlaying)
                {
                    MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                    PositionReset();
                    GetComponent<Animation>().CrossFade("std", 1.15f);
                }
                break;
            case (int)TYPE_MAINSTATE.CONATT_MAINSTATE:

                // A combo ends in one of two ways: the std clip queued after conatt_5 (or by
                // CharAutoPro) has started, or no call advanced the chain before the last clip
                // finished.
                if (GetComponent<Animation>().IsPlaying("std"))
                {
                    MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                    conatt_cnt = 0;
                }
                else if (!GetComponent<Animation>().isPlaying)
                {
                    MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                    GetComponent<Animation>().CrossFade("std", 1.15f);
                    conatt_cnt = 0;
                }
                FOV_std();
                break;
            case (int)TYPE_MAINSTATE.MOVE_CHAR_AUTOMOVE_MAINSTATE:
                FOV_Run();
                break;
            case (int)TYPE_MAINSTATE.MOVE_CHAR_AUTO_NEXTSTAGE:
                FOV_Run();
                break;
        }
    }

    /// <summary>
    /// Counts down the speed boost and the infinite-mode invincibility. MoveSpeedUpTime keeps
    /// falling below zero while no boost is active; this changes nothing, because the restore also
    /// needs MoveSpeedUpBool, and MoveSpeedUp sets the time back to 10.
    /// </summary>
    public void BuffPro()
    {
        MoveSpeedUpTime = MoveSpeedUpTime - tm * Time.deltaTime;
        if (MoveSpeedUpTime < 0.0f && MoveSpeedUpBool == true)
        {
            Movebuff = 1f;
            GetComponent<Animation>()["run"].speed = 1f * Movebuff;
            // Dividing by 1.5 reverses MoveSpeedUp's multiplication, provided nothing else changed
            // MoveStrength in between.
            gameObject.GetComponent<UMJDemo_PlayerController>().MoveStrength = gameObject.GetComponent<UMJDemo_PlayerController>().MoveStrength / 1.5f;
            MoveSpeedUpBool = false;
        }
        if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_INFI_ING)
        {
            // Infinity_Super_count drains only in TYPE_GAME_PLAY_INFI_ING; when it reaches 0 it is
            // pinned there and invincibility ends.
            if (Infinity_Super_bool)
            {
                Infinity_Super_count -= Time.deltaTime;
                if (Infinity_Super_count <= 0)
                {
                    Infinity_Super_count = 0;
                    Infinity_Super_bool = false;
                }
            }
        }
    }
    
    /// <summary>
    /// Per-frame order: end any hit flash, place the HP bar, keep the foot effect under the
    /// skeleton, run auto-play if enabled, then either the PvP dummy AI or ControlPro followed by
    /// BossAutoPro, and finally the buff timers.
    /// </summary>
    void Update()
    { 
        kic_Meterial_shaderReset();   
        Drawhpbar_NGUI();
        // The foot effect follows the direct child Bip01 in x and z but stays at the character's
        // own height; the object must have that child.
        Std_eff.transform.position = new Vector3(gameObject.transform.FindChild("Bip01").transform.position.x, gameObject.transform.position.y, gameObject.transform.FindChild("Bip01").transform.position.z);
        if (Battle_Save_Item_Auto == true)
        {
            CharAutoPro();
        }
        // CharAutoPro runs in the same frame as the branch below, so both can change MainState one
        // after the other.
        if (Battle_PVP_ATM_DUMBool == true)
        {
            PvPAutoDum();
        }
        else
        {
            ControlPro();            
            BossAutoPro();
        }

        BuffPro();
        if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_SELECT3_PVP_PRAC &&
            gameObject.name == "charmain")
        {
            FOV_PVPATM();
        }
    }
    /// <summary>
    /// Keeps the NGUI HP bar over BNkicpoint, filled to the HP ratio. In PvP practice and
    /// TYPE_GAME_PLAY_ATM_DUM the bar is created here if Start left none, and the character is then
    /// reparented under Dumi. From DEAD_STOP_MAINSTATE on, the bar is no longer updated.
    /// </summary>
    public void Drawhpbar_NGUI()
    {
        if (MainState == (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE)
            return;
        if (DrawUICharTrasfrom == null)
        {
            if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_SELECT3_PVP_PRAC ||
                GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_ATM_DUM)
            {
                DrawUICharTrasfrom = (Transform)Resources.Load("Effect/DrawUIChar", typeof(Transform));
                guiCam = NGUITools.FindCameraForLayer(DrawUICharTrasfrom.gameObject.layer);
                worldCam = NGUITools.FindCameraForLayer(BNkicpoint.gameObject.layer); 
                DrawUICharTrasfrom = (Transform)(UnityEngine.Object)Instantiate(DrawUICharTrasfrom);
                DrawUICharTrasfrom.parent = GameObject.Find("OtherPanel").transform;
                transform.parent = GameObject.Find("Dumi").transform;
                DrawUICharTrasfrom.localScale= new Vector3(0.6360092f, 2.5f, 170f);
            }
            else
            {
                return;
            }
        }
        DrawUICharTrasfrom.GetComponent<UIPanel>().alpha = 1.0f;
        // Going from world to viewport with worldCam, then from viewport to the GUI camera's world
        // space, puts the bar over the character on screen. y is capped at 5 and the bar sits 0.6
        // above that; its z comes from tg1, which is 0.
        Vector3 tg0 = this.guiCam.ViewportToWorldPoint(this.worldCam.WorldToViewportPoint(this.BNkicpoint.transform.position));
        Vector3 tg1 = this.guiCam.ViewportToWorldPoint(this.worldCam.WorldToViewportPoint(this.gameObject.transform.position));
        tg1.z = 0;

        if (tg0.y > 5f) tg0.y = 5f;
            DrawUICharTrasfrom.position = new Vector3(tg0.x, tg0.y + 0.6f, tg1.z);
        // The HP ratio is computed in float: 45 of 60 HP fills 0.75 of the sprite.
        float percentFull = gameObject.GetComponent<Battle_Stat>().HP * 1f / (gameObject.GetComponent<Battle_Stat>().MAXHP * 1f);
        DrawUICharTrasfrom.FindChild("Sprite_Char_CurHP").GetComponent<UISprite>().fillAmount = percentFull;

        if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_ING)
        {
            // Friend characters in a MY_BOSS fight also mirror their HP into Party_HP_Panel, which
            // dims to 0.3 alpha once HP is 0 or below.
            if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_BOSS_MODE_WBS == (int)DumScripts.BATTLE_BOSS_STATE_WBS.MY_BOSS)
            {
                if (gameObject.GetComponent<RealCharNomal>().FriCharMainBool == true && Party_HP_Panel != null)
                {
                    Party_HP_Panel.FindChild("TempChar_HP_Filled").GetComponent<UISprite>().fillAmount = percentFull;
                    if (gameObject.GetComponent<Battle_Stat>().HP <= 0)
                    {
                        Party_HP_Panel.GetComponent<UIPanel>().alpha = 0.3f;
                    }
                }
            }
        }
    }



    /// <summary>
    /// Computes damage from the attacker's ATT and this character's DEF, applies skill, block and
    /// mode modifiers in integer arithmetic, subtracts the result from HP and starts death at 0.
    /// Example: ATT 40 against DEF 20 gives 1600 / 80 = 20, plus a random 1 to 9, say 25. A skill
    /// with skill_Att 150 at level 2 makes that 25 * 170 / 100 = 42, and a block with level 0 in
    /// VcSkill[3] cuts it to 42 / 10 = 4.
    /// </summary>
    public void DMG_Pro(Battle_Stat CharBattle_Stat, bool DefenseBool)
    {
        int DMG = 0;
        int Add_DMG = 0;
        // A DEF of 0 is written back into the stats as 1 so the divisor is never zero; the change
        // persists.
        if (gameObject.GetComponent<Battle_Stat>().DEF == 0)
        {
            gameObject.GetComponent<Battle_Stat>().DEF = 1;
        }

        // With ATT above 46340, ATT * ATT overflows int in the default unchecked context; with a
        // positive DEF the result turns negative and the clamp below makes it 0.
        DMG = (CharBattle_Stat.ATT * CharBattle_Stat.ATT) / (gameObject.GetComponent<Battle_Stat>().DEF * 4);
        if (DMG < 0)
        {
            DMG = 0;
        }
        System.Random TempSeed = new System.Random((int)System.DateTime.Now.Ticks);
        // Next(1, 10) adds 1 to 9, so even a zero base deals at least 1 before the modifiers
        // below.
        int TempBool = TempSeed.Next(1, 10);
        DMG = DMG + TempBool;

        // A skill_bool_Nm of -1 means a plain attack. Any other value indexes the attacker's
        // VcSkill and scales damage by skill_Att plus ten per skill level, as a percentage.
        if (CharBattle_Stat.skill_bool_Nm != -1)
        {
            SkillInfo mSkillInfo = (SkillInfo)CharBattle_Stat.VcSkill[CharBattle_Stat.skill_bool_Nm];
            DMG = DMG * (mSkillInfo.skill_Att + (mSkillInfo.skill_Lv * 10)) / 100;
        }

        if (DefenseBool == true)
        {
            // The block divisor is 10 plus the level of this character's own VcSkill[3], so
            // VcSkill must hold at least four entries.
            int Sk_Lv = ((SkillInfo)gameObject.GetComponent<Battle_Stat>().VcSkill[3]).skill_Lv;
            DMG = DMG / (10 + Sk_Lv);
        }
        if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_INFI_ING && Infinity_Super_bool)
        {
            DMG = 0;
        }
        if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_SELECT3_PVP_PRAC)
        {
            // PvP practice divides the final value by 3 using integer division, so 4 becomes 1.
            DMG = DMG / 3;
        }

        // Add_DMG stays 0 in this method, so the HP loss equals DMG.
        if (gameObject.GetComponent<Battle_Stat>().HP > 0)
        {
            gameObject.GetComponent<Battle_Stat>().HP = gameObject.GetComponent<Battle_Stat>().HP - (DMG + Add_DMG);
            if (gameObject.GetComponent<Battle_Stat>().HP <= 0)
            {
                gameObject.GetComponent<Battle_Stat>().HP = 0;
                // In TYPE_GAME_PLAY_ATM_DUM only characters with PvPEnemyCharBool die. They play
                // dead, are destroyed after 3 seconds, and report a dead message through
                // DumScripts.client as a BATTLE_ACTION group send. Other characters in that mode
                // stay at HP 0 without dying.
                if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_ATM_DUM)
                {
                    if (PvPEnemyCharBool == true)
                    {
                        MainState = (int)TYPE_MAINSTATE.DEAD_MAINSTATE;
                        GetComponent<Animation>().Play("dead");
                        Destroy(gameObject, 3f);
                        Vector3 TempPos = gameObject.transform.position;
                        Vector3 TempRot = gameObject.transform.localEulerAngles;
                        // Message format: dead|x|y|z|rotX|rotY|rotZ|name| with a trailing
                        // separator, using the local Euler angles.
                        string SendPos = "dead|" + TempPos.x + "|" + TempPos.y + "|" + TempPos.z + "|" + TempRot.x + "|" + TempRot.y + "|" + TempRot.z + "|" +
                                                     gameObject.name + "|";

                        GameObject.Find("Dum").GetComponent<DumScripts>().client.SendMessage(
                                       (int)DumScripts.CLIENT_SOCK_PACKTYPE.BATTLE_ACTION, (int)DumScripts.CLIENT_SOCK_SENDTYPE.GROUP_SEND, GameObject.Find("Dum").GetComponent<DumScripts>().user_account,
                                       GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname,
                                       SendPos);
                    }
                }
                else
                {
                    MainState = (int)TYPE_MAINSTATE.DEAD_MAINSTATE;
                    GetComponent<Animation>().Play("dead");
                }
            }
        }
        else
        {
            // A hit landing when HP is already 0 or below runs the same death handling again
            // without subtracting anything.
            if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_PLAY_ATM_DUM)
            {
                if (PvPEnemyCharBool == true)
                {
                    MainState = (int)TYPE_MAINSTATE.DEAD_MAINSTATE;
                    GetComponent<Animation>().Play("dead");
                    Destroy(gameObject, 3f);
                    Vector3 TempPos = gameObject.transform.position;
                    Vector3 TempRot = gameObject.transform.localEulerAngles;
                    string SendPos = "dead|" + TempPos.x + "|" + TempPos.y + "|" + TempPos.z + "|" + TempRot.x + "|" + TempRot.y + "|" + TempRot.z + "|" +
                                                 gameObject.name + "|";

                    GameObject.Find("Dum").GetComponent<DumScripts>().client.SendMessage(
                                   (int)DumScripts.CLIENT_SOCK_PACKTYPE.BATTLE_ACTION, (int)DumScripts.CLIENT_SOCK_SENDTYPE.GROUP_SEND, GameObject.Find("Dum").GetComponent<DumScripts>().user_account,
                                   GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname,
                                   SendPos);
                }
            }
            else
            {
                MainState = (int)TYPE_MAINSTATE.DEAD_MAINSTATE;
                GetComponent<Animation>().Play("dead");
            }
        }
        // The number is drawn even when it is 0, for example during infinite-mode invincibility.
        DrawDMG_NGUI(DMG, Add_DMG);
    }

    /// <summary>
    /// Flashes the HP bar and spawns a floating damage number. The bar's two TweenAlpha components
    /// are reset and enabled so their fade replays from the start on every hit. The number is
    /// cloned under OtherPanel, which must exist, placed over BNkicpoint with y capped at 4.6,
    /// coloured red for charmain and yellow for everyone else, and destroyed after 2 seconds.
    /// </summary>
    public void DrawDMG_NGUI(int NGUIDrawDMG, int NGUI_AddDMG)
    {
        if (worldCam == null)
        {
            worldCam = NGUITools.FindCameraForLayer(BNkicpoint.gameObject.layer); 
        }

        if (DrawUICharTrasfrom != null)
        {
            DrawUICharTrasfrom.FindChild("Sprite_Char_CurHP").GetComponent<TweenAlpha>().Reset();
            DrawUICharTrasfrom.FindChild("UIBoder").GetComponent<TweenAlpha>().Reset();
            DrawUICharTrasfrom.FindChild("Sprite_Char_CurHP").GetComponent<TweenAlpha>().enabled = true;
            DrawUICharTrasfrom.FindChild("UIBoder").GetComponent<TweenAlpha>().enabled = true;
        }

        Transform DrdmgLt = (Transform)Instantiate(DrawDMGTrasfrom);
        DrdmgLt.parent = GameObject.Find("OtherPanel").transform;
        Camera cam = NGUITools.FindCameraForLayer(DrdmgLt.gameObject.layer);
        Vector3 tg0 = cam.ViewportToWorldPoint(worldCam.WorldToViewportPoint(BNkicpoint.transform.position));
        tg0.z = 0;
        if (tg0.y > 4.6f) tg0.y = 4.6f;
        DrdmgLt.position = tg0;
        DrdmgLt.localScale = new Vector3(1f, 1f, 1f);
        DrdmgLt.GetComponent<DrawDMG_Ani>().DMG = NGUIDrawDMG;
        if (gameObject.name != "charmain")
        {
            DrdmgLt.FindChild("DrawDMG_Label").GetComponent<UILabel>().color = Color.yellow;
        }
        else
        {
            DrdmgLt.FindChild("DrawDMG_Label").GetComponent<UILabel>().color = Color.red;
        }

        DrdmgLt.FindChild("DrawDMG_Label").GetComponent<UILabel>().text = "" + NGUIDrawDMG;
        // The prefab's sprite variant is hidden, leaving only the text label visible.
        DrdmgLt.FindChild("Sprite_DrawDMG").gameObject.SetActive(false);
        

        Destroy(DrdmgLt.gameObject, 2f);
    }

    /// <summary>
    /// Effect at the character's position and rotation, removed after 5 seconds.
    /// </summary>
    public void CoongEffect()
    {
        Transform EF_Ins = InstantiateDel(CoongEff, transform.position, transform.rotation, 5f);
    }






    /// <summary>
    /// Slash effect at BNkicpoint, turned like the first scene object named Bone_Wp, which must
    /// exist.
    /// </summary>
    public void ConAttEffect()
    {
        Transform EF_Ins = InstantiateDel(ConAttEffect01, BNkicpoint.position, GameObject.Find("Bone_Wp").transform.rotation, 5f);
    }

    /// <summary>
    /// Also plays the basic slash, so two effects spawn from the same position and rotation source.
    /// </summary>
    public void CM1_Skill1_Effect() 
    {
        ConAttEffect();
        Transform EF_Ins = InstantiateDel(CM1_Skill1_Eff, BNkicpoint.position, GameObject.Find("Bone_Wp").transform.rotation, 5f);
    }

    public void CM1_Skill3_Effect()
    {
        // The clone is pushed 1 unit forward along its own facing after it spawns.
        Transform EF_Ins = InstantiateDel(CM1_Skill3_Eff, BNkicpoint.position, transform.rotation, 5f);
        EF_Ins.transform.Translate(Vector3.forward);
    }

    /// <summary>
    /// Picks the rotation source by rl. 1 to 4 use the scene objects CW_Sward1 to CW_Sward4; 10
    /// attaches the effect to the character with a fixed local rotation of (270, 270, 0); any other
    /// value spawns nothing.
    /// </summary>
    public void ConAttEffect_CW2(int rl)
    {
        {
            if (rl == 1)
            {
                Transform EF_Ins = InstantiateDel(ConAttEffect01, BNkicpoint.position, GameObject.Find("CW_Sward1").transform.rotation, 5f);
            }
            else if (rl == 2)
            {

                Transform EF_Ins = InstantiateDel(ConAttEffect01, BNkicpoint.position, GameObject.Find("CW_Sward2").transform.rotation, 5f);
            }
            else if (rl == 3)
            {

                Transform EF_Ins = InstantiateDel(ConAttEffect01, BNkicpoint.position, GameObject.Find("CW_Sward3").transform.rotation, 5f);
            }
            else if (rl == 4)
            {

                Transform EF_Ins = InstantiateDel(ConAttEffect01, BNkicpoint.position, GameObject.Find("CW_Sward4").transform.rotation, 5f);

            }
            else if (rl == 10)
            {
                Transform EF_Ins = InstantiateDel(ConAttEffect01, BNkicpoint.position, Quaternion.identity, 5f);
                EF_Ins.parent = gameObject.transform;
                EF_Ins.localRotation = Quaternion.Euler(new Vector3(270f, 270f, 0f));
            }
        }
    }


    /// <summary>
    /// Turns the clone arc degrees about its local x axis; ConAttEffectArc2 turns it about local z
    /// instead.
    /// </summary>
    public void ConAttEffectArc(float arc)
    {
        Transform EF_Ins = InstantiateDel(ConAttEffect01, BNkicpoint.position, transform.rotation, 5f);
        EF_Ins.transform.Rotate(arc, 0f, 0f);
    }
    public void ConAttEffectArc2(float arc)
    {
        Transform EF_Ins = InstantiateDel(ConAttEffect01, BNkicpoint.position, transform.rotation, 5f);
        EF_Ins.transform.Rotate(0f, 0f, arc);
    }


    public void char3ConAttEffect()
    {
        Transform tr = InstantiateDel(char3ConAttEffect01, BNkicpoint.position, transform.rotation, 5f);
    }



    /// <summary>
    /// Attached to BNkicpoint so the finish effect follows that point for its 4 seconds.
    /// </summary>
    public void Finish01_Effect()
    {
        Transform EF_Ins = InstantiateDel(Finish01_Eff, BNkicpoint.position, transform.rotation, 4f);
        EF_Ins.parent = BNkicpoint.transform;
    }





    /// <summary>
    /// Reacts to contact. It is called from the enter, stay and exit callbacks, so it runs on every
    /// frame of contact; once MainState changes, later calls fall to another case or to none. Runs
    /// become attacks, an approaching AI attacks when a target is within 5 units, hovering stops,
    /// and the PvP practice dummy picks an action.
    /// </summary>
    void Collide()
    {
        switch (MainState)
        {
            case (int)TYPE_MAINSTATE.STD_MAINSTATE:
                break;
            case (int)TYPE_MAINSTATE.RUN_MAINSTATE:
                // The run only turns into an attack while the opponent is alive; with no target
                // found, it attacks on the spot, as ControlPro does.
                if (Monster_01.GetComponent<RealCharNomal>().MainState != (int)TYPE_MAINSTATE.DEAD_MAINSTATE && 
                    Monster_01.GetComponent<RealCharNomal>().MainState != (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE)
                {
                    // The alive check above needs Monster_01 to carry RealCharNomal.
                    if (CONRUN_TargetMonster != null) gameObject.transform.LookAt(CONRUN_TargetMonster.transform);
                    MainState = (int)TYPE_MAINSTATE.ATT_MAINSTATE;
                    GetComponent<Animation>().Play("Att_ani");
                    GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().OffMotionBlur();
                }
                break;
            case (int)TYPE_MAINSTATE.CONRUN_MAINSTATE:
                // With no target found, the combo starts on the spot, as ControlPro does.
                if (CONRUN_TargetMonster != null) gameObject.transform.LookAt(CONRUN_TargetMonster.transform);
                MainState = (int)TYPE_MAINSTATE.CONATT_MAINSTATE;
                GetComponent<Animation>().Play("conatt_1");
                // Clearing the target makes the next ConRun_TargetFind pick afresh, which matters
                // in mission modes, where a living target is otherwise kept.
                CONRUN_TargetMonster = null;
                GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().OffMotionBlur();
                break;
            case (int)TYPE_MAINSTATE.MOVE_VICINTY_MAINSTATE:
                // On contact the AI attacks only if a living target is within 5 units, and it then
                // faces Monster_01 rather than the target that was found.
                ConRun_TargetFind(5f);
                if (CONRUN_TargetMonster != null)
                {
                    if (Monster_01.GetComponent<RealCharNomal>().MainState != (int)TYPE_MAINSTATE.DEAD_MAINSTATE && 
                    Monster_01.GetComponent<RealCharNomal>().MainState != (int)TYPE_MAINSTATE.DEAD_STOP_MAINSTATE)
                    {
                        gameObject.transform.LookAt(Monster_01.transform);
                        MainState = (int)TYPE_MAINSTATE.ATT_MAINSTATE;
                        GetComponent<Animation>().Play("Att_ani");
                    }
                }
                break;
            case (int)TYPE_MAINSTATE.MOVE_HOVER_MAINSTATE: //이동만 하니까 벗어나는 거다;
                // Any contact ends hovering and cross-fades to std.
                MainState = (int)TYPE_MAINSTATE.STD_MAINSTATE;
                GetComponent<Animation>().CrossFade("std", 1.15f);

                
                break;
            case (int)TYPE_MAINSTATE.MOVE_CHAR_AUTOMOVE_MAINSTATE:
                // Only the MonsterBool dummy in PvP practice acts here. The first slot from 0 to 3
                // for which SkillAction returns true picks the action; otherwise conatt_1 starts
                // facing CONRUN_TargetMonster, which must be set.
                if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)TYPE_GAME.TYPE_GAME_SELECT3_PVP_PRAC && MonsterBool == true)
                {
                    if (gameObject.GetComponent<Battle_Stat>().SkillAction(0))
                    {
                        Att_Message();
                    }
                    else if (gameObject.GetComponent<Battle_Stat>().SkillAction(1))
                    {
                        Magic_Message();
                    }
                    else if (gameObject.GetComponent<Battle_Stat>().SkillAction(2))
                    {
                        if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 99)
                        {
                            Special_AttStart();
                        }
                        else
                        {
                            Skill_Run(1);
                        }
                    }
                    else if (gameObject.GetComponent<Battle_Stat>().SkillAction(3))
                    {
                        // Slot 3 depends on UserMon[0, 1]; for 99 it also depends on charindexVal,
                        // where 1 or 3 run skill_1 and any other index runs skill_3.
                        if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 99)
                        {
                            if (charindexVal == 1 || charindexVal == 3)
                            {
                                Skill_Run(1);
                            }
                            else
                            {
                                Skill_Run(3);
                            }
                        }
                        else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 94)
                        {
                            Special_AttStart();
                        }
                        else
                        {
                            Skill_Run(2);
                        }
                    }
                    else
                    {
                        gameObject.transform.LookAt(CONRUN_TargetMonster.transform);
                        MainState = (int)TYPE_MAINSTATE.CONATT_MAINSTATE;
                        GetComponent<Animation>().Play("conatt_1");
                    }
                }
                break;
        }

    }


    void OnCollisionStay(Collision collision)
    {
        // Contacts with objects named colObject, or with the same name as this object, are
        // ignored, so characters sharing a name never trigger each other's Collide.
        if (collision.gameObject.name == "colObject" || collision.gameObject.name == this.name) return;
        Collide();
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "colObject" || collision.gameObject.name == this.name) return;
        Collide();
    }
    void OnCollisionExit(Collision collision)
    {
        // Exit also calls Collide, so moving apart from an object can still start an attack or end
        // a hover.
        if (collision.gameObject.name == "colObject" || collision.gameObject.name == this.name) return;
        Collide();
    }
}
