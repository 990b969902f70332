using UnityEngine;

//don't destroy this object when the player changes the scene
public class PersistentObject : MonoBehaviour
{

    private static bool isCreated;

	// Use this for initialization
	void Awake () 
	{
        // Every scene reload creates another copy; only the first survives, so the background
        // music never doubles.
        if (isCreated)
        {
            Destroy(gameObject);
        }
        else
        {
            isCreated = true;
            DontDestroyOnLoad(gameObject);
        }
	}
}
