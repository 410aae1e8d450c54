using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the selected plane's name, level and its attack, defend and energy at that level, as
/// LoadJsonUpgrade gives them. This one sits on the main screen; IndexPlaneUpdate on the upgrade
/// screen.
/// </summary>
public class IndexPlane : MonoBehaviour
{
	public static IndexPlane instance;
	public Text txtName;
	public Text txtLevel;
	public Text txtAttack;
	public Text txtDefend;
	public Text txtEnergy;

	protected virtual void Awake ()
	{
		instance = this;
	}

	public void SetInfoIndex ()
	{
		int index = Constants.currentPlane.Value - 1;
		int level = Constants.GetLevelPlane (index);
		txtName.text = LoadJsonUpgrade.instance.namePlane [index];
		txtLevel.text = "Lv." + level;
		txtAttack.text = LoadJsonUpgrade.instance.GetAttackPlaneByLevel (level).ToString ();
		txtDefend.text = LoadJsonUpgrade.instance.GetDefendPlaneByLevel (level).ToString ();
		txtEnergy.text = LoadJsonUpgrade.instance.GetEnergyPlaneByLevel (level).ToString ();
	}
}
