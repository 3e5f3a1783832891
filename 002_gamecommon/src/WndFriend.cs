/*
 * Runs the friend window, where three tab toggles pick which page of one shared MomentView is
 * shown. InitUI builds the close button, the MomentView and the toggles. Each show registers the
 * level and cross-server events and runs their handlers once to set which tabs are visible or
 * grayed, then selects the tab at defaultIndex, which activates the MomentView and switches its
 * page. OnHide unregisters those events, clears the selection and the model's cached images and
 * notices.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndFriend:WndBase
{
    private Button _closeBtn;
    private MomentView _momentView;
    private NormalToggleView _curToggle;
    /// <summary>
    /// SwapIndex also writes the last chosen tab here, but OnShow resets it to 0 before using it.
    /// </summary>
    private int defaultIndex = 0; // tab selected on show

    /// <summary>
    /// Toggle i is bound to "buttons/btn"+i, and its list index is cast to MomentViewType when it
    /// is picked.
    /// </summary>
    List<NormalToggleView> _toggleList = new List<NormalToggleView>();
  
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;

        // Unlike the level and cross-server events, this listener is not removed in OnHide.
        EventManager.Regist(EventEnum.OnAllServerPlayGiftEffect, PlayFollowerEffect);
    }
    //结算时判断当前界面是否有刷新选项
    public MomentRightViewType GetMomentRightType()
    {
        // When hidden this returns None, so callers never read rightType from an inactive view.
        if (IsVisible)
        {
            return _momentView.rightType;
        }
        return MomentRightViewType.None;
    }
    protected override void InitUI()
    {
        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);

        _momentView = new MomentView();
        _momentView.gameObject = GetGameObject("monmentView");
        _momentView.isActive = false;
        _momentView.FriendView = this;

        _toggleList = new List<NormalToggleView>();
        // Each toggle reports clicks to OnToggleClickHandler, which sets IsOn itself and keeps at
        // most one toggle on.
        for (int i = 0; i < 3; i++)
        {
            var toggle = new NormalToggleView(OnToggleClickHandler);
            toggle.gameObject = GetGameObject("buttons/btn"+i);
            toggle.isActive = false;
            toggle.autoSelect = false;
            toggle.SetColor(GlobalDefine.Second_NormalColor, GlobalDefine.Second_NormalColor);
            _toggleList.Add(toggle);
        }
        OnToggleClickHandler(_toggleList[0]);
    }

    private void CloseBtnClickHandler()
    {
        IsVisible = false;
    }
    /// <summary>
    /// 根据来源设置当前选项卡 
    /// 1 - 添加好友界面 (仇家、频道、附近的朋友、随机)
    /// </summary>
    public void SetToggle(int index)
    {
        // Only indexes 1 to Count-1 are accepted. Unlike a click, this only moves IsOn and does
        // not switch the MomentView page.
        if (index <= 0 || index >= _toggleList.Count)
        {
            return;
        }
        NormalToggleView item = _toggleList[index];
        if (item == _curToggle)
        {
            return;
        }
        if (_curToggle != null)
        {
            _curToggle.IsOn = false;
        }
        _curToggle = item;
        _curToggle.IsOn = true;
    }
    void OnCrossServer(object obj)
    {
        if (RoleControl.SelfData.isInCrossServer)
        {
            defaultIndex = 0;
        }
        for (int i = 0; i < _toggleList.Count; ++i)
        {
            UGUITools.SetGray(_toggleList[i].gameObject, RoleControl.SelfData.isInCrossServer);
        }
    }
    public void OnToggleClickHandler(NormalToggleView item)
    {
        // Clicking the tab that is already on does nothing, so the view is not switched again.
        if (_curToggle == item)
        {
            return;
        }
        // The third tab needs location to be enabled; without it, tip 8035 is shown and the
        // current tab stays.
        if(!MomentModel.isLocationEnable && item == _toggleList[2])
        {
            QuickTips.ShowMsg(8035);
            return;
        }
        // While in cross server every switch is refused, including the selection made by OnShow.
        if(RoleControl.SelfData.isInCrossServer)
        {
            QuickTips.ShowMsg(109001);
            return;
        }
        if (_curToggle != null)
        {
            _curToggle.IsOn = false;
        }
        _curToggle = item;
        _curToggle.IsOn = true;
        // IndexOf gives 0 to 2; for example, the third toggle becomes (MomentViewType)2.
        SwapIndex(_toggleList.IndexOf(_curToggle));
    }

    private void SwapIndex(int index)
    {
        defaultIndex = index;
        _momentView.isActive = true;
        _momentView.SwapIndex((MomentViewType)index);
    }

    public FriendView friendView
    {
        get
        {
            return null;
        }
    }
    protected override void OnShow()
    {
        base.OnShow();
        defaultIndex = 0;
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnLevelChange);
        EventManager.Regist(EventEnum.OnInCrossServer, OnCrossServer);
        // Both handlers run before the selection, so the tab state and defaultIndex are settled
        // first.
        OnLevelChange(null);
        OnCrossServer(null);
        // OnHide set _curToggle to null, so the same-tab check does not skip this reselection.
        OnToggleClickHandler(_toggleList[defaultIndex]);
        _momentView.UpdateRedPoints();
        // isActive is true only if a tab was actually selected during this show.
        if (_momentView.isActive)
            _momentView.Refresh();
    }

    private void OnLevelChange(object obj)
    {
        // Below level 40 all tabs are hidden. At level 40 or above, the player's own moments are
        // requested and the tabs are shown.
        if (RoleControl.SelfData.SyncData.player.level < 40)
        {
            for (int i = 0; i < _toggleList.Count; i++)
            {
                _toggleList[i].isActive = false;
            }
            defaultIndex = 0; //默认选择在好友 其他的未开放
        }
        else
        {
            ModelManager.Get<MomentModel>().MsgReqPlayerMoments(RoleModel.PlayerId);
            for (int i = 0; i < _toggleList.Count; i++)
            {
                _toggleList[i].isActive = true;
            }
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        EventManager.UnRegist(EventEnum.OnChangeMyLevel, OnLevelChange);
        EventManager.UnRegist(EventEnum.OnInCrossServer, OnCrossServer);
        // Clearing the selection here lets the next OnShow pick a tab again.
        if (_curToggle != null)
        {
            _curToggle.IsOn = false;
            _curToggle = null;
        }
        _momentView.isActive = false;
        ModelManager.Get<MomentModel>().ClearCachedImgs();
        ModelManager.Get<MomentModel>().RemoveNotices();
    }

    public override void Dispose()
    {
        base.Dispose();
        _momentView.OnDispose();
    }

    private void PlayFollowerEffect(object data)
    {
        // The effect is skipped in battle scenes. Otherwise, once the effect is shown, a 10 second
        // timer destroys it and hides WndEffect.
        if (!SceneControl.IsInBattleScene)
        {
            UIManager.Instance.GetWndIntance<WndEffect>().ShowEffect("sfx/prefabs/ui_piaohua_02", (go) => {
                UIManager.Instance.GetWndIntance<WndEffect>().ClearShowEffectdBack();
                TimerManager.Regist(10f, (retval) =>
                {
                    GameObject.Destroy(go);
                    UIManager.Instance.HideWnd<WndEffect>();
                },1);
            });
        }
    }
    public void OpendFriendBuyIndex(int index,FriendItemInfo info=null)
    {
        // The info argument may be null by default and is passed on to WndChat as it is.
        UIManager.Instance.GetWndIntance<WndChat>().OpenPrivateChatByOther(info);
    }

    public void SetChatPanel(FriendItemInfo friendItemInfo)
    {

    }

    public void SetBlackListPanel()
    {
       
    }
    public void SetMailPanel(MailItemInfo info)
    {
       
    }
    public void SetBlankPanel()
    {
      
    }
}
