/*
 * Handles a yes/no banner: Yes advances the level-4 tutorial when that step is active, hides the
 * banner and opens showItemPanel; No only hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIUpgradeBannerControl : MonoBehaviour {
    public Button yes, no;
    public GameObject showItemPanel;
    void Start() {
        yes.onClick.AddListener(delegate () { YesClick(); });
        no.onClick.AddListener(delegate () { NoClick(); });
    }
    void YesClick() {
        if (TutorialController.instance.isTutorialLevel4) {
            TutorialController.instance.CheckTutorialLevel4();
        }
        this.gameObject.SetActive(false);
        showItemPanel.SetActive(true);
    }
    void NoClick() {
        this.gameObject.SetActive(false);
    }
}
