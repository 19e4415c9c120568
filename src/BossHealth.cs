using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class BossHealth : MonoBehaviour
{
	public Text BossHealthGUI;

	public GameObject Explosion;

	public AudioClip SoundExplosion;

	public GameObject Barriere;

	[NonSerialized]
	public static float Health = 480;

	public virtual void Start()
	{
		Health = 480;
		return;
	}

	public virtual void Update()
	{
		Died();
		return;
	}

	public virtual void OnGUI()
	{
		BossHealthGUI.text = RuntimeServices.op_Addition("BOSS HEALTH:", Health.ToString());
		return;
	}

	public virtual void Died()
	{
		if (!(Health >= 1))
		{
			Health -= 120;
			// Destroy takes effect at frame end, so the steps below still run, and only once.
			UnityEngine.Object.Destroy(gameObject);
			Explosion.SetActive(true);
			AudioSource.PlayClipAtPoint(SoundExplosion, transform.position);
			Barriere.SetActive(false);
			BossHealthGUI.enabled = false;
		}
		return;
	}

	public virtual void Main()
	{
		return;
	}

	public BossHealth()
	{
	}
}
