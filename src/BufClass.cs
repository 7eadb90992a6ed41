using UnityEngine;

/// <summary>
/// This is plain data for one buff. For each stat pair, PP raises the stat and MM lowers it.
/// </summary>
public class BufClass
{
    ///버프정보
    public string Buf_Name; // 버프이름
    public int Buff_info; // 버프 타입 0이면 힐  1이면 회복감소
    public int Buff_State; // 버프 상태 0이면 뉴트럴 1이면 버프 -1이면 디버프
    public string Buff_about; // 버프설명;

    public float Buff_EffectTime;//  이펙트 시간
    public float Buff_CurrentTime; //  버프 유지시간

    public int Buff_TickTime; //  버프 틱시간
    public int Buff_TickCount; //  버프 틱시간마다

    public int Buff_HP_PP; //  체력 가중치 / 0이면 시스템 뉴트럴
    public int Buff_HP_MM; //  체력 감소치 / 0이면 시스템 뉴트럴
    public int Buff_ATT_PP; //  공격 가중치 / 0이면 시스템 뉴트럴
    public int Buff_ATT_MM; //  공격 감소치 / 0이면 시스템 뉴트럴
    public int Buff_MP_PP; //  MP 가중치 / 0이면 시스템 뉴트럴
    public int Buff_MP_MM; //  MP 감소치 / 0이면 시스템 뉴트럴
    public int Buff_Critical; //  크리티컬 확률 증가 / 0이면 시스템 뉴트럴
    public bool Buff_Bool;//버프 발동 체크 ; 


    /// <summary>
    /// This clears the trigger flag and sets fixed effect and duration times. Tick, stat and type
    /// fields are left as they were.
    /// </summary>
    public void BuffSet() //  버프 발동
    {
        this.Buff_Bool = false;//버프 발동 체크 ; 

        this.Buff_EffectTime = 0.12f;//  이펙트 시간 (임시 수치 1bar = 0.12f)
        this.Buff_CurrentTime = 0.25f; //  버프 유지시간
    }
}
