/*
 * Screen helpers for layout. They keep the device awake and measure the long side over the short
 * side, rounded to two decimals, to compare against a table of ratios.
 */
using UnityEngine;
using System;

public class Utility : MonoBehaviour {

	// Use this for initialization
	void Awake () 
	{		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	


	public static int CalculateAspectRatioIndex()
	{
		double curentAspecRatio = 0;

		if(IsLandscape())
		{
			// For example, 1280x800 gives 1.6 and 1024x600 gives 1.71.
			curentAspecRatio = Math.Round(Screen.width*1f/Screen.height,2);	
		}
		else 
		{
			curentAspecRatio = Math.Round(Screen.height*1f/Screen.width,2);
		}

		// The rounded entries are 1.5, 1.78, 1.71, 1.6 and 1.33, and the returned index follows
		// this order.
		double[] standardAspectRatio = new double[]
		{
			Math.Round(3f/2f,2),
			Math.Round(16f/9f,2),
			Math.Round(1024f/600f,2),
			Math.Round(8f/5f,2),
			Math.Round(4f/3f,2)
		};
		double closestAspectRatio = standardAspectRatio[0];

		var difference = Mathf.Abs((float)(closestAspectRatio - curentAspecRatio));
		int aspectRatioIndex = 0;
		
		for(int i = 0; i < standardAspectRatio.Length; i++)
		{
			var currentDifference = 
				Mathf.Abs((float)(standardAspectRatio[i] - curentAspecRatio));
			// Strict less-than keeps the earlier entry on a tie. For example, 800x480 rounds to
			// 1.67 and lands on index 2, 0.04 away.
			if(currentDifference < difference)
			{				
				difference = currentDifference;
				closestAspectRatio = standardAspectRatio[i];
				aspectRatioIndex = i;
			}
		}

		return aspectRatioIndex;

	}

	public static bool IsLandscape()
	{
		// A square screen counts as portrait.
		if(Screen.width > Screen.height)
		{
			return true;
		}
		
		return false;
	}

	public static bool IsSameAspectRatio()
	{
		double curentAspecRatio = 0;
		
		if(IsLandscape())
		{
			curentAspecRatio = Math.Round(Screen.width*1f/Screen.height,2);	
		}
		else 
		{
			curentAspecRatio = Math.Round(Screen.height*1f/Screen.width,2);
		}
		
		double standartAspectRatio = Math.Round(16f/9f,2);
		
		// Both sides are rounded the same way, so 1920x1080, at 1.78, matches exactly.
		if(standartAspectRatio == curentAspecRatio)
		{
			return true;
		}
		
		return false;
	}

	public static bool IsLandscapeByOrientation()
	{
		// Uses the reported orientation rather than pixel sizes.
		if(Screen.orientation == ScreenOrientation.LandscapeLeft || 
		   Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			return true;
		}
		
		return false;
	}
}
