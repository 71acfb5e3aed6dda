/*
 * Asset listing reel levels, each with a time and a success percentage.
 */
using System;
using UnityEngine;

[CreateAssetMenu(menuName = "ReelData")]
public class ReelData : ScriptableObject
{

	[Serializable]
	public struct Level
	{
		public float Time;

		public float SucessPercentage;
	}

	public Level[] ReelLevels;
}
