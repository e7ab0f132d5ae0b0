/*
 * Saves the player's gold to PlayerPrefs under GoldKey, the key UserData's gold starts from.
 */
using UnityEngine;

public class GameData
{
    public const string GoldKey = "player_gold_num";

    public static readonly GameData Instance = new GameData();

    // Saves UserData with PlayerPrefs.
    public void WriteUserData()
    {
        PlayerPrefs.SetInt(GoldKey, UserData.Instance.player_gold_num);
    }
}
