/*
 * Handles the game-over buttons: each plays a click sound when sound is on, then loads the menu or
 * the play scene from a coroutine.
 */
using UnityEngine;
using System.Collections;

public class GameOverButtonController : MonoBehaviour {
	
	public void OnMenuButtonClick()
	{
		if(DataStorage.RetrieveSound() == Constants.PLAYERPREF_SOUND_ON)			
		{
			audio.Play();
		}
		
		StartCoroutine(LoadMenuScene());
	}

	IEnumerator LoadMenuScene()
	{
		yield return new WaitForSeconds(0f);
		Application.LoadLevel(Constants.MENU_SCENE);
	}

	public void OnRestartButtonClick()
	{
		if(DataStorage.RetrieveSound() == Constants.PLAYERPREF_SOUND_ON)			
		{
			audio.Play();
		}
		
		// Passing 1 moves on to the next level; OnRestartLevel passes 0 to replay the same one.
		StartCoroutine(LoadGameScene(1));
	}


	public void OnRestartLevel()
	{
		if(DataStorage.RetrieveSound() == Constants.PLAYERPREF_SOUND_ON)			
		{
			audio.Play();
		}

		StartCoroutine(LoadGameScene(0));
	}

	IEnumerator LoadGameScene(int i)
	{
		yield return new WaitForSeconds(0f);
		// Each reload also adds five lines. Because RetrieveLevelNumber caps at 40, from level 40
		// this stores 41, which reads back as 40.
		DataStorage.StoreLevelNumber(DataStorage.RetrieveLevelNumber() + i);
		DataStorage.StoreAvailableLines(DataStorage.RetrieveAvailableLines()
		                                + Constants.DEFAULT_LEVEL_LINES);
		Application.LoadLevel(Constants.GAME_SCENE);
	}
}
