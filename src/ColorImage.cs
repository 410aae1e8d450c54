/*
 * Asset holding a color and a ratio, creatable from the Create menu under Color.
 */
using UnityEngine;
using UnityEngine.UI;

[CreateAssetMenu(menuName = "Color")]
public class ColorImage : ScriptableObject
{
    public Color colorImg;
    public float ratio;
}
