using UnityEngine;
using UnityEngine.Advertisements;

public class Reklam : MonoBehaviour
{
    public void Goster()
    {
        // The full version ("full" == 1, as BadConnection reads it) has no ads.
        if (PlayerPrefs.GetInt("full") != 1)
            Advertisement.Show();
    }
}
