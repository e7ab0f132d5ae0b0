/*
 * Forwards banner, native, interstitial and back-key requests to the SDK_Manager singleton. When
 * IsAutoManageBanner is set, the banner is shown on Start and closed on OnDestroy, which ties the
 * banner's lifetime to this object.
 */
using UnityEngine;

public class ADManager : MonoBehaviour
{
    /// <summary>  
    /// 是否自动管理Banner  
    /// </summary>  
    [Header("是否自动管理Banner")]
    public bool IsAutoManageBanner;
    void Start()
    {
        if(IsAutoManageBanner)
        {
            // SDK_Manager.instance must already be set by SDK_Manager's Awake, or this call
            // dereferences null.
            SDK_Manager.instance.ShowBanner();
        }
    }
    
    private void OnDestroy()
    {
        if(IsAutoManageBanner)
        {
            // Uses the same flag as Start, so the banner opened there is closed when this object
            // is destroyed, for example on a scene change.
            SDK_Manager.instance.CloseBanner();
        }
    }
    
    /// <summary>  
    /// 显示Banner  
    /// </summary>  
    public void ShowBanner()
    {
        SDK_Manager.instance.ShowBanner();
    }

    /// <summary>  
    /// 关闭Banner  
    /// </summary>  
    public void CloseBanner()
    {
        SDK_Manager.instance.CloseBanner();
    }

    /// <summary>  
    /// 显示原生  
    /// </summary>  
    public void ShowNative()
    {
        SDK_Manager.instance.ShowNative();
    }
    /// <summary>  
    /// 显示原生大厅  
    /// </summary>  
    public void ShowNativeHall()
    {
        SDK_Manager.instance.ShowNativeHall();
    }
    /// <summary>  
    /// 显示插屏  
    /// </summary>  
    public void ShowInsert()
    {
        SDK_Manager.instance.ShowInsert();
    }
    /// <summary>  
    ///  返回键调用  
    /// </summary>  
    public void OnPressBack()
    {
        SDK_Manager.instance.OnPressBack();
    }
}
