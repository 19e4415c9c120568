/*
 * Runs a kill sequence when the player touches this enemy's trigger. A sound plays, the damage and
 * render objects are hidden, and the destroyed-state and explosion objects are shown. After two
 * seconds EnemyDestroy is destroyed. OnTriggerEnter returns a hand-built coroutine whose
 * enumerator steps through this sequence as a state machine.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

[Serializable]
public class KillableEnemy : MonoBehaviour
{
	[Serializable]
	internal sealed class KillableEnemyGenerator : GenericGenerator<WaitForSeconds>
	{
		[Serializable]
		internal sealed class KillableEnemyEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal Collider TriggerCollider;

			internal KillableEnemy Owner;

			public KillableEnemyEnumerator(Collider info, KillableEnemy owner) {
				this.TriggerCollider = info;
				this.Owner = owner;
			}

			// State 0: entered, 1: waited, 2: done.
			public override bool MoveNext() {
				switch (_state) {
				case 0:
					// Any collider not tagged Player ends the coroutine at once with no effect.
					if (TriggerCollider.tag != "Player") {
						break;
					}
					AudioSource.PlayClipAtPoint(Owner.KillSound, Owner.transform.position);
					Owner.EnemyDamage.SetActive(false);
					Owner.EnemyRenderer.SetActive(false);
					Owner.EnemyDestroied.SetActive(true);
					Owner.Explosion.SetActive(true);
					// Yield records state 1 and hands Unity the two-second wait; the next MoveNext
					// resumes at case 1.
					return Yield(1, new WaitForSeconds(2f));
				case 1:
					UnityEngine.Object.Destroy(Owner.EnemyDestroy);
					break;
				}
				_state = 2;
				return false;
			}
		}

		internal Collider TriggerCollider;

		internal KillableEnemy Owner;

		public KillableEnemyGenerator(Collider info, KillableEnemy owner) {
			this.TriggerCollider = info;
			this.Owner = owner;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator() {
			return new KillableEnemyEnumerator(TriggerCollider, Owner);
		}
	}

	public AudioClip KillSound;

	public GameObject EnemyDestroy;

	public GameObject EnemyRenderer;

	public GameObject EnemyDestroied;

	public GameObject EnemyDamage;

	public GameObject Explosion;

	public KillableEnemy() {
	}

	/// <summary>
	/// Unity runs the returned enumerator as a coroutine, so each trigger entry starts its own
	/// sequence.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider info) {
		return new KillableEnemyGenerator(info, this).GetEnumerator();
	}
}
