/*
 * Survives the scene load and waits one frame plus half a second. On Android it then asks the
 * current Unity activity to run a Java method named HideSplash. It destroys itself afterwards on
 * every platform.
 */
using System.Collections;
using UnityEngine;

public class HideSlaphForAndroid : MonoBehaviour
{
    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        StartCoroutine(LoadScene());
    }

    private IEnumerator LoadScene()
    {
        // Yielding 0 resumes on the next frame, so the half-second delay counts from after the
        // first frame.
        yield return 0;
        Invoke("OnFinish", 0.5f);
    }

    void OnFinish()
    {
        if (Application.platform.Equals(RuntimePlatform.Android))
        {
            // The using blocks release the JNI references to the class and the activity once the
            // call returns.
            using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject objActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    objActivity.Call("HideSplash");
                }
            }
        }
        Destroy(gameObject);
    }
}
