using UnityEngine;
using UnityEngine.UI;

// Builds the parts of the game's scene in code, as a Unity scene holds them.
public static class Scene
{
    public static AudioBtnManager SoundSwitch()
    {
        // Inactive until its buttons are set, so that Awake finds them.
        GameObject audio = new GameObject("Audio");
        audio.SetActive(false);
        AudioBtnManager sound = audio.AddComponent<AudioBtnManager>();
        sound.audio_On = new GameObject("audio_On").AddComponent<Button>();
        sound.audio_Off = new GameObject("audio_Off").AddComponent<Button>();
        audio.SetActive(true);
        return sound;
    }

    // The UIManager with its hidden game-over panel, which it returns.
    public static GameObject GameOverPanel()
    {
        GameObject gameOver = new GameObject("GameOver");
        gameOver.SetActive(false);
        new GameObject("UIManager").AddComponent<UIManager>().gameOverPanel = gameOver;
        return gameOver;
    }

    public static ReviveShop ReviveDialog()
    {
        ReviveShop revive = new GameObject("ReviveShop").AddComponent<ReviveShop>();
        revive.transform.localPosition = new Vector3(0f, 0f, -10f);
        revive.uiTimer = new GameObject("Timer").AddComponent<UISprite>();
        revive.cost_btn_collider = new GameObject("CostRevival").AddComponent<BoxCollider>();
        revive.cost_imgbtn = revive.cost_btn_collider.gameObject.AddComponent<UIImageButton>();
        revive.cost_bg = new GameObject("CostBg").AddComponent<UISprite>();
        return revive;
    }

    // On a 1000x500 screen, the viewport's corners fall on screen points (100,400) and (300,200).
    public static UIViewport Viewport()
    {
        Screen.width = 1000;
        Screen.height = 500;
        UIViewport viewport = new GameObject("Viewport").AddComponent<UIViewport>();
        viewport.gameObject.AddComponent<Camera>();
        viewport.sourceCamera = new GameObject("Camera").AddComponent<Camera>();
        viewport.sourceCamera.orthographicSize = 250f;
        viewport.topLeft = new GameObject("TopLeft").transform;
        viewport.topLeft.position = new Vector3(-400f, 150f, 0f);
        viewport.bottomRight = new GameObject("BottomRight").transform;
        viewport.bottomRight.position = new Vector3(-200f, -50f, 0f);
        return viewport;
    }
}
