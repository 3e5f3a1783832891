/*
 * Shows a fixed table read once from constant config 1210, drawn through a GridScroller with one
 * GuildPowerItem per visible row. It also has the same guild-list and leave buttons as the member
 * list. InitView parses ConstList into rows of strings, sets the grid's item count and wires the
 * buttons. OnScrollChange then fills each row the scroller shows. Nothing refreshes the table
 * after InitView.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using game_common.net_msg;
public class GuildPowerInfoView : BaseGuildView
{
    Button _guildListBtn;
    Button _leaveGuildBtn;


    GameObject _gridGo;
    GameObject _itemGo;
    BaseGuildItem _currentItem;
    Text _leaveBtnTxt;
    GridScroller _gridScroll;
    List<List<string>> _datalist;

    Dictionary<Transform, GuildPowerItem> _showItemDic = new Dictionary<Transform, GuildPowerItem>();

    public GuildPowerInfoView(GameObject go = null)
        : base(go)
    {

    }

    protected override void InitView()
    {
        base.InitView();
        _guildListBtn = GetComponent<Button>("clubListBtn");
        _leaveGuildBtn = GetComponent<Button>("leaveClubBtn");
        _guildListBtn.RaycastEnabled();
        _leaveGuildBtn.RaycastEnabled();
        _leaveBtnTxt = GetComponent<Text>("leaveClubBtn/Text");
        _gridGo = GetGameObject("contentScroll/grid");
        _itemGo = GetGameObject("currentItem");
        _itemGo.gameObject.SetActive(false);
        // FormatStr22DList turns ConstList into a list of string rows. Each whole row is later
        // passed to one GuildPowerItem.SetInfo.
        _datalist = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(1210).ConstList);
              
        InitGridScroller();
        // The row count is set only here, since the table data does not change while the view
        // exists.
        _gridScroll.UpdateItemCount(_datalist.Count, false);
        _guildListBtn.onClick.AddListener(OnGuildListBtnClickHandler);
        UIButton.Get(_guildListBtn.gameObject);
        _leaveGuildBtn.onClick.AddListener(OnLeaveGuildBtnClickHandler);
        UIButton.Get(_leaveGuildBtn.gameObject);
    }

    void OnGuildListBtnClickHandler()
    {
        ViewManager.Get<WndGuild>().type = GuildViewType.GuildList;
    }

    void OnLeaveGuildBtnClickHandler()
    {
        // Same rules as the member list's leave button. When GuildNum is above 1, a master gets a
        // message and a non-master confirms leaving; otherwise a sole member confirms dissolving.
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

    void OnScrollChange(Transform trans, int index)
    {
        GuildPowerItem item;
        // A wrapper is created once per row Transform and reused. Its GameObject is reassigned on
        // every fill, before SetInfo.
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new GuildPowerItem();
            _showItemDic.Add(trans, item);
        }
        GuildPowerItem targetItem = _showItemDic[trans];
        targetItem.gameObject = trans.gameObject;
        targetItem.SetInfo(_datalist[index]);       
    }

    void InitGridScroller()
    {
        GetGameObject("contentScroll").RaycastEnabled();
        _gridScroll = GetGameObject("contentScroll").AddMissingComponent<GridScroller>();
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroll.Init(OnScrollChange);
    }
}
