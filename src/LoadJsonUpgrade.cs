using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Plane data from Resources/upgrade.json, read in Awake. Per plane (index = id - 1): namePlane,
/// detail (how it is bought: "gold", "crystal" or "iap") and cost. cardRequire holds the cards
/// needed per rank 0..4; attack, defend and energy hold the stats per plane level (index =
/// level; a level past the table reads its last entry).
/// </summary>
public class LoadJsonUpgrade : MonoBehaviour
{
	public static LoadJsonUpgrade instance;
	public string[] namePlane;
	public string[] detail;
	public float[] cost;
	public int[] cardRequire;
	public int[] attack;
	public int[] defend;
	public int[] energy;

	void Awake ()
	{
		instance = this;
		JsonConvert.PopulateObject (Resources.Load<TextAsset> ("upgrade").text, this);
	}

	public int GetAttackPlaneByLevel (int level)
	{
		return attack [Mathf.Min (level, attack.Length - 1)];
	}

	public int GetDefendPlaneByLevel (int level)
	{
		return defend [Mathf.Min (level, defend.Length - 1)];
	}

	public int GetEnergyPlaneByLevel (int level)
	{
		return energy [Mathf.Min (level, energy.Length - 1)];
	}

	public int GetCardRequireByPlane (int rank)
	{
		return cardRequire [rank];
	}
}
