/*
 * Implements the SDK calls for Android by forwarding each one, with its arguments, to a Java
 * method of the same name on the Unity player's current activity; every override goes through
 * CallActivity.
 */
using UnityEngine;

/// <summary>
/// SdkBase for Android: each call reaches the current activity under the method's own name.
/// </summary>
public class SdkForAndroid : SdkBase
{
    /// <summary>
    /// A Java method that the activity lacks, or that takes other parameters than those passed
    /// here, fails inside Call at run time.
    /// </summary>
    void CallActivity(string methodName, params object[] args)
    {
        // The player class and its currentActivity are fetched anew for each call, and both
        // handles are disposed when the call returns.
        using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject objActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                objActivity.Call(methodName, args);
            }
        }
    }

    public override void showBannerStatic()
    {
        CallActivity("showBannerStatic");
    }

    public override void showInsertStatic()
    {
        CallActivity("showInsertStatic");
    }

    public override void showNativeStatic()
    {
        CallActivity("showNativeStatic");
    }

    public override void showNativeHallStatic()
    {
        CallActivity("showNativeHallStatic");
    }

    public override void closeBannerStatic()
    {
        CallActivity("closeBannerStatic");
    }

    public override void onPressBack()
    {
        CallActivity("onPressBack");
    }

    public override void getModuleFlag()
    {
        CallActivity("getModuleFlag");
    }

    public override void sendEvent(string eventMsg)
    {
        CallActivity("sendEvent", eventMsg);
    }

    public override void payPlatform(string orderID, string pName, string param, int money, int flag)
    {
        CallActivity("payPlatform", orderID, pName, param, money, flag);
    }

    public override void login()
    {
        CallActivity("login");
    }
}
