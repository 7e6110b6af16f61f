/*
 * On the first trigger contact with a Box-tagged collider, hides boxlimited and sets this body's
 * horizontal velocity to tst while keeping its vertical velocity, with birk preventing repeats.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Addforcever : MonoBehaviour
{
    Rigidbody2D rb2d;
    public float tst;
    private bool birk;
    public GameObject boxlimited;

    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (!birk)
            if (other.tag == "Box")
            {
                boxlimited.SetActive(false);
                rb2d.velocity = new Vector2(tst, rb2d.velocity.y);
                birk = true;
            }

    }
}
