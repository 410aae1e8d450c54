/*
 * Component whose public Show method has an empty body and does nothing.
 */
using UnityEngine;

public class ShowWebview : MonoBehaviour
{
    public void Show()
    {
    }
}
