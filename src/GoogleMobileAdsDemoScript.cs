/*
 * Shows rewarded videos from Unity Ads or Vungle, with the static rotationID choosing which one.
 * ShowRewardBasedVideo tries the current provider. If Unity is not ready it sets IwantVideoNow,
 * and Update shows the ad once it is ready. If Vungle has nothing, it falls back to Unity. Every
 * shown ad sets VideoOpened, and OnApplicationPause uses up that flag on resume to grant a reward
 * that depends on the loaded scene and the game state. Coins are kept in PlayerPrefs under
 * "sTotalCoinsAvaliable".
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;
using System.Collections.Generic;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it is null until Start has run, and the last instance started wins.
    /// </summary>
    public static GoogleMobileAdsDemoScript mee;
   
    /// <summary>
    /// Only 1 takes the Unity branch; any other value takes the Vungle branch.
    /// </summary>
    public static int rotationID =1;//1=Unity, 2= Vungle
    public static string zoneId="rewardedVideo";
    /// <summary>
    /// Marks a Unity request that was not ready; Update polls it each frame and shows the ad when
    /// it becomes ready.
    /// </summary>
    public static bool IwantVideoNow;
    /// <summary>
    /// Cleared on resume, so each shown ad gives at most one reward.
    /// </summary>
    public static bool VideoOpened;

    // Use this for initialization
    void Start ()
    {
        mee = this;
        
        Vungle.init ("YOUR_VUNGLE_APP_ID", "vungleTest", "vungleTest");
    }


    public void RequestRewardBasedVideo ()
    {
    }

    public void ShowRewardBasedVideo ()
    {
        ShowOptions options = new ShowOptions ();

        Debug.Log ("--# RotationID:" + rotationID);
        if (rotationID == 1) {//Unity
            if (Advertisement.IsReady (zoneId)) {
                Advertisement.Show (zoneId, options);
                VideoOpened = true;
                // After a Unity ad, Vungle is used next only when the config asks for rotation;
                // otherwise Unity stays selected.
                if (gameConfigs.needAdRotationVungle) {
                    rotationID = 2;
                }
                IwantVideoNow = false;
            } else {
                gameConfigs.mee.jarToast ("Video Not Ready yet, Loading now..!");
                RequestRewardBasedVideo ();
                IwantVideoNow = true;
            }
        } else {
            Debug.Log ("--# IsVungle Avail??" + Vungle.isAdvertAvailable ());
            if (Vungle.isAdvertAvailable ()) {
                var vungleOptions = new Dictionary<string,object>();
                vungleOptions["incentivized"] = true ;
                Vungle.playAdWithOptions(vungleOptions);
                IwantVideoNow = false;
                VideoOpened = true;
                rotationID = 1;
          
            } else {
                Debug.Log ("--#Vungle Ad Not Avail");
                // Resetting to Unity before recursing makes the recursive call take the Unity
                // branch, so it goes only one level deep.
                rotationID = 1;
                ShowRewardBasedVideo ();


            }
         
        }
    }
	void Update(){
        
        if (rotationID == 1) {
            if (IwantVideoNow && Advertisement.IsReady (zoneId)) {
                print ("VideoLoaded Unity received");
                // On success ShowRewardBasedVideo clears IwantVideoNow itself, so this later clear
                // only repeats it.
                ShowRewardBasedVideo ();
                IwantVideoNow = false;

            }
        } else {
            if (IwantVideoNow && Vungle.isAdvertAvailable ()) {
                print ("VideoLoaded Vungle received");
               
                var vungleOptions = new Dictionary<string,object>();
                vungleOptions["incentivized"] = true ;
                Vungle.playAdWithOptions(vungleOptions);
                VideoOpened = true;
                IwantVideoNow = false;




            }
        }
    }
    public void HandleRewardBasedVideoOpened (object sender,EventArgs args)
    {
        VideoOpened = true;
        print ("HandleRewardBasedVideoOpened event received");
    }



	void OnApplicationPause (bool IsPaused)
	{
		
		// Any resume after a shown ad counts as the ad finishing, since nothing checks that it was
		// watched to the end.
		if (IsPaused == false) {
            if (VideoOpened)
            {
                VideoOpened = false;
                if (Application.loadedLevelName == "TrainSelectionPage")
                {
                     
                    VideoRewardedForcefully();
                   
                }
                if (Application.loadedLevelName.Contains("Level"))
                {
                    if (GlobalVariables.mGameState == eGAME_STATE.LevelComplete)
                    {
                        // In a level scene, a completed level gives 2000 coins; otherwise the
                        // video continues play through GamePlayManager, if one exists.
                        int CoinsGive = 2000;
                        // A missing key reads as 0, so the total goes from 0 to 2000; a stored
                        // 3000 becomes 5000.
                        PlayerPrefs.SetInt("sTotalCoinsAvaliable", PlayerPrefs.GetInt("sTotalCoinsAvaliable") + CoinsGive);
                        Debug.LogError("PlayerPrefs.GetInt (\"sTotalCoinsAvaliable\") + 2000)");
                        gameConfigs.mee.jarToast("Congratulations! " + CoinsGive + " coins added successfully");

                    }else if (GamePlayManager.Instance) {
                        GamePlayManager.Instance.VWatchedContinue();
                    }


                }

            }

		}
	}



    public void VideoRewardedForcefully()
    {
        print("VideoRewarded ForceFully..Alex");
        // Video type 1 gives 500 coins; any other type only reports unlock progress from
        // videosLeft, and only while a TrainSelectionHandler instance exists.
        if (TrainSelectionHandler.selectedVideoType == 1)
        {
            int CoinsGive = 500;
            PlayerPrefs.SetInt("sTotalCoinsAvaliable", PlayerPrefs.GetInt("sTotalCoinsAvaliable") + CoinsGive);
            gameConfigs.mee.jarToast("Congratulations! " + CoinsGive + " coins added successfully");
        }
        else
        {

           
            if (TrainSelectionHandler.Instance != null)
            {
                // videosLeft carries the remaining video count as text, so "0" means the train is
                // unlocked.
                if (videosLeft == "0")
                {
                    gameConfigs.mee.jarToast("Congratulations! train unlocked. Play with more trains..!");
                }
                else
                {
                    gameConfigs.mee.jarToast("Watch " + videosLeft + " more video's to Unlock the train");
                }
            }
        }

    }


    public static string videosLeft;
}
