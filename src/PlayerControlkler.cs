using UnityEngine;
using CnControls;

public class PlayerControlkler : MonoBehaviour
{
    public float maxSpeed = 8f;
    Rigidbody2D rb2d;

    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
    }

    void FixedUpdate()
    {
        float yatay = CnInputManager.GetAxis("Horizontal");
        // With the d-pad let go the velocity is left alone, so a push such as xziplat's carries on.
        if (yatay != 0)
            rb2d.velocity = new Vector2(yatay * maxSpeed, rb2d.velocity.y);
    }
}
