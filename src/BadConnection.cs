/*
 * Polls network reachability every inspecttime seconds from a coroutine started in Start, showing
 * reklamhatascr while the device is unreachable and hiding it otherwise.
 */
using UnityEngine;
using System.Collections;

public class BadConnection : MonoBehaviour {
    public GameObject reklamhatascr;
    public int fullVersion;
    IEnumerator coroutine;
    public float inspecttime=3;
	// Use this for initialization
	void Start () {
        fullVersion = PlayerPrefs.GetInt("full");
        if (fullVersion==1)
        {
            // With the default inspecttime of 3, destroying this component at one second ends its
            // coroutine before the first check, so reklamhatascr is never toggled.
            Invoke("yoket", 1);
        }
        coroutine = WaitAndCheck(inspecttime);
        StartCoroutine(coroutine);
	}
    void yoket()
    {
        Destroy(this);
    }
    private IEnumerator WaitAndCheck(float waitTime)
    {
        while (true)
        {
            yield return new WaitForSeconds(waitTime);
            kontrol();
        }
    }
    void kontrol()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            
            reklamhatascr.SetActive(false);
        }
        else
        {
            reklamhatascr.SetActive(true);
        }
    }
	
}
