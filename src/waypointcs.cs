/*
 * Each frame moves the object toward the current waypoint by at most hiz × deltaTime, then targets
 * the next one on arrival, wrapping after the last.
 */
using UnityEngine;

public class waypointcs : MonoBehaviour
{
    public Transform[] waypoints;
    public float hiz = 2f;
    private int hedef;

    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, waypoints[hedef].position, hiz * Time.deltaTime);
        if (transform.position == waypoints[hedef].position)
            hedef = (hedef + 1) % waypoints.Length;
    }
}
