/// <summary>
/// The player's data, read from what GameData saved.
/// </summary>
public class UserData
{
    public static readonly UserData Instance = new UserData();

    public int player_gold_num = UnityEngine.PlayerPrefs.GetInt(GameData.GoldKey, 0);
}
