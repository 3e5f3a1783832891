using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base of the list panels of the friend view (friends, recent contacts, mail): binds the root
/// and its scrolled grid ("scrollRect/grid") with the hidden row template ("itemTemplate").
/// </summary>
public class BaseFriendPanel
{
    protected GameObject _go;
    protected ScrollRect _scrollRect;
    protected GameObject _gridGo;
    protected GridLayoutGroup _gridLayout;
    protected GameObject _itemTempalteGo;

    protected FriendModel Model
    {
        get { return ModelManager.Get<FriendModel>(); }
    }

    public GameObject gameObject
    {
        get { return _go; }
    }

    public virtual void InitView(GameObject go)
    {
        _go = go;
        _scrollRect = UGUITools.GetComponent<ScrollRect>(_go, "scrollRect");
        _gridGo = UGUITools.Find(_go, "scrollRect/grid");
        if (_gridGo != null)
        {
            _gridLayout = _gridGo.GetComponent<GridLayoutGroup>();
        }
        _itemTempalteGo = UGUITools.Find(_go, "scrollRect/grid/itemTemplate");
        if (_itemTempalteGo != null)
        {
            _itemTempalteGo.SetActive(false);
        }
    }

    /// <summary>
    /// Called each time the panel is shown.
    /// </summary>
    public virtual void UpdateView()
    {
        if (_go != null)
        {
            _go.SetActive(true);
        }
    }

    public virtual void OnHide()
    {
        if (_go != null)
        {
            _go.SetActive(false);
        }
    }
}
