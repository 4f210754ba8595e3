/*
 * Plays scripted frames through the example host and checks the scene that results. Run resets the
 * held keys, loads a level and feeds each line to Host.Frame, and then tests send more frames and
 * read objects back by name. Host, Input, Time and Application are static and shared by every
 * test, which is why parallel runs are turned off and each test loads its own level.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test plays frames through the example host, as a player would.
public class GameTests {
	static void Run (string level, params string[] lines) {
		// Without this, keys left over from the last test would become lastKeys in the first frame
		// and hide those keys from GetKeyDown.
		Input.keys.Clear ();
		Host.Load (level);
		foreach (var line in lines)
			Host.Frame (line);
	}

	static Transform At (string name) => Host.Find (name).transform;
	static string Text (string name) => Host.Find (name).GetComponent<GUIText> ().text;

	static void Near (float x, float y, float z, Vector3 v) {
		Assert.Equal (x, v.x, 2);
		Assert.Equal (y, v.y, 2);
		Assert.Equal (z, v.z, 2);
	}

	// The y of a rotation turned by degrees about up.
	static float Yaw (float degrees) => MathF.Sin (degrees * MathF.PI / 360);

	[Fact]
	public void TitleTapStartsTheRun () {
		Run ("first scene", "tap");
		Assert.Equal ("final pro", Host.level);
	}

	[Fact]
	public void RunnerRunsTurnsAndScores () {
		Run ("final pro", "", "UpArrow", "DownArrow");
		Near (-0.15f, 0, 0, At ("player").position);
		Assert.Equal ("3", Text ("score"));
		Host.Frame ("LeftArrow");
		Host.Frame ("LeftArrow");
		// Yaw(-90) is sin(-45°), about -0.707, so two LeftArrow frames leave the player turned -90
		// degrees about up.
		Assert.Equal (Yaw (-90), At ("player").rotation.y, 3);
		Host.Frame ("touch 0 Began 100 100");
		Host.Frame ("touch 0 Moved 125 100");
		Assert.Equal (0, At ("player").rotation.y, 3);
	}

	[Fact]
	public void SecondRunnerSwipesAndSidesteps () {
		Run ("final pro", "touch 0 Began 100 100", "touch 0 Moved 97 100");
		Near (0, 0, 1.4f, At ("player1").position);
		Assert.Equal ("2", Text ("score1"));
		Host.Frame ("touch 1 Began 100 100");
		Host.Frame ("touch 1 Moved 103 100");
		Near (-0.8f, 0, 1.4f, At ("player1").position);
		Assert.Equal (0, At ("player1").rotation.y, 3);
		Host.Frame ("enter player1");
		Assert.Equal ("end scene", Host.level);
	}

	[Fact]
	public void CrashOrKeyAStopsThePlayer () {
		// Run reloads the level on each pass, so the wall hit and key A both start from the same
		// scene.
		foreach (var crash in new[] { "hit wall", "A" }) {
			Run ("final pro", "");
			var after = Host.Find ("player").GetComponent<afterdeath> ();
			Assert.False (after.enabled);
			Host.Frame (crash);
			var at = At ("player").position;
			var score = Text ("score");
			Host.Frame ("");
			Assert.Equal (at, At ("player").position);
			Assert.Equal (score, Text ("score"));
			Assert.Equal ("You died TAP to Continue", Text ("deathtext"));
			Assert.True (after.enabled);
		}
	}

	[Fact]
	public void AfterDeathSpinsAndTapEnds () {
		Run ("final pro", "tap");
		Assert.Equal ("final pro", Host.level);
		Host.Frame ("hit wall");
		var r = At ("player").rotation;
		Host.Frame ("");
		Assert.NotEqual (r, At ("player").rotation);
		Host.Frame ("tap");
		Assert.Equal ("end scene", Host.level);
	}

	[Fact]
	public void ButtonsTurnAndSidestep () {
		Run ("final pro", "click left");
		Near (0, 0, 1.25f, At ("player").position);
		Assert.Equal (Yaw (-90), At ("player").rotation.y, 3);
		Run ("final pro", "click right");
		Near (0, 0, 0.75f, At ("player").position);
		Assert.Equal (Yaw (90), At ("player").rotation.y, 3);
	}

	[Fact]
	public void CameraSettlesBehindAndAbove () {
		Run ("final pro");
		// The player is held still so that 300 frames give the camera time to settle behind it.
		Host.Find ("player").GetComponent<playermove> ().enabled = false;
		At ("player").position = new Vector3 (0, 0, 10);
		for (int i = 0; i < 300; i++)
			Host.Frame ("");
		Near (0, 3, 7, At ("camera").position);
		var r = At ("camera").rotation;
		// From (0, 3, 7) the camera looks 45 degrees down to the player at (0, 0, 10), and that
		// turn about x is (sin 22.5°, 0, 0, cos 22.5°), about (0.38, 0, 0, 0.92).
		Assert.Equal (0.38, r.x, 2);
		Assert.Equal (0.92, r.w, 2);
	}

	[Fact]
	public void PlayAgainLoadsAFreshRun () {
		Run ("final pro", "", "", "hit wall", "tap", "click playagain");
		Assert.Equal ("final pro", Host.level);
		Host.Frame ("");
		// One frame into the new run shows a score of 1, so the score started over instead of
		// carrying on.
		Assert.Equal ("1", Text ("score"));
	}

	[Fact]
	public void CloseQuits () {
		Run ("end scene", "click close");
		Assert.True (Application.quitting);
	}

	[Fact]
	public void CubeMovesAndTurnsWhileHeld () {
		Run ("final pro", "UpArrow", "RightArrow", "RightArrow");
		Near (0, 0, 0.2f, At ("cube").position);
		// Two held RightArrow frames turn the cube 0.4 degrees, and one LeftArrow frame takes 0.2
		// back.
		Assert.Equal (Yaw (0.4f), At ("cube").rotation.y, 5);
		Host.Frame ("LeftArrow");
		Assert.Equal (Yaw (0.2f), At ("cube").rotation.y, 5);
	}

	[Fact]
	public void OnlyLongHorizontalSwipesTurn () {
		Run ("final pro", "touch 0 Began 100 100", "touch 0 Moved 115 100", "touch 0 Ended 115 100",
			"touch 1 Began 0 0", "touch 1 Moved 0 50");
		// Neither a 15-pixel horizontal move nor a 50-pixel vertical one turns the player, but the
		// 30-pixel horizontal move below gives a quarter turn.
		Assert.Equal (0, At ("player").rotation.y, 3);
		Host.Frame ("touch 2 Began 0 0");
		Host.Frame ("touch 2 Moved 30 0");
		Assert.Equal (Yaw (90), At ("player").rotation.y, 3);
	}
}
