using Xunit;

// Jobs 1-11: the splash and the main menu with its choice screens.
public class MenuTests
{
	[Fact]
	public void SplashGoesToTheMenuAfterSixSeconds()
	{
		string output = Run.Fresh("wait 5.9", "look Splash", "wait 0.2", "look MainMenu");
		Assert.Contains("Splash active in the scene", output);
		Assert.Contains("loading scene: menu", output);
		Assert.Contains("MainMenu active in the scene", output);
	}
}
