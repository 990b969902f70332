using UnityEngine;

/// <summary>
/// Thin wrapper over PlayerPrefs; every getter returns 0 when its key was never written.
/// </summary>
public class DataStorage : MonoBehaviour {	
		
	//store available lines into player preferences
	public static void StoreAvailableLines(int availableLine)
	{
		PlayerPrefs.SetInt(Constants.PLAYERPREF_AVAILABLE_LINES,availableLine);
		PlayerPrefs.Save();	//it is used save the value immidiately
	}

	//retrieve the available line from player preferences
	public static  int RetrieveAvailableLines()
	{
		return PlayerPrefs.GetInt(Constants.PLAYERPREF_AVAILABLE_LINES);
	}

	//store the current level number on player preferences
	public static void StoreLevelNumber(int levelNumber)
	{
		PlayerPrefs.SetInt(Constants.PLAYERPREF_LEVEL_NUMBER,levelNumber);
		PlayerPrefs.Save();		
	}

	//retrieve the level number from the player preferences
	public static int RetrieveLevelNumber()
	{
        // Level numbers at or above 40 are clamped to 40, so GameController never asks for more
        // than 40 / 5 + 1 = 9 holes.
        if (PlayerPrefs.GetInt(Constants.PLAYERPREF_LEVEL_NUMBER) >= 40)
        {
            PlayerPrefs.SetInt(Constants.PLAYERPREF_LEVEL_NUMBER, 40);
        }
		return PlayerPrefs.GetInt(Constants.PLAYERPREF_LEVEL_NUMBER);
	}

	//store the level result on the player preferences - win or loss
	public static void StoreLevelResult(int result)
	{
		PlayerPrefs.SetInt(Constants.PLAYERPREF_LEVEL_RESULT,result);		
		PlayerPrefs.Save();		
	}

	//retrieve the result from player preferences
	public static int RetrieveLevelResult()
	{
		return PlayerPrefs.GetInt(Constants.PLAYERPREF_LEVEL_RESULT);
	}

	//store the values for the continue button from the main menu
	public static void StoreContinueAvailableLines(int lines)
	{
		PlayerPrefs.SetInt(Constants.
			PLAYERPREF_CONTINUE_AVAILABLE_LINES,lines);
		PlayerPrefs.Save();
	}

	public static int RetrieveContinueAvailableLines()
	{
		return PlayerPrefs.GetInt(
			Constants.PLAYERPREF_CONTINUE_AVAILABLE_LINES);
	}

	public static void StoreContinueLevelNumber(int levelNumber)
	{
		PlayerPrefs.SetInt(Constants.PLAYERPREF_CONTINUE_LEVEL_NUMBER,
			levelNumber);
		PlayerPrefs.Save();
	}

	public static int RetrieveContinueLevelNumber()
	{
		return PlayerPrefs.GetInt(
			Constants.PLAYERPREF_CONTINUE_LEVEL_NUMBER);
	}


	/// <summary>
	/// Sound and first run are not saved immediately; they reach disk on the next Save call or on a
	/// normal application exit.
	/// </summary>
	public static void StoreSound(int sound)
	{
		PlayerPrefs.SetInt(Constants.PLAYERPREF_SOUND,sound);
	}

	public static int RetrieveSound()
	{
		return PlayerPrefs.GetInt(Constants.PLAYERPREF_SOUND);
	}

	public static void StoreFirstRun(int firstRun)
	{
		PlayerPrefs.SetInt(Constants.PLAYERPREF_FIRST_RUN,firstRun);
	}

	public static int RetrieveFirstRun()
	{
		return PlayerPrefs.GetInt(Constants.PLAYERPREF_FIRST_RUN);
	}
}
