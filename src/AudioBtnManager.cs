/*
 * Toggles global game sound with a pair of buttons and saves the choice in PlayerPrefs under
 * GameMusic. Awake wires each button to its handler and Start restores the saved state. Each
 * handler swaps which button is visible, sets AudioListener.volume and stores 1 or 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioBtnManager : MonoBehaviour
{
    /// <summary>  
    /// 声音控制的按钮  
    /// </summary>  
    [Header("声音控制的按钮")]
    public Button audio_On;
    public Button audio_Off;

    void Awake()
    {
        audio_On.onClick.AddListener(delegate
        {
            AudioOn();
        });
        audio_Off.onClick.AddListener(delegate
        {
            AudioOff();
        });
    }

    /// <summary>  
    /// 初始化声音开关  
    /// </summary>  
    void Start()
    {
        // A missing key defaults to 1, so sound starts on for a first run; any stored value of 1
        // or more counts as on.
        if (PlayerPrefs.GetInt("GameMusic", 1) >= 1)
        {
            AudioOn();
        }
        else
        {
            AudioOff();
        }
    }
    /// <summary>  
    /// 开启声音  
    /// </summary>  
    void AudioOn()
    {
        // While sound is on only the Off button shows, so the visible button always offers the
        // opposite action.
        audio_On.gameObject.SetActive(false);
        audio_Off.gameObject.SetActive(true);
        AudioListener.volume = 1;
        PlayerPrefs.SetInt("GameMusic", 1);
    }
    /// <summary>  
    /// 关闭声音  
    /// </summary>  
    void AudioOff()
    {
        audio_On.gameObject.SetActive(true);
        audio_Off.gameObject.SetActive(false);
        AudioListener.volume = 0;
        PlayerPrefs.SetInt("GameMusic", 0);
    }
}
