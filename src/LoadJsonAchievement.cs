using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// The achievements from Resources/achievement.json, read in Awake.
/// </summary>
public class LoadJsonAchievement : MonoBehaviour
{
	public static LoadJsonAchievement instance;
	public AchievementData archiement;

	void Awake ()
	{
		instance = this;
		archiement = JsonConvert.DeserializeObject<AchievementData> (Resources.Load<TextAsset> ("achievement").text);
	}
}
