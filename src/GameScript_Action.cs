/*
 * Sends each configured ActionType to StaticScriptor in list order when SendAction is called.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameScript_Action : MonoBehaviour
{
  [SerializeField]
  public List<ActionType> actionTypes = new List<ActionType>(1);

  public void SendAction()
  {
    for (int i = 0; i < actionTypes.Count; i++)
    {
      StaticScriptor.SendAction(actionTypes[i]);
    }
  }
}
