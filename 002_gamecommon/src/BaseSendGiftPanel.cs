/*
 * Holds the shared state of a gift-sending panel: its root GameObject, the friend it targets and
 * the selected item, which subclasses can override to redraw. Showing the panel goes through
 * Active, so selecting an item via UpdateView also makes the panel visible.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using DG.Tweening;

/// <summary>
/// 送花面板基类
/// </summary>
public class BaseSendGiftPanel
{
    protected GameObject _go;                       // 整个面板 gameObject
    protected FriendItemInfo _info;
    protected ItemInfo _selectedItemInfo;           // 当前选中的物品

    public virtual void InitView(GameObject go, ItemInfo itemInfo = null)
    {
        _go = go;
        _selectedItemInfo = itemInfo; 
    }

    /// <summary>
    /// 更新视图
    /// </summary>
    /// <param name="itmeInfo"></param>
    public virtual void UpdateView(ItemInfo itmeInfo)
    {
        _selectedItemInfo = itmeInfo;

        // 选中物品的时候面板激活
        Active = true;
    }

    public virtual FriendItemInfo Info
    {
        set
        {
            _info = value;
        }
        get { return _info; }
    }

    /// <summary>
    /// 好友模块
    /// </summary>
    protected FriendModel Model
    {
        get
        {
            return ModelManager.Get<FriendModel>();
        }
    }

    /// <summary>
    /// Both accessors tolerate a missing root: setting does nothing and reading returns false until
    /// InitView has stored a GameObject.
    /// </summary>
    public bool Active
    {
        set
        {
            if (_go != null)
            {
                _go.SetActive(value);
            }
        }
        get
        {
            return _go != null && _go.activeSelf;
        }
    }

    public virtual void Dispose()
    {
        
    }
}
