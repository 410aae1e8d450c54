/*
 * Scrolls the material's main texture vertically at speed offset units per second since level
 * load.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuadControl : MonoBehaviour
{

    public float speed;

    void Update()
    {
        // Repeat keeps the offset in [0, 1). For example, speed 0.5 completes one cycle every 2
        // seconds.
        float offset = Mathf.Repeat(Time.timeSinceLevelLoad * speed, 1f);
        // sharedMaterial is changed, so every renderer using this material scrolls too.
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", new Vector3(0, offset, 0));
    }
}
