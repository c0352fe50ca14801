using UnityEngine;

public class GamePlayManager : MonoBehaviour
{
    public static GamePlayManager Instance;

    void Start ()
    {
        Instance = this;
    }

    // Continues the game that TrainTrigger stopped.
    public void VWatchedContinue ()
    {
        Time.timeScale = 1;
    }
}
