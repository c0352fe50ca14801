// Stand-in for the Unity Ads service, with no network: an ad is there once the host loads it.
namespace UnityEngine.Advertisements;

public class ShowOptions
{
}

public static class Advertisement
{
    public static bool loaded;

    public static bool IsReady (string placementId)
    {
        return loaded;
    }

    public static void Show (string placementId, ShowOptions options)
    {
        loaded = false;
        Debug.Log ("Unity Ads shows " + placementId);
    }
}
