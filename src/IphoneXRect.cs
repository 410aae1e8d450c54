/*
 * Moves a UI element on tall-aspect screens, checking every frame, in the editor too. Top or
 * bottom elements shift inward by 5% of the longer screen side, and other screens restore
 * posOrigin.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode()]
public class IphoneXRect : MonoBehaviour
{

  [SerializeField]
  public bool Enable = false;

  public IPX_POSTYPE posType;

  public Vector3 posOrigin;

  RectTransform rectTransform;

  private void Start()
  {
  }

  public bool IsPhoneX()
  {
    // The ratio is longer side over shorter side, so orientation does not matter. For example,
    // 2436x1125 gives 2.17 and counts as tall, while 1920x1080 gives 1.78 and does not.
    return Mathf.Max(Camera.main.pixelWidth, Camera.main.pixelHeight) * 1.0f / Mathf.Min(Camera.main.pixelWidth, Camera.main.pixelHeight) > 2.06f;
  }

  // Update is called once per frame
  void Update()
  {
    if (!Enable)
    {
      return;
    }

    if (rectTransform == null)
    {
      rectTransform = gameObject.GetComponent<RectTransform>();
    }
    if (rectTransform == null)
    {
      return;
    }

    if (IsPhoneX())
    {
      switch (posType)
      {
        case IPX_POSTYPE.TPX_POSTYPE_BOTTOM:
          {
            // For example, at 2436 pixels the element moves up by 121.8 units from posOrigin; any
            // posType without a case leaves the position untouched.
            rectTransform.anchoredPosition = new Vector3(posOrigin.x, posOrigin.y + Mathf.Max(Camera.main.pixelWidth, Camera.main.pixelHeight) * 0.05f, posOrigin.z);
          }
          break;
        case IPX_POSTYPE.TPX_POSTYPE_TOP:
          {
            rectTransform.anchoredPosition = new Vector3(posOrigin.x, posOrigin.y - Mathf.Max(Camera.main.pixelWidth, Camera.main.pixelHeight) * 0.05f, posOrigin.z);
          }
          break;
      }
    }
    else
    {
      rectTransform.anchoredPosition = posOrigin;
    }
  }
}
