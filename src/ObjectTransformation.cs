/*
 * At start, adjusts an object's local scale when the screen's aspect ratio, rounded to two
 * decimals, is not 16:9. Utility picks the nearest listed ratio, and the matching method adds a
 * fixed amount to one scale axis, with isLandscape choosing the branch.
 */
using UnityEngine;

public class ObjectTransformation : MonoBehaviour {
	/// <summary>
	/// Chooses the branch in each Apply method; nothing in this class derives it from the screen.
	/// </summary>
	public bool isLandscape;

	// Use this for initialization
	void Start () 
	{		
		// A ratio that rounds to 1.78 keeps the authored scale. Index 1 can still come up for
		// nearby values such as 1.77.
		if(Utility.IsSameAspectRatio() == false)
		{
			switch (Utility.CalculateAspectRatioIndex())
			{
			case 0:				
				Apply3To2Transformation();
				break;
			case 1:				
				Apply16To9Transformation();
				break;
			case 2:				
				// Index 2 is the 1024/600 entry in Utility's table, about 1.71.
				Apply5To3Transformation();
				break;
			case 3:				
				Apply8To5Transformation();
				break;
			case 4:
				Apply4To3Transformation();
				break;
			}
		}
	}

	void Apply3To2Transformation()
	{
		if(isLandscape == true)
		{
			// The amount is added to the current scale, so it applies once each time Start runs.
			Vector3 localScale = transform.localScale;

			localScale.y += 0.085f;		
			transform.localScale = localScale;
		}		
		else
		{
			Vector3 localScale = transform.localScale;
			localScale.y += 0.085f;		
			transform.localScale = localScale;
		}
	}

	void Apply4To3Transformation()
	{
		if(isLandscape == true)
		{
			Vector3 localScale = transform.localScale;
			localScale.y += 0.085f;		
			transform.localScale = localScale;
		}		
		else
		{
			Vector3 localScale = transform.localScale;
			localScale.y += 0.1f;		
			transform.localScale = localScale;
		}
	}
	
	void Apply16To9Transformation()
	{
		if(isLandscape == true)
		{
			Vector3 localScale = transform.localScale;
			localScale.y += 0.225f;
			transform.localScale = localScale;
		}
		else
		{
			Vector3 localScale = transform.localScale;
			// On a portrait screen this widens x instead of raising y.
			localScale.x += 0.225f;
			transform.localScale = localScale;
		}
	}
	
	void Apply5To3Transformation()
	{
		if(isLandscape == true)
		{
			Vector3 localScale = transform.localScale;
			// Adds 0.19 to y.
			localScale.y +=(1.43f-1.24f);
			transform.localScale = localScale;
		}
		else
		{
			Vector3 localScale = transform.localScale;
			localScale.y += 0.025f;
			transform.localScale = localScale;
		}
	}
	
	void Apply8To5Transformation()
	{
		if(isLandscape == true)
		{
			Vector3 localScale = transform.localScale;
			localScale.y += 0.135f;
			transform.localScale = localScale;
		}
		else
		{
			Vector3 localScale = transform.localScale;
			// Adds 0.075 to y.
			localScale.y +=(1.175f-1.10f);
			transform.localScale = localScale;
		}
	}
}
