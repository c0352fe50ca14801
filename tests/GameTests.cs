/*
 * Xunit tests that drive the game scripts through Program's host helpers, covering ad rotation and
 * fallback, coin and unlock rewards, continuing a stopped game and the button pulse. Console
 * output goes to log so that tests can match the scripts' messages, and Watch returns the coins
 * stored after resuming.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static GoogleMobileAdsDemoScript;
using static Program;
using static TrainSelectionHandler;

public class GameTests
{
    StringWriter log = new StringWriter ();

    public GameTests ()
    {
        // Statics outlive a test instance, so these are reset before each Load.
        Time.timeScale = 1;
        Time.time = 0;
        PlayerPrefs.SetInt ("sTotalCoinsAvaliable", 0);
        Advertisement.loaded = Vungle.loaded = false;
        rotationID = 1;
        gameConfigs.needAdRotationVungle = true;
        Console.SetOut (log);
        Load ("TrainSelectionPage");
    }

    [Fact]
    public void VideosRotateBetweenUnityAndVungle ()
    {
        Watch (() => Instance.OnVideoButton (1));
        // Unity Ads showed first, since its flag was cleared, and the next video goes to Vungle.
        Assert.True (Vungle.loaded && !Advertisement.loaded);
        Watch (() => Instance.OnVideoButton (1));
        Assert.True (Advertisement.loaded && !Vungle.loaded);
    }

    [Fact]
    public void VungleWithoutAdFallsBackAndRotationOffKeepsUnity ()
    {
        rotationID = 2;
        Advertisement.loaded = true;
        // Rotation points at Vungle, which has no ad, so Unity Ads shows instead.
        mee.ShowRewardBasedVideo ();
        Assert.False (Advertisement.loaded);
        gameConfigs.needAdRotationVungle = false;
        Watch (mee.ShowRewardBasedVideo);
        Assert.Equal (1, rotationID);
    }

    [Fact]
    public void CoinsVideoAskedBeforeLoadShowsOnLoadAndPaysOnce ()
    {
        Instance.OnVideoButton (1);
        Assert.Contains ("Not Ready", log.ToString ());
        Advertisement.loaded = true;
        // Asked for while nothing was loaded, the video shows on the next frame once Unity Ads has
        // one.
        Frames (1);
        Assert.False (Advertisement.loaded);
        Resume ();
        Assert.Equal (500, Resume ());
    }

    [Fact]
    public void UnlockCountdownAndLevelRewards ()
    {
        Assert.Equal (0, Resume ());
        Instance.videosToUnlock = 2;
        Watch (() => Instance.OnVideoButton (2));
        Assert.Contains ("Watch 1 more", log.ToString ());
        Assert.Equal (0, Watch (() => Instance.OnVideoButton (2)));
        Assert.Contains ("train unlocked", log.ToString ());
        Application.loadedLevelName = "Level1";
        GlobalVariables.mGameState = eGAME_STATE.Playing;
        Time.timeScale = 0;
        // Mid-level, the video continues the stopped game instead of paying coins.
        Assert.Equal (0, Watch (mee.ShowRewardBasedVideo));
        Assert.Equal (1, Time.timeScale);
        GlobalVariables.mGameState = eGAME_STATE.LevelComplete;
        Assert.Equal (2000, Watch (mee.ShowRewardBasedVideo));
    }

    [Fact]
    public void ButtonPulsesDownToEightTenthsAndBack ()
    {
        // With Load's frame, 22 frames of 0.1 s reach 2.2 s, where the button is at 0.8; at 3.2 s
        // it is back to 1.
        Frames (21);
        Assert.Equal (0.8f, button.transform.localScale.x, 3);
        Frames (10);
        Assert.Equal (1f, button.transform.localScale.x, 3);
    }

    [Fact]
    public void TrainDriverCollisionStopsTimeAndPulse ()
    {
        Frames (12);
        train.SendMessage ("OnCollisionEnter", new Collision { gameObject = new GameObject () });
        Assert.Equal (1, Time.timeScale);
        train.SendMessage ("OnCollisionEnter", new Collision { gameObject = new GameObject { tag = "TrainDriver" } });
        float scale = button.transform.localScale.x;
        // A time scale of 0 keeps Time.time from advancing, so the tween's scale stays frozen.
        Frames (8);
        Assert.Equal (0, Time.timeScale);
        Assert.Equal (scale, button.transform.localScale.x);
    }
}
