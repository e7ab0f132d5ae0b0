/*
 * Keeps a single persistent SDK_Manager and routes ad, back-key, module-flag, event, payment and
 * login calls to a platform SDK object. Awake fills the static instance, keeps it across scene
 * loads and creates an SdkForAndroid held as SdkBase. Each public method then delegates one-to-one
 * to the matching sdk method. IsShow records whether ad buttons should show and is set from a
 * string flag.
 */
using UnityEngine;

public class SDK_Manager : MonoBehaviour
{
    private static SDK_Manager _instance;
    /// <summary>  
    /// 平台SDK脚本  
    /// </summary>  
    SdkBase sdk;

    /// <summary>  
    /// 默认是否显示广告按钮  
    /// </summary>  
    [Header("默认是否显示广告按钮")]
    public bool IsShow;
    public static SDK_Manager instance
    {
        get
        {
            return _instance;
        }
        set
        {
            _instance = value;
        }
    }
    void Awake()
    {
        // The first instance to wake becomes the singleton and survives scene loads; a later copy,
        // such as one in a reloaded scene, is destroyed at once.
        if (_instance == null)
        { _instance = this; DontDestroyOnLoad(gameObject); }
        else
        {
            DestroyImmediate(gameObject);
        }
        // Every forwarding method below calls through this field, so none of them may run before
        // Awake has.
        sdk = new SdkForAndroid();
        ConfuseCode();
    }

    public void ShowBanner()
    {
        sdk.showBannerStatic();
    }

    public void ShowInsert()
    {
        sdk.showInsertStatic();
    }

    public void ShowNative()
    {
        sdk.showNativeStatic();
    }

    public void ShowNativeHall()
    {
        sdk.showNativeHallStatic();
    }

    public void CloseBanner()
    {
        sdk.closeBannerStatic();
    }

    public void OnPressBack()
    {
        sdk.onPressBack();
    }


    //游戏模块调用总开关
    public void GetModuleFlag()
    {
        sdk.getModuleFlag();
    }

    /// <summary>  
    /// 事件上报  
    /// </summary>  
    public void SendEvent(string eventMsg)
    {
        sdk.sendEvent(eventMsg);
    }

    /// <summary>  
    /// 调用支付接口  
    /// </summary>  
    public void PayPlatform(string orderID, string pName, string param, int money, int flag)
    {
        sdk.payPlatform(orderID, pName, param, money, flag);
    }

    //***********************以下为额外版本功能**********************************  

    //登陆  
    public void Login()
    {
        sdk.login();
    }

    /// <summary>  
    /// 控制是否显示广告按钮  
    /// </summary>  
    /// <param name="isOrNot">"1"显示广告按钮，其他值不显示</param>  
    public void IsShowADButton(string isOrNot = "1")
    {
        Debug.Log("norroro isOrNot == " + isOrNot);
        // Only the exact string "1" turns the flag on; values such as "0" or "true" set it false.
        if (isOrNot.Equals("1"))
        {
            IsShow = true;
        }
        else
        {
            IsShow = false;
        }
    }

    public void ConfuseCode()
    {
        // The loop adds 1 through a-1 and logs the total, so a = 10 gives 45.
        int a = UnityEngine.Random.Range(10, 100000);
        int sum = 0;
        for (int i = 1; i < a; i++)
        {
            sum += i;
        }
        Debug.Log(sum);
    }
}
