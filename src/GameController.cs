/*
 * Sets up each play scene. It works out from the stored level how many holes to place and drops
 * each one at a random spot inside the configured ranges, moving any hole that lands too close to
 * another collider. It then spawns one ball. Last, it copies the current lines and level into the
 * continue slots that the main menu's Continue button restores.
 */
using UnityEngine;

//this script used to create and handle game logic
public class GameController : MonoBehaviour 
{
    //instances of the prefab
	public GameObject holePref,ballPref;
	
    //range for the placement of the instance
	public float minHorizontalRange,maxHorizontalRange,minVerticleRange,maxVerticleRange;

	void Start () 
	{		
		// Holes are created before the ball exists, so the ball is never counted in a hole's
		// overlap test.
		CalculateNumberOfHoles();
		GenerateBall();		
		// The snapshot is taken at scene start, so Continue resumes this level with the lines it
		// began with.
		DataStorage.StoreContinueAvailableLines(DataStorage.RetrieveAvailableLines());
		DataStorage.StoreContinueLevelNumber(DataStorage.RetrieveLevelNumber());
	}



	//calculate number of holes required for the target goal in current level
	private void CalculateNumberOfHoles()
	{		
		// Integer division adds one hole for every five levels: level 1 gives 1, level 5 gives 2,
		// and level 40 (the cap in RetrieveLevelNumber) gives 9.
		GameManager.Instance.TargetGoal = 
			DataStorage.RetrieveLevelNumber() / 5 + 1;

		for(int i = 0; i < GameManager.Instance.TargetGoal; i++)	
		{
			GenerateHole();
		}
	}

	//generate number of holes required for the target goal
	private void GenerateHole()
	{		
		float horizontalPos = Random.Range(minHorizontalRange,
		                            maxHorizontalRange);
		float verticalPos = Random.Range(minVerticleRange, maxVerticleRange);
		float depthPos = -1.0f;

		Vector3 holeLocation = 
			new Vector3(horizontalPos,verticalPos,depthPos);

		GameObject holeInstance = (GameObject) Instantiate(holePref, 
		                                                   holeLocation,
		                                                   Quaternion.identity);	

		CheckForOverlap(holeInstance);
	}

	//check for any overlap instances
	private void CheckForOverlap(GameObject holeInstance)
	{
		Collider2D[] overlapObj =
			Physics2D.OverlapCircleAll(new Vector2(holeInstance.transform.position.x,
		                                       holeInstance.transform.position.y),1.5f);

		// One collider in the circle is tolerated. More than one draws a fresh random spot and
		// checks again by recursion, with no limit on tries.
		if(overlapObj.Length > 1)
		{			
			float horizontalPos = Random.Range(minHorizontalRange,
		                            maxHorizontalRange);
			float verticalPos = Random.Range(minVerticleRange, 
			                                 maxVerticleRange);
			float depthPos = -1.0f;

			Vector3 holeLocation = 
				new Vector3(horizontalPos,verticalPos,depthPos);

			holeInstance.transform.position = holeLocation;
			CheckForOverlap(holeInstance);
		}
	}

	public void GenerateBall()
	{
		float horizontalPos = Random.Range(minHorizontalRange,
		                            maxHorizontalRange);
		// The ball sits at z -2 and the holes at z -1, so they keep separate depths.
		float depthPos = -2.0f;

		Vector3 ballLocation = new Vector3(horizontalPos,0f,depthPos);
		Instantiate(ballPref,ballLocation,Quaternion.identity);
	}

    public void GenerateBallAtPosition(Vector3 position)
    {
        // Forces the same depth as GenerateBall, whatever z the caller passed.
        position.z = -2.0f;
        Instantiate(ballPref, position, Quaternion.identity);
    }
}
