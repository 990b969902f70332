using UnityEngine;

//The class contain all the constants we will be using throughout our game
public static class Constants 
{
	//Tags used in our game
	public const string TAG_LEFT_WALL = "LeftWall";
	/// <summary>
	/// The tags and names below must match those set in the Unity editor exactly; a mismatch makes
	/// CompareTag or lookups fail without error.
	/// </summary>
	public const string TAG_RIGHT_WALL = "RightWall";
	public const string TAG_DOWN_WALL = "DownWall";
	public const string TAG_STRETCHABLE_LINE = "StretchableLine";
	public const string TAG_BALL = "Ball";
	public const string TAG_HOLE = "Hole";
	public const string TAG_DRAWING_AREA = "DrawingArea";   //drawing area tag
	public const string TAG_GAME_CONTROLLER = "GameController";
	
	public const string START_DOT = "StartDot";
	public const string END_DOT = "EndDot";



	 
	/// <summary>
	/// Lines granted at a new game and added again on each restart or next-level load from the game
	/// over screen.
	/// </summary>
	public const int DEFAULT_LEVEL_LINES = 5;   // when player play the game first time then give 5 line to draw in the first level

	//for level result purpose
	public const int LEVEL_WIN = 1;
	/// <summary>
	/// Stored as the level result; the game over scene picks its sprite, buttons and sound from
	/// this value.
	/// </summary>
	public const int LEVEL_LOSS = 0;

	//player preferences
	public const string PLAYERPREF_AVAILABLE_LINES = "PlayerPref_AvaiableLines";
	/// <summary>
	/// These keys are read with GetInt, so a missing key reads as 0.
	/// </summary>
	public const string PLAYERPREF_LEVEL_NUMBER = "PlayerPref_LevelNumber";
	public const string PLAYERPREF_LEVEL_RESULT = "PlayerPref_LevelResult";
	public const string 
		PLAYERPREF_CONTINUE_AVAILABLE_LINES = "PlayerPref_Continue_AvailableLines";
	/// <summary>
	/// The continue keys are written at the start of every level so the menu's Continue can resume
	/// the last level played.
	/// </summary>
	public const string PLAYERPREF_CONTINUE_LEVEL_NUMBER = "PlayerPref_Continue_LevelNumber";
	public const string PLAYERPREF_SOUND = "Sound";
	public const int PLAYERPREF_SOUND_ON = 1;
	public const int PLAYERPREF_SOUND_OFF = 0;
	public const string PLAYERPREF_FIRST_RUN = "FirstRun";
	public const int PLAYERPREF_FIRST_RUN_NO = 1;
	/// <summary>
	/// A fresh install has no key and reads 0, which is why "yes" is 0 here.
	/// </summary>
	public const int PLAYERPREF_FIRST_RUN_YES = 0;

	//scene names
	public const string GAME_SCENE = "GamePlay";
	public const string MENU_SCENE = "Menu";
	public const string GAME_OVER_SCENE = "GameOver";
	public const string INSTRUCTIONS_SCENE = "Instructions";

	//animation
	public const string ANIMATION_ISBALLENTER = "isBallEnter";
	public const string ANIMATION_ISBALLGONE = "isBallGone";
	
	/// <summary>
	/// Position used to park a line off the play area once it has been used.
	/// </summary>
	public static Vector3 LINE_TOUCH_UP_POSITION = new Vector3(0,100,0);



	
}
