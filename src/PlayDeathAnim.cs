/*
 * Once the shared static PlayAnim flag is set, each enabled instance cross-fades to Death once,
 * then disables itself.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayDeathAnim : MonoBehaviour
{
	[NonSerialized]
	public static bool PlayAnim;

	public PlayDeathAnim() {
	}

	static PlayDeathAnim() {
		PlayAnim = false;
	}

	public virtual void Update() {
		if (PlayAnim) {
			gameObject.animation.Stop();
			gameObject.animation.CrossFade("Death");
			enabled = false;
		}
	}
}
