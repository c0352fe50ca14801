using UnityEngine;

public class gameConfigs : MonoBehaviour
{
    public static gameConfigs mee;
    // On by default: GoogleMobileAdsDemoScript's Start sets Vungle up for this rotation.
    public static bool needAdRotationVungle = true;

    void Start ()
    {
        mee = this;
    }

    // The device's toast: here, the log.
    public void jarToast (string message)
    {
        Debug.Log ("Toast: " + message);
    }
}
