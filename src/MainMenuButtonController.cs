/*
 * Drives the main menu. It syncs the sound toggle and background music with the stored setting.
 * Its buttons start a fresh game, resume from the continue snapshot or open the instructions, each
 * after an optional click sound. Play and Continue also try to show an interstitial ad first.
 */
using UnityEngine;
using System.Collections;

public class MainMenuButtonController : MonoBehaviour 
{
	public GameObject soundToggle;
	public AudioSource bgMusicAudioSource;

	void Start () 
	{
		// The music plays on the PersistentObject that survives scene loads, so the menu always
		// controls that same source.
		bgMusicAudioSource = GameObject.Find("PersistentObject").audio;
		// PlayerPrefs.GetInt returns 0 for a missing key, which equals FIRST_RUN_YES. So a fresh
		// install turns sound on and marks the first run as done.
		if(DataStorage.RetrieveFirstRun() == Constants.PLAYERPREF_FIRST_RUN_YES)
		{
			DataStorage.StoreFirstRun(Constants.PLAYERPREF_FIRST_RUN_NO);
			soundToggle.GetComponent<tk2dUIToggleButton>().IsOn = true;
			DataStorage.StoreSound(Constants.PLAYERPREF_SOUND_ON);
			bgMusicAudioSource.Play();
		}
		else if(DataStorage.RetrieveSound() == Constants.PLAYERPREF_SOUND_ON)
		{
			bgMusicAudioSource.Play();
			soundToggle.GetComponent<tk2dUIToggleButton>().IsOn = true;
		}
		else
		{
			bgMusicAudioSource.Stop();
			soundToggle.GetComponent<tk2dUIToggleButton>().IsOn = false;
		}
		
	}
	
	public void loadAD()
	{
        Debug.Log("yoAD");
		// Shows an interstitial only if one is already loaded; in either case LoadAgain requests
		// another one second later.
		if(AdmobAdListener.checkIfLoaded)
        {
            AdmobAd.Instance().ShowInterstitialAd();
        }
        Invoke("LoadAgain", 1);

	}

    void LoadAgain()
    {
        AdmobAd.Instance().LoadInterstitialAd(true);
    }

	public void OnPlayButtonClick()
	{
		loadAD();
		
		if(DataStorage.RetrieveSound() == Constants.PLAYERPREF_SOUND_ON)			
		{
			audio.Play();
		}
		
		StartCoroutine(LoadGameScene());
	}
	
	IEnumerator LoadGameScene()
	{
		yield return new WaitForSeconds(0f);
		// A new game always starts at level 1 with the default five lines.
		DataStorage.StoreAvailableLines(Constants.DEFAULT_LEVEL_LINES);			
		DataStorage.StoreLevelNumber(1);
		Application.LoadLevel(Constants.GAME_SCENE);
	}
	
	public void OnContinueButtonClick()
	{
		loadAD();
		if(DataStorage.RetrieveSound() == Constants.PLAYERPREF_SOUND_ON)			
		{
			audio.Play();
		}
		
		StartCoroutine(LoadContinueGameScene());
	}
	
	IEnumerator LoadContinueGameScene()
	{
		yield return new WaitForSeconds(0f);
		// Both values being zero means no progress was ever stored, so this falls back to a new
		// game. Otherwise it restores the snapshot saved by GameController.Start.
		if(DataStorage.RetrieveContinueAvailableLines() == 0 && DataStorage.RetrieveLevelNumber() == 0)
		{
			DataStorage.StoreAvailableLines(Constants.DEFAULT_LEVEL_LINES);			
			DataStorage.StoreLevelNumber(1);
		}
		else
		{
			DataStorage.StoreAvailableLines(DataStorage.
			                                RetrieveContinueAvailableLines());			
			DataStorage.StoreLevelNumber(DataStorage.
			                             RetrieveContinueLevelNumber());
		}
		Application.LoadLevel(Constants.GAME_SCENE);
	}
	
	public void OnInstructionButtonClick()
	{
		if(DataStorage.RetrieveSound() == Constants.PLAYERPREF_SOUND_ON)			
		{
			audio.Play();
		}
		
		StartCoroutine(LoadInstructionScene());
	}
	
	IEnumerator LoadInstructionScene()
	{
		yield return new WaitForSeconds(0f);
		Application.LoadLevel(Constants.INSTRUCTIONS_SCENE);
	}
	
	public void OnSoundButtonClick()
	{
		// Switches the music and the stored flag together. StoreSound does not call
		// PlayerPrefs.Save, so the flag is persisted by the next Save that another DataStorage
		// setter makes.
		if(DataStorage.RetrieveSound() == Constants.PLAYERPREF_SOUND_ON)
		{
			bgMusicAudioSource.Stop();
			DataStorage.StoreSound(Constants.PLAYERPREF_SOUND_OFF);
		}
		else
		{
			bgMusicAudioSource.Play();
			DataStorage.StoreSound(Constants.PLAYERPREF_SOUND_ON);
		}
		
	}
}
