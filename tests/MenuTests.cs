/*
 * Checks the splash and the main menu's choice screens by running the game as a separate process,
 * feeding it a script of text commands and asserting on the text it prints. Run.Fresh gives each
 * test a new temporary folder, so no settings file from another run is read, while Run.Play lets
 * one test reuse a folder across two runs. The game echoes each command as a "> command" line, so
 * splitting the output on such a line puts everything before the first of them in piece 0, what
 * the first printed in piece 1, and so on.
 */
using System.IO;
using System.Linq;
using Xunit;

// The splash and the main menu with its choice screens.
public class MenuTests
{
	/// <summary>
	/// Reaches the day/night screen: editor mode first, because without it the play tap also shows
	/// an interstitial ad; 6.1 s to pass the six-second splash; a tap on the play button's point;
	/// then 5.1 s, just past the splash the play button shows before screen1 appears.
	/// </summary>
	static readonly string[] toScreen1 = { "editor on", "wait 6.1", "click 281 429", "wait 5.1" };

	/// <summary>
	/// Concat and ToArray build a new array, so the shared toScreen1 list is never changed by one
	/// test for the next.
	/// </summary>
	static string[] Then(string[] start, params string[] commands)
	{
		return start.Concat(commands).ToArray();
	}

	[Fact]
	public void SplashGoesToTheMenuAfterSixSeconds()
	{
		// The two waits bracket the switch: at 5.9 s Splash is still showing, and by 6.1 s the
		// menu scene has loaded.
		string output = Run.Fresh("wait 5.9", "look Splash", "wait 0.2", "look MainMenu");
		Assert.Contains("Splash active in the scene", output);
		Assert.Contains("loading scene: menu", output);
		Assert.Contains("MainMenu active in the scene", output);
	}

	[Fact]
	public void MenuStartNormalisesTheSettingsAndShowsTheTicks()
	{
		// One folder for both runs below, so the second run reads the PlayerPrefs.txt written into
		// it.
		string folder = Path.Combine(Path.GetTempPath(), "ride-" + Path.GetRandomFileName());
		string first = Run.Play(folder, "wait 6.1", "show", "look screen1Tick0", "look screen2Tick0", "look screen3Tick0", "look screen4Tick0");
		Assert.Contains("settings: AdsFree=False SoundOn=True GameMode=True Scene1=True DualMode=True", first);
		// One "Tick0 active" line is expected for each of the four looks, meaning every screen
		// starts on its first choice.
		Assert.Equal(4, first.Split('\n').Count(l => l.Contains("Tick0 active")));

		// Valid choices are mixed with unreadable values; the asserts expect SoundOn=maybe to come
		// back as True but DualMode=x as False, and each of the four screens to move its tick to
		// its second choice.
		File.WriteAllLines(Path.Combine(folder, "PlayerPrefs.txt"), new[] { "AdsFree=True", "SoundOn=maybe", "GameMode=False", "SimulationMode=True", "Scene1=False", "Scene2=True", "DualMode=x" });
		string second = Run.Play(folder, "wait 6.1", "show", "look screen1Tick1", "look screen2Tick1", "look screen3Tick1", "look screen4Tick1");
		Assert.Contains("SoundOn=True", second);
		Assert.Contains("DualMode=False", second);
		Assert.Contains("MainMenu plays menuMusic", second);
		Assert.Equal(4, second.Split('\n').Count(l => l.Contains("Tick1 active")));
	}

	[Fact]
	public void SoundButtonTurnsSoundOffAndOn()
	{
		// Splitting on "> click" puts the first tap's output, with its wait and show, in parts[1]
		// and the second tap's in parts[2].
		string output = Run.Fresh("wait 6.1", "click 1158 164", "wait 0.1", "show", "click 1158 164", "wait 0.1", "show");
		string[] parts = output.Split("> click");
		Assert.Contains("MainMenu stops menuMusic", parts[1]);
		Assert.Contains("sound volume 0", parts[1]);
		Assert.Contains("SoundOn=False", parts[1]);
		Assert.Contains("MainMenu plays menuMusic", parts[2]);
		Assert.Contains("sound volume 1", parts[2]);
		Assert.Contains("SoundOn=True", parts[2]);
	}

	[Fact]
	public void PlayButtonShowsTheSplashThenTheDayNightScreen()
	{
		string output = Run.Fresh("editor on", "wait 6.1", "click 281 429", "wait 0.1", "show", "wait 4.8", "show", "wait 0.2", "show");
		string[] shows = output.Split("> show");
		Assert.Contains("texture splashTex", shows[1]);
		// "panels: " followed straight by a newline means no panel is listed, here at 4.9 s while
		// the splash still covers the screen.
		Assert.Contains("panels: \n", shows[2]);
		Assert.Contains("panels: screen1", shows[3]);
		Assert.DoesNotContain("interstitial", output);
		// The same tap without "editor on" does show the interstitial.
		Assert.Contains("ad: interstitial shown", Run.Fresh("wait 6.1", "click 281 429"));
	}

	[Fact]
	public void DayDayCityAndNightChoicesAndBack()
	{
		// dayCityFtn ticks the third choice; nightFtn then clears it and ticks the second; back
		// closes screen1 and the play button is listed again.
		string output = Run.Fresh(Then(toScreen1, "button dayCityFtn", "look screen1Tick2", "button nightFtn", "look screen1Tick2", "look screen1Tick1",
			"button backScreen1", "show"));
		Assert.Contains("screen1Tick2 active", output);
		Assert.Contains("screen1Tick2 inactive", output);
		Assert.Contains("screen1Tick1 active", output);
		Assert.Contains("panels: \n", output);
		Assert.Contains("button play", output);
	}

	[Fact]
	public void GameOrDemoAndNextGoesToTheViewScreenThatFits()
	{
		string demo = Run.Fresh(Then(toScreen1, "button nextScreen1", "button DemoMode", "look screen2Tick1", "button nextScreen2", "show"));
		Assert.Contains("screen2Tick1 active", demo);
		Assert.Contains("panels: screen4", demo);
		string game = Run.Fresh(Then(toScreen1, "button nextScreen1", "button GameMode", "button nextScreen2", "show"));
		Assert.Contains("panels: screen3", game);
	}

	[Fact]
	public void DualSingleAndDualTouchViews()
	{
		string single = Run.Fresh(Then(toScreen1, "button nextScreen1", "button GameMode", "button nextScreen2", "button singleMode", "show", "look screen3Tick1"));
		Assert.Contains("DualMode=False", single);
		Assert.Contains("screen3Tick1 active", single);
		string touch = Run.Fresh(Then(toScreen1, "button nextScreen1", "button DemoMode", "button nextScreen2", "button touchScreen4", "button dualScreen4", "show", "look screen4Tick0"));
		Assert.Contains("DualMode=True", touch);
		Assert.Contains("screen4Tick0 active", touch);
	}

	[Fact]
	public void StartingTheRideInDualAndSingleView()
	{
		// In dual view the background texture shows, the menu is still active at 2.9 s and the day
		// scene has loaded by 3.1 s; single view instead loads the night scene in the background
		// behind a progress bar, done within 0.1 s.
		string dual = Run.Fresh(Then(toScreen1, "button nextScreen1", "button nextScreen2", "button nextScreen3", "show", "wait 2.9", "look MainMenu", "wait 0.2"));
		Assert.Contains("texture screenBg", dual);
		Assert.Contains("MainMenu active", dual);
		Assert.Contains("loading scene: daymode", dual);
		string single = Run.Fresh(Then(toScreen1, "button nightFtn", "button nextScreen1", "button nextScreen2", "button singleMode", "button nextScreen3", "show", "wait 0.1"));
		Assert.Contains("loading scene in the background: nightmode", single);
		Assert.Contains("texture fullProgressBar", single);
		Assert.Contains("loading scene: nightmode", single);
	}

	[Fact]
	public void EscapeGoesBackOneLevelAndTogglesTheQuitPanel()
	{
		// Four escapes from screen2: back to screen1, then to no panel with a video ad, then the
		// quit panel opens and hides the banner, then it closes again.
		string output = Run.Fresh(Then(toScreen1, "button nextScreen1", "key Escape", "show", "key Escape", "show", "key Escape", "show", "key Escape", "show"));
		string[] shows = output.Split("> show");
		Assert.Contains("panels: screen1", shows[1]);
		Assert.Contains("panels: \n", shows[2]);
		Assert.Contains("ad: full-screen video ad shown", shows[2]);
		Assert.Contains("panels: quitPanel", shows[3]);
		Assert.Contains("ad: banner hidden", shows[3]);
		Assert.Contains("panels: \n", shows[4]);
	}

	[Fact]
	public void ExitButtonThenNoClosesAndYesQuits()
	{
		// Three show commands but only three pieces: the last show is never echoed, because the
		// game has quit after yesQuitFtn.
		string output = Run.Fresh("wait 6.1", "click 953 416", "show", "button noQuitFtn", "show", "click 953 416", "button yesQuitFtn", "show");
		string[] shows = output.Split("> show");
		Assert.Contains("ad: banner shown", shows[0]);
		Assert.Contains("panels: quitPanel", shows[1]);
		Assert.Contains("panels: \n", shows[2]);
		Assert.Contains("application quits", shows[2]);
		Assert.Equal(3, shows.Length);
	}

	[Fact]
	public void MoreOpensTheStorePageAndShareSharesTheLink()
	{
		// Taps on the More and Share buttons, which open the developer's store page and share the
		// app's store link.
		string output = Run.Fresh("wait 6.1", "click 1158 329", "click 1158 495");
		Assert.Contains("opens https://play.google.com/store/apps/developer?id=Sample+Studio", output);
		Assert.Contains("shares \"VR Crazy Roller Coaster Simulator: \" https://play.google.com/store/apps/details?id=com.samplestudio.crazy.rollercoaster.simulator", output);
	}
}
