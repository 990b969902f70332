using UnityEngine;

//take care of line after collision with ball
public class DisappearLine : MonoBehaviour 
{
	public ManageLineText manageLineTextScript;

	//on collsion with the object
	void OnCollisionEnter2D(Collision2D other)
	{		
        // Every contact with the line clears the collected state, so the ball sprite reverts to
        // the one without the nut.
        ballThings.instanceBallThing.isNutCollected = false;
        ChangeSprite.instance.changeToJumpingSprite();

        if (other.gameObject.CompareTag(Constants.TAG_BALL))
        {
            // The ball speeds up by 25% only while its upward speed is at most 15, which caps how
            // fast repeated bounces can make it; for example 12 becomes 15, and 16 is left as it
            // is.
            if(other.gameObject.rigidbody2D.velocity.y <= 15)
                other.gameObject.rigidbody2D.velocity *= 1.25f;

            // play spring sound
            if( DataStorage.RetrieveSound() == Constants.PLAYERPREF_SOUND_ON)
            {   
                audio.Play();                   
            }
        }
        // The short delay lets the bounce resolve before the line is parked off screen.
        Invoke("DeactiveLine", 0.1f);
	}

	

	void DeactiveLine()
	{
		gameObject.GetComponent<StretchCSharpScript>().IsTouchDown = false;		
		gameObject.transform.position = Constants.LINE_TOUCH_UP_POSITION;

		// The game is only lost when the count has gone below zero.
		if(GameManager.Instance.AvailableLine <= -1)
		{
			PerformGameOverActions();
		}
	}

	void PerformGameOverActions()
	{
		//player complete the level fail
		DataStorage.StoreLevelResult(Constants.LEVEL_LOSS);
		// The sound-off constant is 0, so this resets the saved line count to 0.
		DataStorage.StoreAvailableLines(Constants.PLAYERPREF_SOUND_OFF);
		Application.LoadLevel(Constants.GAME_OVER_SCENE); //load the game over scene
	}
}
