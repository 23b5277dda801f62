/*
 * Plays the gamePlay scene through Play and checks aiming, firing, reloading, enemy and tiger
 * health, barrel blasts, obstacle pools, the scrolling background, pausing and GUI sizes. Tests
 * write the game's static counters, such as FiringScripts.NOOFBULLETS, TigerHealth.HEALTH and
 * InstantiateTiger.NOOFTIGERSLEFT, directly to reach a state fast, then run waits so the scripts
 * react. Play.Shoot aims the mouse at an object's world position through Play.At and presses
 * Space. Source picks a sound by clip name from the single sounds object.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests
{
	/// <summary>
	/// Throws if there is no sounds object or no source with that clip, because components is read
	/// on the result of Find and First finds no match.
	/// </summary>
	static AudioSource Source (string clip)
	{
		return GameObject.Find("sounds").components.OfType<AudioSource>().First(source => source.clip.name == clip);
	}

	[Fact]
	public void MouseAimsTheCrossHairInsideItsBoxAndTheJoystickMovesItOnAndroid ()
	{
		Play.Start("gamePlay");
		Transform crossHair = GameObject.Find("crossHair").transform;
		// The screen centre puts the cross hair at 0.5, 0.5 after 0.2 s.
		Play.Run("mouse 400 240", "wait 0.2");
		Assert.Equal(0.5f, crossHair.position.x, 2);
		Assert.Equal(0.5f, crossHair.position.y, 2);
		// The far corner clamps the cross hair to the edges of its box, 0.05 and 0.75, rather than
		// 0 and nearly 1.
		Play.Run("mouse 0 479", "wait 0.2");
		Assert.Equal(0.05f, crossHair.position.x, 2);
		Assert.Equal(0.75f, crossHair.position.y, 2);
		// The joystick touch starts at 63 57 and moves 37 px right. Over a second this pushes x
		// past 0.15, while y stays at its 0.75 edge.
		Play.Run("platform Android", "touch 63 57 Began", "touch 100 57 Moved", "wait 1");
		Assert.True(crossHair.position.x > 0.15f);
		Assert.Equal(0.75f, crossHair.position.y, 2);
		Play.Run("touch 100 57 Ended");
		// After the touch ends, x holds still through the next half second.
		float x = crossHair.position.x;
		Play.Run("wait 0.5");
		Assert.Equal(x, crossHair.position.x, 2);
	}

	[Fact]
	public void SpaceFiresAtTheCrossHairUntilEmptyAndRReloads ()
	{
		Play.Start("gamePlay");
		// The cross hair at the centre maps to world 0, 0, where the bullet clone appears. The
		// clip shows 4, the reserve /50, and the fifth bullet icon hides.
		Play.Run("mouse 400 240", "wait 0.2", "key Space");
		GameObject bullet = GameObject.Find("bullet(Clone)");
		Assert.Equal(0f, bullet.transform.position.x, 1);
		Assert.Equal(0f, bullet.transform.position.y, 1);
		Assert.Equal("4", Play.Find<TextMesh>("bulletsLeft").text);
		Assert.Equal("/50", Play.Find<TextMesh>("totalAmmo").text);
		Assert.False(Play.Find<GUITexture>("bulletIcon5").enabled);
		Assert.True(Play.Find<GUITexture>("bulletIcon4").enabled);
		Play.Run("wait 0.4");
		Assert.Null(GameObject.Find("bullet(Clone)"));
		// Four more shots 0.02 s apart empty the clip.
		Play.Run("key Space", "wait 0.02", "key Space", "wait 0.02", "key Space", "wait 0.02", "key Space", "wait 0.02");
		Assert.Equal(0, FiringScripts.NOOFBULLETS);
		Assert.False(Play.Find<GUITexture>("bulletIcon1").enabled);
		// Clearing the output first means the next check sees only what the empty shot printed.
		Play.Printed();
		Play.Run("key Space");
		Assert.Contains("sound emptyGun", Play.Printed());
		// The empty press adds no bullet, so the four shots still in flight remain the only
		// objects tagged Bullet.
		Assert.Equal(4, Play.Tagged("Bullet").Count);
		// R refills the clip at once, while the reserve text reads /45 only after a further 0.1 s.
		Play.Run("wait 0.02", "key R");
		Assert.Equal("5", Play.Find<TextMesh>("bulletsLeft").text);
		Assert.Contains("sound reload", Play.Printed());
		Play.Run("wait 0.1");
		Assert.Equal("/45", Play.Find<TextMesh>("totalAmmo").text);
	}

	[Fact]
	public void FireAndReloadButtonsWorkByTouchOnAndroid ()
	{
		Play.Start("gamePlay");
		// The fire button is at 727 57 and the reload button at 623 57. Fire shows its down
		// texture while touched and fires on Ended.
		Play.Run("platform Android", "touch 727 57 Began");
		Assert.Equal("fireButtonDown", Play.Find<GUITexture>("fireButton").texture.name);
		Play.Run("touch 727 57 Ended");
		Assert.Equal(4, FiringScripts.NOOFBULLETS);
		Assert.Equal("fireButton", Play.Find<GUITexture>("fireButton").texture.name);
		Play.Run("touch 623 57 Began", "touch 623 57 Ended");
		Assert.Equal(5, FiringScripts.NOOFBULLETS);
	}

	[Fact]
	public void ThreeHitsKillAnEnemyScoreTenAndBringTheNextWave ()
	{
		Play.Start("gamePlay");
		// After 0.6 s there is exactly one enemy.
		Play.Run("wait 0.6");
		GameObject enemy = Assert.Single(Play.Tagged("Enemy"));
		Animator anim = enemy.GetComponent<Animator>();
		// The first hit sets Blood1 and the second Blood2, and the score stays 0 until the third
		// hit kills.
		Play.Shoot(enemy);
		Assert.True(anim.GetBool("Blood1"));
		Play.Shoot(enemy);
		Assert.True(anim.GetBool("Blood2"));
		Assert.Equal("0", Play.Find<TextMesh>("score").text);
		Play.Shoot(enemy);
		Assert.True(anim.GetBool("Dead"));
		// A kill disables MovingCharacter and adds 10 to the score. Within 0.6 s the next wave
		// brings one enemy with its collider enabled.
		Assert.False(enemy.GetComponent<MovingCharacter>().enabled);
		Assert.Equal("10", Play.Find<TextMesh>("score").text);
		Play.Run("wait 0.6");
		Assert.Single(Play.Tagged("Enemy"), other => other.collider2D.enabled);
		Play.Run("wait 8");
		// The test keeps the reference, so it compares with == instead of Assert.Null, which
		// checks only the reference. The engine's == decides whether the object, destroyed within
		// 8 s, counts as null.
		Assert.True(enemy == null);
	}

	[Fact]
	public void AnEnemyShootsTheTigerEveryFewSeconds ()
	{
		Play.Start("gamePlay");
		// By 5.1 s an enemy has fired once, taking tiger health from 10 to 9 and printing
		// enemyGun.
		Play.Run("wait 5.1");
		Assert.Equal(9, TigerHealth.HEALTH);
		Assert.Contains("sound enemyGun", Play.Printed());
	}

	[Fact]
	public void TigersDieAtZeroTheBarShrinksAndLosingTheFifthEndsTheGame ()
	{
		Play.Start("gamePlay");
		Play.Run("wait 0.1");
		GameObject tiger = GameObject.Find("tiger1");
		// With health at 1, one shot kills tiger1. That leaves 4 tigers, brings in a tiger2 clone,
		// and sets the bar to 120, which is 30 per tiger left.
		TigerHealth.HEALTH = 1;
		Play.Shoot(tiger);
		Assert.True(tiger.GetComponent<Animator>().GetBool("Dead"));
		Assert.False(tiger.collider2D.enabled);
		Assert.Equal(4, InstantiateTiger.NOOFTIGERSLEFT);
		Assert.NotNull(GameObject.Find("tiger2(Clone)"));
		GUITexture bar = Play.Find<GUITexture>("tigerHealthGUI");
		Assert.Equal(120f, bar.pixelInset.width, 1);
		Play.Run("wait 0.1");
		// After 0.1 s the new tiger starts at health 10.
		Assert.Equal(10, TigerHealth.HEALTH);
		Animator hurryUp = Play.Find<Animator>("HURRYUP");
		// Each loop kills a tiger by setting health to 0. The bar drops to 30 × tigers left (90,
		// 60, 30, 0), indexed by 3 - left. HURRYUP zooms only when 3 or 1 remain, and is off again
		// 2.3 s later.
		float[] widths = { 90f, 60f, 30f, 0f };
		for (int left = 3; left >= 0; left--) {
			TigerHealth.HEALTH = 0;
			Play.Run("wait 0.1");
			Assert.Equal(widths[3 - left], bar.pixelInset.width, 1);
			Assert.Equal(left == 3 || left == 1, hurryUp.GetBool("Zoom"));
			Play.Run("wait 2.3");
			Assert.False(hurryUp.GetBool("Zoom"));
		}
		// Losing the fifth tiger loads gameOver.
		Assert.Equal("gameOver", Application.loadedLevelName);
	}

	[Fact]
	public void ATigerBleedsAtHalfHealthAndWhenDeadSlidesOutOfTheScene ()
	{
		Play.Start("gamePlay");
		Play.Run("wait 0.1");
		TigerHealth tiger = Play.Find<TigerHealth>("tiger1");
		// At health 6 the tiger does not bleed; at 5 it bleeds but is not yet dead.
		TigerHealth.HEALTH = 6;
		Play.Run("wait 0.1");
		Assert.False(tiger.anim.GetBool("BloodRun"));
		TigerHealth.HEALTH = 5;
		Play.Run("wait 0.1");
		Assert.True(tiger.anim.GetBool("BloodRun"));
		Assert.False(tiger.dead);
		// At 0 the tiger's move script is disabled and it drops to y -2.2. The tiger is removed
		// within 10 s.
		TigerHealth.HEALTH = 0;
		Play.Run("wait 0.1");
		Assert.False(tiger.tigetMoveScript.enabled);
		Assert.Equal(-2.2f, tiger.transform.position.y);
		Play.Run("wait 10");
		Assert.Null(GameObject.Find("tiger1"));
	}

	[Fact]
	public void AShotBarrelKillsTheEnemiesNearItHurtsATigerAndWarns ()
	{
		Play.Start("gamePlay");
		// After 4.6 s there is exactly one barrel, tagged Explosion, and one enemy. Both are
		// moved, with tiger1, to close positions round the barrel so that the blast reaches them
		// all.
		Play.Run("wait 4.6");
		GameObject barrel = Assert.Single(Play.Tagged("Explosion"));
		GameObject enemy = Assert.Single(Play.Tagged("Enemy"));
		barrel.transform.position = new Vector3(0f, -1.08f, 0f);
		enemy.transform.position = new Vector3(0.1f, -0.5f, 0f);
		GameObject.Find("tiger1").transform.position = new Vector3(0.1f, -2f, 0f);
		Play.Printed();
		// Shooting the barrel prints explosion and sets Blast. It kills the enemy for 10 points
		// and kills the tiger, leaving 4.
		Play.Shoot(barrel);
		Assert.Contains("sound explosion", Play.Printed());
		Assert.True(barrel.GetComponent<Animator>().GetBool("Blast"));
		Assert.True(enemy.GetComponent<Animator>().GetBool("Dead"));
		Assert.Equal("10", Play.Find<TextMesh>("score").text);
		Assert.Equal(4, InstantiateTiger.NOOFTIGERSLEFT);
		// A tiger hit shows the DONTKILLTIGERS warning instead of SUPERSHOT, and the warning is
		// off again after 1.3 s.
		Assert.True(Play.Find<Animator>("DONTKILLTIGERS").GetBool("Zoom"));
		Assert.False(Play.Find<Animator>("SUPERSHOT").GetBool("Zoom"));
		Play.Run("wait 1.3");
		Assert.False(Play.Find<Animator>("DONTKILLTIGERS").GetBool("Zoom"));
	}

	[Fact]
	public void FourEnemiesInOneBlastShowTheSuperShotUnlessATigerIsHitWhileOthersAreLeft ()
	{
		// where the tiger stands, and how many are left
		float[][] cases = { new[] { 3f, 5f }, new[] { 0f, 5f }, new[] { 0f, 1f } };
		// Each case starts a fresh run. Four enemy clones go at x -0.6, -0.2, 0.2 and 0.6 near the
		// barrel, while the original moves to x 1, out of reach, so the blast counts 4 and the
		// original keeps its collider.
		foreach (float[] c in cases) {
			Play.Start("gamePlay");
			Play.Run("wait 4.6");
			GameObject barrel = Assert.Single(Play.Tagged("Explosion"));
			barrel.transform.position = new Vector3(0f, -1.08f, 0f);
			GameObject enemy = Assert.Single(Play.Tagged("Enemy"));
			enemy.transform.position = new Vector3(1f, -0.5f, 0f);
			for (int i = 0; i < 4; i++)
				Object.Instantiate(enemy, new Vector3(-0.6f + i * 0.4f, -0.5f, 0f), Quaternion.identity);
			GameObject.Find("tiger1").transform.position = new Vector3(c[0], -2f, 0f);
			InstantiateTiger.NOOFTIGERSLEFT = (int)c[1];
			Play.Shoot(barrel);
			Assert.Equal(4, barrel.GetComponent<KillingExplosion>().enemyCount);
			Assert.True(enemy.collider2D.enabled);
			// A warning comes only when the tiger stands near, at x 0, and more than one tiger is
			// left. With {0, 1} the last tiger is hit, yet SUPERSHOT still shows.
			bool warned = c[0] == 0f && c[1] > 1f;
			Assert.Equal(!warned, Play.Find<Animator>("SUPERSHOT").GetBool("Zoom"));
			Assert.Equal(warned, Play.Find<Animator>("DONTKILLTIGERS").GetBool("Zoom"));
		}
	}

	[Fact]
	public void ObstaclesComeFromThePoolsScrollAndGoBackAndTheBackgroundChains ()
	{
		Play.Start("gamePlay");
		Play.Run("wait 0.1");
		// After 0.1 s the pools hold 8 inactive clones.
		GameObject[] pooled = Engine.objects.FindAll(obj => obj.name.EndsWith("(Clone)")).ToArray();
		Assert.Equal(8, pooled.Length);
		Assert.All(pooled, obj => Assert.False(obj.activeSelf));
		Play.Run("wait 3");
		// By 3.1 s exactly one clone is out and has scrolled left of x 5.
		GameObject obstacle = Assert.Single(pooled, obj => obj.activeSelf);
		Assert.True(obstacle.transform.position.x < 5f);
		// Moved to -4.99, the obstacle goes back to its pool: inactive, at x 5.
		obstacle.transform.position = new Vector3(-4.99f, 1.2f, 0f);
		Play.Run("wait 0.1");
		Assert.False(obstacle.activeSelf);
		Assert.Equal(5f, obstacle.transform.position.x);
		Transform first = GameObject.Find("background1").transform;
		Transform second = GameObject.Find("background2").transform;
		// Moving background1 past -8 makes it jump to 8 units right of background2, within 0.05.
		first.position = new Vector3(-7.99f, 0f, 0f);
		Play.Run("wait 0.1");
		Assert.Equal(second.position.x + 8f, first.position.x, 0.05);
	}

	[Fact]
	public void EscapePausesAndThePauseMenuContinuesRestartsOrLeaves ()
	{
		Play.Start("gamePlay");
		// Escape sets the time scale to 0, shows the pause menu, hides the cross hair and score,
		// and pauses the music.
		Play.Run("wait 0.1", "key Escape", "wait 0.1");
		Assert.Equal(0f, Time.timeScale);
		Assert.NotNull(GameObject.Find("continueButton"));
		Assert.Null(GameObject.Find("crossHair"));
		Assert.Null(GameObject.Find("score"));
		Assert.False(Source("gameMusic").isPlaying);
		// In the pause menu, continue is at 400 288, the menu button at 400 216 and restart at 400
		// 144. Continue brings back time, the HUD and the music.
		Play.Run("down 400 288");
		Assert.Equal("continueDown", Play.Find<GUITexture>("continueButton").texture.name);
		Play.Run("up 400 288", "wait 0.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(GameObject.Find("continueButton"));
		Assert.NotNull(GameObject.Find("crossHair"));
		Assert.True(Source("gameMusic").isPlaying);
		// Losing focus pauses the game as well. Restart then reloads gamePlay, which prints "scene
		// gamePlay".
		Play.Run("focus false", "wait 0.1");
		Assert.True(PausingGame.GamePausedBool);
		Play.Run("focus true", "down 400 144", "up 400 144", "wait 0.1");
		Assert.Equal("gamePlay", Application.loadedLevelName);
		Assert.Contains("scene gamePlay", Play.Printed());
		// An application pause also brings up the pause menu. Its menu button leaves for the menu
		// with the time scale back at 1.
		Play.Run("apppause true", "down 400 216", "up 400 216");
		Assert.Equal("menuScene", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ThePauseMenuWorksByTouchOnAndroid ()
	{
		Play.Start("gamePlay");
		// On Android the pause menu reads touches. Continue unpauses on Ended, and the menu button
		// opens the menu.
		Play.Run("platform Android", "key Escape", "touch 400 288 Began");
		Assert.Equal("continueDown", Play.Find<GUITexture>("continueButton").texture.name);
		Play.Run("touch 400 288 Ended");
		Assert.False(PausingGame.GamePausedBool);
		Play.Run("key Escape", "touch 400 216 Began", "touch 400 216 Ended");
		Assert.Equal("menuScene", Application.loadedLevelName);
	}

	[Fact]
	public void GuiSizesFollowTheScreenWidth ()
	{
		int[] widths = { 480, 800, 1280, 1600 };
		float[] buttons = { 50f, 75f, 100f, 150f };
		float[] bars = { 100f, 150f, 250f, 250f };
		// The screen size is set before gamePlay loads, so the scene's scripts size their GUI for
		// it. At height 480, widths 480, 800, 1280 and 1600 give buttons of 50, 75, 100 and 150,
		// and bars of 100, 150, 250 and 250; the bar stops growing above 1280.
		for (int i = 0; i < widths.Length; i++) {
			Play.Start();
			Play.Run("screen " + widths[i] + " 480");
			Engine.Load("gamePlay");
			Play.Run("wait 0.1");
			Assert.Equal(buttons[i], Play.Find<GUITexture>("fireButton").pixelInset.width);
			Assert.Equal(buttons[i], Play.Find<GUITexture>("joystickBack").pixelInset.width);
			Assert.Equal(bars[i], Play.Find<GUITexture>("tigerHealthGUI").pixelInset.width);
		}
	}
}
