/*
 * Puts a quick-access button on the main UI that shows how many received gifts are pending and
 * opens them when clicked. WndQuickIcon creates one SendGiftQuickIcon from a hidden grid template
 * the first time it is needed and sets its count from FriendModel.reciveGiftList. A gift-received
 * event shows or refreshes the window, and a gift-viewed event lowers the shown count by one.
 * Clicking opens the single gift directly, or the gift list when there are several, and hides the
 * highlight effect.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// 提示快捷按钮基类
/// </summary>
public class BaseQuickIcon
{
    protected GameObject _go;
    protected Image _iconImg;
    protected Text _countText;

    private int _count;

    public BaseQuickIcon(GameObject go)
    {
        _go = go;
        // The click handler is bound in the base constructor, before any subclass has set up its
        // view.
        UIEventListener.Get(_go)._onClick = IconClickHandler;
    }

    protected virtual void InitView()
    {
        // Both lookups are by child name. InitEvent runs only through InitView, so a subclass that
        // never calls InitView never tracks viewed gifts.
        _iconImg = UGUITools.GetComponent<Image>(_go, "iconImg");
        _countText = UGUITools.GetComponent<Text>(_go, "countText");

        InitEvent();
    }

    protected virtual void InitEvent()
    {
        EventManager.Regist(EventEnum.OnLookedRecivedGift, UpdateCount);
    }

    void UpdateCount(object data)
    {
        ReduceMsgCount();
    }

    protected virtual void IconClickHandler(GameObject go)
    {
       
    }

    /// <summary>
    /// 设置提示数量
    /// </summary>
    /// <param name="count"></param>
    public virtual void SetMsgCount(int count)
    {
        if (_countText != null)
        {
            _countText.text = count.ToString();
        }
        _count = count;
    }

    void ReduceMsgCount()
    {
        // Each viewed-gift event lowers the count by one without checking the gift list, so the
        // shown number can drift from the list until SetMsgCount sets it again.
        _count--;
        if (_countText != null)
        {
            _countText.text = _count.ToString();
        }
    }
}

public class SendGiftQuickIcon : BaseQuickIcon
{
    public SendGiftQuickIcon(GameObject go):base(go)
    {
        // InitView is virtual and is called here, after the base constructor has already stored
        // _go.
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();
    }

    protected override void IconClickHandler(GameObject go)
    {
        base.IconClickHandler(go);

        // With exactly one gift, it is opened directly, removed from the list and the quick icon
        // window is hidden. With zero or several gifts, the list window opens instead.
        if (friendModel.reciveGiftList.Count == 1)
        {
            UIManager.Instance.GetWndIntance<WndReciveGift>().Show(friendModel.reciveGiftList[0]);
            friendModel.reciveGiftList.RemoveAt(0);
            UIManager.Instance.HideWnd<WndQuickIcon>();
        }
        else
        {
            UIManager.Instance.ShowWnd<WndReciveGiftList>();
        }
        UIManager.Instance.GetWndIntance<WndQuickIcon>().HideEffect();
    }

    FriendModel friendModel
    {
        get
        {
            return ModelManager.Get<FriendModel>();
        }
    }

    public void Dispose()
    {
        GameObject.Destroy(_go);
    }
}

/// <summary>
/// 快捷按钮界面
/// </summary>
public class WndQuickIcon : WndBase
{
    private GameObject _gridGo;
    private GridLayoutGroup _grid;
    private GameObject _itemTemplate;
    private SendGiftQuickIcon _sendGiftIcon;
    private GameObject effectGo;

   

	public override void Init()
	{
		base.Init();
		_uiLayerConfig = UIConfig.UILayer.mainui;
	}

    protected override void InitUI()
    {
        base.InitUI();
        _gridGo = GetGameObject("grid");
        _grid = GetComponent<GridLayoutGroup>("grid");
        _itemTemplate = GetGameObject("grid/itemTemplate");
        _itemTemplate.SetActive(false);

        InitEvent();
    }

    void InitEvent()
    {
        EventManager.Regist(EventEnum.OnReciveGift, OnReciveGift);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // With no gifts pending the window makes itself invisible; the highlight effect is still
        // requested in both cases.
        if (ModelManager.Get<FriendModel>().reciveGiftList.Count==0)
        {
            IsVisible = false;
        }
        else
        {
            ShowIcon();
        }
        ShowEffect();
    }

    void OnReciveGift(object data)
    {
        // When the window is hidden, a new gift only makes it visible, and this call does not
        // refresh the icon count. When it is already visible, the count is refreshed from the gift
        // list.
        if (!IsVisible)
        {
            IsVisible = true;
            return;
        }
        ShowIcon();
    }

    void ShowEffect()
    {
        if (effectGo == null)
        {
            // The effect is loaded once and cached when the load callback returns; later calls
            // only turn the cached object back on.
            AddEffect("sfx/prefabs/ui_xitongyindao", "grid/itemTemplate", new Vector2(0, 0), (GameObject go) =>
            {
                effectGo = go;
            }); 
        }
        else
            effectGo.SetActive(true);
    }

    public void HideEffect()
    {
        if (effectGo != null)
            effectGo.SetActive(false);
    }

    void ShowIcon()
    {
        // The icon is created lazily, once, from the hidden template, and is reused afterward.
        // Only its count is refreshed on later calls.
        if (_sendGiftIcon == null)
        {
            GameObject child = UGUITools.AddChild(_gridGo, _itemTemplate);
            _sendGiftIcon = new SendGiftQuickIcon(child);
        }

        _sendGiftIcon.SetMsgCount(ModelManager.Get<FriendModel>().reciveGiftList.Count);
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
