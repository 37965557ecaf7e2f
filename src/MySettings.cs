/*
 * Holds game-wide settings and progress in static fields that any scene can read, and stores some
 * of them in PlayerPrefs under fixed string keys. LoadGameSettings reads those keys, using
 * defaults that match the field initializers. SaveGameSettings writes them back and flushes,
 * storing booleans as the integers 1 or 0. Progress is the highest finished level index from
 * LevelNames. LevelFinishedLoadNext uses the active scene's name to choose the next level before
 * loading another scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public static class MySettings
{
	public static bool inCover = false;	
	public static float MusicVolume = 1;
	public static float FxVolume = 1;
	public static float SpeechVolume = 1;
	public static float lookSensivity = 2;
	public static float coverSensivity = 1;
	public static float ResolutionMultiplier = 1;
	public static bool LargeIcons = false;
	public static bool Particles = true;
	public static int Consent = 0;
	public static string ConsentPrefsName = "Consent";
	public static string GameRatedName = "GameRated";
	public static int Difficulty = 0;
	/// <summary>
	/// Returns coverSensivity while inCover is true and lookSensivity otherwise, so flipping
	/// inCover switches the value with no other step.
	/// </summary>
	public static float currentSensivity { get { return inCover ? coverSensivity : lookSensivity; } }
	public static float curentTimeScale = 1f;
	public static bool Pause = false;
	public static int StartScreenWidth = 0;
	public static int StartScreenHeight = 0;
	public static string StartLevel = "scene0";
	public static string LevelToLoad = "scene0";
	public static string ScreenName = "ScreenLevel0";
	public static bool OpenMissionSelect = false;
	/// <summary>
	/// Uses -1 to mean no level is finished. It goes to PlayerPrefs only through LevelWasFinish,
	/// not through SaveGameSettings.
	/// </summary>
	public static int MissionsFinished = -1;
	public static string facebookAdress = "https://www.facebook.com/pages/Traitor/0000000000000000";
    public static string googlePlayAdress = "https://play.google.com/store/apps/developer?id=Telridor+Entertainment";
	public static string googlePlayAdressFree = "https://play.google.com/store/apps/details?id=com.Telridor.TraitorDemo";

	public static string appStoreAdress = "https://itunes.apple.com";
	public static string twitterAdress = "https://twitter.com/TelridorE";
	public static string youtubeAdress = "https://www.youtube.com/channel/CHANNEL_ID/videos";
	public static string patreonAdress = "https://www.patreon.com/Telridor";
	public static string privacyPolicyAdress = "http://Telridor.example/privacy-policy/";
	public static bool ThisIsDemo = false;
	public static bool ShowNaziSymbols = false;

	public static bool ShowFPS = false;

	public static bool Credits = false;

    public static void LoadGameSettings()
    {
		MusicVolume = PlayerPrefs.GetFloat( "MusicVolume", 1 );
		FxVolume = PlayerPrefs.GetFloat( "FxVolume", 1 );
		SpeechVolume = PlayerPrefs.GetFloat( "SpeechVolume", 1 );
		ResolutionMultiplier = PlayerPrefs.GetFloat( "ResolutionMultiplier", 1 );
		
		Difficulty = PlayerPrefs.GetInt( "Difficulty", 0 );

		MissionsFinished = PlayerPrefs.GetInt( "MissionsFinished", -1 );

		LargeIcons = PrefsGetBool( "LargeIcons", false );
        Particles = PrefsGetBool("Particles", true);

        // These keys must match the ones in SaveGameSettings exactly, or the saved values are
        // never read back and the defaults apply.
        lookSensivity = PlayerPrefs.GetFloat( "LookSensivity", 2);
		coverSensivity = PlayerPrefs.GetFloat( "CoverSensivity", 1);

    }	

	public static void SaveGameSettings()
	{
		PlayerPrefs.SetFloat( "MusicVolume", MusicVolume );
		PlayerPrefs.SetFloat( "FxVolume", FxVolume );
		PlayerPrefs.SetFloat( "SpeechVolume", SpeechVolume );
		PlayerPrefs.SetFloat( "ResolutionMultiplier", ResolutionMultiplier );
		PlayerPrefs.SetInt( "Difficulty", Difficulty );
		
		PrefsSetBool( "LargeIcons", LargeIcons );
        PrefsSetBool("Particles", Particles);

        PlayerPrefs.SetFloat( "LookSensivity", lookSensivity);
		PlayerPrefs.SetFloat( "CoverSensivity", coverSensivity);
	
		// Forces the prefs to be written to storage now.
		PlayerPrefs.Save();
	}
				
	private static bool PrefsGetBool( string name, bool defualt = false )
	{
		var DefValue = defualt ? 1 : 0;
		
		// Any positive stored value reads as true. The default is first turned into 1 or 0, so a
		// missing key returns the default unchanged.
		if( PlayerPrefs.GetInt( name, DefValue ) > 0 )
			return true;
		
		return false;
	}		
	private static void PrefsSetBool( string name, bool valu )
	{
		PlayerPrefs.SetInt( name, valu ? 1 : 0 );
		
	}
	public static string NextLevelName( string LevelName )
	{
		return LevelNames.NextLevelName( LevelName );
	}

	public static void LevelWasFinish()
	{
		var activeScene = SceneManager.GetActiveScene();
		int levelNumber = LevelNames.SceneByName( activeScene.name );
		
		if( levelNumber < 0 )
			return;	
		
		// Only the highest index is kept: after level 2 is finished, replaying level 1 gives 1 <=
		// 2 and nothing is written.
		if( levelNumber <= MissionsFinished )
			return;

		MissionsFinished = levelNumber;

		PlayerPrefs.SetInt( "MissionsFinished", MissionsFinished );			
		PlayerPrefs.Save();
	}

	public static void LevelFinishedLoadNext()
	{
		var activeScene = SceneManager.GetActiveScene();
		string LevelName = activeScene.name;
		
		int CurrentLevelNumber = LevelNames.SceneByName( LevelName );
		
		if( CurrentLevelNumber < MainMenu.MissionsCount - 1 )
		{			
			LevelToLoad = NextLevelName( LevelName );
			
			// LevelToLoad and ScreenName are static, so they keep these values through the scene
			// load that follows. For example, when LevelToLoad is "scene3", ScreenName becomes
			// "ScreenLevel3".
			ScreenName = LevelNames.GetScreenName( LevelNames.SceneByName( LevelToLoad ) );

			SceneManager.LoadScene( "ThisIsDemo" );
		}
		else
		{
			SceneManager.LoadScene(  "NextUpdate" );	
		}		
		
	}

	public static bool SetLevelToContinue()
	{	
		if( MissionsFinished + 1 < 0 )
		{
			return true;
		}
		
		return false;
	}	

}
