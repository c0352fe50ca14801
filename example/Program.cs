// Plays Unity's part: holds the scene's objects, runs frames and walks once through each job.
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class Program
{
    public static GameObject manager, button, train;

    // Loads the scene: the real scripts on the objects that hold them.
    public static void Load (string level)
    {
        MonoBehaviour.scene.Clear ();
        Application.loadedLevelName = level;
        manager = new GameObject ();
        manager.AddComponent<gameConfigs> ();
        manager.AddComponent<GoogleMobileAdsDemoScript> ();
        manager.AddComponent<TrainSelectionHandler> ();
        manager.AddComponent<GamePlayManager> ();
        button = new GameObject ();
        button.AddComponent<Scaling> ();
        train = new GameObject ();
        train.AddComponent<TrainTrigger> ();
        Frames (1);
    }

    public static void Frames (int count)
    {
        for (int i = 0; i < count; i++)
            MonoBehaviour.Frame (0.1f);
    }

    // The player comes back to the app.
    public static int Resume ()
    {
        manager.SendMessage ("OnApplicationPause", false);
        return PlayerPrefs.GetInt ("sTotalCoinsAvaliable");
    }

    // Both networks have an ad; the player asks for a video and comes back.
    public static int Watch (Action ask)
    {
        Advertisement.loaded = Vungle.loaded = true;
        ask ();
        return Resume ();
    }

    static void Main ()
    {
        Load ("TrainSelectionPage");
        TrainSelectionHandler.Instance.OnVideoButton (1);
        Frames (2);
        Watch (() => Frames (1));
        for (int i = 0; i < 3; i++)
            Watch (() => TrainSelectionHandler.Instance.OnVideoButton (2));

        Application.loadedLevelName = "Level1";
        for (int i = 0; i < 10; i++) {
            if (i == 6)
                train.SendMessage ("OnCollisionEnter", new Collision { gameObject = new GameObject { tag = "TrainDriver" } });
            if (i == 8)
                Watch (GoogleMobileAdsDemoScript.mee.ShowRewardBasedVideo);
            Console.WriteLine ("Time " + Time.time.ToString ("0.0") + " s, time scale " + Time.timeScale + ", button scale " + button.transform.localScale.x.ToString ("0.00"));
            Frames (6);
        }
        GlobalVariables.mGameState = eGAME_STATE.LevelComplete;
        Console.WriteLine ("Coins: " + Watch (GoogleMobileAdsDemoScript.mee.ShowRewardBasedVideo));
    }
}
