/*
 * Turns a UI element into a battle input handler. The pointer callbacks OnHover, OnPress, OnClick
 * and OnDoubleClick each call Send when they match the chosen trigger, and Send relays
 * functionName through SendMessage to the target or to the target's whole hierarchy. OnPress and
 * OnClick also branch on this object's own name to drive the battle scene directly: tutorial
 * steps, skill buttons gated by the main character's state, friend summoning, and camera and
 * effect toggles. A press that passes every gate ends by broadcasting the button name and the main
 * character's pose over the client held by the component on "Dum". All other state lives in scene
 * objects found by name ("Dum", "Dumi", "charmain"), plus two private flags that let OnEnable
 * replay the hover state.
 */
using UnityEngine;

/// <summary>
/// Attaching this script to a UI element will turn it into a button, reporting
/// events such as "OnClick", "OnHover", and others to the target game object.
/// </summary>

[AddComponentMenu("Game/UI/UIMessage")]
public class UIMessagePro : MonoBehaviour
{
	/// <summary>
	/// What action will prompt the notification message to fire?
	/// </summary>

	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
		OnDoubleClick,
	}

	/// <summary>
	/// The object to receive callbacks.
	/// </summary>

	public GameObject target;

	/// <summary>
	/// The name of the function that will be called on the target when the event fires.
	/// </summary>

	public string functionName;

	/// <summary>
	/// What kind of action will result in the OnClick event notification being sent to the target.
	/// </summary>

	public Trigger trigger = Trigger.OnClick;

	/// <summary>
	/// Whether messages will also be sent to children.
	/// </summary>

	public bool includeChildren = false;

	/// <summary>
	/// Set only in Start. Unity runs the first OnEnable before Start, so the initial enable never
	/// replays a hover; only later re-enables do.
	/// </summary>
	bool mStarted = false;
	/// <summary>
	/// The last hover state seen by OnHover. OnEnable replays hover only when this is true.
	/// </summary>
	bool mHighlighted = false;
	
	public bool ButtonOnClick = false;

	void Start () { mStarted = true; }

	/// <summary>
	/// Re-enable the listener when it's visible.
	/// </summary>

	void OnEnable ()
	{
		// When NETButton_Bool is set on the "Dum" component, the handler returns at once. The same
		// gate opens OnHover and OnPress, but not OnClick or OnDoubleClick.
		if (GameObject.Find("Dum") != null)
		{
			if (GameObject.Find("Dum").GetComponent<DumScripts>().NETButton_Bool){ return; }
		}

		// Replays the pointer state only if the element was highlighted when it was last seen. If
		// the pointer is still over the element, an OnMouseOver trigger fires again; if the
		// pointer has gone, OnHover(false) fires an OnMouseOut trigger.
		if (mStarted && mHighlighted) OnHover(UICamera.IsHighlighted(gameObject));
	}

	/// <summary>
	/// Accept mouse-over events.
	/// </summary>

	void OnHover (bool isOver)
	{
		if (GameObject.Find("Dum") != null)
		{
			if (GameObject.Find("Dum").GetComponent<DumScripts>().NETButton_Bool){ return; }
		}

		if (enabled)
		{
			// Entering fires an OnMouseOver trigger and leaving fires an OnMouseOut trigger.
			// mHighlighted is updated after Send in both cases, and only while the component is
			// enabled.
			if ((isOver && trigger == Trigger.OnMouseOver) || (!isOver && trigger == Trigger.OnMouseOut)) Send();
			mHighlighted = isOver;
		}
	}

	/// <summary>
	/// Accept mouse input events.
	/// </summary>

	void OnPress (bool isPressed)
	{
		if (GameObject.Find("Dum") != null)
		{
			if (GameObject.Find("Dum").GetComponent<DumScripts>().NETButton_Bool){ return; }
		}

		if (enabled)
		{
			// Generic forwarding comes first for both press triggers. The battle logic below runs
			// only for a press with trigger set to OnPress, so a release reaches only the Skill_3
			// branch at the end.
			if ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease)) Send();



			if (isPressed && trigger == Trigger.OnPress)
			{
				// A dead or dead-stopped character on "charmain" blocks every press action,
				// including the network broadcast at the end of this block.
				if (GameObject.Find("charmain").GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.DEAD_MAINSTATE || GameObject.Find("charmain").GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.DEAD_STOP_MAINSTATE)
				{
					return;
				}		

				// In PVP_ATM_BATTLE mode, presses are ignored while the main character held by
				// "Dumi" is idle.
				if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.PVP_ATM_BATTLE && GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.IDLE_MAINSTATE)
				{
					return;
				}		
				
				// The tutorial scene adds steps that can end the press early or unlock controls
				// before the normal button handling below.
				if (Application.loadedLevelName == "RealBattle_Tut")
				{
					// The OK button hides the quest panel, shows the battle UI and the first
					// tutorial hint, and resets Tut_Battle_State to 0. It then returns, so nothing
					// is broadcast.
					if (gameObject.name == "Quest_Battle_Ok_Button")
					{
						if (GameObject.Find("Quest_Battle_Panel") != null) { GameObject.Find("Quest_Battle_Panel").SetActive(false); }
						if (GameObject.Find("Anchor").transform.FindChild("BattleUI_Panel") != null) { GameObject.Find("Anchor").transform.FindChild("BattleUI_Panel").gameObject.SetActive(true); }
						if (GameObject.Find("Tutorial_Battle_Panel").transform.FindChild("Tut_Type_0_Battle_Ctr") != null) { GameObject.Find("Tutorial_Battle_Panel").transform.FindChild("Tut_Type_0_Battle_Ctr").gameObject.SetActive(true); }

						GameObject.Find("Dumi").GetComponent<RealDumMain>().Tut_Battle_State = 0;
						return;
					}
					else if (GameObject.Find("Dumi").GetComponent<RealDumMain>().Tut_Battle_State == 1)
					{
						// In tutorial state 1, Skill_0 unlocks Skill_1 to Skill_5, hides the skill
						// hint and enables the left joystick, then falls through to the normal
						// Skill_0 handling. Any other button is swallowed while the hint is still
						// active, because GameObject.Find returns only active objects.
						if (gameObject.name == "Skill_0_Button")
						{
							GameObject.Find("Battle_Action_Panel").transform.FindChild("Skill_1_Button").gameObject.SetActive(true);
							GameObject.Find("Battle_Action_Panel").transform.FindChild("Skill_2_Button").gameObject.SetActive(true);
							GameObject.Find("Battle_Action_Panel").transform.FindChild("Skill_3_Button").gameObject.SetActive(true);
							GameObject.Find("Battle_Action_Panel").transform.FindChild("Skill_4_Button").gameObject.SetActive(true);
							GameObject.Find("Battle_Action_Panel").transform.FindChild("Skill_5_Button").gameObject.SetActive(true);
							GameObject.Find("Tutorial_Battle_Panel").transform.FindChild("Tut_Type_0_Battle_Skill").gameObject.SetActive(false);

							if (GameObject.Find("Controllers") != null)
							{
								GameObject.Find("Controllers").GetComponent<UMJDemo_JoysticksManager>().enabled = true;
								GameObject.Find("Controllers").transform.FindChild("LeftJoystick").gameObject.SetActive(true);
							}
						}
						else if (GameObject.Find("Tut_Type_0_Battle_Skill") != null)
						{
							return;
						}
					}
					else if (GameObject.Find("Dumi").GetComponent<RealDumMain>().Tut_Battle_State == 2)
					{
						// In tutorial state 2, Special_Button empties the hit-count fill, hides
						// the buff hint and enables the joystick, then falls through to the normal
						// Special_Button handling. Other buttons are swallowed while the buff hint
						// is active.
						if (gameObject.name == "Special_Button")
						{
							GameObject.Find("Battle_Action_Panel").transform.FindChild("Special_Button").gameObject.transform.FindChild("Sprite_HitCnt").GetComponent<UISprite>().fillAmount = 0;
							GameObject.Find("Tutorial_Battle_Panel").transform.FindChild("Tut_Type_0_Battle_Buff").gameObject.SetActive(false);

							if (GameObject.Find("Controllers") != null)
							{
								GameObject.Find("Controllers").GetComponent<UMJDemo_JoysticksManager>().enabled = true;
								GameObject.Find("Controllers").transform.FindChild("LeftJoystick").gameObject.SetActive(true);
							}
						}
						else if (GameObject.Find("Tut_Type_0_Battle_Buff") != null)
						{
							return;
						}
					}
				}


			// Each skill button first refuses input during Buff_Start, then during any attack,
			// special, skill, throw, magic or roll state. This keeps a new action from starting
			// over one already running.
			if (gameObject.name == "Skill_0_Button")
			{		
				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.Buff_Start_MAINSTATE) { return; }

				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.SPECIAL_ATT_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.ATT_MAINSTATE || 
					GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.Skill_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.THROW_MAINSTATE ||
					GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.MAGIC_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.FROLL_MAINSTATE)
				{
					return;
				}

				// SkillAction(n) on Battle_Stat decides whether slot n may be used; false returns
				// before the broadcast. On success, UserMon[0,1] selects which RealCharNomal
				// action the slot maps to. A value matching none of the three cases performs no
				// action but is still broadcast.
				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<Battle_Stat>().SkillAction(0))
				{
					if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 82)
					{
						GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Att_Message();
					}
					else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 99)
					{
						GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Special_AttStart();
					}//Fiona
					else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 94)
					{
						GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Skill_Run(1);
					}//노엘
				}
				else
				{
					return;
				}
			}
			else if (gameObject.name == "Skill_1_Button")
			{
				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.Buff_Start_MAINSTATE) { return; }

				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.SPECIAL_ATT_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.ATT_MAINSTATE ||
					GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.Skill_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.THROW_MAINSTATE ||
					GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.MAGIC_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.FROLL_MAINSTATE)
				{
					return;
				}

				// Uses the same gate with slot 1. Value 82 runs Skill_Run(1), 99 runs Att_Message
				// and 94 runs Magic_Message.
				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<Battle_Stat>().SkillAction(1))
				{
					if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 82)
					{
						GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Skill_Run(1);
					}
					else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 99)
					{
						GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Att_Message();
					}//Fiona
					else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 94)
					{
						GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Magic_Message();
					}//노엘
				}
				else
				{
					return;
				}
			}
			else if (gameObject.name == "Skill_2_Button")
			{
				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.Buff_Start_MAINSTATE) { return; }

				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.SPECIAL_ATT_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.ATT_MAINSTATE ||
					GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.Skill_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.THROW_MAINSTATE ||
					GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.MAGIC_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.FROLL_MAINSTATE)
				{
					return;
				}

				// Here the value is tested before SkillAction(2). An unmatched value therefore
				// never calls SkillAction and still reaches the broadcast.
				if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 82 )
				{
					if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<Battle_Stat>().SkillAction(2))
					{
						GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Skill_Run(2);
					}
					else
					{
						return;
					}
				}//BKArt
				else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 99)
				{
					if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<Battle_Stat>().SkillAction(2))
					{
						GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Magic_Message();
					}
					else
					{
						return;
					}
				}//Fiona
				else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 94)
				{
					if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<Battle_Stat>().SkillAction(2))
					{					
						GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Att_Message();
					}
					else
					{
						return;
					}
				}//노엘
			}
			else if (gameObject.name == "Skill_3_Button")
			{

				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.Buff_Start_MAINSTATE) { return; }

				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.SPECIAL_ATT_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.ATT_MAINSTATE ||
					GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.Skill_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.THROW_MAINSTATE ||
					GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.MAGIC_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.FROLL_MAINSTATE)
				{
					return;
				}

					// Slot 3 follows the same order as slot 2. Value 94 calls Def_Message here,
					// and the matching release is handled by the else-if branch after the
					// broadcast.
					if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 82)
					{
						if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<Battle_Stat>().SkillAction(3))
						{
							GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Throw_Message();
						}
						else
						{
							return;
						}
					}//BKArt
					else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 99)
					{
						if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<Battle_Stat>().SkillAction(3))
						{
							GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Throw_Message();
						}
						else
						{
							return;
						}
					}//Fiona
					else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 94)
					{
						if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<Battle_Stat>().SkillAction(3))
						{
							GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Def_Message();
						}
						else
						{
							return;
						}
					}//노엘
			}
			else if (gameObject.name == "Skill_4_Button")
			{
				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.Buff_Start_MAINSTATE) { return; }

				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.SPECIAL_ATT_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.ATT_MAINSTATE ||
					GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.Skill_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.THROW_MAINSTATE ||
					GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.MAGIC_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.FROLL_MAINSTATE)
				{
					return;
				}

				// Slot 4: values 82 and 94 both start the special attack, while 99 runs
				// Skill_Run(3).
				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<Battle_Stat>().SkillAction(4))
				{
					if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 82)
					{
						GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Special_AttStart();
					}
					else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 99)
					{
						GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Skill_Run(3);
					}//Fiona
					else if (GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 94)
					{
						GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Special_AttStart();
					}//노엘
				}
				else
				{
					return;
				}
			}
			else if (gameObject.name == "Skill_5_Button")
			{
				// Skill_5 has no state checks, unlike the other skill buttons; it needs only
				// SkillAction(5) to succeed before FRoll_Message.
				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<Battle_Stat>().SkillAction(5))
				{
					GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().FRoll_Message();
				}
				else
				{
					return;
				}
			}//회피

			else if (gameObject.name == "Special_Button")
			{
				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.Buff_Start_MAINSTATE) { return; }


				// The special button disables itself, hides its Sprite_ani2 child, clears HitCnt
				// on "Dumi" and starts the character buff. Apart from the Buff_Start check, it has
				// no SkillAction or state gate.
				gameObject.GetComponent<UIImageButton>().isEnabled = false;
				gameObject.transform.FindChild("Sprite_ani2").gameObject.SetActive(false);

					GameObject.Find("Dumi").GetComponent<RealDumMain>().HitCnt = 0;

					GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Char_Buff_Message();

			}
			else if (gameObject.name == "Conatt_Button")
			{
				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.Buff_Start_MAINSTATE) { return; }

				// FROLL_MAINSTATE is absent from this block list, so Conatt, unlike the skill
				// buttons, is accepted during that state.
				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.SPECIAL_ATT_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.ATT_MAINSTATE ||
					GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.Skill_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.THROW_MAINSTATE ||
					GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.MAGIC_MAINSTATE)
				{
					return;
				}

				GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().ConAtt_Message();
			}//연타 버튼
			else if (gameObject.name == "Speed_Up_Button")
			{
				// Only raises Special_Speed_Up; RealCharNomal acts on it elsewhere.
				GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Special_Speed_Up = true;
			}

			// This check and the two after it are separate ifs, not part of the else-if chain.
			// They run after the chain and match only their own button names.
			if (gameObject.name == "HP_Button")
			{
				// Heals everyone, hides the button and clears Battle_Mission_Item_HP, so the
				// button cannot be pressed again while it stays inactive.
				GameObject.Find("Dumi").GetComponent<RealDumMain>().All_Hill_Start();
				gameObject.SetActive(false);
				GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Mission_Item_HP = false;
			}//HP 버튼



			if (gameObject.name == "Fri_Call_Button")
			{
				// Battle_Fri_bool, set further down, rejects further calls while it stays true.
				// Nothing happens at all when BattleFriCharMain is null.
				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().Battle_Fri_bool == true) { return; }

				if (GameObject.Find("Dum").GetComponent<DumScripts>().BattleFriCharMain != null)
				{
					// Both the spawn effect and the friend are placed at charmain's position
					// shifted by +1 along world z.
					GameObject EffectObj = (GameObject)Instantiate(Resources.Load("Effect/charCreat_Eff"));
					EffectObj.transform.position = new Vector3(GameObject.Find("charmain").transform.position.x, GameObject.Find("charmain").transform.position.y, GameObject.Find("charmain").transform.position.z+1.0f);

					GameObject.Find("Dum").GetComponent<DumScripts>().BattleFriCharMain.SetActive(true);
					GameObject.Find("Dum").GetComponent<DumScripts>().BattleFriCharMain.transform.position = new Vector3(GameObject.Find("charmain").transform.position.x, GameObject.Find("charmain").transform.position.y, GameObject.Find("charmain").transform.position.z + 1.0f);//힐러 호출시 힐러 위치 캐릭터 뒤로 변경하려고
					GameObject.Find("Dum").GetComponent<DumScripts>().BattleFriCharMain.animation.Play("start_ani");		
					GameObject.Find("Dum").GetComponent<DumScripts>().BattleFriCharMain.GetComponent<RealCharNomal>().MainState = (int)RealCharNomal.TYPE_MAINSTATE.FRI_CREAT_IDLE_MAINSTATE;
					GameObject.Find("Fri_Call_Button").transform.FindChild("Label").GetComponent<UILabel>().alpha = 1.0f;

					// Starts the friend timer at 30 and marks a friend as active. The ground ring
					// is parented to the friend at local origin so that it moves with the friend.
					GameObject.Find("Dumi").GetComponent<RealDumMain>().Fri_UsingTime = 30.0f;
					GameObject.Find("Dumi").GetComponent<RealDumMain>().Battle_Fri_bool = true;

					GameObject fri_ef = (GameObject)Instantiate(Resources.Load("Effect/FriGroundRing"));
					fri_ef.transform.parent = GameObject.Find("Dum").GetComponent<DumScripts>().BattleFriCharMain.transform;
					fri_ef.transform.localPosition = new Vector3(0 , 0, 0);
				}
			}

			if (gameObject.name == "Battle_Camera_FOV_Button")
			{
				// SetfieldOfViewEdit changes the camera field of view and returns a string, which
				// this button's label shows.
				string Edit_Value = GameObject.Find("Main Camera").GetComponent<RealMainCameraMove>().SetfieldOfViewEdit();
				gameObject.transform.FindChild("Battle_Camera_FOV_Label").GetComponent<UILabel>().text = "" + Edit_Value;
			}




		// Builds a pipe-separated message: button name, world position x,y,z, local Euler angles
		// x,y,z, and a trailing pipe. For example, Skill_1_Button at (1,0,2) with rotation
		// (0,90,0) gives "Skill_1_Button|1|0|2|0|90|0|". It is sent as BATTLE_ACTION with
		// GROUP_SEND, together with the account and nickname.
		Vector3 obj_pos = GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.transform.position;
		Vector3 obj_rot = GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.transform.localEulerAngles;
		string tmp_add_msg = gameObject.name + "|" + obj_pos.x + "|" + obj_pos.y + "|" + obj_pos.z + "|" + obj_rot.x + "|" + obj_rot.y + "|" + obj_rot.z + "|";


		GameObject.Find("Dum").GetComponent<DumScripts>().client.SendMessage((int)DumScripts.CLIENT_SOCK_PACKTYPE.BATTLE_ACTION, (int)DumScripts.CLIENT_SOCK_SENDTYPE.GROUP_SEND, GameObject.Find("Dum").GetComponent<DumScripts>().user_account, GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname, tmp_add_msg);
			}
			else if (!isPressed && trigger == Trigger.OnPress && gameObject.name == "Skill_3_Button" && GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0, 1] == 94)
			{
				// Releasing Skill_3 when UserMon[0,1] is 94 returns a living character to the
				// standard state with a 0.2 s cross-fade to "std". It then broadcasts the fixed
				// name "Def_Button_Release" instead of the button name.
				if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState != (int)RealCharNomal.TYPE_MAINSTATE.DEAD_MAINSTATE && GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState != (int)RealCharNomal.TYPE_MAINSTATE.DEAD_STOP_MAINSTATE)
				{
					GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState = (int)RealCharNomal.TYPE_MAINSTATE.STD_MAINSTATE;				
					GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().animation.CrossFade("std", 0.2f);			
				}

				Vector3 obj_pos = GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.transform.position;
				Vector3 obj_rot = GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.transform.localEulerAngles;
				string tmp_add_msg = "Def_Button_Release" + "|" + obj_pos.x + "|" + obj_pos.y + "|" + obj_pos.z + "|" + obj_rot.x + "|" + obj_rot.y + "|" + obj_rot.z + "|";

				GameObject.Find("Dum").GetComponent<DumScripts>().client.SendMessage((int)DumScripts.CLIENT_SOCK_PACKTYPE.BATTLE_ACTION, (int)DumScripts.CLIENT_SOCK_SENDTYPE.GROUP_SEND, GameObject.Find("Dum").GetComponent<DumScripts>().user_account, GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname, tmp_add_msg);
			
			}
		}
	}

	/// <summary>
	/// Checks to see if the notification should be sent on mouse up instead.
	/// </summary>

	void OnClick () 
	{
		// Send runs before every check below, so an OnClick trigger is forwarded even when a later
		// check returns early.
		if (enabled && trigger == Trigger.OnClick) Send();

		Debug.Log("UIMessagePro = " + gameObject.name);


		// Clicks are dropped while the main character is dead-stopped or in MOVE_VICINTY, in
		// PVP_ATM_BATTLE mode while idle, and once BattleExitBool is set.
		if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.DEAD_STOP_MAINSTATE || GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.MOVE_VICINTY_MAINSTATE)
		{
			return;
		}

		if (GameObject.Find("Dum").GetComponent<DumScripts>().BATTLE_MODE_DMS == (int)DumScripts.BATTLE_STATE_DMS.PVP_ATM_BATTLE && GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState == (int)RealCharNomal.TYPE_MAINSTATE.IDLE_MAINSTATE)
		{
			return;
		}		

		if (GameObject.Find("Dum").GetComponent<DumScripts>().BattleExitBool == true) 
		{
			return;
		}//뭔가 더이상 요청이 없으면

		// Each effect-off button destroys the matching image effect on "Main Camera" and then
		// destroys itself, so it works once.
		if (gameObject.name == "Sunsh_Off_Button")
		{
			Destroy(GameObject.Find("Main Camera").GetComponent<SunShafts>());
			Destroy(gameObject);
		}
		else if (gameObject.name == "Bloom_Off_Button")
		{
			Destroy(GameObject.Find("Main Camera").GetComponent<BloomAndLensFlares>());		
			Destroy(gameObject);
		}
		else if (gameObject.name == "Blur_Off_Button")
		{
			// This button does not touch the camera: it calls Att_Message on the main character
			// and is not destroyed.
			GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().Att_Message();

		}
		else if (gameObject.name == "DEF_Off_Button")
		{
			Destroy(GameObject.Find("Main Camera").GetComponent<DepthOfField34>());				
			Destroy(gameObject);
		}
		else if (gameObject.name == "Glow_Off_Button")
		{
			Destroy(GameObject.Find("Main Camera").GetComponent<GlowEffect>());
			Destroy(gameObject);
		}
		else if (gameObject.name == "RealBattle_Back_Button")
		{
			GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Exit_Panel_Popup();
		}
		else if (gameObject.name == "View_Off_Button")
		{
			// Flips FPSCamera and MultiJoyCam independently on the main character's controller.
			if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<UMJDemo_PlayerController>().FPSCamera == false)
			{
				GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<UMJDemo_PlayerController>().FPSCamera = true;
			}
			else
			{
				GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<UMJDemo_PlayerController>().FPSCamera = false;
			}

			if (GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<UMJDemo_PlayerController>().MultiJoyCam == false)
			{
				GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<UMJDemo_PlayerController>().MultiJoyCam = true;
			}
			else
			{
				GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<UMJDemo_PlayerController>().MultiJoyCam = false;
			}

		}
		else if (gameObject.name == "Auto_Button")
		{
			// Turning auto off stops the NavMeshAgent, forces the standard state with a 0.1 s
			// cross-fade and shows the sprite at alpha 1. Turning it on hides the sprite at alpha
			// 0.
			if (GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Save_Item_Auto == true)
			{
				GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Save_Item_Auto = false;
				gameObject.transform.FindChild("Sprite").GetComponent<UISprite>().alpha = 1.0f;
				GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<NavMeshAgent>().Stop();
				GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.GetComponent<RealCharNomal>().MainState = (int)RealCharNomal.TYPE_MAINSTATE.STD_MAINSTATE;
				GameObject.Find("Dumi").GetComponent<RealDumMain>().MainChar.animation.CrossFade("std", 0.1f);
			}
			else
			{
				GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Save_Item_Auto = true;
				gameObject.transform.FindChild("Sprite").GetComponent<UISprite>().alpha = 0.0f;
			}	

			// Copies the toggled flag onto charmain's RealCharNomal so both copies agree after
			// every click.
			GameObject.Find("charmain").GetComponent<RealCharNomal>().Battle_Save_Item_Auto = GameObject.Find("Dum").GetComponent<DumScripts>().Battle_Save_Item_Auto;	


		}
		else if (gameObject.name == "start_Button")
		{
			// Loads the scene named "RealBattle_1".
			Application.LoadLevel("RealBattle_1");
		}
	}

	/// <summary>
	/// Send the notification on double-click.
	/// </summary>

	void OnDoubleClick () 
	{
		// The only path for the OnDoubleClick trigger; no battle logic is attached to it.
		if (enabled && trigger == Trigger.OnDoubleClick) Send();
	}

	/// <summary>
	/// Send out the notification message.
	/// </summary>

	void Send ()
	{
		// A null or empty functionName makes Send a no-op. A null target falls back to this
		// object, and that value stays assigned for later sends.
		if (string.IsNullOrEmpty(functionName)) return;
		if (target == null) target = gameObject;

		if (includeChildren)
		{
			// GetComponentsInChildren includes the target's own Transform but by default skips
			// inactive children. Every object in the list receives the message with this object as
			// its argument, and DontRequireReceiver lets objects without the method pass silently.
			Transform[] transforms = target.GetComponentsInChildren<Transform>();

			for (int i = 0, imax = transforms.Length; i < imax; ++i)
			{
				Transform t = transforms[i];
				t.gameObject.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
		}
	}
}
