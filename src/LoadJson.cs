using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Level data from Resources/dropcard.json: the drop cards of every stage (dropCard), read in
/// Awake and again by LoadJsonDataLevelNew.
/// </summary>
public class LoadJson : MonoBehaviour
{
	public static LoadJson instance;
	public DropCardData dropCard;

	void Awake ()
	{
		instance = this;
		LoadJsonDataLevelNew (Constants.currentLevel.Value);
	}

	/// <summary>
	/// Reads the level data. The shipped data holds only the drop table, which is the same for
	/// every level, so the level does not change what is read; the menu passes 2 to get the table.
	/// </summary>
	public void LoadJsonDataLevelNew (int level)
	{
		dropCard = JsonConvert.DeserializeObject<DropCardData> (Resources.Load<TextAsset> ("dropcard").text);
	}
}
