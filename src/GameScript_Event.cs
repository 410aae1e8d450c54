/*
 * A MonoBehaviour with no fields or methods, so attaching it adds no behavior.
 */
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine;

public class GameScript_Event : MonoBehaviour
{

}
