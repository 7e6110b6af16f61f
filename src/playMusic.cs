/*
 * Plays the olum clip once through this object's AudioSource when olumsesi is called.
 */
using UnityEngine;

public class playMusic : MonoBehaviour
{
    public AudioClip olum;

    public void olumsesi()
    {
        GetComponent<AudioSource>().PlayOneShot(olum);
    }
}
