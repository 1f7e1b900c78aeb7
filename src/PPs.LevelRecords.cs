/*
 * Holds the PlayerPrefs key strings for per-level touch, time, pickup, high-rate and level-finish
 * records, plus one key for total earned coins. Each key is a base string with one digit appended.
 * CoinEarn reads PPSTotalEarnCoin with PlayerPrefs.GetInt to show the earned total.
 */
using UnityEngine;

/// <summary>
/// PlayerPrefs key names of the per-level records. Each group has one base name plus a level digit
/// 0 to 9, so the stored values exist for ten levels only.
/// </summary>
public partial class PPs : MonoBehaviour {

	// save earn coin for touch behaviour levelwise
	public static string PPSTouchL = "com.game.neon.ball.balance.touch";
	/// <summary>
	/// Static field initializers run in textual order, so the base key must be declared above its
	/// numbered keys; otherwise it would still be null when they are built, and PPSTouchL0_ would
	/// be just "0".
	/// </summary>
	public static string PPSTouchL0_=PPSTouchL+"0";
	public static string PPSTouchL1_=PPSTouchL+"1";
	public static string PPSTouchL2_=PPSTouchL+"2";
	public static string PPSTouchL3_=PPSTouchL+"3";
	public static string PPSTouchL4_=PPSTouchL+"4";
	public static string PPSTouchL5_=PPSTouchL+"5";
	public static string PPSTouchL6_=PPSTouchL+"6";
	public static string PPSTouchL7_=PPSTouchL+"7";
	public static string PPSTouchL8_=PPSTouchL+"8";
	public static string PPSTouchL9_=PPSTouchL+"9";

	// save earn coin for time behaviour levelwise
	public static string PPSTimeL = "com.game.neon.ball.balance.time";
	/// <summary>
	/// PPSTimeL3_, for example, is the time base key followed by "3".
	/// </summary>
	public static string PPSTimeL0_=PPSTimeL+"0";
	public static string PPSTimeL1_=PPSTimeL+"1";
	public static string PPSTimeL2_=PPSTimeL+"2";
	public static string PPSTimeL3_=PPSTimeL+"3";
	public static string PPSTimeL4_=PPSTimeL+"4";
	public static string PPSTimeL5_=PPSTimeL+"5";
	public static string PPSTimeL6_=PPSTimeL+"6";
	public static string PPSTimeL7_=PPSTimeL+"7";
	public static string PPSTimeL8_=PPSTimeL+"8";
	public static string PPSTimeL9_=PPSTimeL+"9";

	// save earn coin for pickup behaviour levelwise
	public static string PPSPickupL = "com.game.neon.ball.balance.pickup";
	/// <summary>
	/// A level's pickup record is stored under the base key plus that level's digit.
	/// </summary>
	public static string PPSPickupL0_=PPSPickupL+"0";
	public static string PPSPickupL1_=PPSPickupL+"1";
	public static string PPSPickupL2_=PPSPickupL+"2";
	public static string PPSPickupL3_=PPSPickupL+"3";
	public static string PPSPickupL4_=PPSPickupL+"4";
	public static string PPSPickupL5_=PPSPickupL+"5";
	public static string PPSPickupL6_=PPSPickupL+"6";
	public static string PPSPickupL7_=PPSPickupL+"7";
	public static string PPSPickupL8_=PPSPickupL+"8";
	public static string PPSPickupL9_=PPSPickupL+"9";

	/// <summary>
	/// This single key is shared by all levels.
	/// </summary>
	public static string PPSTotalEarnCoin = "com.game.neon.ball.balance.totalearn";

	// save high rate
	public static string PPSHRATEL = "com.game.neon.ball.balance.saveHighRate";
	/// <summary>
	/// These keys follow the same base-plus-digit pattern as the groups above.
	/// </summary>
	public static string PPSHRATEL0_=PPSHRATEL+"0";
	public static string PPSHRATEL1_=PPSHRATEL+"1";
	public static string PPSHRATEL2_=PPSHRATEL+"2";
	public static string PPSHRATEL3_=PPSHRATEL+"3";
	public static string PPSHRATEL4_=PPSHRATEL+"4";
	public static string PPSHRATEL5_=PPSHRATEL+"5";
	public static string PPSHRATEL6_=PPSHRATEL+"6";
	public static string PPSHRATEL7_=PPSHRATEL+"7";
	public static string PPSHRATEL8_=PPSHRATEL+"8";
	public static string PPSHRATEL9_=PPSHRATEL+"9";

	// save complete level
	public static string PPSLevelFinishL = "com.game.neon.ball.balance.LevelFinish";
	/// <summary>
	/// Keys 0 to 9 cover ten levels; a key for an eleventh level would need a new field.
	/// </summary>
	public static string PPSLevelFinishL0_ = PPSLevelFinishL + "0";
	public static string PPSLevelFinishL1_ = PPSLevelFinishL + "1";
	public static string PPSLevelFinishL2_ = PPSLevelFinishL + "2";
	public static string PPSLevelFinishL3_ = PPSLevelFinishL + "3";
	public static string PPSLevelFinishL4_ = PPSLevelFinishL + "4";
	public static string PPSLevelFinishL5_ = PPSLevelFinishL + "5";
	public static string PPSLevelFinishL6_ = PPSLevelFinishL + "6";
	public static string PPSLevelFinishL7_ = PPSLevelFinishL + "7";
	public static string PPSLevelFinishL8_ = PPSLevelFinishL + "8";
	public static string PPSLevelFinishL9_ = PPSLevelFinishL + "9";

}
