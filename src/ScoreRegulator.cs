/*
 * Pressing 1 or 2 spends 20 or 50 points of ScoreSystem.myScore, but only when the score covers
 * the cost, so a press never takes it below zero.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreRegulator : MonoBehaviour
{
	public ScoreRegulator() {
	}

	public virtual void Update() {
		if (Input.GetKeyDown(KeyCode.Alpha1) && ScoreSystem.myScore >= 20) {
			ScoreSystem.myScore -= 20;
		}
		if (Input.GetKeyDown(KeyCode.Alpha2) && ScoreSystem.myScore >= 50) {
			ScoreSystem.myScore -= 50;
		}
	}
}
