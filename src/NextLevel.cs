/*
 * Loads the scene named by sceneName when a Player-tagged collider enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class NextLevel : MonoBehaviour
{
	public string sceneName;

	public NextLevel() {
	}

	public virtual void OnTriggerEnter(Collider col) {
		if (col.tag == "Player") {
			Application.LoadLevel(sceneName);
		}
	}
}
