/// <summary>
/// Base for formation list items: stores the root GameObject, then runs InitView in the constructor
/// so subclasses find their child widgets there; the empty virtual hooks let items refresh, show,
/// hide or release themselves.
/// </summary>
public class BaseFormationItem : BaseItemView
{
    protected UnityEngine.GameObject _go;
    public UnityEngine.GameObject go
    {
        get
        {
            return _go;
        }
    }

    public BaseFormationItem(UnityEngine.GameObject go) : base(go)
    {
        _go = go;
        InitView();
    }

    /// <summary>
    /// 更新Item表现
    /// </summary>
    public virtual void UpdateItem()
    {
    }

    /// <summary>
    /// 在显示
    /// </summary>
    public virtual void ItemShow()
    {
    }

    /// <summary>
    /// 回收
    /// </summary>
    public virtual void ItemDispose()
    {
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public virtual void ItemHide()
    {
    }

    /// <summary>
    /// Puts the sprite resName from package path on img once the loader calls back; a non-sprite
    /// result is passed on as null through the as cast.
    /// </summary>
    protected void LoadAsset(string path, string resName, UnityEngine.UI.Image img)
    {
        ResourceManager.LoadAsset(path, delegate (UnityEngine.Object o, string p)
        {
            UnityEngine.Sprite sprite2D = o as UnityEngine.Sprite;
            UGUITools.SetSprite(img, sprite2D);
        }, resName);
    }
}
