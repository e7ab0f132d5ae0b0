/*
 * At Start, destroys its own GameObject when that object holds only its Transform and this
 * component.
 */
using UnityEngine;

/// <summary>  
/// 载入场景时，去掉只挂有本脚本的空物体  
/// </summary>  
public class CleanData : MonoBehaviour
{
    void Start()
    {
        if (gameObject.GetComponents(typeof(Component)).Length == 2)
        {
            //如果是空物体立刻将其设置为DestroyImmediate，  
            DestroyImmediate(gameObject);
        }
    }
}
