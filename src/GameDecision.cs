/*
 * On the game-over scene, reads the stored level result. It shows the restart button after a loss
 * and the replay button otherwise, and plays the lose clip only on a loss with sound on.
 */
using UnityEngine;

public class GameDecision : MonoBehaviour {

	//button required on the game over screen
	public GameObject replayBtnObj, restartBtnObj;

	public AudioSource audioWinLose;
	public AudioClip win,lose;

	// Use this for initialization
	void Start () 
	{
		// Falls back to this object's own AudioSource when none was assigned.
		if(audioWinLose == null)
		{
			audioWinLose = GetComponent<AudioSource>();
		}

		if(DataStorage.RetrieveLevelResult() == Constants.LEVEL_LOSS)
		{
			replayBtnObj.SetActive(false);
			restartBtnObj.SetActive(true);

			if(DataStorage.RetrieveSound() == Constants.PLAYERPREF_SOUND_ON)
			{
				audioWinLose.clip = lose;
				audioWinLose.Play();
			}
		}
		else
		{
			replayBtnObj.SetActive(true);
			restartBtnObj.SetActive(false);
		}
	}
}
