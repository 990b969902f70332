using UnityEngine;

/// <summary>
/// Resets local rotation every frame so physics or parenting can never leave the object tilted.
/// </summary>
public class ConstrainTheRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	 
	}
	
	// Update is called once per frame
	void Update () {

		//the objects should remain stationary throughout the game
		gameObject.transform.localRotation = Quaternion.Euler(0f,0f,0f);	


	}
}
