/*
 * Destroys this object when it collides with anything tagged Robotboss, Metal or Dirt; other
 * collisions leave it in place.
 */
using System;
using UnityEngine;

[Serializable]
public class PalleDestroy : MonoBehaviour
{
	public PalleDestroy() {
	}

	public virtual void Start() {
	}

	public virtual void Update() {
	}

	public virtual void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag == "Robotboss" || collision.gameObject.tag == "Metal" || collision.gameObject.tag == "Dirt") {
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
