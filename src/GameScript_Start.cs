/*
 * On Start, tells StaticScriptor which scene type this scene is.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameScript_Start : MonoBehaviour
{
  [SerializeField]
  public SceneType CurrentScene;
  void Start()
  {
    StaticScriptor.StartScene(CurrentScene);
  }
}
