/*
 * Loads saved progress and audio settings from PlayerPrefs, fills static per-level tables, and
 * tints a set of Inspector-assigned materials by a saved theme name. Awake keeps one instance
 * alive across scene loads, and the static fields let other scripts read level data without a
 * reference to it. Start must allocate the static arrays before the Assign methods fill them. The
 * theme is applied in Start and again every frame in Update, so a theme name written to
 * PlayerPrefs shows on the next frame. Each settings reader seeds a default and saves it when its
 * key is missing.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameLoader : MonoBehaviour
{
	/// <summary>
	/// Filled by setGet_CurrentLevel and setGet_MaxLevel in Start, so these read 0 before the first
	/// Start runs.
	/// </summary>
	public static int CurrentLevel;
	public static int MaxLevel;
	public static int rate = 5;
	/// <summary>
	/// Stays null until Start allocates it; reading this or the other per-level arrays earlier
	/// throws a NullReferenceException.
	/// </summary>
	public static int[] LevelFinishTimeLimite = null;
	/// <summary>
	/// Every material slot must be assigned, because AssignThemeColor calls SetColor on each one
	/// unconditionally. These are shared material assets, so a color set here changes every
	/// renderer that uses them.
	/// </summary>
	public Material floor_Material;
	public Material Stand_;
	public Material start_;
	public Material Side_;
	public Material Path_;
	public Material StartPrtlRing;
	public Material StartPrtlPar1;
	public Material StartPrtlGitter1;
	public Material StartPrtlGitter2;
	public Material StartPrtlPar2;
	public Material StartPrtlWind;
	public Material EndRing;
	public Material Globe_;
	public Material skybox;
	public Material Ball_;
	public static int[] NumberOfTry = null;
	public static int[] BallHealth = null; 
	public static int[] LevelFinishNeededDiamond = null;
	/// <summary>
	/// The first GameLoader to run Awake; later instances compare against it.
	/// </summary>
	private static GameLoader _obj;


	/// <summary>
	/// Emission multiplier for the level pieces; intensity1 does the same for the ball. Color *
	/// float scales all four channels, so cyan (0,1,1,1) * 5 gives (0,5,5,5), an HDR emission above
	/// 1.
	/// </summary>
	public float intensity = 5;
	public float intensity1 = 2;
	public Slider sound;
	public Slider music;


	private void Awake()
	{
		// Unity's bool conversion is false while no instance is stored, so only the first one is
		// kept; any later copy destroys its own GameObject.
		if (!_obj)
		{
			_obj = this;
		} else
		{
			Destroy(gameObject);
		}
		DontDestroyOnLoad(this.gameObject);
	}
	void Start()
	{
		print("maxlevel::::::::" + MaxLevel);

		// Both methods write AudioListener.volume. Sound runs second, so its saved value is the
		// one left in effect; the music source takes the music volume (MusicScript_).
		AssignMusicSettings ();
		AssignSoundSettings ();		
		setGet_CurrentLevel();
		setGet_MaxLevel();


		// Sized by PPs.TOTAL_LEVEL, but the Assign methods write fixed indices 0 to 9. TOTAL_LEVEL
		// must therefore be at least 10, or the first write past the end throws
		// IndexOutOfRangeException. Any index above 9 keeps the default 0.
		LevelFinishTimeLimite = new int[PPs.TOTAL_LEVEL];
		NumberOfTry = new int[PPs.TOTAL_LEVEL];
		BallHealth = new int[PPs.TOTAL_LEVEL];
		LevelFinishNeededDiamond = new int[PPs.TOTAL_LEVEL];



		// Must run after the allocations above, since each method writes straight into its array.
		AssignNumberOfTry();
		AssignBallHealth();
		AssignNeededDiamond();
		AssignLevelFinshTime();
		AssignThemeColor ();

	}

	void Update()
	{
		// Reapplied every frame, which reads the theme string from PlayerPrefs up to four times
		// per frame.
		AssignThemeColor ();
	}

	void AssignThemeColor()
	{
		// The match is exact and case-sensitive. A missing key or any other name falls through to
		// the final branch, which uses the same cyan as "Sky".
		if (PlayerPrefs.GetString (PPs.THEMECOLOR) == "Sky") 
		{
			// Emissive level pieces and the ball take _EmissionColor scaled by an intensity. The
			// portal, ring and globe materials take an unscaled _TintColor, and the skybox takes
			// _Tint.
			floor_Material.SetColor ("_EmissionColor", Color.cyan*intensity);
			Stand_.SetColor ("_EmissionColor", Color.cyan*intensity);
			start_.SetColor ("_EmissionColor", Color.cyan*intensity);
			Side_.SetColor ("_EmissionColor", Color.cyan*intensity);
			Path_.SetColor ("_EmissionColor", Color.cyan*intensity);
			Ball_.SetColor ("_EmissionColor", Color.cyan*intensity1);
			StartPrtlRing.SetColor ("_TintColor", Color.cyan);
			StartPrtlPar1.SetColor ("_TintColor", Color.cyan);
			StartPrtlGitter1.SetColor ("_TintColor", Color.cyan);
			StartPrtlGitter2.SetColor ("_TintColor", Color.cyan);
			StartPrtlPar2.SetColor ("_TintColor", Color.cyan);
			StartPrtlWind.SetColor ("_TintColor", Color.cyan);
			EndRing.SetColor ("_TintColor", Color.cyan);
			Globe_.SetColor ("_TintColor", Color.cyan);
			skybox.SetColor ("_Tint", Color.cyan);

		} 

		else if (PlayerPrefs.GetString (PPs.THEMECOLOR) == "Yellow") 
		{
			floor_Material.SetColor ("_EmissionColor", Color.yellow*intensity);
			Stand_.SetColor ("_EmissionColor", Color.yellow*intensity);
			start_.SetColor ("_EmissionColor", Color.yellow*intensity);
			Side_.SetColor ("_EmissionColor", Color.yellow*intensity);
			Path_.SetColor ("_EmissionColor", Color.yellow*intensity);
			Ball_.SetColor ("_EmissionColor", Color.yellow*intensity1);
			StartPrtlRing.SetColor ("_TintColor", Color.yellow);
			StartPrtlPar1.SetColor ("_TintColor", Color.yellow);
			StartPrtlGitter1.SetColor ("_TintColor", Color.yellow);
			StartPrtlGitter2.SetColor ("_TintColor", Color.yellow);
			StartPrtlPar2.SetColor ("_TintColor", Color.yellow);
			StartPrtlWind.SetColor ("_TintColor", Color.yellow);
			EndRing.SetColor ("_TintColor", Color.yellow);
			Globe_.SetColor ("_TintColor", Color.yellow);
			skybox.SetColor ("_Tint", Color.yellow);

		} 
		else if (PlayerPrefs.GetString (PPs.THEMECOLOR) == "Green") 
		{
			floor_Material.SetColor ("_EmissionColor", Color.green*intensity);
			Stand_.SetColor ("_EmissionColor", Color.green*intensity);
			start_.SetColor ("_EmissionColor", Color.green*intensity);
			Side_.SetColor ("_EmissionColor", Color.green*intensity);
			Path_.SetColor ("_EmissionColor", Color.green*intensity);
			Ball_.SetColor ("_EmissionColor", Color.green*intensity1);
			StartPrtlRing.SetColor ("_TintColor", Color.green);
			StartPrtlPar1.SetColor ("_TintColor", Color.green);
			StartPrtlGitter1.SetColor ("_TintColor", Color.green);
			StartPrtlGitter2.SetColor ("_TintColor", Color.green);
			StartPrtlPar2.SetColor ("_TintColor", Color.green);
			StartPrtlWind.SetColor ("_TintColor", Color.green);
			EndRing.SetColor ("_TintColor", Color.green);
			Globe_.SetColor ("_TintColor", Color.green);
			skybox.SetColor ("_Tint", Color.green);

		} 
		else if (PlayerPrefs.GetString (PPs.THEMECOLOR) == "Red")
		{
			floor_Material.SetColor ("_EmissionColor", Color.red*intensity);
			Stand_.SetColor ("_EmissionColor", Color.red*intensity);
			start_.SetColor ("_EmissionColor", Color.red*intensity);
			Side_.SetColor ("_EmissionColor", Color.red*intensity);
			Path_.SetColor ("_EmissionColor", Color.red*intensity);
			Ball_.SetColor ("_EmissionColor", Color.red*intensity1);
			StartPrtlRing.SetColor ("_TintColor", Color.red);
			StartPrtlPar1.SetColor ("_TintColor", Color.red);
			StartPrtlGitter1.SetColor ("_TintColor", Color.red);
			StartPrtlGitter2.SetColor ("_TintColor", Color.red);
			StartPrtlPar2.SetColor ("_TintColor", Color.red);
			StartPrtlWind.SetColor ("_TintColor", Color.red);
			EndRing.SetColor ("_TintColor", Color.red);
			Globe_.SetColor ("_TintColor", Color.red);
			skybox.SetColor ("_Tint", Color.red);


		} 
		else 
		{
			floor_Material.SetColor ("_EmissionColor", Color.cyan*intensity);
			Stand_.SetColor ("_EmissionColor", Color.cyan*intensity);
			start_.SetColor ("_EmissionColor", Color.cyan*intensity);
			Side_.SetColor ("_EmissionColor", Color.cyan*intensity);
			Path_.SetColor ("_EmissionColor", Color.cyan*intensity);
			Ball_.SetColor ("_EmissionColor", Color.cyan*intensity1);
			StartPrtlRing.SetColor ("_TintColor", Color.cyan);
			StartPrtlPar1.SetColor ("_TintColor", Color.cyan);
			StartPrtlGitter1.SetColor ("_TintColor", Color.cyan);
			StartPrtlGitter2.SetColor ("_TintColor", Color.cyan);
			StartPrtlPar2.SetColor ("_TintColor", Color.cyan);
			StartPrtlWind.SetColor ("_TintColor", Color.cyan);
			EndRing.SetColor ("_TintColor", Color.cyan);
			Globe_.SetColor ("_TintColor", Color.cyan);
			skybox.SetColor ("_Tint", Color.cyan);
		}
	}

	/// <summary>
	/// Reads an int key, so the listener volume is set to a whole number, which is 1 when first
	/// seeded.
	/// </summary>
	void AssignAudioSettings()
	{
		if(PlayerPrefs.HasKey(PPs.PPAUDIO_TOGGLE))
		{
			AudioListener.volume=PlayerPrefs.GetInt(PPs.PPAUDIO_TOGGLE);
		}
		else
		{
			PlayerPrefs.SetInt(PPs.PPAUDIO_TOGGLE,1);
			AudioListener.volume = 1;
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Restores the saved float volume, or seeds 1 and saves it on first run.
	/// </summary>
	void AssignSoundSettings()
	{
		if(PlayerPrefs.HasKey(PPs.SOUNDVOLUME))
		{
			AudioListener.volume=PlayerPrefs.GetFloat(PPs.SOUNDVOLUME);


		}
		else
		{
			PlayerPrefs.SetFloat(PPs.SOUNDVOLUME,1);
			AudioListener.volume = 1;
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Same seeding rule as the sound setting, on its own key. Its listener value is overwritten
	/// when AssignSoundSettings runs after it.
	/// </summary>
	void AssignMusicSettings()
	{
		if(PlayerPrefs.HasKey(PPs.MUSICVOLUME))
		{
			AudioListener.volume=PlayerPrefs.GetFloat(PPs.MUSICVOLUME);
		}
		else
		{
			PlayerPrefs.SetFloat(PPs.MUSICVOLUME,1);
			AudioListener.volume = 1;
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Tries allowed per level, index 0 to 9.
	/// </summary>
	void AssignNumberOfTry()
	{
		NumberOfTry[0] = 2;
		NumberOfTry[1] = 2;
		NumberOfTry[2] = 2;
		NumberOfTry[3] = 2;		
		NumberOfTry[4] = 2;
		NumberOfTry[5] = 2;
		NumberOfTry[6] = 2;
		NumberOfTry[7] = 2;
		NumberOfTry[8] = 2;
		NumberOfTry[9] = 2;
	} 
	/// <summary>
	/// Per-level values by zero-based index; level index 3, for example, reads 50.
	/// </summary>
	void AssignBallHealth()
	{
		BallHealth[0] = 10;
		BallHealth[1] = 20;				
		BallHealth[2] = 40;
		BallHealth[3] = 50;	
		BallHealth[4] = 50;			
		BallHealth[5] = 40;
		BallHealth[6] = 52;	
		BallHealth[7] = 50;	
		BallHealth[8] = 52;	
		BallHealth[9] = 54;
	} 
	/// <summary>
	/// Diamond count per level index, rising from 10 at index 0 to 21 at index 9.
	/// </summary>
	void AssignNeededDiamond()
	{
		LevelFinishNeededDiamond[0] = 10;
		LevelFinishNeededDiamond[1] = 12;		
		LevelFinishNeededDiamond[2] = 16;
		LevelFinishNeededDiamond[3] = 16;		
		LevelFinishNeededDiamond[4] = 17;
		LevelFinishNeededDiamond[5] = 17;
		LevelFinishNeededDiamond[6] = 18;
		LevelFinishNeededDiamond[7] = 19;
		LevelFinishNeededDiamond[8] = 20;
		LevelFinishNeededDiamond[9] = 21;
	} 

	/// <summary>
	/// Time limit per level index; the values do not rise steadily, for example 200 at index 2 and
	/// 190 at index 3.
	/// </summary>
	void AssignLevelFinshTime()
	{
		LevelFinishTimeLimite[0] = 100;
		LevelFinishTimeLimite[1] = 150;				
		LevelFinishTimeLimite[2] = 200;
		LevelFinishTimeLimite[3] = 190;	
		LevelFinishTimeLimite[4] = 200;			
		LevelFinishTimeLimite[5] = 210;
		LevelFinishTimeLimite[6] = 200;
		LevelFinishTimeLimite[7] = 220;
		LevelFinishTimeLimite[8] =190;
		LevelFinishTimeLimite[9] =225;
	} 
	/// <summary>
	/// Seeds 3000 only for keys that are not yet present, so existing scores are left untouched. A
	/// single Save at the end writes all of them to storage.
	/// </summary>
	void ExecuteFirstTimeForHighScore()
	{
		if(!PlayerPrefs.HasKey(PPs.PPSHSCOREL1_4))
		{
			PlayerPrefs.SetFloat(PPs.PPSHSCOREL1_4,3000);
		}
		
		if(!PlayerPrefs.HasKey(PPs.PPSHSCOREL2_4))
		{
			PlayerPrefs.SetFloat(PPs.PPSHSCOREL2_4,3000);
		}
		if(!PlayerPrefs.HasKey(PPs.PPSHSCOREL3_4))
		{
			PlayerPrefs.SetFloat(PPs.PPSHSCOREL3_4,3000);
		}
		
		if(!PlayerPrefs.HasKey(PPs.PPSHSCOREL4_4))
		{
			PlayerPrefs.SetFloat(PPs.PPSHSCOREL4_4,3000);
		}
		
		
		if(!PlayerPrefs.HasKey(PPs.PPSHSCOREL5_4))
		{
			PlayerPrefs.SetFloat(PPs.PPSHSCOREL5_4,3000);
		}
		if(!PlayerPrefs.HasKey(PPs.PPSHSCOREL6_4))
		{
			PlayerPrefs.SetFloat(PPs.PPSHSCOREL6_4,3000);
		}
		
		if(!PlayerPrefs.HasKey(PPs.PPSHSCOREL7_4))
		{
			PlayerPrefs.SetFloat(PPs.PPSHSCOREL7_4,3000);
		}
		
		
		if(!PlayerPrefs.HasKey(PPs.PPSHSCOREL8_4))
		{
			PlayerPrefs.SetFloat(PPs.PPSHSCOREL8_4,3000);
		}
		
		if(!PlayerPrefs.HasKey(PPs.PPSHSCOREL9_4))
		{
			PlayerPrefs.SetFloat(PPs.PPSHSCOREL9_4,3000);
		}
		PlayerPrefs.Save();
	}

	
	/// <summary>
	/// Seeds each of the ten finish flags to 0 when absent. There is no Save call here, so the
	/// values reach storage only when PlayerPrefs is saved later, such as on a normal quit.
	/// </summary>
	void ExecuteForLevelFinish()
	{
		if(!PlayerPrefs.HasKey(PPs.PPSLevelFinishL0_))
		{
			PlayerPrefs.SetInt(PPs.PPSLevelFinishL0_,0);
		}
		
		if(!PlayerPrefs.HasKey(PPs.PPSLevelFinishL1_))
		{
			PlayerPrefs.SetInt(PPs.PPSLevelFinishL1_,0);
		}
		if(!PlayerPrefs.HasKey(PPs.PPSLevelFinishL2_))
		{
			PlayerPrefs.SetInt(PPs.PPSLevelFinishL2_,0);
		}
		
		if(!PlayerPrefs.HasKey(PPs.PPSLevelFinishL3_))
		{
			PlayerPrefs.SetInt(PPs.PPSLevelFinishL3_,0);
		}
		
		
		if(!PlayerPrefs.HasKey(PPs.PPSLevelFinishL4_))
		{
			PlayerPrefs.SetInt(PPs.PPSLevelFinishL4_,0);
		}
		if(!PlayerPrefs.HasKey(PPs.PPSLevelFinishL5_))
		{
			PlayerPrefs.SetInt(PPs.PPSLevelFinishL5_,0);
		}
		if(!PlayerPrefs.HasKey(PPs.PPSLevelFinishL6_))
		{
			PlayerPrefs.SetInt(PPs.PPSLevelFinishL6_,0);
		}
		if(!PlayerPrefs.HasKey(PPs.PPSLevelFinishL7_))
		{
			PlayerPrefs.SetInt(PPs.PPSLevelFinishL7_,0);
		}
		if(!PlayerPrefs.HasKey(PPs.PPSLevelFinishL8_))
		{
			PlayerPrefs.SetInt(PPs.PPSLevelFinishL8_,0);
		}
		if(!PlayerPrefs.HasKey(PPs.PPSLevelFinishL9_))
		{
			PlayerPrefs.SetInt(PPs.PPSLevelFinishL9_,0);
		}
		
		
		
	}
	/// <summary>
	/// The first run stores 1 and saves it at once. Stored levels start at 1, whereas the per-level
	/// arrays start at index 0.
	/// </summary>
	void setGet_CurrentLevel()
	{
		if (PlayerPrefs.HasKey (PPs.PPCURR_LEVEL))
		{
			CurrentLevel = PlayerPrefs.GetInt (PPs.PPCURR_LEVEL);
		} else
		{
			PlayerPrefs.SetInt (PPs.PPCURR_LEVEL, 1);
			CurrentLevel = 1;
			PlayerPrefs.Save ();
		}
	}
	/// <summary>
	/// Same rule as CurrentLevel: the saved value if present, otherwise 1, which is written and
	/// saved.
	/// </summary>
	void setGet_MaxLevel()
	{
		if (PlayerPrefs.HasKey (PPs.PPMAX_LEVEL))
		{
			MaxLevel = PlayerPrefs.GetInt (PPs.PPMAX_LEVEL);
		}
		else
		{
			PlayerPrefs.SetInt (PPs.PPMAX_LEVEL, 1);
			MaxLevel = 1;
			PlayerPrefs.Save ();
		}
	}
}
