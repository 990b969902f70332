using UnityEngine;

public class MuteIfNoSound : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Uses volume instead of disabling the AudioSource, so Play calls still run but can't be
		// heard.
		if(DataStorage.RetrieveSound() == Constants.PLAYERPREF_SOUND_ON)
		{
			gameObject.GetComponent<AudioSource>().volume = 1f;
		}
		else
		{
			gameObject.GetComponent<AudioSource>().volume = 0f;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}
}
