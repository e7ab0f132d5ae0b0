/*
 * Drives the game's scripts on the engine stub: each test builds scene parts, advances Host frames
 * and asserts on static state such as the activity call log, PlayerPrefs, Time.timeScale and the
 * game's own statics. xUnit builds a new JobTests for each test, so Reset and a fresh SDK_Manager
 * come before every one.
 */
using System;
using System.Threading;
using UnityEngine;
using Xunit;

// The engine's stand-in holds its scene in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    SDK_Manager sdk;

    public JobTests()
    {
        // Reset leaves the game's own statics, such as ExtraData.RevivalCount and UserData's gold,
        // as the last test left them, so tests that depend on them set them.
        Host.Reset();
        sdk = new GameObject("SDK_Manager").AddComponent<SDK_Manager>();
    }

    [Fact]
    public void AdManagerReachesTheActivity()
    {
        ADManager ads = new GameObject("ADManager").AddComponent<ADManager>();
        ads.IsAutoManageBanner = true;
        Host.Frame(0.02f);
        ads.ShowBanner();
        ads.CloseBanner();
        ads.ShowNative();
        ads.ShowNativeHall();
        ads.ShowInsert();
        ads.OnPressBack();
        UnityEngine.Object.Destroy(ads.gameObject);
        // The expected log has a showBannerStatic before the explicit ShowBanner and a
        // closeBannerStatic after Destroy, so with IsAutoManageBanner set the manager shows and
        // closes the banner on its own.
        Assert.Equal(new[] { "showBannerStatic()", "showBannerStatic()", "closeBannerStatic()", "showNativeStatic()",
            "showNativeHallStatic()", "showInsertStatic()", "onPressBack()", "closeBannerStatic()" }, AndroidJavaObject.calls);
    }

    [Fact]
    public void FirstSdkManagerStaysAndASecondDestroysItself()
    {
        // Awake runs inside AddComponent, so the second manager is already destroyed here without
        // any frame.
        SDK_Manager second = new GameObject("SDK_Manager").AddComponent<SDK_Manager>();
        Assert.Same(sdk, SDK_Manager.instance);
        Assert.True(sdk != null && second == null);
    }

    [Fact]
    public void SdkCallsReachTheActivityWithTheirArguments()
    {
        sdk.Login();
        sdk.GetModuleFlag();
        sdk.SendEvent("level_start");
        sdk.PayPlatform("order1", "gold", "pack", 6, 1);
        Assert.Equal(new[] { "login()", "getModuleFlag()", "sendEvent(level_start)", "payPlatform(order1, gold, pack, 6, 1)" },
            AndroidJavaObject.calls);
    }

    [Fact]
    public void AdButtonShowsOnlyForOne()
    {
        // SendMessage finds the handler by name even when it is private; "1" sets IsShow and "0"
        // clears it.
        sdk.gameObject.SendMessage("IsShowADButton", "1");
        Assert.True(sdk.IsShow);
        sdk.gameObject.SendMessage("IsShowADButton", "0");
        Assert.False(sdk.IsShow);
    }

    [Fact]
    public void SoundSwitchRestoresAndSavesGameMusic()
    {
        AudioListener.volume = 0f;
        Scene.SoundSwitch();
        // No GameMusic is saved yet, so this first frame brings the volume from 0 back to 1.
        Host.Frame(0.02f);
        Assert.Equal(1f, AudioListener.volume);

        PlayerPrefs.SetInt("GameMusic", 0);
        AudioBtnManager buttons = Scene.SoundSwitch();
        Host.Frame(0.02f);
        // With GameMusic saved as 0 the frame mutes the listener and leaves only audio_On visible.
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(buttons.audio_On.gameObject.activeSelf && !buttons.audio_Off.gameObject.activeSelf);

        buttons.audio_On.onClick.Invoke();
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("GameMusic", 0));
        Assert.True(!buttons.audio_On.gameObject.activeSelf && buttons.audio_Off.gameObject.activeSelf);
    }

    [Fact]
    public void CleanDataDropsOnlyEmptyObjects()
    {
        GameObject empty = new GameObject("Empty");
        empty.AddComponent<CleanData>();
        GameObject full = new GameObject("Full");
        full.AddComponent<CleanData>();
        full.AddComponent<BoxCollider>();
        // The object holding only its Transform and CleanData is gone after one frame; the one
        // that also has a BoxCollider stays.
        Host.Frame(0.02f);
        Assert.True(empty == null && full != null);
    }

    [Theory]
    [InlineData(RuntimePlatform.Android, true)]
    [InlineData(RuntimePlatform.WindowsEditor, false)]
    public void SplashGoesAFrameAndHalfASecondLater(RuntimePlatform platform, bool hidesSplash)
    {
        Application.platform = platform;
        GameObject splash = new GameObject("Splash");
        splash.AddComponent<HideSlaphForAndroid>();
        // Host time is 0.75 after three 0.25 frames, with the splash still there, and 1.0 after
        // the fourth, when it is gone.
        for (int i = 0; i < 3; i++) Host.Frame(0.25f);
        Assert.True(splash != null);
        Host.Frame(0.25f);
        Assert.True(splash == null);
        Assert.Equal(hidesSplash, AndroidJavaObject.calls.Contains("HideSplash()"));
    }

    [Fact]
    public void ViewportFollowsItsCornersAndTiledSpriteIsTiled()
    {
        UIViewport viewport = Scene.Viewport();
        viewport.fullSize = 2f;
        Host.Frame(0.02f);
        // From the corners at (100,400) and (300,200) on the 1000x500 screen: x is 100/1000 = 0.1,
        // y the lower edge 200/500 = 0.4, width 200/1000 = 0.2, height 200/500 = 0.4;
        // orthographicSize is that 0.4 times fullSize 2.
        Assert.Equal(new Rect(0.1f, 0.4f, 0.2f, 0.4f), viewport.camera.rect);
        Assert.Equal(0.8f, viewport.camera.orthographicSize);
        Assert.Equal(UISprite.Type.Tiled, new GameObject("Tiled").AddComponent<UITiledSprite>().type);
    }

    GameObject gameOver;

    ReviveShop OpenReviveShop(int gold)
    {
        gameOver = Scene.GameOverPanel();
        UIManager.gameState = UIManager.GameState.gameOver;
        UserData.Instance.player_gold_num = gold;
        ReviveShop revive = Scene.ReviveDialog();
        Host.Frame(0.02f);
        return revive;
    }

    static void Press(ReviveShop revive, string button)
    {
        // ButtonMessage gets a new object carrying only the button's name, such as Confirm,
        // CostRevival or Cancel.
        revive.gameObject.SendMessage("ButtonMessage", new GameObject(button));
    }

    static void AssertRevived(ReviveShop revive, int revivalsLeft)
    {
        Assert.Equal(revivalsLeft, ExtraData.RevivalCount);
        Assert.Equal(1f, UIManager.shieldProp);
        Assert.Equal(PlayerManager.PlayerState.Resurrection, PlayerManager.playerState);
        Assert.Equal(UIManager.GameState.run, UIManager.gameState);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(revive == null);
        UIManager.shieldProp = 0f;
        PlayerManager.playerState = PlayerManager.PlayerState.run;
    }

    [Fact]
    public void ReviveCountdownRunsOutToTheGameOver()
    {
        ReviveShop revive = OpenReviveShop(0);
        Assert.Equal(0f, Time.timeScale);
        string shown = "";
        // With timeScale 0 Host time stays put, so the countdown must run on real time; the loop
        // ends when the dialog destroys itself or after 7 seconds, recording each new digit.
        for (DateTime end = DateTime.Now.AddSeconds(7); revive != null && DateTime.Now < end; Thread.Sleep(10))
        {
            if (!shown.EndsWith(revive.uiTimer.spriteName)) shown += revive.uiTimer.spriteName;
            Host.Frame(0.01f);
        }
        Assert.Equal("54321", shown);
        Assert.True(revive == null && gameOver.activeSelf);
        Assert.Equal(-35f, gameOver.transform.localPosition.z);
    }

    [Fact]
    public void ReviveByAdThenByGoldWhileAnyAreLeft()
    {
        ExtraData.RevivalCount = 2;
        // Compared after the ad revival, so closing the dialog must leave no extra Timer active.
        long timers = Timer.ActiveCount;
        ReviveShop revive = OpenReviveShop(3500);
        Assert.True(revive.cost_btn_collider.enabled && revive.cost_imgbtn.enabled);
        Assert.Equal("1000", revive.cost_imgbtn.normalSprite);
        Press(revive, "Confirm");
        Assert.Equal(new[] { "showNativeStatic()" }, AndroidJavaObject.calls);
        AssertRevived(revive, 1);
        Assert.Equal(timers, Timer.ActiveCount);

        revive = OpenReviveShop(3500);
        Assert.Equal("2000", revive.cost_imgbtn.normalSprite);
        // With one revival left the price is 2000, so 3500 gold drops to 1500, which GameData
        // saves under GoldKey.
        Press(revive, "CostRevival");
        Assert.Equal(1500, PlayerPrefs.GetInt(GameData.GoldKey, 0));
        AssertRevived(revive, 0);

        // Not enough gold, and no revivals left: only Cancel, to the game over.
        revive = OpenReviveShop(1500);
        Assert.False(revive.cost_btn_collider.enabled || revive.cost_imgbtn.enabled);
        Assert.Equal("20001", revive.cost_bg.spriteName);
        Press(revive, "Confirm");
        Press(revive, "CostRevival");
        // Neither press has any effect: the dialog stays, the game stays over and the gold is
        // unchanged.
        Assert.True(revive != null && UIManager.gameState == UIManager.GameState.gameOver);
        Assert.Equal(1500, UserData.Instance.player_gold_num);
        Press(revive, "Cancel");
        Assert.True(revive == null && gameOver.activeSelf);
    }
}
