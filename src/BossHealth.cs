/*
 * Keeps a shared boss hit-point count and shows it in a UI text each GUI pass; once it falls below
 * 1, the boss is destroyed, the explosion and sound play, and the barrier is hidden.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class BossHealth : MonoBehaviour
{
	public Text BossHealthGUI;

	public GameObject Explosion;

	public AudioClip SoundExplosion;

	public GameObject Barriere;

	/// <summary>
	/// Static, so every instance and other scripts share one value; each Start resets it to 480.
	/// </summary>
	[NonSerialized]
	public static float Health = 480;

	public virtual void Start()
	{
		Health = 480;
	}

	public virtual void Update()
	{
		Died();
	}

	public virtual void OnGUI()
	{
		BossHealthGUI.text = "BOSS HEALTH:" + Health;
	}

	public virtual void Died()
	{
		if (Health < 1)
		{
			Health -= 120;
			UnityEngine.Object.Destroy(gameObject);
			Explosion.SetActive(true);
			AudioSource.PlayClipAtPoint(SoundExplosion, transform.position);
			Barriere.SetActive(false);
			BossHealthGUI.enabled = false;
		}
	}

	public virtual void Main()
	{
	}

	public BossHealth()
	{
	}
}
