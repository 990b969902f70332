using UnityEngine;

public class ManageLineText : MonoBehaviour {
		
	// Use this for initialization
	void Start () 
	{
		// Loads the saved line count into GameManager, which the drawing and game over checks
		// read.
		GameManager.Instance.AvailableLine = 
			DataStorage.RetrieveAvailableLines();
		GetComponent<tk2dTextMesh>().text = "Lines : " + 
			GameManager.Instance.AvailableLine.ToString();
	}
	
	//whenever line played remove one line
	public void ChangeLineText()
	{
		// This can go below zero; DisappearLine treats -1 as the signal that the game is lost.
		GameManager.Instance.AvailableLine--;		
		GetComponent<tk2dTextMesh>().text = "Lines : " + 
			GameManager.Instance.AvailableLine.ToString();
	}
}
