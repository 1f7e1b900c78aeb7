using UnityEngine;

/// <summary>
/// PlayerPrefs key names for the settings and level progress; the per-level records are in
/// PPs.LevelRecords.cs, on the same prefix.
/// </summary>
public partial class PPs : MonoBehaviour {

	// number of levels; the per-level tables in GameLoader are sized with it
	public static int TOTAL_LEVEL = 10;

	// settings
	public static string THEMECOLOR = "com.game.neon.ball.balance.themecolor";
	public static string SOUNDVOLUME = "com.game.neon.ball.balance.soundvolume";
	public static string MUSICVOLUME = "com.game.neon.ball.balance.musicvolume";
	public static string PPAUDIO_TOGGLE = "com.game.neon.ball.balance.audiotoggle";
	public static string PPINPUT_TOGGLE = "com.game.neon.ball.balance.inputtoggle";

	// level progress
	public static string PPCURR_LEVEL = "com.game.neon.ball.balance.currlevel";
	public static string PPMAX_LEVEL = "com.game.neon.ball.balance.maxlevel";

	// high score levelwise
	public static string PPSHSCOREL = "com.game.neon.ball.balance.highscore";
	public static string PPSHSCOREL1_4=PPSHSCOREL+"1";
	public static string PPSHSCOREL2_4=PPSHSCOREL+"2";
	public static string PPSHSCOREL3_4=PPSHSCOREL+"3";
	public static string PPSHSCOREL4_4=PPSHSCOREL+"4";
	public static string PPSHSCOREL5_4=PPSHSCOREL+"5";
	public static string PPSHSCOREL6_4=PPSHSCOREL+"6";
	public static string PPSHSCOREL7_4=PPSHSCOREL+"7";
	public static string PPSHSCOREL8_4=PPSHSCOREL+"8";
	public static string PPSHSCOREL9_4=PPSHSCOREL+"9";

	// store page of the app, whose id is the prefix above
	public static string RATE_US = "market://details?id=com.game.neon.ball.balance";

}
