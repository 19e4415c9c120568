/*
 * Keeps one static score that any script can read or change.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreSystem : MonoBehaviour
{
	[NonSerialized]
	public static int myScore;
}
