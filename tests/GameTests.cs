/*
 * Tests call each script's message methods directly, in the engine's order, and check the stub
 * fields and lists the scripts change. xUnit builds a new instance per test, so the constructor
 * resets the engine stubs each time, while each test sets the script statics it depends on, like
 * BossHealth.Health or ScoreSystem.myScore.
 */
using System.Collections;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: the scripts share static state.
public class GameTests
{
	/// <summary>
	/// deltaTime 1 makes each Update one second, and the camera test's mouse offsets start from
	/// this point.
	/// </summary>
	public GameTests() {
		Input.keysHeld.Clear();
		Input.keysDown.Clear();
		Input.mousePosition = new Vector3(255f, 255f, 0f);
		Time.deltaTime = 1f;
		AudioSource.played.Clear();
	}

	/// <summary>
	/// The component is not spawned through Program, so only the test's own calls reach it.
	/// </summary>
	static T Attach<T>(string tag = null) where T : Component, new() => new GameObject { tag = tag }.AddComponent<T>();

	static Collision Hit(string tag) => new Collision { gameObject = new GameObject { tag = tag } };

	[Fact]
	public void BossShowsHealthThenDiesBelowOne() {
		BossHealth boss = Program.Boss();
		// Health 0 still shows 480 and survives after Start, so Start sets the health; 0.5 then is
		// below one and kills.
		BossHealth.Health = 0;
		boss.Start();
		boss.Update();
		boss.OnGUI();
		Assert.Equal("BOSS HEALTH:480", boss.BossHealthGUI.text);
		Assert.False(boss.gameObject.destroyed);
		BossHealth.Health = 0.5f;
		boss.Update();
		Assert.True(boss.gameObject.destroyed && boss.Explosion.activeSelf);
		Assert.False(boss.Barriere.activeSelf || boss.BossHealthGUI.enabled);
		Assert.Single(AudioSource.played);
	}

	[Fact]
	public void ProjectileDamagesRobotbossOnlyAndIsDestroyedOnRobotbossMetalAndDirt() {
		foreach (string tag in new[] { "Robotboss", "Metal", "Dirt" }) {
			// Reset each pass, since the Robotboss pass takes 120 off a static value.
			BossHealth.Health = 480;
			PalleDestroy projectile = Attach<PalleDestroy>();
			projectile.gameObject.AddComponent<ProjectileDamage>().OnCollisionEnter(Hit(tag));
			projectile.OnCollisionEnter(Hit(tag));
			Assert.Equal(tag == "Robotboss" ? 360 : 480, BossHealth.Health);
			Assert.True(projectile.gameObject.destroyed, tag);
		}
	}

	[Fact]
	public void OtherTagsAreIgnored() {
		PalleDestroy projectile = Attach<PalleDestroy>();
		projectile.OnCollisionEnter(Hit("Player"));
		Assert.False(projectile.gameObject.destroyed);
		Application.loadedLevelName = null;
		Attach<NextLevel>().OnTriggerEnter(Attach<Collider>());
		Assert.Null(Application.loadedLevelName);
		// Their fields are unset, so any step taken would throw.
		Attach<OpenPrisonDoor>().OnTriggerEnter(Attach<Collider>());
		Assert.False(Attach<KillableEnemy>().OnTriggerEnter(Attach<Collider>()).MoveNext());
	}

	[Fact]
	public void MouseTurnsCameraWMovesItInItsOwnSpaceAndSpaceKeepsHeight() {
		FlyCamera cam = Attach<FlyCamera>();
		Input.mousePosition = new Vector3(255f + 360f, 255f - 120f, 0f);
		Input.keysHeld.Add(KeyCode.W);
		cam.Update();
		Assert.Equal("(30, 90, 0)", cam.transform.eulerAngles.ToString());
		// (86.6, -50, 0) is what Translate makes of (0, 0, 100) at these angles: pitch 30 gives
		// (0, -50, 86.6), then yaw 90 turns z into x.
		Assert.Equal("(86.6, -50, 0)", cam.transform.position.ToString());
		Input.keysHeld.Add(KeyCode.Space);
		cam.Update();
		// The second step adds 86.6 to x alone, so y stays at -50.
		Assert.Equal("(173.21, -50, 0)", cam.transform.position.ToString());
	}

	[Fact]
	public void ShiftRampsBoostUpToMaxShift() {
		FlyCamera cam = Attach<FlyCamera>();
		Input.keysHeld.AddRange(new[] { KeyCode.LeftShift, KeyCode.W, KeyCode.D });
		// Steps per frame are 500, 750, 1000, then 1000 again in x and z, so the boost stops at
		// its cap.
		foreach (float z in new[] { 500f, 1250f, 2250f, 3250f }) {
			cam.Update();
			Assert.Equal(new Vector3(z, 0f, z).ToString(), cam.transform.position.ToString());
		}
	}

	[Fact]
	public void PlayerKillsEnemyAndWreckGoesAfterTwoSeconds() {
		KillableEnemy enemy = Program.Enemy();
		IEnumerator routine = enemy.OnTriggerEnter(Attach<Collider>("Player"));
		// The first step runs the kill and yields the 2 s wait; the second, as after the wait,
		// destroys the enemy.
		Assert.True(routine.MoveNext());
		Assert.Equal(2f, ((WaitForSeconds)routine.Current).seconds);
		Assert.Single(AudioSource.played);
		Assert.False(enemy.EnemyDamage.activeSelf || enemy.EnemyRenderer.activeSelf || enemy.gameObject.destroyed);
		Assert.True(enemy.EnemyDestroied.activeSelf && enemy.Explosion.activeSelf);
		Assert.False(routine.MoveNext());
		Assert.True(enemy.gameObject.destroyed);
	}

	[Fact]
	public void PlayerAtExitLoadsScene() {
		NextLevel exit = Attach<NextLevel>();
		exit.sceneName = "Level2";
		exit.OnTriggerEnter(Attach<Collider>("Player"));
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void PlayerOpensPrisonDoor() {
		OpenPrisonDoor door = Program.Door();
		door.OnTriggerEnter(Attach<Collider>("Player"));
		Assert.Same(door.OpenDoor, door.renderer.material.mainTexture);
		Assert.Equal(2, AudioSource.played.Count);
		Assert.False(door.Cella.activeSelf || door.Barriera.activeSelf);
	}

	[Fact]
	public void DeathAnimationPlaysOncePlayAnimIsSet() {
		PlayDeathAnim dying = Attach<PlayDeathAnim>();
		dying.gameObject.animation = new Animation();
		PlayDeathAnim.PlayAnim = false;
		dying.Update();
		Assert.Null(dying.gameObject.animation.playing);
		PlayDeathAnim.PlayAnim = true;
		dying.Update();
		Assert.Equal("Death", dying.gameObject.animation.playing);
		// Disabled, so Program's Send stops giving it Update after this.
		Assert.False(dying.enabled);
	}

	[Fact]
	public void KeysTakeCostsOnlyWhenScoreCoversThem() {
		Input.keysDown.AddRange(new[] { KeyCode.Alpha1, KeyCode.Alpha2 });
		// Both keys together cost exactly 70 here, as the score ends at 0.
		ScoreSystem.myScore = 70;
		Attach<ScoreRegulator>().Update();
		Assert.Equal(0, ScoreSystem.myScore);
		ScoreSystem.myScore = 19;
		Attach<ScoreRegulator>().Update();
		Assert.Equal(19, ScoreSystem.myScore);
	}
}
