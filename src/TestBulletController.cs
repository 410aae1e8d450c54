using UnityEngine;

/// <summary>
/// Makes a bullet that flies along its local up axis at 5 units per second and grows. It starts at
/// scale 0.1 and adds 0.1 per frame until the x scale is no longer below 2.
/// </summary>
public class TestBulletController : MonoBehaviour
{
    private float speed = 5f;

    void Start()
    {
        this.gameObject.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
    }

    void Update()
    {
        // The velocity is set again every frame, so the bullet keeps following its current up
        // direction.
        GetComponent<Rigidbody2D>().velocity = transform.up * speed;

        if (this.gameObject.transform.localScale.x < 2)
        {
            transform.localScale += new Vector3(0.1f, 0.1f, 0.1f);
        }
    }
}
