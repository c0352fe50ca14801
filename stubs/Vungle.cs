// Stand-in for the Vungle ad service, with no network: an ad is there once the host loads it.
using System.Collections.Generic;
using UnityEngine;

public static class Vungle
{
    public static bool loaded;

    public static void init (string androidAppId, string iosAppId, string windowsAppId)
    {
    }

    public static bool isAdvertAvailable ()
    {
        return loaded;
    }

    public static void playAdWithOptions (Dictionary<string, object> options)
    {
        loaded = false;
        Debug.Log ("Vungle plays an ad, incentivized: " + options["incentivized"]);
    }
}
