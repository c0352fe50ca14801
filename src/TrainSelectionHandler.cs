/*
 * Starts a rewarded video from the selection page after recording its type and, for unlock videos,
 * counting down the videos still needed.
 */
using UnityEngine;

public class TrainSelectionHandler : MonoBehaviour
{
    public static TrainSelectionHandler Instance;
    public static int selectedVideoType;//1= coins, other= unlock the selected train
    public int videosToUnlock = 3;

    void Start ()
    {
        Instance = this;
    }

    // The selection page's video button.
    public void OnVideoButton (int videoType)
    {
        selectedVideoType = videoType;
        if (videoType != 1) {
            videosToUnlock--;
            // From the default of 3, the first unlock video leaves "2" here.
            GoogleMobileAdsDemoScript.videosLeft = videosToUnlock.ToString ();
        }
        GoogleMobileAdsDemoScript.mee.ShowRewardBasedVideo ();
    }
}
