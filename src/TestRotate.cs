/*
 * Test object that starts at scale 0.1, rotated a further 30 degrees around z. It then grows by
 * 0.1 per frame until its x scale is no longer below 5.
 */
using UnityEngine;

public class TestRotate : MonoBehaviour
{
    void Awake()
    {

    }

    void Start()
    {
        this.gameObject.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        this.gameObject.transform.rotation *= Quaternion.Euler(new Vector3(0, 0, 30));
    }

    void Update()
    {
        if (this.gameObject.transform.localScale.x < 5)
        {
            transform.localScale += new Vector3(0.1f, 0.1f, 0.1f);
        }
    }
}
