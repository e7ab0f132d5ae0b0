using UnityEngine;

public class UIManager : MonoBehaviour
{
    public enum GameState
    {
        run,
        gameOver,
    }

    public static GameState gameState;
    public static float shieldProp;
    // The scene's UIManager, set in its Awake.
    public static UIManager UIManagerScript;

    public GameObject gameOverPanel;

    void Awake()
    {
        UIManagerScript = this;
    }

    // Shows the game-over panel at depth z.
    public void ShowGameOver(float z)
    {
        Vector3 position = gameOverPanel.transform.localPosition;
        position.z = z;
        gameOverPanel.transform.localPosition = position;
        gameOverPanel.SetActive(true);
        gameState = GameState.gameOver;
    }
}
