/*
 * Defines the platform SDK hooks that SDK_Manager calls, grouped as ads, a game module flag, event
 * reporting, payment and login. Every method is virtual and here only writes a Debug.Log line
 * naming itself. A platform subclass overrides the hooks it supports, and any hook it leaves alone
 * just logs.
 */
using UnityEngine;

public class SdkBase
{
    #region 广告 (全局使用次模块！)  

    /// <summary>
    /// Reached through SDK_Manager.ShowBanner, which ADManager calls on Start when it auto-manages
    /// the banner.
    /// </summary>
    public virtual void showBannerStatic()
    {
        Debug.Log("norroro SdkBase showBannerStatic()");
    }

    public virtual void showInsertStatic()
    {
        Debug.Log("norroro SdkBase showInsertStatic()");
    }

    public virtual void showNativeStatic()
    {
        Debug.Log("norroro SdkBase showNativeStatic()");
    }

    public virtual void showNativeHallStatic()
    {
        Debug.Log("norroro SdkBase showNativeHallStatic()");
    }

    public virtual void closeBannerStatic()
    {
        Debug.Log("norroro SdkBase closeBannerStatic()");
    }

    public virtual void onPressBack()
    {
        Debug.Log("norroro SdkBase onPressBack()");
    }

    #endregion

    #region 游戏  

    public virtual void getModuleFlag()
    {
        Debug.Log("norroro SdkBase getModuleFlag()");
    }

    #endregion  

    #region 数数  

    public virtual void sendEvent(string eventMsg)
    {
        Debug.Log("SdkBase sendEvent()");
    }

    #endregion  

    #region   支付  

    //支付  
    public virtual void payPlatform(string orderID, string pName, string param, int money, int flag)
    {
        // The base version ignores every argument; only an override can act on the payment values.
        Debug.Log("norroro SdkBase payPlatform()");
    }
    #endregion

    #region  登录  

    public virtual void login()
    {
        Debug.Log("norroro SdkBase login()");
    }
    #endregion
}
