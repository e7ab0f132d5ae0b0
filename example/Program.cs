using System;
using System.Threading;
using UnityEngine;

// The start: builds the game's scene in code, runs it on the engine's stand-in and prints what
// each job did; the activity's calls print as "activity ...".
class Program
{
    static void Main()
    {
        Application.platform = RuntimePlatform.Android;
        SDK_Manager sdk = new GameObject("SDK_Manager").AddComponent<SDK_Manager>();
        SDK_Manager copy = new GameObject("SDK_Manager").AddComponent<SDK_Manager>();
        ADManager ads = new GameObject("ADManager").AddComponent<ADManager>();
        ads.IsAutoManageBanner = true;
        AudioBtnManager sound = Scene.SoundSwitch();
        CleanData empty = new GameObject("Empty").AddComponent<CleanData>();
        HideSlaphForAndroid splash = new GameObject("Splash").AddComponent<HideSlaphForAndroid>();
        GameObject gameOver = Scene.GameOverPanel();
        Camera camera = Scene.Viewport().camera;

        Run(1f, null);
        Console.WriteLine("second SDK_Manager gone: " + (copy == null) + "; empty object gone: " + (empty == null)
            + "; splash gone: " + (splash == null));
        sound.audio_Off.onClick.Invoke();
        Console.WriteLine("sound off: volume " + AudioListener.volume + ", GameMusic " + PlayerPrefs.GetInt("GameMusic", 1));
        ads.ShowNative();
        ads.ShowInsert();
        sdk.Login();
        sdk.SendEvent("level_start");
        sdk.PayPlatform("order1", "gold", "pack", 6, 1);
        sdk.gameObject.SendMessage("IsShowADButton", "0");
        Console.WriteLine("ad button shown: " + sdk.IsShow);

        // The player dies: the revive dialog counts down and closes to the game over.
        Run(6f, Scene.ReviveDialog().uiTimer);
        Console.WriteLine("game over shown: " + gameOver.activeSelf + " at z " + gameOver.transform.localPosition.z);
        UnityEngine.Object.Destroy(ads.gameObject);
        Console.WriteLine("viewport rect " + camera.rect.x + ", " + camera.rect.y + ", " + camera.rect.width + ", "
            + camera.rect.height + ", size " + camera.orthographicSize);
        Console.WriteLine("tiled sprite: " + new GameObject("Tiled").AddComponent<UITiledSprite>().type);
    }

    // Runs frames for the given seconds of real time, printing each sprite the timer shows.
    static void Run(float seconds, UISprite timer)
    {
        string shown = null;
        for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(20))
        {
            Host.Frame(0.02f);
            if (timer != null && timer.spriteName != shown)
            {
                shown = timer.spriteName;
                Console.WriteLine("revive countdown: " + shown);
            }
        }
    }
}
