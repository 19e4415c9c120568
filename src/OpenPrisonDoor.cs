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
			// Each Player entry repeats all of this and replays both clips.
			base.renderer.material.mainTexture = OpenDoor;
			AudioSource.PlayClipAtPoint(OpenSound, base.transform.position);
			AudioSource.PlayClipAtPoint(Esulto, base.transform.position);
			// Deactivating the cell and barrier also disables their colliders, opening the way.
			Cella.SetActive(false);
			Barriera.SetActive(false);
		}
	}
}
