/*
 * Maps level indices to scene names and display titles using two parallel lists, which the static
 * constructor fills so that index i in sceneName and LevelsNames describes the same level. Lookups
 * go from scene name to index, from index to scene name or title, and from a scene name to the
 * scene after it, with "Menu" as the fallback.
 */
using System.Collections.Generic;
using UnityEngine;

public static class LevelNames
{
	private static string MainMenu = "Menu";
	
	private static List<string> sceneName = new List<string>();
	/// <summary>
	/// This list is public and can be changed, so adding or removing an entry without the matching
	/// sceneName entry breaks the shared indexing.
	/// </summary>
	public static List<string> LevelsNames = new List<string>();
	
	static LevelNames()
	{
		sceneName.Add( "scene0" );
		LevelsNames.Add( "Training" );

		sceneName.Add( "scene1" );
		LevelsNames.Add( "von Manstein" );

		sceneName.Add( "scene2" );
		LevelsNames.Add( "Basement Ride" );

		sceneName.Add( "scene3" );
		LevelsNames.Add( "Escape the chateau" );

		sceneName.Add( "scene4" );
		LevelsNames.Add( "Secret factory" );

		sceneName.Add( "scene5" );
		LevelsNames.Add( "King Tiger" );

		sceneName.Add( "scene6" );
		LevelsNames.Add( "Into the Wild" );

		sceneName.Add( "scene7" );
		LevelsNames.Add( "Level Name 7" );

		// From here on the names start with a capital S, and SceneByName compares exactly, so
		// callers must use the same case.
		sceneName.Add( "Scene8" );
		LevelsNames.Add( "Level Name 8" );

		sceneName.Add( "Scene9" );
		LevelsNames.Add( "Level Name 9" );

		sceneName.Add( "Scene10" );
		LevelsNames.Add( "Level Name 10" );

		sceneName.Add( "Scene11" );
		LevelsNames.Add( "Level Name 11" );

		sceneName.Add( "Scene12" );
		LevelsNames.Add( "Level Name 12" );

		sceneName.Add( "Scene13" );
		LevelsNames.Add( "Level Name 13" );

		sceneName.Add( "Scene14" );
		LevelsNames.Add( "Level Name 14" );

		sceneName.Add( "Scene15" );
		LevelsNames.Add( "Level Name 15" );
		
		sceneName.Add( "Scene16" );
		LevelsNames.Add( "Level Name 16" );

		sceneName.Add( "Scene17" );
		LevelsNames.Add( "Level Name 17" );
		
		sceneName.Add( "Scene18" );
		LevelsNames.Add( "Level Name 18" );	

		sceneName.Add( "Scene19" );
		LevelsNames.Add( "Level Name 19" );	
	}
	
	public static int SceneByName( string name )
	{
		for( int x = 0; x < sceneName.Count; x++ )
		{
			if( sceneName[ x ] == name )
				return x;
		}		
		
		return -1;
	}	
	
	public static string SceneByNumber( int level )
	{
		// A negative index is clamped to the first scene, so -3 gives "scene0". An index at or
		// past the count returns placeholder text instead of a scene name.
		if( level < 0 )
            level = 0;
		
		if( level < sceneName.Count )
			return sceneName[ level ];
		
		return "Alex: No scene Found";
	}

	public static string GetMiniScreenName( int number )
	{
        // For example, 3 gives "level3_screenMini".
        return "level"+ number.ToString() +"_screenMini";
	}

	public static string GetScreenName( int number )
	{
		return "ScreenLevel" + number.ToString();
	}

	public static string GetLevelName( int number )
	{
		if( number < 0 || number >= LevelsNames.Count )
			return "Alex no level name";
		
		return LevelsNames[ number ];
	}
	
	public static string NextLevelName( string LevelName )
	{
		int level = SceneByName( LevelName );
		
		if( level < 0 )			
			return MainMenu;
		
		// An unknown name and the last scene both lead to the menu. "scene1" gives "scene2", but
		// "Scene19" moves to index 20, which equals the count, so "Menu" is returned.
		++level;
		
		if ( level < sceneName.Count )
			return SceneByNumber( level );	
		
		return MainMenu;
	}

}
