/*
 * Checks the ride scene by scripting the whole way to it with Run.Ride, which passes the splash,
 * taps play, makes the three menu choices and waits 3.1 s for the ride to load, and then sending
 * ride commands such as hit, set, steer, tilt, wait and look. Each run is a separate game process;
 * its printed text is split on the echoed "> command" lines to pick out what one command printed.
 * Splitting on "> look X" with its trailing newline keeps a look at DualControlCart out of the
 * pieces for DualControl. Trailing spaces in expected values such as "MAX_HEALTH=935 " stop a
 * longer number from matching.
 */
using System.IO;
using System.Linq;
using Xunit;

// The ride scene, reached from the menu's choices.
public class RideTests
{
	/// <summary>
	/// A day ride in game mode with the dual view, the setup most tests here share, started in a
	/// fresh folder each call.
	/// </summary>
	static string Dual(params string[] then)
	{
		return Run.Fresh(Run.Ride("dayFtn", "GameMode", "dualMode", then));
	}

	/// <summary>
	/// Game mode is chosen on screen3 (dualMode, singleMode) and demo mode on screen4 (dualScreen4,
	/// touchScreen4). Game rows expect the item trigger and the turn component on, demo rows both
	/// off; dual views expect MouseLock disabled and single views enabled.
	/// </summary>
	[Theory]
	[InlineData("GameMode", "dualMode", "dual with tilt", "DualControl", "SingleControl", "ItemTrigger active", "  turn: ", "MouseLock (disabled)")]
	[InlineData("GameMode", "singleMode", "single with tilt", "SingleControl", "DualControl", "ItemTrigger active", "  turn: ", "MouseLock: ")]
	[InlineData("DemoMode", "dualScreen4", "dual with gyro", "DualControl", "SingleControl", "ItemTrigger inactive", "turn (disabled)", "MouseLock (disabled)")]
	[InlineData("DemoMode", "touchScreen4", "single with touch", "SingleControl", "DualControl", "ItemTrigger inactive", "turn (disabled)", "MouseLock: ")]
	public void ControlsAreSetUpForEachModePair(string mode, string view, string line, string used, string unused, string trigger, string turn, string mouseLock)
	{
		string output = Run.Fresh(Run.Ride("dayFtn", mode, view, "look " + used, "look " + unused, "look ItemTrigger"));
		Assert.Contains(line, output);
		// Narrows turn and MouseLock checks to the used rig's look, since the unused rig's look
		// prints the same component names.
		string rig = Run.After(output, "look " + used);
		Assert.Contains(used + " active", rig);
		Assert.Contains(turn, rig);
		Assert.Contains(mouseLock, rig);
		Assert.Contains(unused + " inactive", output);
		Assert.Contains(trigger, output);
	}

	[Fact]
	public void SteeringByKeyboardOrTiltLeansAndStopsAtTheBounds()
	{
		// One second of full keyboard steer moves the rig to x -0.79 and leans the cart 10
		// degrees; releasing returns the lean to 0; five seconds of opposite tilt stop at x 0.65
		// and a lean of 354 degrees, that is -6 wrapped into 0 to 360.
		string output = Dual("editor on", "steer 1", "wait 1", "look DualControl", "look DualControlCart", "steer 0", "wait 1", "look DualControlCart",
			"editor off", "tilt -1", "wait 5", "look DualControl", "look DualControlCart");
		Assert.Contains("local (-0.79, 1.59, 0.61)", output.Split("> look DualControl\n")[1]);
		string[] carts = output.Split("> look DualControlCart\n");
		Assert.Contains("angles (0.00, 0.00, 10.00)", carts[1]);
		Assert.Contains("angles (0.00, 0.00, 0.00)", carts[2]);
		Assert.Contains("local (0.65, 1.59, 0.61)", output.Split("> look DualControl\n")[2]);
		Assert.Contains("angles (0.00, 0.00, 354.", carts[3]);
	}

	[Fact]
	public void CollectingAddsTenAfterHalfASecondAndHealthUpToAThousand()
	{
		// Three pickups, each playing its own sound: at 0.4 s the count is still 0, at 0.6 s it is
		// 30. Health is added at once: 900 becomes 935, and 970 plus the same 35 would be 1005, so
		// 1000 expects a cap.
		string output = Dual("hit Cotton", "look YellowCollect", "hit diamond", "hit Coin", "wait 0.4", "look Cart", "wait 0.2", "look Cart", "look YellowCollect",
			"set Cart MAX_HEALTH 900", "hit health", "look GreenCollect", "look Cart", "set Cart MAX_HEALTH 970", "hit health", "wait 0.6", "look Cart", "look GreenCollect");
		Assert.Contains("Cart plays candy once", output);
		Assert.Contains("Cart plays gem once", output);
		Assert.Contains("Cart plays coin once", output);
		Assert.Contains("YellowCollect active", output);
		string[] carts = output.Split("> look Cart\n");
		Assert.Contains("collecteditems=0 ", carts[1]);
		Assert.Contains("collecteditems=30 ", carts[2]);
		Assert.Contains("YellowCollect inactive", carts[2]);
		Assert.Contains("GreenCollect active", carts[2]);
		Assert.Contains("MAX_HEALTH=935 ", carts[3]);
		Assert.Contains("MAX_HEALTH=1000 ", carts[4]);
		Assert.Contains("GreenCollect inactive", carts[4]);
	}

	[Fact]
	public void ObstacleShowsItsEffectShakesVibratesAndTakesForty()
	{
		// The first obstacle shows the death explosion and shakes the camera off (0, 0.5, 0), back
		// at rest 0.3 s later; the explosion is gone after 1.1 s. A bomb shows only the bomb
		// effect. Two hits of forty take health from 1000 to 920.
		string output = Dual("hit Avoid avoid3", "look DeathExplosion", "look BombEffect", "look DualControlCamera", "wait 0.3", "look DualControlCamera",
			"wait 0.8", "look DeathExplosion", "hit Avoid bomb2", "look BombEffect", "look DeathExplosion", "look Cart");
		Assert.Contains("inside death", output);
		Assert.Contains("Cart plays warning once", output);
		Assert.Contains("phone vibrates", output);
		string[] explosions = output.Split("> look DeathExplosion\n");
		Assert.Contains("DeathExplosion active", explosions[1]);
		Assert.Contains("DeathExplosion inactive", explosions[2]);
		Assert.Contains("BombEffect inactive", output.Split("> look BombEffect\n")[1]);
		Assert.Contains("BombEffect active", output.Split("> look BombEffect\n")[2]);
		Assert.Contains("DeathExplosion inactive", explosions[3]);
		string[] camera = output.Split("> look DualControlCamera\n");
		Assert.DoesNotContain("local (0.00, 0.50, 0.00)", camera[1]);
		Assert.Contains("local (0.00, 0.50, 0.00)", camera[2]);
		Assert.Contains("MAX_HEALTH=920 ", output);
	}

	[Fact]
	public void SceneryStepsOncePerFiveSeconds()
	{
		// Two back-to-back hits leave Scenery1 showing, so the second is ignored; each hit five
		// seconds later steps one on, and after Scenery3 it wraps back to Scenery1.
		string output = Dual("hit setactivation", "hit setactivation", "look Scenery1", "look Scenery2", "wait 5", "hit setactivation", "look Scenery2",
			"wait 5", "hit setactivation", "look Scenery3", "wait 5", "hit setactivation", "look Scenery1", "look Scenery3");
		string[] first = output.Split("> look Scenery1\n");
		Assert.Contains("Scenery1 active", first[1]);
		Assert.Contains("Scenery2 inactive", first[1]);
		Assert.Contains("Scenery2 active", output.Split("> look Scenery2\n")[2]);
		Assert.Contains("Scenery3 active", output.Split("> look Scenery3\n")[1]);
		Assert.Contains("Scenery1 active", first[2]);
		Assert.Contains("Scenery3 inactive", output.Split("> look Scenery3\n")[2]);
	}

	[Fact]
	public void HudDrawsTheHealthBarAndCountInEachLayout()
	{
		// At half health the bar texture is drawn at the asserted rectangle; the dual layout draws
		// background and count twice, the single layout once, where one coin shows as "10" after
		// 0.6 s.
		string dual = Dual("set Cart MAX_HEALTH 500", "wait 0.1", "show");
		Assert.Equal(2, dual.Split('\n').Count(l => l.Contains("texture clockBG")));
		Assert.Contains("texture clockFG (64, 39, 98, -18)", dual);
		Assert.Equal(2, dual.Split('\n').Count(l => l.Contains("label \"0\"")));
		string single = Run.Fresh(Run.Ride("dayFtn", "GameMode", "singleMode", "hit Coin", "wait 0.6", "show"));
		Assert.Equal(1, single.Split('\n').Count(l => l.Contains("texture clockBG")));
		Assert.Contains("label \"10\"", single);
	}

	[Fact]
	public void PauseStopsTimeAndHidesTheHud()
	{
		// Compares only the first line of each Spinner look: if time ran during the one-second
		// wait, its angles would differ.
		string output = Dual("click 1190 39", "look Spinner", "wait 1", "look Spinner", "show", "click 1190 39", "wait 0.1", "show");
		string[] spinner = output.Split("> look Spinner\n");
		Assert.Equal(spinner[1].Split('\n')[0], spinner[2].Split('\n')[0]);
		string[] shows = output.Split("> show");
		Assert.Contains("button Resume", shows[1]);
		Assert.DoesNotContain("texture clockBG", shows[1]);
		Assert.Contains("button Pause", shows[2]);
		Assert.Contains("texture clockBG", shows[2]);
	}

	[Fact]
	public void RewardAdRevivesTheRide()
	{
		// Dying at 10 health shows the revive panel without the HUD. While the reward ad runs, the
		// game and menu objects stay inactive through 23 s, longer than the revive timeout the
		// timeout test finds between 21.8 and 22.2 s, yet no AdScene loads; the reward restores
		// full health and the ride.
		string output = Dual("set Cart MAX_HEALTH 10", "hit Avoid", "wait 0.1", "show", "button showAd", "look Game", "look Menu", "wait 23", "ad reward",
			"wait 0.1", "look Game", "look Cart", "look RevivePanel", "show");
		string[] shows = output.Split("> show");
		Assert.Contains("panels: RevivePanel", shows[1]);
		Assert.DoesNotContain("texture clockBG", shows[1]);
		Assert.Contains("Game inactive", output.Split("> look Game\n")[1]);
		Assert.Contains("Menu inactive", output);
		Assert.DoesNotContain("AdScene", output);
		Assert.Contains("Game active", output.Split("> look Game\n")[2]);
		Assert.Contains("MAX_HEALTH=1000 ", output);
		Assert.Contains("RevivePanel inactive", output);
		Assert.Contains("ad: 3D VAST ad requested", output);
		Assert.Contains("texture clockBG", shows[2]);
	}

	[Theory]
	[InlineData("button backBtn")]
	[InlineData("button showAd", "ad fail")]
	[InlineData("button showAd", "ad skip 5")]
	public void NoRewardGoesToTheAdScene(params string[] answer)
	{
		// Each answer, whether going back, a failed ad or a skipped one, is followed by a short
		// wait, and every case must end in the AdScene.
		string output = Dual(new[] { "set Cart MAX_HEALTH 10", "hit Avoid", "wait 0.1" }.Concat(answer).Append("wait 0.1").ToArray());
		Assert.Contains("loading scene: AdScene", output);
	}

	[Fact]
	public void TimeoutLeadsThroughTheAdSceneToTheMenuAndANewRideStartsAlive()
	{
		// Revive panel still up at 21.8 s, AdScene loaded by 22.2 s; closing its ad loads the
		// menu, and a second ride scripted in the same process must start with the HUD, so alive.
		string[] death = { "set Cart MAX_HEALTH 10", "hit Avoid", "wait 21.8", "look RevivePanel", "wait 0.4", "ad close", "wait 0.1" };
		string output = Run.Fresh(Run.Ride("dayFtn", "GameMode", "dualMode", death).Concat(Run.Ride("dayFtn", "GameMode", "dualMode", "show")).ToArray());
		Assert.Contains("RevivePanel active", output);
		Assert.Contains("loading scene: AdScene", output);
		Assert.Contains("ad: Immersv ad closed\nloading scene: menu", output);
		Assert.Contains("texture clockBG", output.Split("> show")[1]);
	}

	[Fact]
	public void TimedAdEveryEightySecondsInDualViewThenTheRideResumes()
	{
		// The last three "> wait " pieces are the outputs of wait 79, wait 2 and wait 81: no ad
		// before 79 s, an additive AdScene by 81 s, and another after 81 s more. During the ad the
		// sound is muted and the environment hidden; closing it prints the setup line, requests a
		// 3D VAST ad and brings the environment and rig back.
		string output = Dual("wait 79", "wait 2", "look Environment", "show", "ad close", "look Environment", "look DualControl", "show", "wait 81");
		string[] waits = output.Split("> wait ");
		Assert.DoesNotContain("AdScene", waits[waits.Length - 3]);
		Assert.Contains("loading scene additively: AdScene", waits[waits.Length - 2]);
		Assert.Contains("Environment inactive", output);
		string[] shows = output.Split("> show");
		Assert.Contains("sound volume 0", shows[1]);
		Assert.Contains("dual with tilt\nad: 3D VAST ad requested", shows[1]);
		Assert.Contains("Environment active", shows[1]);
		Assert.Contains("DualControl active", shows[1]);
		Assert.Contains("sound volume 1", shows[2]);
		Assert.Contains("loading scene additively: AdScene", waits[waits.Length - 1]);
	}

	[Fact]
	public void NoTimedAdInSingleViewOrWhenAdsFree()
	{
		// Ads free comes from a settings file written before the game starts.
		Assert.DoesNotContain("AdScene", Run.Fresh(Run.Ride("dayFtn", "GameMode", "singleMode", "wait 81")));
		string folder = Path.Combine(Path.GetTempPath(), "ride-" + Path.GetRandomFileName());
		Directory.CreateDirectory(folder);
		File.WriteAllText(Path.Combine(folder, "PlayerPrefs.txt"), "AdsFree=True\n");
		Assert.DoesNotContain("AdScene", Run.Play(folder, Run.Ride("dayFtn", "GameMode", "dualMode", "wait 81")));
	}

	[Fact]
	public void AdSceneShowsTheImmersvAdAndTheVastAds()
	{
		// Backing out of the revive panel loads the AdScene; within 1.9 s it shows the Immersv ad
		// with no VAST request, and its ShowAd button then requests a 2D VAST ad.
		string output = Dual("set Cart MAX_HEALTH 10", "hit Avoid", "wait 0.1", "button backBtn", "wait 1.9", "wait 0.2", "button ShowAd");
		string[] waits = output.Split("> wait ");
		Assert.Contains("ad: Immersv ad shown", waits[waits.Length - 2]);
		Assert.DoesNotContain("VAST", waits[waits.Length - 2]);
		Assert.Contains("ad: 2D VAST ad requested", waits[waits.Length - 1]);
		Assert.Contains("ad: cached VAST ad shown", output);
	}

	[Fact]
	public void CrowdSoundsAndMusicFollowTheSoundSetting()
	{
		// Turns sound off at the menu, then drops Ride's opening wait, since the splash has
		// already been passed.
		string on = Dual("hit sound1", "hit sound2", "hit sound3");
		Assert.Contains("Music plays music", on);
		Assert.Contains("Cart plays crowd1 in a loop", on);
		Assert.Contains("Cart plays crowd2 in a loop", on);
		Assert.Contains("Cart plays crowd3 in a loop", on);
		string off = Run.Fresh(new[] { "wait 6.1", "click 1158 164" }.Concat(Run.Ride("dayFtn", "GameMode", "dualMode", "hit sound1", "hit Coin").Skip(1)).ToArray());
		Assert.Contains("Music stops music", off);
		Assert.DoesNotContain("crowd1", off);
		Assert.DoesNotContain("coin once", off);
	}

	[Fact]
	public void DayCityPutsTheSkyboxInPlaceOfTheSkySphere()
	{
		string city = Run.Fresh(Run.Ride("dayCityFtn", "GameMode", "dualMode", "look SkySphere", "look SkyboxCube", "show"));
		Assert.Contains("SkySphere inactive", city);
		Assert.Contains("SkyboxCube active", city);
		Assert.Contains("skybox skybox", city);
		string day = Dual("look SkySphere", "look SkyboxCube");
		Assert.Contains("SkySphere active", day);
		Assert.Contains("SkyboxCube inactive", day);
	}

	[Fact]
	public void RestartGoesBackToTheSplash()
	{
		// The splash must load straight after the tap, with no other line between.
		Assert.Contains("tap on button Restart\nloading scene: splash", Dual("click 109 52"));
	}

	[Fact]
	public void DragAntiRollAndCrateBurst()
	{
		// A body moving at 10 is expected at 8.00 after 0.02 s. Wheel compressions of 0.3 and 0.1,
		// a gap of 0.2, are expected to give suspension forces of 2000 and -2000. A crate hit
		// throws a piece above 5 within a second, and a new hit puts it back below 0.5 at once.
		string output = Dual("set Body velocity 0 0 10", "wait 0.02", "look Body", "set WheelLeft compression 0.3", "set WheelRight compression 0.1", "wait 0.02",
			"look WheelLeft", "look WheelRight", "hit Avoid avoid", "wait 1", "look CratePiece1", "wait 0.2", "hit Avoid avoid", "look CratePiece1");
		Assert.Contains("velocity=(0.00, 0.00, 8.00)", output);
		Assert.Contains("suspensionForceInput=2000", output);
		Assert.Contains("suspensionForceInput=-2000", output);
		string[] piece = output.Split("> look CratePiece1\n");
		// Takes the second number after "local (", the height.
		float Height(string look) => float.Parse(look.Split("local (")[1].Split(", ")[1]);
		Assert.True(Height(piece[1]) > 5f);
		Assert.True(Height(piece[2]) < 0.5f);
	}

	[Fact]
	public void SpinTurnTowardTheTargetAndRideAnimationSpeed()
	{
		string output = Dual("look Spinner", "look Watcher", "wait 1", "look Spinner", "look Watcher");
		// Takes the axis-th number inside "angles (...)".
		float Angle(string look, int axis) => float.Parse(look.Split("angles (")[1].TrimEnd(')', '\n').Split(")")[0].Split(", ")[axis]);
		string[] spinner = output.Split("> look Spinner\n"), watcher = output.Split("> look Watcher\n");
		// Compared to one decimal place: one second turns the spinner 60 degrees about z and the
		// watcher 57.3 about y.
		Assert.Equal(60f, Angle(spinner[2], 2) - Angle(spinner[1], 2), 1);
		Assert.Equal(57.3f, Angle(watcher[2], 1) - Angle(watcher[1], 1), 1);
		Assert.Contains("animation ride plays at speed 1.5", output);
	}
}
