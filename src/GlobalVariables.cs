/// <summary>
/// Game state, kept in GlobalVariables.mGameState, where Playing is the default value.
/// </summary>
public enum eGAME_STATE
{
    Playing,
    LevelComplete
}

public class GlobalVariables
{
    public static eGAME_STATE mGameState;
}
