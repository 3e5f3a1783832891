/*
 * Shows the player's own guild roster as a sortable, virtualized list and handles the roster's
 * buttons. InitView sets up eight clickable column titles, a GridScroller that calls
 * OnScrollChange to fill each visible row from _datalist, and an auto-clear toggle shown only to
 * the master. Clicking a title changes _currentSoftIndex. UpdateAllPlayerList then uses it to pick
 * a comparer, sort the member list (reversing it when needed) and resize the grid. The selected
 * member is kept in _currentInfo, so the selection survives row recycling by re-marking whichever
 * row later shows that member. Member-list and auto-clear events refresh the view, and ResetView
 * clears selection, sorting and cached rows.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;
using game_common.net_msg;
public class GuildMemeberListView : BaseGuildView
{
    /// <summary>
    /// Title GameObjects in column order; IndexOf on this list turns a clicked title into its
    /// column index.
    /// </summary>
    List<GameObject> _titleTxtList = new List<GameObject>();
    List<SoftTextInfo> _softTextList = new List<SoftTextInfo>();
    /// <summary>
    /// The column currently sorting the list, or -1 for none. UpdateAllPlayerList reads
    /// CompareList[_currentSoftIndex + 1], so -1 picks the first comparer.
    /// </summary>
    int _currentSoftIndex = -1;
    Button _sendAllBtn;
    Button _guildListBtn;
    Button _leaveGuildBtn;
    Image _triangle;
    CheckMarkHelper _clearCheckMark;

    GameObject _gridGo;
    GameObject _itemGo;
    /// <summary>
    /// The row wrapper currently drawn as selected. Rows are recycled, so _currentInfo, not this
    /// field, identifies which member is selected.
    /// </summary>
    BaseGuildItem _currentItem;
    Text _leaveBtnTxt;
    GridScroller _gridScroll;    
    List<GuildMemberData> _datalist;
    /// <summary>
    /// The selected member's data, compared by reference each time a row is refilled.
    /// </summary>
    object _currentInfo;  

    /// <summary>
    /// One GuildMemberAllInfoItem per row Transform the scroller hands out, created on first use.
    /// It is cleared whenever the data or the grid is reset, so the wrappers get rebuilt.
    /// </summary>
    Dictionary<Transform, GuildMemberAllInfoItem> _showItemDic = new Dictionary<Transform, GuildMemberAllInfoItem>();

    public GuildMemeberListView(GameObject go = null)
        : base(go)
    {

    }

    protected override void InitView()
    {
        base.InitView();
        _sendAllBtn = GetComponent<Button>("sendAllBtn");
        _guildListBtn = GetComponent<Button>("clubListBtn");
        _leaveGuildBtn = GetComponent<Button>("leaveClubBtn");
        _leaveBtnTxt = GetComponent<Text>("leaveClubBtn/Text");
        _triangle = GetComponent<Image>("triangle");
        _triangle.gameObject.SetActive(false);
        _gridGo = GetGameObject("contentScroll/grid");
        _itemGo = GetGameObject("currentItem");
        _itemGo.gameObject.SetActive(false);
        InitText();
        InitGridScroller();
        _sendAllBtn.RaycastEnabled();
        _guildListBtn.RaycastEnabled();
        _leaveGuildBtn.RaycastEnabled();

        // The toggle passes its new state to GuildModel.ReqAutoClear. OnShow and
        // ListenGuildAutoClearUpdate set the displayed value from is_auto_clear.
        _clearCheckMark = new CheckMarkHelper(_gameObject.Search("clearCheckMark"), isOn =>
        {
            ModelManager.Get<GuildModel>().ReqAutoClear(isOn);
        });
        var go = _gameObject.Search("clearCheckMark/imgHelp");
        go.RaycastEnabled();
        
        UIUtil.SetClickFunc(go, e =>
        {
            ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(6027), 360, TextAnchor.MiddleLeft);
        });
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        _sendAllBtn.onClick.AddListener(OnSendAllBtnClickHandler);
        UIButton.Get(_sendAllBtn.gameObject);
        _guildListBtn.onClick.AddListener(OnGuildListBtnClickHandler);
        UIButton.Get(_guildListBtn.gameObject);
        _leaveGuildBtn.onClick.AddListener(OnLeaveGuildBtnClickHandler);
        UIButton.Get(_leaveGuildBtn.gameObject);
    }

    private void InitText()
    {
        // Eight title columns, txt0 to txt7. Each takes its default label from MemberViewTitleName
        // at the same index, and all share the one triangle marker.
        for (int i = 0; i < 8; i++)
        {
            Text txt = GetComponent<Text>("txts/txt" + i);
            UIEventListener.Get(txt.gameObject)._onClick = OnTitleTextClickHandler;
            SoftTextInfo info = new SoftTextInfo()
            {
                textView = txt,
                defaultTxt = GuildUtil.MemberViewTitleName[i],
                state = SoftTextState.None,
                triangle = _triangle
            };
            info.Init();
            _softTextList.Add(info);
            _titleTxtList.Add(txt.gameObject);
        }
    }

    public override void OnShow()
    {
        base.OnShow();
        // Passing false means opening the view does not keep the previous scroll position, unlike
        // the event-driven refresh in UpdateData.
        UpdateAllPlayerList(false);
        // Only the guild master sees the auto-clear toggle, and only then is its state read from
        // guild data.
        _clearCheckMark.SetVisible(_model.IsMaster());
        if (_model.IsMaster())
        {
            _clearCheckMark.IsOn = _model.selfGuildData.is_auto_clear == 1;
        }
        
    }

    void ListenGuildAutoClearUpdate(object obj)
    {
        if (_model.IsMaster())
        {
            _clearCheckMark.IsOn = _model.selfGuildData.is_auto_clear == 1;
        }
    }

    protected override void RegistEvent()
    {
        base.RegistEvent();
        EventManager.Regist(EventEnum.OnGuildMemberListUpdate, OnSelfGuildDataChange);
        EventManager.Regist(EventEnum.OnGuildAutoClearUpdate, ListenGuildAutoClearUpdate);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventManager.UnRegist(EventEnum.OnGuildMemberListUpdate, OnSelfGuildDataChange);
        EventManager.UnRegist(EventEnum.OnGuildAutoClearUpdate, ListenGuildAutoClearUpdate);
    }

    protected override void ResetView()
    {
        base.ResetView();
        // The cached wrappers belong to the grid's rows, so they are dropped together with the
        // scroller reset.
        if (null != _gridScroll)
        {
            _showItemDic.Clear();
            _gridScroll.StopScrollMove();
            _gridScroll.Reset();
        }

        if (_currentItem != null)
        {
            _currentItem.isSelected = false;
            _currentItem = null;
            _currentInfo = null;
        }

        // With no column sorted, there is no header state to restore.
        if (_currentSoftIndex == -1)
        {
            return;
        }

        _softTextList[_currentSoftIndex].ResetState();
        _currentSoftIndex = -1;
    }

    void OnSelfGuildDataChange(object obj)
    {
        UpdateData(true);
    }

    /// <summary>
    /// Refreshes the list while keeping the scroll position, then updates the leave-button label
    /// and the send-all button. Each null check stops after the last part that can still be drawn.
    /// </summary>
    void UpdateData(bool savePos)
    {
        UpdateAllPlayerList(savePos);
        if (_model.selfGuildData == null)
        {
            return;
        }
        // The label depends on whether the player is the only member. This matches the leave
        // handler, which offers dissolution in that case.
        if (_model.selfGuildData.members.Count == 1)
        {
            _leaveBtnTxt.text = LanguageManager.GetWord(9006);
        }
        else
        {
            _leaveBtnTxt.text = LanguageManager.GetWord(9007);
        }
        if (_model.selfGuildMemeberData == null)
        {
            return;
        }
        // Send-all is shown only when the player's permission config has SendMessage equal to 1.
        _sendAllBtn.gameObject.SetActive(_model.selfGuildMemeberData.permissionCfg.SendMessage == 1);
    }

    void UpdateAllPlayerList(bool savePos)
    {
        // Without member data the grid is emptied, and the current selection flag is left as it
        // is.
        if(_model.selfGuildData == null || _model.selfGuildData.members == null)
        {
            _gridScroll.Clear();
            return;
        }
        if(_currentItem != null)
        {
            _currentItem.isSelected = false;
        }
        // _datalist is the model's own list, so sorting it here also reorders the members held by
        // the model.
        _datalist = _model.selfGuildData.members;
        _datalist.Sort((x, y) =>
        {
            // Comparer 0 is the unsorted default. Clicking column 2 sets _currentSoftIndex to 2
            // and uses CompareList[3].
            return GuildUtil.CompareList[_currentSoftIndex + 1](x, y);
        });

        // A column in Decrease state reuses the same comparer's result, reversed, instead of
        // having a separate comparer.
        if (_currentSoftIndex != -1 && _softTextList[_currentSoftIndex].state == SoftTextState.Decrease)
        {
            _datalist.Reverse();
        }
        // Dropping the wrappers before UpdateItemCount means every row is rebuilt from the newly
        // ordered data.
        _showItemDic.Clear();
        _gridScroll.UpdateItemCount(_datalist.Count, savePos);
    }

    void OnSendAllBtnClickHandler()
    {
        UIManager.Instance.ShowWnd<WndGuildPopUp>(GuildPopupType.SendAllMsg);
    }

    void OnGuildListBtnClickHandler()
    {
        ViewManager.Get<WndGuild>().type = GuildViewType.GuildList;
    }

    void OnLeaveGuildBtnClickHandler()
    {
        // Three cases, by GuildNum and rank. When GuildNum is above 1, a master only gets a
        // message and a non-master is asked to confirm leaving. Otherwise dissolution is offered
        // only when the player is the sole member, and any other case does nothing.
        if (_model.GuildNum > 1 && _model.IsMaster())
        {
            QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigLanguage>(9008).Descript);
            return;
        }
        if (_model.GuildNum > 1 && !_model.IsMaster())
        {

            string content = LanguageManager.GetWord(1000399);
            string confirmBtn = LanguageManager.GetWord(9019);
            WndCommonConfirm.ShowConfirm(content, confirmBtn, () => 
                {
                    _model.ReqLeaveGuild(); 
                }, null, 0, 0, ConfirmTickType.Cancel);
            return;
        }

        if (_model.selfGuildData.members.Count == 1)
        {
            string content = LanguageManager.GetWord(1000399);
            string confirmBtn = LanguageManager.GetWord(9020);
            WndCommonConfirm.ShowConfirm(content, confirmBtn, () => 
                {
                    _model.ReqDissolveGuild(); 
                }, null, 0, 0, ConfirmTickType.Cancel);
        }
    }

    void OnItemClickHandler(BaseGuildItem item)
    {        
        // The action menu opens for any member except the player, even if that member is already
        // selected.
        if ((item.info as GuildMemberData).player_id != RoleModel.PlayerId)
        {
            WndGuildBtnMenu.ShowMenuList(item.info, GuildUtil.GetMenuBtns(item.info as GuildMemberData), GuildUtil.BtnMenuPosX);
        }
        // Clicking the already-selected member does nothing beyond the menu.
        if (item.info == _currentInfo)
        {
            return;
        }
        item.isSelected = true;
        if (_currentItem != null)
        {
            _currentItem.isSelected = false;
        }
        _currentItem = item;
        _currentInfo = _currentItem.info;
    }

    void OnTitleTextClickHandler(GameObject go)
    {
        int index = _titleTxtList.IndexOf(go);
        // Switching to a different column resets the old header's state first. Clicking the same
        // column keeps its state, so UpdateState works from it.
        if (_currentSoftIndex != -1 && index != _currentSoftIndex)
        {
            _softTextList[_currentSoftIndex].ResetState();
        }
        _currentSoftIndex = index;
        // The shared triangle moves to the x position stored for this column in
        // MemverTrianglePosXArr.
        Vector2 anchePos = _triangle.rectTransform.anchoredPosition;
        anchePos.x = GuildUtil.MemverTrianglePosXArr[_currentSoftIndex];
        _triangle.rectTransform.anchoredPosition = anchePos;
        _softTextList[_currentSoftIndex].UpdateState();
        UpdateAllPlayerList(false);
    }

    /// <summary>
    /// Scroller callback that fills a recycled row Transform with the member at the given index of
    /// _datalist.
    /// </summary>
    void OnScrollChange(Transform trans, int index)
    {
        GuildMemberAllInfoItem item;
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new GuildMemberAllInfoItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        GuildMemberData info = _datalist[index];
        GuildMemberAllInfoItem targetItem = _showItemDic[trans];
        targetItem.Index = index;
        // The post name comes from the permission config keyed by the member's guild_place.
        ConfigGuildpermissionconfig guildPermissionCfg = ConfigManager.GetConfig<ConfigGuildpermissionconfig>(info.guild_place);
        // Eight display strings, as many as there are title columns: name, level, career name,
        // post, weekly/total contribution, weekly activity, time since joining, and last logout. A
        // last_logout_time of 0 shows word 1000866 instead of an elapsed time.
        targetItem.SetInfo(info, GuildUtil.Datas2StringList(info.name,
            info.level.ToString(),
            CareerUtil.GetCareerName(info.career, info.transfer_level),
            guildPermissionCfg.PostName,
            GuildUtil.GetContributionStr(info.week_contribution) + "/" + GuildUtil.GetContributionStr(info.total_contribution),
            GuildUtil.GetContributionStr(info.weekly_guild_act),
            GuildUtil.GetTimeToNow(info.join_guild_time),
            info.last_logout_time == 0 ? LanguageManager.GetWord(1000866) : GuildUtil.GetTimeToNow((int)info.last_logout_time, true)));  
        // The callback is set again on every fill, because wrappers are recreated after each cache
        // clear.
        targetItem.callBack = OnItemClickHandler;
        // A recycled row may still carry the selection flag from the member it showed before. So
        // the flag is cleared and set again only if this row now shows _currentInfo, and
        // _currentItem then follows that row.
        if(_currentInfo != null)
        {
            targetItem.isSelected = false;
            if(_currentInfo == targetItem.info)
            {
                targetItem.isSelected = true;
                _currentItem = targetItem;
            }
        }
    }

    void InitGridScroller()
    {
        _gridScroll = GetGameObject("contentScroll").AddMissingComponent<GridScroller>();
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        // The currentItem object, deactivated in InitView, serves as the row template.
        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroll.Init(OnScrollChange);
    }
}
