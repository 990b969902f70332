using UnityEngine;

//instruction for the exit door
public class RemoveBall : MonoBehaviour 
{
	Animator doorAnimator;
	public GameObject particleOnCollection;
	private GameObject particles;

	// Use this for initialization
	void Start () 
	{
		if(GetComponent<Animator>())
		{
			doorAnimator = GetComponent<Animator>();
		}		
	}

	//on collision of ball
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.CompareTag(Constants.TAG_BALL))
		{
			particles = (GameObject)Instantiate(particleOnCollection);
			particles.transform.localPosition = gameObject.transform.localPosition;
			// Destroy takes effect at the end of the frame, so the lines after it still run this
			// frame.
			Destroy(gameObject);
			GameManager.Instance.GoalAchieveCounter++;
			ballThings.instanceBallThing.isNutCollected = true;
            ChangeSprite.instance.changeToCatchingSprite();

			// doorAnimator is only set when an Animator exists; without one this throws.
			doorAnimator.SetBool(Constants.ANIMATION_ISBALLENTER,true);
			if(DataStorage.RetrieveSound() == Constants.PLAYERPREF_SOUND_ON)
			{
				GameObject.FindGameObjectWithTag(Constants.TAG_GAME_CONTROLLER).
					audio.Play();
			}
		}
	}

	//after the open door animation if completed
	void DoorOpenAnimationComplete()
	{
		doorAnimator.SetBool(Constants.ANIMATION_ISBALLGONE,true);
	}
	
	// Update is called once per frame
	void Update () 
	{
		//whenever goal achieved complete the game
		if(GameManager.Instance.GoalAchieveCounter >= 
			   		GameManager.Instance.TargetGoal)
		{
			// Update keeps running once the goal is met, so Invoke may be scheduled more than once
			// before the scene loads.
			Invoke("PerformGameWinAction",0.8f);
		}
	}

	//after the door animation is completed
	void ScaleAnimationComplete(GameObject otherObject)
	{
	}

	//player completing the level successfully
	void PerformGameWinAction()
	{
		DataStorage.StoreLevelResult(Constants.LEVEL_WIN);
		DataStorage.StoreAvailableLines(GameManager.Instance.AvailableLine);
		Application.LoadLevel(Constants.GAME_OVER_SCENE);
	}

	//when ball collide with the exit door
	void OnCollisionEnter2D(Collision2D other)
	{
		if(other.gameObject.CompareTag(Constants.TAG_BALL))
		{			
			Destroy(other.gameObject);
			// Touching the solid collider of this object, as opposed to its trigger, loses the
			// level.
			Invoke("PerformGameLossAction",0.5f);
		}
	}

	//perform loosing actions
	void PerformGameLossAction()
	{
		//player complete the level fail
		DataStorage.StoreLevelResult(Constants.LEVEL_LOSS);
		// Writes 0 as the saved line count, as DisappearLine does.
		DataStorage.StoreAvailableLines(Constants.PLAYERPREF_SOUND_OFF);
		Application.LoadLevel(Constants.GAME_OVER_SCENE); //load the game over scene
	}
}
