// The engine's part: builds a level's objects and sends them the engine's messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main runs its scenes through the same static lists, so scripts that are never destroyed, like
/// the camera, get Update and OnGUI in every later frame.
/// </summary>
public static class Program
{
	/// <summary>
	/// Scripts made by Spawn, in spawn order; components added straight by AddComponent, like the
	/// HUD Text, get no messages.
	/// </summary>
	static List<MonoBehaviour> scripts = new List<MonoBehaviour>();

	/// <summary>
	/// Used through started.Add, which is true only for a script not yet seen, so Start reaches
	/// each script once, in its first frame.
	/// </summary>
	static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

	static List<(IEnumerator routine, float resumeAt)> coroutines = new List<(IEnumerator, float)>();

	static float time;

	static T Spawn<T>(GameObject thing = null) where T : MonoBehaviour, new() {
		T script = (thing ?? new GameObject()).AddComponent<T>();
		scripts.Add(script);
		return script;
	}

	static void Show(string what, params object[] values) => Console.WriteLine(what + ": " + string.Join(", ", values));

	// Calls a message on the live scripts chosen, and starts the coroutine it returns.
	static void Send(Func<MonoBehaviour, bool> to, string message, params object[] args) {
		// With no contact, touched is null and no script matches, as each has a gameObject, so
		// GetMethod never gets the null name.
		foreach (MonoBehaviour script in scripts.Where(to).ToArray()) {
			// A script lacking a public method of that name gives null and is skipped.
			Resume(script.GetType().GetMethod(message)?.Invoke(script, args) as IEnumerator);
		}
	}

	/// <summary>
	/// A routine must yield WaitForSeconds; it resumes at now plus those seconds, and a finished
	/// one is dropped.
	/// </summary>
	static void Resume(IEnumerator routine) {
		if (routine != null && routine.MoveNext()) {
			coroutines.Add((routine, time + ((WaitForSeconds)routine.Current).seconds));
		}
	}

	// One frame: Start for new scripts, a contact, Update, due coroutines, OnGUI, then removals.
	static void Frame(Component touched = null, string contact = null, object with = null) {
		// The clock moves first: at 0.25 s a frame, the enemy's 2 s wait ends eight frames after
		// the touch.
		time += Time.deltaTime;
		Send(started.Add, "Start");
		Send(s => s.gameObject == touched?.gameObject, contact, with);
		Send(s => s.enabled, "Update");
		// FindAll copies the due ones first, so one that yields again waits for a later frame.
		foreach (var due in coroutines.FindAll(c => time >= c.resumeAt)) {
			coroutines.Remove(due);
			Resume(due.routine);
		}
		Send(s => true, "OnGUI");
		// Removal comes last, so a script destroyed this frame still gets its later messages.
		scripts.RemoveAll(s => s.gameObject.destroyed);
		// keysDown lasts one frame; keysHeld is never cleared here, so W and LeftShift stay held
		// after the camera scene.
		Input.keysDown.Clear();
	}

	// Objects with their scripts' fields set as the editor would.
	public static BossHealth Boss() {
		BossHealth boss = Spawn<BossHealth>(new GameObject { tag = "Robotboss" });
		boss.BossHealthGUI = new GameObject().AddComponent<Text>();
		boss.Explosion = new GameObject { activeSelf = false };
		boss.Barriere = new GameObject();
		boss.SoundExplosion = new AudioClip { name = "SoundExplosion" };
		return boss;
	}

	public static KillableEnemy Enemy() {
		KillableEnemy enemy = Spawn<KillableEnemy>();
		enemy.KillSound = new AudioClip { name = "KillSound" };
		// The enemy's own object, so its destruction ends Main's wait and removes the script.
		enemy.EnemyDestroy = enemy.gameObject;
		enemy.EnemyRenderer = new GameObject();
		enemy.EnemyDamage = new GameObject();
		enemy.EnemyDestroied = new GameObject { activeSelf = false };
		enemy.Explosion = new GameObject { activeSelf = false };
		return enemy;
	}

	public static OpenPrisonDoor Door() {
		OpenPrisonDoor door = Spawn<OpenPrisonDoor>();
		door.gameObject.renderer = new Renderer();
		door.OpenDoor = new Texture { name = "OpenDoor" };
		door.OpenSound = new AudioClip { name = "OpenSound" };
		door.Esulto = new AudioClip { name = "Esulto" };
		door.Cella = new GameObject();
		door.Barriera = new GameObject();
		return door;
	}

	static void Main() {
		Time.deltaTime = 0.25f;
		Input.mousePosition = new Vector3(255f, 255f, 0f);
		Collider player = new GameObject { tag = "Player" }.AddComponent<Collider>();

		BossHealth boss = Boss();
		// By the tests' numbers, Start sets health to 480 and each hit takes 120, so the fourth
		// pass leaves 0 and that frame's Update destroys the boss.
		while (!boss.gameObject.destroyed) {
			ProjectileDamage shot = Spawn<ProjectileDamage>();
			Spawn<PalleDestroy>(shot.gameObject);
			Frame(shot, "OnCollisionEnter", new Collision { gameObject = boss.gameObject });
			Show("Hit; projectile gone, HUD", shot.gameObject.destroyed, boss.BossHealthGUI.text);
		}
		Show("Boss dead; explosion, barrier, HUD", boss.Explosion.activeSelf, boss.Barriere.activeSelf, boss.BossHealthGUI.enabled);

		FlyCamera cam = Spawn<FlyCamera>();
		Input.keysHeld.AddRange(new[] { KeyCode.W, KeyCode.LeftShift });
		for (int i = 0; i < 3; i++) {
			Input.mousePosition += new Vector3(20f, 10f, 0f);
			Frame();
		}
		Show("Camera at, facing", cam.transform.position, cam.transform.eulerAngles);

		KillableEnemy enemy = Enemy();
		Frame(enemy, "OnTriggerEnter", player);
		float touchedAt = time;
		Show("Enemy touched; wreck, explosion", enemy.EnemyDestroied.activeSelf, enemy.Explosion.activeSelf);
		while (!enemy.gameObject.destroyed) {
			Frame();
		}
		Show("Enemy removed after s", time - touchedAt);

		OpenPrisonDoor door = Door();
		Frame(door, "OnTriggerEnter", player);
		Show("Door; texture, cell, barrier", door.renderer.material.mainTexture.name, door.Cella.activeSelf, door.Barriera.activeSelf);

		PlayDeathAnim dying = Spawn<PlayDeathAnim>();
		dying.gameObject.animation = new Animation();
		// The test shows Update then plays Death and disables the script, so Send skips it
		// afterwards.
		PlayDeathAnim.PlayAnim = true;
		Frame();
		Show("Animation", dying.gameObject.animation.playing);

		ScoreSystem.myScore = 100;
		Input.keysDown.AddRange(new[] { KeyCode.Alpha1, KeyCode.Alpha2 });
		Spawn<ScoreRegulator>();
		Frame();
		Show("Score from 100 after keys 1, 2", ScoreSystem.myScore);

		NextLevel exit = Spawn<NextLevel>();
		exit.sceneName = "Level2";
		Frame(exit, "OnTriggerEnter", player);
		Show("Level loaded", Application.loadedLevelName);
		Show("Clips played", AudioSource.played.Select(p => p.Item1.name).ToArray());
	}
}
