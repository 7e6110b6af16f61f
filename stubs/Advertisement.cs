// Stand-in for the ad service: shows nothing, and counts and logs each request.
namespace UnityEngine.Advertisements;

public static class Advertisement
{
    public static int requests;

    public static void Show()
    {
        requests++;
        Debug.Log("ad requested");
    }
}
