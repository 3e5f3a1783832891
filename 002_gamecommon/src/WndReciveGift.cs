/*
 * Popup announcing a received gift, with a confirm button that either opens the send-gift window
 * or requests friendship with the sender. Show stores the gift and an optional callback, then
 * makes the window visible. OnShow reads them to fill the content, title, item cell, count and
 * button label, and plays a particle effect for large gifts. The confirm handler runs the callback
 * first, then acts on whether the sender is already a friend.
 */
using System;
using UnityEngine;
using game_common.net_msg;
using UnityEngine.Events;
using UnityEngine.UI;

public class WndReciveGift : WndBase
{
    private TemplateItemCell _cell;
    private UnityEngine.UI.Text _titleText;
    private UnityEngine.UI.Text _contentText;
    private UnityEngine.UI.Text _sureText;
    private UnityEngine.UI.Button _closeBtn;
    private UnityEngine.UI.Button _sureBtn;
    private GameObject _cellGo;

    private RecevieGift _giftInfo;
    public Action callback;

    public override void Init()
    {
        base.Init();
       
    }

    protected override void InitUI()
    {
        base.InitUI();

        _titleText = GetComponent<Text>("titleText");
        _contentText = GetComponent<Text>("contentText");
        _sureBtn = GetComponent<Button>("sureBtn");
        _sureBtn.onClick.AddListener(SureBtnClickHandler);

        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        // Closing this way skips the callback; only the confirm button runs it.
        _closeBtn.onClick.AddListener(() => { IsVisible = false; });

        _cellGo = GetGameObject("CommonItemCell");

        _sureText = GetComponent<Text>("quedingText");

    }

    protected override void OnShow()
    {
        base.OnShow();
        if (_giftInfo != null)
        {
            // An empty context falls back to a default word.
            if (_giftInfo.context == "")
            {
                _contentText.text = LanguageManager.GetWord(1000892);
            }
            else
            {
                _contentText.text = _giftInfo.context;
            }

            // A fresh cell is built on each show and bound to the cell object and the gift's item
            // id; its template supplies the item name for the title.
            _cell = new TemplateItemCell();
            _cell.go = _cellGo;
            _cell.templateId = _giftInfo.itemid;
            _titleText.text = _giftInfo.name + LanguageManager.GetWord(1000893) +_cell.template.ItemName;
        }
        _cell.text.enabled = true;
        var temp = ConfigManager.GetConfig<ConfigGiftpresent>(GiftInfo.itemid);
        
        // The gift count picks the effect: 99 plays ui_piaohua_01, 999 plays ui_piaohua_02, and
        // any other count plays none.
        if (temp.GiftCount == 99)
        {
            AddEffect("sfx/prefabs/ui_piaohua_01", "effect", new Vector2(0f, 0f), EffectCallBack);
        }
        else if (temp.GiftCount == 999)
        {
            AddEffect("sfx/prefabs/ui_piaohua_02", "effect", new Vector2(0f, 0f), EffectCallBack);
        }
        _cell.text.text = _giftInfo.num.ToString();

        if (friendModel.friendItemInfoList.FriendsItemInfoList.ContainsKey(GiftInfo.playerid))
        {
            _sureText.text = LanguageManager.GetWord(1000894);
        }
        else
        {
            _sureText.text = LanguageManager.GetWord(1000895);
        }

    }
    /// <summary>
    /// The spawned effect is destroyed from a timer registered with 15f and a count of 1; the
    /// callback unregisters its own index before destroying the object.
    /// </summary>
    private void EffectCallBack(GameObject go)
    {
        TimerManager.Regist(15f, new Action<int>((index) =>
       {
           TimerManager.UnRegist(index);
           UnityEngine.Object.Destroy(go);
       }), 1);
    }

    public void Show(RecevieGift giftInfo,Action cb = null)
    {
        GiftInfo = giftInfo;
        callback = cb;
        if (IsVisible == false)
        {
            IsVisible = true;
        }
    }

    /// <summary>
    /// Looked up on every access rather than cached.
    /// </summary>
    private FriendModel friendModel
    {
        get
        {
            return ModelManager.Get<FriendModel>();
        }
    }
    public RecevieGift GiftInfo
    {
        get
        {
            return _giftInfo;
        }

        set
        {
            _giftInfo = value;
        }
    }

    /// <summary>
    /// For a sender already in the friend list, it opens WndSendGift for that player with no item
    /// and open index 1. Otherwise it sends a friend request. The popup hides in either case.
    /// </summary>
    private void SureBtnClickHandler()
    {
        if(callback != null)
        {
            callback();
        }
        if (friendModel.friendItemInfoList.FriendsItemInfoList.ContainsKey(GiftInfo.playerid))
        {
            UIManager.Instance.GetWndIntance<WndSendGift>().Show((int)GiftInfo.playerid, null, 1);
        }
        else
        {
            friendModel.AddFriendRequest(GiftInfo.playerid);
        }
        
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
        // The window is disposed every time it is hidden.
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
    }

}
