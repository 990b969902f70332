/*
 * Checks aspect-ratio index selection and level-number storage. xUnit builds a fresh instance per
 * test, so the constructor clears PlayerPrefs before each one. Parallel runs are off because
 * Screen and PlayerPrefs are shared static state.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RuleTests
{
	public RuleTests()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt"));
		PlayerPrefs.DeleteAll();
	}

	[Fact]
	public void AspectRatioIndexPicksTheNearestRatioInEitherOrientation()
	{
		// Each size appears in both orientations, and both must give the same index.
		foreach (var (width, height, index) in new[] { (1024, 768, 4), (768, 1024, 4), (1280, 800, 3), (800, 1280, 3) })
		{
			Screen.width = width;
			Screen.height = height;
			Assert.Equal(index, Utility.CalculateAspectRatioIndex());
		}
	}

	[Fact]
	public void LevelNumberReadsZeroWhenMissingAndIsClampedAt40()
	{
		Assert.Equal(0, DataStorage.RetrieveLevelNumber());
		DataStorage.StoreLevelNumber(39);
		Assert.Equal(39, DataStorage.RetrieveLevelNumber());
		// Storing 41 must read back as 40.
		DataStorage.StoreLevelNumber(41);
		Assert.Equal(40, DataStorage.RetrieveLevelNumber());
	}
}
