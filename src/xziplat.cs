/*
 * When the Player-tagged object enters this trigger, sets that body's horizontal velocity to hiz
 * and keeps its vertical velocity.
 */
using UnityEngine;

public class xziplat : MonoBehaviour
{
    public float hiz;
    Rigidbody2D karakter;
    void Start()
    {
        karakter = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>();
    }
    void  OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            karakter.velocity = new Vector2(hiz, karakter.velocity.y);
            Debug.Log("temas");
        }
    }
    void FixedUpdate()
    {
    }
}
