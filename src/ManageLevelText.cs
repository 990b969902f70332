using UnityEngine;

//take care of level text
public class ManageLevelText : MonoBehaviour 
{	
	// Use this for initialization
	void Start () 
	{
		GetComponent<tk2dTextMesh>().text = "Level : " + 
			DataStorage.RetrieveLevelNumber();
	}
}
