using UnityEngine;
using UnityEngine.Advertisements;

public class Reklam : MonoBehaviour
{
    public void Goster()
    {
        // No ads in the full version, marked as BadConnection reads it.
        if (PlayerPrefs.GetInt("full") != 1)
            Advertisement.Show();
    }
}
