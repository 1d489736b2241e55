/*
 * Checks the game end to end. Each test starts a fresh scene with Scene.Start, advances it with
 * Wait, Tap and Drag, and matches parts of Scene.State. The constructor resets the pause flag and
 * the ads record, because Engine.Load does not clear those statics.
 */
using UnityEngine;
using Xunit;

/// <summary>One test a job, through the scene builder and the frame step, as the start joins them.</summary>
public class JobTests
{
	public JobTests()
	{
		BtnScript.Pause = false;
		AdsManager.asked.Clear();
	}

	[Fact]
	public void CountdownShowsTheSecondsLeft()
	{
		Scene.Start(1, 60);
		// 457 steps of 0.1 s against a 60 s count.
		Scene.Wait(45.7f);
		Assert.Contains("timer=14 state=0", Scene.State());
	}

	[Fact]
	public void TimeRunningOutFailsTheMission()
	{
		Scene.Start(1, 5);
		Scene.Wait(6);
		// The fire button's spot is tapped after the failure, and the shot count must stay 0.
		Scene.Tap(900, 540);
		Assert.Contains("timer=00 state=2 mission=1 badge=level_1 screen=Mission_Failed Retry Exit gun=False input=False", Scene.State());
		Assert.Contains("shots=0 ", Scene.State());
	}

	[Fact]
	public void PauseFreezesTheCountAndHidesTheGunUntilPressedAgain()
	{
		Scene.Start(1, 60);
		Scene.Wait(5);
		// The pause rect is 80 by 60 pixels at a width of 1000 (0.08 and 0.06 of it), so (40, 30)
		// falls inside.
		Scene.Tap(40, 30);
		Scene.Wait(5);
		Assert.Contains("timer=55 ", Scene.State());
		Assert.Contains("gun=False input=False pause=True", Scene.State());
		Scene.Tap(40, 30);
		Scene.Wait(5);
		Assert.Contains("timer=49 ", Scene.State());
		Assert.Contains("gun=True input=True pause=False", Scene.State());
	}

	[Fact]
	public void OnlyTheChosenSubMissionIsActiveWithItsBadge()
	{
		// Chosen values outside 1 to 5, here 0 and 6, are expected to fall back to sub-mission 1.
		foreach (var (chosen, shown) in new[] { (3, 3), (0, 1), (6, 1) })
		{
			Scene.Start(chosen, 60);
			Scene.Wait(Scene.Frame);
			Assert.Contains($"mission={shown} badge=level_{shown} ", Scene.State());
		}
	}

	[Fact]
	public void FallingReloadsTheSceneAndRestartsTheCount()
	{
		Scene.Start(1, 60);
		Scene.Wait(10);
		Scene.manager.transform.position = new Vector3(0, -11, 0);
		// The reload frame calls Load, which resets timeSinceLevelLoad, so the count restarts from
		// 60 rather than continuing from 50.
		Scene.Wait(1.1f);
		Assert.Contains("timer=59 ", Scene.State());
	}

	[Fact]
	public void CompletedMissionShowsTheCompleteScreen()
	{
		Scene.Start(1, 60);
		Scene.Wait(1);
		SubMissionManager.MissionState = 1;
		Scene.Wait(Scene.Frame);
		Assert.Contains("screen=Mission_Complete Next Exit gun=False input=False", Scene.State());
	}

	[Fact]
	public void ScopeZoomsFromZoomersLastValueAndNeverBelowLevelOne()
	{
		Scene.Start(1, 60);
		// FOV is 60 divided by the zoom level: 20 means level 3 and 30 means level 2. After two
		// more Z- taps it reads 60, because ZoomAdjust clamps the level to 1.
		Scene.Tap(900, 400);
		Assert.Contains("scope=True fov=60 ", Scene.State());
		Scene.Tap(950, 210);
		Assert.Contains("fov=20 ", Scene.State());
		Scene.Tap(950, 280);
		Assert.Contains("fov=30 ", Scene.State());
		Scene.Tap(950, 280);
		Scene.Tap(950, 280);
		Assert.Contains("scope=True fov=60 ", Scene.State());
	}

	[Fact]
	public void FiringShootsOnceClosesTheScopeAndHidesZoomButtons()
	{
		Scene.Start(1, 60);
		Scene.Tap(900, 400);
		Scene.Tap(950, 210);
		// Firing restores the normal FOV and closes the scope without turning the view.
		Scene.Tap(900, 540);
		Assert.Contains("scope=False fov=60 view=0,0 shots=1 ", Scene.State());
		// Z+ is hidden now, so zoomer stays 3 and the next Z+ takes it to 4.
		Scene.Tap(950, 210);
		Scene.Tap(900, 400);
		Scene.Tap(950, 210);
		Assert.Contains("fov=15 ", Scene.State());
	}

	[Fact]
	public void DragTurnsTheViewOnlyWhenItBeginsInTheAimRegion()
	{
		Scene.Start(1, 60);
		// The first drag starts outside the aim region and turns nothing. The second moves
		// mousePosition by (50, -20) because y is flipped, so Rotate gets 20 × 0.2 = 4 and 50 ×
		// 0.2 = 10.
		Scene.Drag(100, 300, 300, 0);
		Assert.Contains("view=0,0 ", Scene.State());
		Scene.Drag(500, 300, 50, 20);
		Assert.Contains("view=4,10 ", Scene.State());
	}

	[Fact]
	public void AdsAskForABannerAndAnAdmobInterstitialAtStart()
	{
		Scene.Start(1, 60);
		Scene.Wait(Scene.Frame);
		// SortedSet orders the names, so AdmobInterstitial comes before Banner.
		Assert.Contains("ads=AdmobInterstitial,Banner", Scene.State());
	}
}
