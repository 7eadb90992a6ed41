/// <summary>
/// Battle modes as RealCharNomal names them. The values are those of
/// DumScripts.BATTLE_STATE_DMS, since both are compared with BATTLE_MODE_DMS.
/// </summary>
public enum TYPE_GAME
{
	TYPE_GAME_PLAY_ING = 2,
	TYPE_GAME_PLAY_MISSION_ING = 3,
	TYPE_GAME_SELECT3_PVP_PRAC = 4,
	TYPE_GAME_PLAY_INFI_ING = 7,
	TYPE_GAME_PLAY_ATM_DUM = 11
}
