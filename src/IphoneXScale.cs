/*
 * Scales the object every frame from the screen's aspect ratio, mapping 4:3 (1.333) to 0 and 2.15
 * to 1 between MinScale and MaxScale.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode()]
public class IphoneXScale : MonoBehaviour
{

  [SerializeField]
  public float MinScale = 0.3f;
  [SerializeField]
  public float MaxScale = 0.7f;

  // Update is called once per frame
  void Update()
  {
    if (Screen.width > Screen.height)
    {
      float curRatio = Screen.width * 1.0f / Screen.height;
      // For example, in 16:9 landscape (1.778) this gives 0.544 and a scale of 0.518 with the
      // defaults; ratios outside 1.333 to 2.15 take the scale beyond the range.
      float normalRatio = (curRatio - 1.3333334f) / 0.81666666f;

      float curScale = MinScale + (MaxScale - MinScale) * normalRatio;

      gameObject.transform.localScale = new Vector3(curScale, curScale, curScale);
    }
    else
    {
      float curRatio = Screen.height * 1.0f / Screen.width;
      float normalRatio = (curRatio - 1.3333334f) / 0.81666666f;

      // Portrait uses the reverse mapping, so a 4:3 portrait screen gets MaxScale.
      float curScale = MinScale + (MaxScale - MinScale) * (1 - normalRatio);

      gameObject.transform.localScale = new Vector3(curScale, curScale, curScale);
    }
  }
}
