/*
 * When a Player-tagged collider enters the trigger, swaps this object's texture to OpenDoor, plays
 * both clips at its position and deactivates the Cella and Barriera objects.
 */
using System;
using UnityEngine;

[Serializable]
public class OpenPrisonDoor : MonoBehaviour
{
	public Texture OpenDoor;

	public AudioClip OpenSound;

	public AudioClip Esulto;

	public GameObject Cella;

	public GameObject Barriera;

	public OpenPrisonDoor() {
	}

	public virtual void OnTriggerEnter(Collider info) {
		if (info.tag == "Player") {
			renderer.material.mainTexture = OpenDoor;
			AudioSource.PlayClipAtPoint(OpenSound, transform.position);
			AudioSource.PlayClipAtPoint(Esulto, transform.position);
			Cella.SetActive(false);
			Barriera.SetActive(false);
		}
	}
}
