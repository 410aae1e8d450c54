using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu's short message dialog: a panel with one line of text.
/// </summary>
public class DialogSocial : MonoBehaviour
{
	public static DialogSocial instance;
	public GameObject panelDialog;
	public Text txtDialog;

	void Awake ()
	{
		instance = this;
	}

	public void ShowDialog (string text)
	{
		txtDialog.text = text;
		panelDialog.SetActive (true);
	}
}
