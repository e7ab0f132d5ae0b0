/// <summary>
/// Keeps the player's state, run or Resurrection, in one static field.
/// </summary>
public class PlayerManager
{
    public enum PlayerState
    {
        run,
        Resurrection,
    }

    public static PlayerState playerState;
}
