/*
 * The home button on the instructions screen plays a click sound if sound is on, then returns to
 * the menu.
 */
using UnityEngine;
using System.Collections;

public class InstructionButtonController : MonoBehaviour {

	public void OnHomeButtonClick()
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
	
}
