/*
 * Drives the platform level and the Runner scene with host commands and checks how enemies react:
 * walkers that turn and take stomps or bullets, a ray-casting monster, line-cast shooters, the
 * boss, falling platforms, the object pool and enemies waking by position. Each test starts from
 * GameTest's reset, reaches a scene with Level or a load command, then alternates Run steps with
 * assertions on positions, score, lives and static flags. Waits such as 1.9 then 0.2 check the
 * state just before and just after a delay of about two seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
	[Fact]
	public void EnemyWalksTurnsAndIsStompedFromAbove()
	{
		Level();
		GameObject enemy = Obj("Enemy");
		float x = enemy.transform.position.x;
		// One second of walking is expected to move the enemy 0.5 units toward negative x.
		Run("wait 1");
		Assert.Equal(x - 0.5f, enemy.transform.position.x, 2);
		// After a HitCheck trigger and one more second the enemy is back at x, so it reversed at
		// once and kept the speed of 0.5 per second.
		Run("trigger Enemy HitCheck", "wait 1");
		Assert.Equal(x, enemy.transform.position.x, 2);
		// Contact at the enemy's own x leaves HP at 1 and adds 10 score without costing a life.
		Put("Player", enemy.transform.position.x, 0f);
		Run("collide Player Enemy");
		Assert.Equal(1, enemy.GetComponent<Enemy>().HP);
		Assert.Equal(10f, Score);
		Assert.Equal(3, PlayerControl.life);
		// The second contact finishes the enemy, but it stays active at 1.9 seconds and is gone by
		// 2.1.
		Run("collide Player Enemy", "wait 1.9");
		Assert.True(enemy.activeSelf);
		Run("wait 0.2");
		Assert.False(enemy.activeSelf);
		// One contact is enough for Enemy2. Score goes from 10 to 30, so it is worth 20. Its
		// collider is off and LineCastMonster's checkShoot is cleared.
		Put("Player", Obj("Enemy2").transform.position.x, 0f);
		Run("collide Player Enemy2");
		Assert.Equal(30f, Score);
		Assert.Contains("Die", Obj("Enemy2").GetComponent<Animator>().triggers);
		Assert.False(Obj("Enemy2").GetComponent<Collider2D>().enabled || LineCastMonster.linecastInstance.checkShoot);
		Assert.Equal(3, PlayerControl.life);
	}

	[Fact]
	public void ASideTouchCostsALifeAndTheLastOneFailsTheLevel()
	{
		Level();
		// Standing three units to the side is a side touch. It costs one life, from 3 to 2,
		// without failing the level.
		Put("Player", Obj("Enemy").transform.position.x + 3f, 0f);
		Run("collide Player Enemy");
		Assert.Equal(2, PlayerControl.life);
		Assert.False(Active("LevelFailedDialog"));
		// With life forced to 1 and 0.4 seconds after the first touch, the next touch shows
		// LevelFailedDialog and hides the player.
		PlayerControl.life = 1;
		Run("wait 0.4", "collide Player Enemy");
		Assert.True(Active("LevelFailedDialog"));
		Assert.False(Active("Player"));
	}

	[Fact]
	public void BulletsKillEnemiesByTheirType()
	{
		Level();
		GameObject enemy = Obj("Enemy");
		// Thing gives the object a name equal to its tag, so the trigger source is the tagged
		// Bullet object. The enemy keeps HP 1, its speed drops to 0 and the score gains 10.
		Run("trigger Enemy " + Thing("Bullet").name);
		Assert.Equal(1, enemy.GetComponent<Enemy>().HP);
		Assert.Equal(0f, enemy.GetComponent<Enemy>().speed);
		Assert.Equal(10f, Score);
		GameObject enemy2 = Obj("Enemy2");
		// This time the trigger uses the scene's Bullet. Afterwards no object of that name
		// remains, one BulletExplosion clone exists, Enemy2's collider is off, and Enemy2 is
		// inactive within 2.1 seconds.
		Run("trigger Enemy2 Bullet");
		Assert.Null(Obj("Bullet"));
		Assert.Equal(1, Count("BulletExplosion(Clone)"));
		Assert.False(enemy2.GetComponent<Collider2D>().enabled);
		Run("wait 2.1");
		Assert.False(enemy2.activeSelf);
	}

	[Fact]
	public void RaycastMonsterAttacksTurnsAndDiesFromBullets()
	{
		Level();
		GameObject monster = Obj("RayMonster");
		Animator anim = monster.GetComponent<Animator>();
		// Before the player is placed, Attack stays false.
		Run("wait 0.02");
		Assert.False(anim.GetBool("Attack"));
		// Attack turns on at x 14 with a CheckRay trigger and off one frame after moving to x 30,
		// so each update sets it from the player's position.
		Put("Player", 14f, 0f);
		Run("trigger Player CheckRay");
		Assert.True(anim.GetBool("Attack"));
		Put("Player", 30f, 0f);
		Run("wait 0.02");
		Assert.False(anim.GetBool("Attack"));
		// At height 3, x 18.5 leaves dirRay at 1, while x 17.5 flips the monster's scale x to -1.
		// The turn point lies between those two positions.
		Put("Player", 18.5f, 3f);
		Run("wait 0.02");
		Assert.Equal(1, monster.GetComponent<Raycast>().dirRay);
		Put("Player", 17.5f, 3f);
		Run("wait 0.02");
		Assert.Equal(-1f, monster.transform.localScale.x);
		// Each of the two bullet hits adds 20 score and a Label20 clone: 2 × 20 = 40. The Dead
		// trigger fires and the monster is destroyed within 2.1 seconds.
		Run("trigger RayMonster " + Thing("Bullet").name, "trigger RayMonster Bullet");
		Assert.Equal(40f, Score);
		Assert.Equal(2, Count("Label20(Clone)"));
		Assert.Contains("Dead", anim.triggers);
		Run("wait 2.1");
		Assert.Null(Obj("RayMonster"));
	}

	[Fact]
	public void LineCastShootersFireOnSightAtTheirRate()
	{
		// A second gun monster, which starts after the Turret.
		Run("tap Play", "wait 0.1", "tap Level1", "wait 0.02");
		Object.Instantiate(Obj("Turret"), new Vector3(50f, 0f, 0f), Quaternion.identity);
		Run("wait 0.08");
		// Within 0.08 seconds exactly one enemy bullet is flying from x 30 at -20 units per
		// second, and the Turret's LineCastScript is disabled afterwards.
		Assert.Single(Engine.objects, go => go.name == "EnemyBullet(Clone)" && go.transform.position.x == 30f && go.rigidbody2D.velocity.x == -20f);
		Assert.False(Obj("Turret").GetComponent<LineCastScript>().enabled);
		Run("wait 3.1");
		// Shots counts bullets from the shooter at x 24.4. There are none while the player is far,
		// three appear within half a second once the player is at x 20, and none are added in the
		// second after a bullet collides with LineMonster.
		int Shots() => Engine.objects.Count(go => go.name == "EnemyBullet(Clone)" && go.transform.position.x == 24.4f && go.rigidbody2D.velocity.x == -20f);
		Assert.Equal(0, Shots());
		Put("Player", 20f, 0f);
		Run("wait 0.5");
		Assert.Equal(3, Shots());
		Run("collide LineMonster " + Thing("Bullet").name, "wait 1");
		Assert.Equal(3, Shots());
	}

	[Fact]
	public void BossChasesFiresFacesThePlayerAndEndsTheLevelAtZero()
	{
		// Level(false) stops before the countdown ends. The boss already moves left and has scale
		// 0.8.
		Level(false);
		GameObject boss = Obj("Boss");
		Assert.True(boss.rigidbody2D.velocity.x < 0f);
		Assert.Equal(0.8f, boss.transform.localScale.x);
		Vector3 start = Obj("Player").transform.position;
		// While the player is at y 20 for 2.1 seconds, no bullet appears at x 40. Back at its
		// start height, a leftward bullet from x 40 appears within a frame.
		Put("Player", start.x, 20f);
		Run("wait 2.1");
		Assert.DoesNotContain(Engine.objects, go => go.name == "EnemyBullet(Clone)" && go.transform.position.x == 40f);
		Put("Player", start.x, start.y);
		Run("wait 0.02");
		Assert.Contains(Engine.objects, go => go.name == "EnemyBullet(Clone)" && go.transform.position.x == 40f && go.rigidbody2D.velocity.x < 0f);
		// Three seconds later the boss's speed reads 2. With the player at x 45 the scale flips to
		// -0.8.
		Run("wait 3");
		Assert.Equal(2f, boss.GetComponent<AIBoss>().speed);
		Put("Player", 45f, 0f);
		Run("wait 0.02");
		Assert.Equal(-0.8f, boss.transform.localScale.x);
		// Each bullet hit lowers valueProcess by 0.07, so 0.1 becomes 0.03. The second hit takes
		// the BossBar slider to 0.03 − 0.07 = -0.04, and TheEnd appears between 1.9 and 2.1
		// seconds later.
		ProgressBarBoss.valueProcess = 0.1f;
		Run("trigger Boss " + Thing("Bullet").name);
		Assert.Equal(0.03f, ProgressBarBoss.valueProcess, 3);
		Run("trigger Boss Bullet", "wait 1.9");
		Assert.Equal(-0.04f, Obj("BossBar").GetComponent<UISlider>().value, 3);
		Assert.False(Active("TheEnd"));
		Run("wait 0.2");
		Assert.True(Active("TheEnd"));
		// Five seconds after TheEnd, Rainbow and IntroEnd are shown, UI Root is hidden, the clock
		// reads 0 and offButton is false.
		Run("wait 5");
		Assert.True(Active("Rainbow") && Active("IntroEnd"));
		Assert.False(Active("UI Root"));
		Assert.Equal(0f, TimerClock.clock.myTimer);
		Assert.False(GameControler.offButton);
	}

	[Fact]
	public void FallingPlatformsKeyPoolAndObstacle()
	{
		// After a collision the platform is below y -1.5 within one second and is destroyed by 4.1
		// seconds.
		Level();
		GameObject platform = Obj("FallingPlatform");
		Run("collide Player FallingPlatform", "wait 1");
		Assert.True(platform.transform.position.y < -1.5f);
		Run("wait 3.1");
		Assert.Null(Obj("FallingPlatform"));
		// The Key trigger spawns three FallingPlat clones at x -10, 0 and 10 between 1.4 and 1.6
		// seconds later and disables the key's collider. Three Coin clones are active by then.
		Run("trigger Player Key", "wait 1.4");
		Assert.Equal(0, Count("FallingPlat(Clone)"));
		Run("wait 0.2");
		Assert.Equal(new[] { -10f, 0f, 10f }, Engine.objects.Where(go => go.name == "FallingPlat(Clone)").Select(go => go.transform.position.x));
		Assert.False(Obj("Key").GetComponent<Collider2D>().enabled);
		Assert.Equal(3, Engine.objects.Count(go => go.name == "Coin(Clone)" && go.activeSelf));
		// Moving the player to x -15 shows LevelFailedDialog within one frame.
		Put("Player", -15f, 0f);
		Run("wait 0.02");
		Assert.True(Active("LevelFailedDialog"));
	}

	[Fact]
	public void PoolStaysIdleWhileThePlayerIsFarOrEveryCopyIsInUse()
	{
		Level();
		// At x -30, two DeActive calls leave one active coin after 0.1 seconds, so the pool does
		// not refill while the player is that far.
		Put("Player", -30f, 0f);
		ObjectPool.instance.DeActive();
		ObjectPool.instance.DeActive();
		Run("wait 0.1");
		Assert.Equal(1, Engine.objects.Count(go => go.name == "Coin(Clone)" && go.activeSelf));
		// Back at x 0 the pool is refilled to three. The coin moved to x 99 stays active and keeps
		// its position, so a copy in use is not recycled.
		Put("Player", 0f, 0f);
		Run("wait 0.1");
		GameObject coin = Engine.objects.First(go => go.name == "Coin(Clone)");
		coin.transform.position = new Vector3(99f, 0f, 0f);
		Run("wait 0.1");
		Assert.Equal(3, Engine.objects.Count(go => go.name == "Coin(Clone)" && go.activeSelf));
		Assert.Equal(99f, coin.transform.position.x);
	}

	[Fact]
	public void LightSortingOrderAndAnimatorScripts()
	{
		Level();
		// Sorting order 2 and Speed 1 are the values the scene's scripts are expected to have set.
		// SetTrigger with Jump forwards a trigger named Jump to the animator.
		Run("trigger Player LightMark");
		Assert.Contains("Light", Obj("LightMark").GetComponent<Animator>().triggers);
		Assert.Equal(2, Obj("Decoration").GetComponent<SpriteRenderer>().sortingOrder);
		Assert.Equal(1f, Obj("AnimTest").GetComponent<Animator>().GetFloat("Speed"));
		Obj("AnimTest").GetComponent<AnimationTestScript>().SetTrigger(AnimationTestScript.TriggerType.Jump);
		Assert.Contains("Jump", Obj("AnimTest").GetComponent<Animator>().triggers);
	}

	[Fact]
	public void RunnerRunsJumpsOnGroundAndFailsInWaterOrBelow()
	{
		// The Runner is loaded directly. After one second the player has run to about x 3.
		Run("load Runner", "wait 1");
		GameObject player = Obj("Player");
		Assert.Equal(3f, player.transform.position.x, 1);
		// A space press gives vertical speed 6, and a TouchScreen tap raises it to 12.
		Run("key space");
		Assert.Equal(6f, player.rigidbody2D.velocity.y, 3);
		Run("tap TouchScreen");
		Assert.Equal(12f, player.rigidbody2D.velocity.y, 3);
		// At x 200 a space press leaves the speed at 12. A Water trigger fails the level and
		// spawns one WaterEffect clone.
		Put("Player", 200f, 0f);
		Run("wait 0.02", "key space");
		Assert.Equal(12f, player.rigidbody2D.velocity.y, 3);
		Run("trigger Player Water");
		Assert.True(Active("LevelFailedDialog"));
		Assert.Equal(1, Count("WaterEffect(Clone)"));
	}

	[Fact]
	public void RunnerCompletesAtTheFlagAndFailsBelowTheLevel()
	{
		// A Flag trigger completes the Runner. After a reload, dropping the player to y -6 fails
		// it within one frame.
		Run("load Runner", "trigger Player Flag");
		Assert.True(Active("LevelCompletedDialog"));
		Run("load Runner", "wait 0.02");
		Put("Player", 0f, -6f);
		Run("wait 0.02");
		Assert.True(Active("LevelFailedDialog"));
	}

	[Fact]
	public void EnemyWakesAndAnimatesOnlyWhileTheCameraSeesIt()
	{
		// At its start the enemy's script and animator are off. At x 5 both turn on, and at x 50
		// only the animator turns off again.
		Run("load Runner", "wait 0.1");
		GameObject enemy = Obj("Enemy");
		Assert.False(enemy.GetComponent<Enemy>().enabled || enemy.GetComponent<Animator>().enabled);
		Put("Enemy", 5f, 0f);
		Run("wait 0.02");
		Assert.True(enemy.GetComponent<Enemy>().enabled && enemy.GetComponent<Animator>().enabled);
		Put("Enemy", 50f, 0f);
		Run("wait 0.02");
		Assert.True(enemy.GetComponent<Enemy>().enabled);
		Assert.False(enemy.GetComponent<Animator>().enabled);
	}
}
