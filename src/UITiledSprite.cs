/// <summary>
/// A sliced sprite whose type always reports Tiled, including in edit mode.
/// </summary>
[UnityEngine.ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite
{
    public override UISprite.Type type
    {
        get
        {
            return UISprite.Type.Tiled;
        }
    }
}
