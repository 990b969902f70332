/*
 * Opens a fixed external page in the browser when facebookLike is called.
 */
using UnityEngine;


public class facebookButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void facebookLike() {
		Application.OpenURL("https://www.facebook.com/pririzo?fref=ts");
	}
}
