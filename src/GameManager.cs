using UnityEngine;

/// <summary>
/// Scene singleton; Instance is assigned in Awake, so it is null before any GameManager has woken
/// and refers to the latest one loaded.
/// </summary>
public class GameManager : MonoBehaviour {

	//singleton instance
	private static GameManager instance;

	//the target the player has to complete
	private int targetGoal;

    //the number of lines the player has left
	private int availableLine;

	/// <summary>
	/// Incremented once for each hole the ball reaches; the level is won when it reaches
	/// TargetGoal.
	/// </summary>
	private int goalAchieveCounter;

    //getter for the instance
	public static GameManager Instance {

		get 
		{ 
			return instance; 
		}
	}
	void Awake () 
	{
		//set this script as the singleton instance
		instance = this;		 	
	}
	
	public int TargetGoal
	{
		set{ targetGoal = value;}
		get {return targetGoal;}
 	}
	
	public int AvailableLine
	{
		set { availableLine = value;}
		get { return availableLine;}
	}
	
	public int GoalAchieveCounter
	{
		set{ goalAchieveCounter = value;}
		get { return goalAchieveCounter;}
	}
}
