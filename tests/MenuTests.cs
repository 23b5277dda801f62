/*
 * Drives the splash, menu, tutorial, help, about and game-over scenes through Play, then checks
 * which scene is loaded, which button texture shows and what the game printed. Each test feeds
 * command lines in order, such as "down X Y", "up X Y", "touch X Y Phase", "key K", "platform P"
 * and "wait S". A press shows a button's Down texture, and only the matching release acts on it.
 * Engine.Load switches scenes directly when a test needs one without clicking its way there. The
 * tests run one at a time because they share the engine's and the game's static state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashChangesLogosThenOpensTheMenu ()
	{
		Play.Start();
		// Play.Start with no level stays on the splash scene. At 1.6 s the first logo has gone and
		// the second shows, at 3.2 s the third has replaced the second, and by 5.2 s the menu has
		// loaded.
		Play.Run("wait 1.6");
		Assert.Null(GameObject.Find("firstLogo"));
		Assert.NotNull(GameObject.Find("secondLogo"));
		Play.Run("wait 1.6");
		Assert.NotNull(GameObject.Find("thirdLogo"));
		Assert.Null(GameObject.Find("secondLogo"));
		Play.Run("wait 2");
		Assert.Equal("menuScene", Application.loadedLevelName);
	}

	[Fact]
	public void PlayOpensTheTutorialOnlyTheFirstTimeAndHelpAndAboutOpenTheirScenes ()
	{
		Play.Start("menuScene");
		// The play, help and about buttons sit at y 288, 216 and 144 on the same x. The press
		// changes only the texture, and the release then changes the scene.
		Play.Run("down 400 288");
		Assert.Equal("playDown", Play.Find<GUITexture>("playButton").texture.name);
		Play.Run("up 400 288");
		Assert.Equal("tutorial", Application.loadedLevelName);
		// The second click on play in the same run skips the tutorial, so the record of a first
		// play outlives Engine.Load.
		Engine.Load("menuScene");
		Play.Run("down 400 288", "up 400 288");
		Assert.Equal("gamePlay", Application.loadedLevelName);
		Engine.Load("menuScene");
		Play.Run("down 400 216", "up 400 216");
		Assert.Equal("helpScene", Application.loadedLevelName);
		Engine.Load("menuScene");
		Play.Run("down 400 144", "up 400 144");
		Assert.Equal("aboutScene", Application.loadedLevelName);
	}

	[Fact]
	public void MenuButtonsWorkByTouchOnAndroidAndEscapeQuits ()
	{
		Play.Start("menuScene");
		// On Android the menu reads touches. A touch that begins on help and ends away from it, at
		// 10 10, keeps the menu and puts back helpUp, so a release off the button cancels the
		// press.
		Play.Run("platform Android", "touch 400 216 Began");
		Assert.Equal("helpDown", Play.Find<GUITexture>("helpButton").texture.name);
		Play.Run("touch 10 10 Moved", "touch 10 10 Ended");
		Assert.Equal("menuScene", Application.loadedLevelName);
		Assert.Equal("helpUp", Play.Find<GUITexture>("helpButton").texture.name);
		Play.Run("touch 400 144 Began", "touch 400 144 Ended");
		Assert.Equal("aboutScene", Application.loadedLevelName);
		Engine.Load("menuScene");
		// Escape on the menu both sets hasQuit and prints "quit".
		Play.Run("key Escape");
		Assert.True(Application.hasQuit);
		Assert.Contains("quit", Play.Printed());
	}

	[Fact]
	public void ATutorialClickOrTouchOpensTheGame ()
	{
		Play.Start("tutorial");
		// Half a second alone does not leave the tutorial. On the mouse path the press by itself
		// opens the game, with no release needed.
		Play.Run("wait 0.5");
		Assert.Equal("tutorial", Application.loadedLevelName);
		Play.Run("down 10 10");
		Assert.Equal("gamePlay", Application.loadedLevelName);
		Play.Start("tutorial");
		// On Android the tutorial stays through the Began touch and a wait, and it leaves only
		// when the touch ends.
		Play.Run("platform Android", "touch 10 10 Began", "wait 0.1");
		Assert.Equal("tutorial", Application.loadedLevelName);
		Play.Run("touch 10 10 Ended");
		Assert.Equal("gamePlay", Application.loadedLevelName);
		// The Linux player, which the menu serves, gets in and plays with mouse and keys.
		Play.Start("tutorial");
		// Where 400 gives 0.5, the mouse at x 200 puts the cross hair at 0.25. Space then fires
		// one of the five rounds in the clip, which leaves 4.
		Play.Run("platform LinuxPlayer", "down 10 10", "mouse 200 240", "wait 0.2", "key Space");
		Assert.Equal(0.25f, GameObject.Find("crossHair").transform.position.x, 2);
		Assert.Equal(4, FiringScripts.NOOFBULLETS);
		// Escape pauses the game, and the continue button at 400 288 unpauses it.
		Play.Run("key Escape", "down 400 288", "up 400 288");
		Assert.False(PausingGame.GamePausedBool);
	}

	[Fact]
	public void TheBackButtonOrEscapeReturnsToTheMenu ()
	{
		// The loop presses the back button at 80 48 twice: once with the mouse on WindowsPlayer,
		// and once by touch on Android.
		foreach (string press in new[] { "down 80 48", "touch 80 48 Began" }) {
			Play.Start("helpScene");
			Play.Run("platform " + (press == "down 80 48" ? "WindowsPlayer" : "Android"), press);
			Assert.Equal("backDown", Play.Find<GUITexture>("backButton").texture.name);
			Play.Run(press == "down 80 48" ? "up 80 48" : "touch 80 48 Ended");
			Assert.Equal("menuScene", Application.loadedLevelName);
		}
		Play.Start("helpScene");
		Play.Run("key Escape");
		Assert.Equal("menuScene", Application.loadedLevelName);
		Play.Start("aboutScene");
		// Releasing at 300 300, away from the button, keeps the about scene and resets the texture
		// to backUp.
		Play.Run("down 80 48", "up 300 300");
		Assert.Equal("aboutScene", Application.loadedLevelName);
		Assert.Equal("backUp", Play.Find<GUITexture>("backButton").texture.name);
	}

	[Fact]
	public void GameOverShowsTheScoreAndKeepsTheHighestAsTheHighScore ()
	{
		Play.Start();
		// The score is set directly before gameOver loads. The short wait lets the scene write its
		// texts before they are read.
		ScoreCalculator.PlayerScore = 30;
		Engine.Load("gameOver");
		Play.Run("wait 0.1");
		Assert.Equal("30", Play.Find<TextMesh>("score").text);
		Assert.Equal("30", Play.Find<TextMesh>("highScore").text);
		// A lower second score still shows as the score, but the high score, kept in PlayerPrefs
		// under HighScore, stays 30.
		ScoreCalculator.PlayerScore = 20;
		Engine.Load("gameOver");
		Play.Run("wait 0.1");
		Assert.Equal("20", Play.Find<TextMesh>("score").text);
		Assert.Equal("30", Play.Find<TextMesh>("highScore").text);
		Assert.Equal(30, PlayerPrefs.GetInt("HighScore", 0));
	}

	[Fact]
	public void GameOverButtonsRestartGoToTheMenuOrExit ()
	{
		string[] scenes = { "gamePlay", "menuScene", "gameOver" };
		// The buttons are at x 240, 400 and 560 (240 + i × 160), all at y 144. Index 0 restarts
		// gamePlay, 1 opens the menu, and 2 exits: the scene stays gameOver and only hasQuit
		// changes.
		for (int i = 0; i < 3; i++) {
			Play.Start("gameOver");
			Play.Run("down " + (240 + i * 160) + " 144");
			Assert.EndsWith("Down", GameObject.Find(new[] { "restartButton", "menuButton", "exitButton" }[i]).guiTexture.texture.name);
			Play.Run("up " + (240 + i * 160) + " 144");
			Assert.Equal(scenes[i], Application.loadedLevelName);
			Assert.Equal(i == 2, Application.hasQuit);
		}
		Play.Start("gameOver");
		// A touch on the middle button opens the menu on Android too.
		Play.Run("platform Android", "touch 400 144 Began", "touch 400 144 Ended");
		Assert.Equal("menuScene", Application.loadedLevelName);
		Play.Run("wait 0.1");
		Engine.Load("gameOver");
		Play.Run("key Escape");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void MusicFollowsTheSceneFromTheOneSoundScriptThatLives ()
	{
		Play.Start();
		// Nothing about sound is printed in the first 0.1 s on the splash scene. After 5.1 s the
		// menu has loaded and exactly one "sounds" object exists.
		Play.Run("wait 0.1");
		Assert.DoesNotContain("sound", Play.Printed());
		Play.Run("wait 5");
		Assert.Single(Engine.objects, obj => obj.name == "sounds");
		Assert.Contains("sound menuMusic", Play.Printed());
		// The play click opens the tutorial on this first play, and the press at 10 10 then enters
		// the game.
		Play.Run("down 400 288", "up 400 288", "down 10 10", "wait 0.1");
		Assert.Equal("gamePlay", Application.loadedLevelName);
		Assert.Contains("sound gameMusic", Play.Printed());
		AudioSource[] sources = GameObject.Find("sounds").components.OfType<AudioSource>().ToArray();
		// The sounds object holds 8 AudioSources, and only gameMusic plays in the game. A shot
		// starts shotGun, which has stopped again half a second later.
		Assert.Equal(8, sources.Length);
		Assert.Equal(new[] { "gameMusic" }, sources.Where(source => source.isPlaying).Select(source => source.clip.name));
		Play.Run("key Space", "wait 0.1");
		Assert.True(sources.Single(source => source.clip.name == "shotGun").isPlaying);
		Play.Run("wait 0.5");
		Assert.False(sources.Single(source => source.clip.name == "shotGun").isPlaying);
	}

	[Fact]
	public void TheMenuBannerIsShownAndItsAdUnitAlternatesWithThePlayCount ()
	{
		Play.Start("menuScene");
		Play.Run("wait 0.1");
		string printed = Play.Printed();
		// The banner is created at Bottom and then loaded, and the loaded event is printed before
		// it is shown, in that order.
		Assert.Contains("ad banner INSERT_ANDROID_SECOND_BANNER_AD_UNIT_ID_HERE Bottom", printed);
		Assert.Contains("ad load INSERT_ANDROID_SECOND_BANNER_AD_UNIT_ID_HERE\nHandleAdLoaded event received.\nad show", printed);
		Engine.Load("helpScene");
		// Leaving the menu destroys the banner. The test expects storedValue to be 2 after this
		// single visit, and the next visit to the menu uses the other ad unit.
		Assert.Contains("ad destroy INSERT_ANDROID_SECOND_BANNER_AD_UNIT_ID_HERE", Play.Printed());
		Assert.Equal(2, PlayerPrefs.GetInt("storedValue", 0));
		Engine.Load("menuScene");
		Play.Run("wait 0.1");
		Assert.Contains("ad banner INSERT_ANDROID_BANNER_AD_UNIT_ID_HERE Bottom", Play.Printed());
	}
}
