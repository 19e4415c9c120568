/*
 * Subtracts PalleDamage, 120 by default, from the shared BossHealth.Health each time this object
 * collides with something tagged Robotboss.
 */
using System;
using UnityEngine;

[Serializable]
public class ProjectileDamage : MonoBehaviour
{
	public int PalleDamage = 120;

	public ProjectileDamage() {
	}

	public virtual void Start() {
	}

	public virtual void Update() {
	}

	public virtual void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag == "Robotboss") {
			BossHealth.Health -= PalleDamage;
		}
	}
}
