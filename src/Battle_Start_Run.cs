/*
 * Runs the intro screen before a VS battle. Start shows both nicknames and icons and makes the two
 * persistent battle characters in DumScripts visible. It turns them to face each other and
 * disables their control and stat components, so they can only be looked at. Update pins each
 * character to its sprite's position. VS_Battle_Start loads the battle scene and turns those
 * components back on.
 */
using UnityEngine;

public class Battle_Start_Run : MonoBehaviour {

    public void VS_Battle_Start() { // vs배틀 레벨로딩
        // The scene change takes effect after the current frame. So the lines below act on the
        // characters while this scene is still loaded.
        Application.LoadLevel("RealpvpATMBattle");
        GameObject.Find("Dum").GetComponent<DumScripts>().BattlePvPCharMain.gameObject.SetActive(true);//빈 공간에 만들어진 캐릭 타입을 빌드시 켜준다 . 이제 자유롭게 돌리고 움직일 수 있다
        GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.gameObject.SetActive(true);
        // These components are the ones Start disabled. Any component added to one list must also
        // be added to the other.
        GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<RealCharNomal>().enabled = true;
        GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<Battle_Stat>().enabled = true;
        GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<UMJDemo_PlayerController>().enabled = true;
        GameObject.Find("Dum").GetComponent<DumScripts>().BattlePvPCharMain.GetComponent<RealCharNomal>().enabled = true;
        GameObject.Find("Dum").GetComponent<DumScripts>().BattlePvPCharMain.GetComponent<Battle_Stat>().enabled = true;
    }
    
	void Start () {


        //씬에서 메인 캐릭&VS캐릭 닉네임
        GameObject.Find("Label_My").GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<DumScripts>().user_nickname;
        GameObject.Find("Label_Vs").GetComponent<UILabel>().text = GameObject.Find("Dum").GetComponent<DumScripts>().Att_User_NicName;

        //씬에서 메인 캐릭&VS캐릭 이미지 설정
        GameObject.Find("Sprite_My").GetComponent<UISprite>().spriteName=GameObject.Find("Dum").GetComponent<DumScripts>().MonsterGetIcon(GameObject.Find("Sprite_My"), GameObject.Find("Dum").GetComponent<DumScripts>().UserMon[0,1]); 
        // Your side uses the first party slot's monster, UserMon[0,1]. The opponent's side uses
        // Att_Mon_Id, which is set before this scene opens.
        GameObject.Find("Sprite_Vs").GetComponent<UISprite>().spriteName = GameObject.Find("Dum").GetComponent<DumScripts>().MonsterGetIcon(GameObject.Find("Sprite_Vs"), GameObject.Find("Dum").GetComponent<DumScripts>().Att_Mon_Id); 

        GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.SetActive(true);//빈 공간에 만들어진 캐릭 타입을 빌드시 켜준다 . 이제 자유롭게 돌리고 움직일 수 있다
        GameObject.Find("Dum").GetComponent<DumScripts>().BattlePvPCharMain.SetActive(true);

        // Rotate is relative, +90 for one and -90 for the other around Y, so each run of Start
        // turns the characters a further 90 degrees from where they already are.
        GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.transform.Rotate(0, 90, 0);//90 도 돌아감
        GameObject.Find("Dum").GetComponent<DumScripts>().BattlePvPCharMain.transform.Rotate(0, -90, 0);//90 도 돌아감
        // With movement, player control and stat scripts off, the characters only stand and
        // display until VS_Battle_Start enables them.
        GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<RealCharNomal>().enabled = false;
        GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<Battle_Stat>().enabled = false;
        GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.GetComponent<UMJDemo_PlayerController>().enabled = false;

        GameObject.Find("Dum").GetComponent<DumScripts>().BattlePvPCharMain.GetComponent<RealCharNomal>().enabled = false;
        GameObject.Find("Dum").GetComponent<DumScripts>().BattlePvPCharMain.GetComponent<Battle_Stat>().enabled = false;

	}
	
	// Update is called once per frame
	void Update () {

        // The characters are moved to the sprites' world positions every frame, so they follow the
        // sprites if the sprites move.
        GameObject.Find("Dum").GetComponent<DumScripts>().BattleCharMain.transform.position=GameObject.Find("Sprite_My").transform.position;        
        GameObject.Find("Dum").GetComponent<DumScripts>().BattlePvPCharMain.transform.position = GameObject.Find("Sprite_Vs").transform.position; 
	}
}
