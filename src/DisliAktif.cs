using UnityEngine;

public class DisliAktif : MonoBehaviour {
    /// <summary>
    /// These flags choose which child script types this area controls; a type whose flag is off is
    /// left untouched.
    /// </summary>
    public bool dislidonn=true;
    public bool wypoint = true;
    /// <summary>
    /// Children start disabled so gears and waypoints move only while the player is inside the
    /// trigger.
    /// </summary>
    void Start()
    {
        if (dislidonn)
        {
            dislidonme[] dislib = GetComponentsInChildren<dislidonme>();
            foreach (dislidonme dislibb in dislib)
            {
                dislibb.enabled = false;
            }
        }
        if (wypoint)
        {
            waypointcs[] wypointb = GetComponentsInChildren<waypointcs>();
            foreach (waypointcs wypointbb in wypointb)
            {
                wypointbb.enabled = false;
            }
        }
       

    }
    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            if (dislidonn)
            {
                // Children are looked up again on each entry, so scripts added later are included
                // too.
                dislidonme[] dislib = GetComponentsInChildren<dislidonme>();
                foreach (dislidonme dislibb in dislib)
                {
                    dislibb.enabled = true;
                }
            }
            if (wypoint)
            {
                waypointcs[] wypointb = GetComponentsInChildren<waypointcs>();
                foreach (waypointcs wypointbb in wypointb)
                {
                    wypointbb.enabled = true;
                }
            }
          

         
        }

    }
    void OnTriggerExit2D(Collider2D other)
    {

        // Leaving disables them again, so movement pauses where it stopped rather than resetting.
        if (other.tag == "Player")
        {
            if (dislidonn)
            {
                dislidonme[] dislib = GetComponentsInChildren<dislidonme>();
                foreach (dislidonme dislibb in dislib)
                {
                    dislibb.enabled = false;
                }
            }
            if (wypoint)
            {
                waypointcs[] wypointb = GetComponentsInChildren<waypointcs>();
                foreach (waypointcs wypointbb in wypointb)
                {
                    wypointbb.enabled = false;
                }
            }
           
        }

    }
}
