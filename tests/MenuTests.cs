using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashChangesLogosThenOpensTheMenu ()
	{
		Play.Start();
		Play.Run("wait 1.6");
		Assert.Null(GameObject.Find("firstLogo"));
		Assert.NotNull(GameObject.Find("secondLogo"));
		Play.Run("wait 1.6");
		Assert.NotNull(GameObject.Find("thirdLogo"));
		Assert.Null(GameObject.Find("secondLogo"));
		Play.Run("wait 2");
		Assert.Equal("menuScene", Application.loadedLevelName);
	}
}
