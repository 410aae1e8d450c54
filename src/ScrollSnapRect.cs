using UnityEngine;

/// <summary>
/// The plane scroller on the main screen (MenuEventListener.planeScroller). Its paging is done by
/// the scene's scroll view; the menu only holds a reference to it.
/// </summary>
public class ScrollSnapRect : MonoBehaviour
{
}
