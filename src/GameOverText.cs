using UnityEngine;

//take care of game over instruction
public class GameOverText : MonoBehaviour {

	public SpriteRenderer resultRenderer;
	public Sprite levelCompleteSprite,levelFailSprite;
	public tk2dTextMesh linesText;

	// Use this for initialization
	void Start () 
	{
		linesText.text = "Line Remaining : " + 
			DataStorage.RetrieveAvailableLines();
		// Any stored value other than a win shows the fail sprite.
		resultRenderer.sprite = (DataStorage.RetrieveLevelResult() == 
			Constants.LEVEL_WIN)? 
			(levelCompleteSprite) : (levelFailSprite);
	}	
}
