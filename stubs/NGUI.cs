// Stand-in for the NGUI widgets, a UI library of the Unity engine that no registry serves: only
// what the project's scripts call.
using UnityEngine;

public class UISprite : MonoBehaviour
{
    public enum Type { Simple, Sliced, Tiled }

    // The name of the sprite it shows.
    public string spriteName;

    public virtual Type type { get { return Type.Simple; } }

    public void ChangeSprite(string sprite)
    {
        spriteName = sprite;
    }
}

public class UISlicedSprite : UISprite
{
}

public class UIImageButton : MonoBehaviour
{
    public string normalSprite;
    public string hoverSprite;
    public string pressedSprite;
}

public static class NGUITools
{
    public static void Destroy(Object obj)
    {
        Object.Destroy(obj);
    }
}
