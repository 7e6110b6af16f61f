/*
 * Moves the first active object tagged Player to the currentCheckpoint object's position whenever
 * RespawnPlayer is called.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public GameObject currentCheckpoint;

    public void RespawnPlayer()
    {
        GameObject.FindGameObjectWithTag("Player").transform.position = currentCheckpoint.transform.position;
    }
}
