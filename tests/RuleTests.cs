/*
 * Checks single rules in a running gamePlay scene by writing static counters or pool fields
 * directly, then pressing keys or waiting. The rules cover how a reload splits ammunition, how
 * pools hand out, grow or refuse objects, how obstacle spawning waits for a free pooled object,
 * how bullets mark obstacles, where enemies and tigers turn, how waves grow, and how pausing holds
 * the gun and sounds.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
	[Fact]
	public void ReloadFillsTheClipFromWhatTheReserveHolds ()
	{
		// bullets in the clip, reserve, then the clip and the reserve after R
		int[][] cases = { new[] { 0, 50, 5, 45 }, new[] { 2, 50, 5, 47 }, new[] { 0, 3, 3, 0 }, new[] { 2, 1, 3, 0 }, new[] { 2, 0, 2, 0 }, new[] { 5, 50, 5, 50 } };
		Play.Start("gamePlay");
		Play.Run("wait 0.1");
		// Each case rewrites both counters, so none carries over from the one before. R moves the
		// smaller of 5 minus the clip and the reserve: {2, 1} gives 3 and 0. With {2, 0} nothing
		// changes and no sound plays, while a full clip of 5 with reserve 50 stays put but still
		// prints reload.
		foreach (int[] c in cases) {
			FiringScripts.NOOFBULLETS = c[0];
			FiringScripts.TOTALAMMOLEFT = c[1];
			Play.Printed();
			Play.Run("key R");
			Assert.Equal(c[2], FiringScripts.NOOFBULLETS);
			Assert.Equal(c[3], FiringScripts.TOTALAMMOLEFT);
			Assert.Equal(c[1] > 0, Play.Printed().Contains("sound reload"));
			Play.Run("wait 0.02");
		}
	}

	[Fact]
	public void PoolsReuseAFreeObjectGrowWhenAllAreOutAndElseGiveNull ()
	{
		Play.Start("gamePlay");
		Play.Run("wait 0.1");
		HurdlesObjectPooler rocks = HurdlesObjectPooler.Instance;
		// While a pooled object stays inactive, each call returns that same object. Once it is
		// active, the next call gives another.
		GameObject free = rocks.GetPooledObject();
		Assert.Same(free, rocks.GetPooledObject());
		free.SetActive(true);
		GameObject other = rocks.GetPooledObject();
		Assert.NotSame(free, other);
		other.SetActive(true);
		// With both out and willGrow on, the pool adds a third object, which the test expects
		// already active. With willGrow off and everything out, the pool gives null.
		GameObject grown = rocks.GetPooledObject();
		Assert.True(grown.activeSelf);
		Assert.Equal(3, rocks.pooledObjects.Count);
		rocks.willGrow = false;
		Assert.Null(rocks.GetPooledObject());
		Hurdle2Pooler boats = Hurdle2Pooler.Instance;
		boats.willGrow = false;
		foreach (GameObject boat in boats.pooledListObject1)
			boat.SetActive(true);
		// Each Hurdle2Pooler getter draws from its own list. GetPooledObject2 reads
		// pooledListObject1 and is null with all of those out, while the other two getters still
		// return members of pooledListObject2 and pooledObjects.
		Assert.Null(boats.GetPooledObject2());
		Assert.Contains(boats.GetPooledObject3(), boats.pooledListObject2);
		Assert.Contains(boats.GetPooledObject(), boats.pooledObjects);
	}

	[Fact]
	public void ObstaclesWaitWhileEveryPoolIsOut ()
	{
		Play.Start("gamePlay");
		Play.Run("wait 0.1");
		HurdlesObjectPooler.Instance.willGrow = false;
		Hurdle2Pooler.Instance.willGrow = false;
		List<GameObject> pooled = Engine.objects.FindAll(obj => obj.name.EndsWith("(Clone)"));
		pooled.ForEach(obj => obj.SetActive(true));
		// With every pool out and growth off, timeCounter keeps rising past 3.4 instead of
		// resetting, and the 12 Hurdles and Boat objects stay 12.
		Play.Run("wait 3.5");
		CreatingObstacles creating = Play.Find<CreatingObstacles>("obstacles");
		Assert.True(creating.timeCounter >= 3.4f);
		Assert.Equal(12, Engine.objects.Count(obj => obj.tag == "Hurdles" || obj.tag == "Boat"));
		// Freeing one pooled object lets the next spawn take it within a second, and timeCounter
		// restarts below 1 with timeLimit 6.
		pooled[0].SetActive(false);
		Play.Run("wait 1");
		Assert.True(pooled[0].activeSelf);
		Assert.True(creating.timeCounter < 1f);
		Assert.Equal(6f, creating.timeLimit);
	}

	[Fact]
	public void ABulletMarksTheObstacleItHitsAndFliesOn ()
	{
		Play.Start("gamePlay");
		Play.Run("wait 0.1");
		// One obstacle comes from each pool, is activated and is placed at 0, 1.2 to be shot.
		// Afterwards it is put back, and 0.3 s pass so the next shot meets a fresh scene.
		foreach (GameObject obstacle in new[] { HurdlesObjectPooler.Instance.GetPooledObject(), Hurdle2Pooler.Instance.GetPooledObject() }) {
			obstacle.SetActive(true);
			obstacle.transform.position = new Vector3(0f, 1.2f, 0f);
			Play.Shoot(obstacle);
			GameObject bullet = GameObject.Find("bullet(Clone)");
			// The bullet sets Hurdle but keeps its collider, so it flies on. Only an obstacle
			// tagged Hurdles sets Hit; a boat does not.
			Assert.True(bullet.GetComponent<Animator>().GetBool("Hurdle"));
			Assert.True(bullet.collider2D.enabled);
			Assert.Equal(obstacle.tag == "Hurdles", obstacle.GetComponent<Animator>().GetBool("Hit"));
			obstacle.SetActive(false);
			Play.Run("wait 0.3");
		}
	}

	[Fact]
	public void EnemiesAndTigersTurnAtTheirLimits ()
	{
		Play.Start("gamePlay");
		Play.Run("wait 0.6");
		Transform enemy = Play.Tagged("Enemy")[0].transform;
		Transform tiger = GameObject.Find("tiger1").transform;
		// Placed just past x ±3.01, both the enemy and the tiger come back inside |x| < 3 within
		// half a second.
		foreach (float limit in new[] { 3.01f, -3.01f }) {
			enemy.position = new Vector3(limit, -0.5f, 0f);
			tiger.position = new Vector3(limit, -2f, 0f);
			Play.Run("wait 0.5");
			Assert.True(System.Math.Abs(enemy.position.x) < 3f);
			Assert.True(System.Math.Abs(tiger.position.x) < 3f);
		}
	}

	[Fact]
	public void WavesGrowByOneOnceTheirTimeHasPassed ()
	{
		Play.Start("gamePlay");
		Play.Run("wait 0.6");
		// increaseBulletHit(3) kills the enemy as three hits would, and the next wave still has
		// one enemy.
		Play.Tagged("Enemy")[0].GetComponent<BulletHitScript>().increaseBulletHit(3);
		Play.Run("wait 0.6");
		Assert.Single(Play.Tagged("Enemy"), enemy => enemy.collider2D.enabled);
		Play.Run("wait 10");
		// After ten more seconds a kill brings two enemies, and NoOfEnemies reads 2.
		Play.Tagged("Enemy").Find(enemy => enemy.collider2D.enabled).GetComponent<BulletHitScript>().increaseBulletHit(3);
		Play.Run("wait 0.6");
		Assert.Equal(2, Play.Tagged("Enemy").Count(enemy => enemy.collider2D.enabled));
		Assert.Equal(2, InstantiatingNewCharacters.NoOfEnemies);
	}

	[Fact]
	public void PausingPausesTheSoundsAndTheGunAndAgainResumesThem ()
	{
		Play.Start("gamePlay");
		// Escape right after Space stops the shotGun sound.
		Play.Run("wait 0.1", "key Space", "key Escape", "wait 0.02");
		AudioSource shot = GameObject.Find("sounds").components.OfType<AudioSource>().Single(source => source.clip.name == "shotGun");
		Assert.False(shot.isPlaying);
		// Space pressed during the pause fires nothing: a second later the clip still holds 4.
		Play.Run("wait 0.1", "key Space", "wait 1");
		Assert.Equal(4, FiringScripts.NOOFBULLETS);
		Play.Printed();
		// The count drops to 3 and shotGun prints only after the second Escape, so the press made
		// during the pause takes effect on resume.
		Play.Run("key Escape", "wait 0.1");
		Assert.Contains("sound shotGun", Play.Printed());
		Assert.Equal(3, FiringScripts.NOOFBULLETS);
	}
}
