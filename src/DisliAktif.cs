/*
 * Keeps the dislidonme and waypointcs components under this object disabled until an object tagged
 * "Player" is inside this object's 2D trigger, enabling them on entry and disabling them again on
 * exit. The dislidonn and wypoint flags pick which of the two types are switched; a cleared flag
 * leaves that type as the scene set it.
 */
using UnityEngine;

public class DisliAktif : MonoBehaviour {
    public bool dislidonn=true;
    public bool wypoint = true;
    void Start()
    {
        if (dislidonn)
        {
            // GetComponentsInChildren also returns components on this object itself and skips
            // children on inactive objects, so those keep their own enabled state.
            dislidonme[] disliler = GetComponentsInChildren<dislidonme>();
            foreach (dislidonme disli in disliler)
            {
                disli.enabled = false;
            }
        }
        if (wypoint)
        {
            waypointcs[] waypointler = GetComponentsInChildren<waypointcs>();
            foreach (waypointcs waypoint in waypointler)
            {
                waypoint.enabled = false;
            }
        }
       

    }
    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            if (dislidonn)
            {
                dislidonme[] disliler = GetComponentsInChildren<dislidonme>();
                foreach (dislidonme disli in disliler)
                {
                    disli.enabled = true;
                }
            }
            if (wypoint)
            {
                waypointcs[] waypointler = GetComponentsInChildren<waypointcs>();
                foreach (waypointcs waypoint in waypointler)
                {
                    waypoint.enabled = true;
                }
            }
          

         
        }

    }
    /// <summary>
    /// Exit restores the same state Start set, so the children run only while the player stays
    /// inside the trigger.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            if (dislidonn)
            {
                dislidonme[] disliler = GetComponentsInChildren<dislidonme>();
                foreach (dislidonme disli in disliler)
                {
                    disli.enabled = false;
                }
            }
            if (wypoint)
            {
                waypointcs[] waypointler = GetComponentsInChildren<waypointcs>();
                foreach (waypointcs waypoint in waypointler)
                {
                    waypoint.enabled = false;
                }
            }
           
        }

    }
}
