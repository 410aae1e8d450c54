/*
 * Spins a UI element around its Z axis every frame, in play mode and, through ExecuteInEditMode,
 * in the editor as well.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode()]
public class CircleRotationBy : MonoBehaviour
{

  RectTransform rectTransform;

  [SerializeField]
  public float Speed = 1f;

  // Use this for initialization
  void Start()
  {
    rectTransform = gameObject.GetComponent<RectTransform>();
  }

  // Update is called once per frame
  void Update()
  {
    if (rectTransform != null)
    {
      // The step is per frame, not per second. For example, Speed 1 at 60 fps gives 60 degrees per
      // second, and a timeScale of 0 stops the spin.
      rectTransform.eulerAngles = new Vector3(rectTransform.eulerAngles.x, rectTransform.eulerAngles.y, rectTransform.eulerAngles.z + Speed * Time.timeScale);
    }

  }
}
