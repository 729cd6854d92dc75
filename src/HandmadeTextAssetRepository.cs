/*
 * Loads every text asset in the Plans resources folder on first access and caches the array for
 * later calls.
 */
using System;
using System.Linq;
using UnityEngine;

public class HandmadeTextAssetRepository {
	private static TextAsset[] plans;

	public static TextAsset[] Plans
	{
		get
		{
			if (plans == null)
			{
				plans = Resources.LoadAll<TextAsset>("Plans");                
			}

			return plans;
		}
	}

	public static TextAsset RandomTextPlanAsset {
		get { return Plans[UnityEngine.Random.Range(0, plans.Length)]; }
	}

	/// <summary>
	/// Single throws unless exactly one plan has the given name.
	/// </summary>
	public static TextAsset Find(string name) {
		return Plans.Single<TextAsset>(asset => asset.name == name);
	}
}
