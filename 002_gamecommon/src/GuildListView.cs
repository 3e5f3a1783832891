/*
 * Drives the guild browsing page: it lists guilds from the model sorted by
 * GuildUtil.CompareWithGuildCombat, lets the player pick one to read its notice and join rule, and
 * offers apply, auto-apply, contact-leader, create, search and reset actions. The list comes from
 * _model.ReqGetGuildList, which this view calls with (0, "") for the full list, a number for an id
 * search or a text for a name search, and it is redrawn when the list update event fires. Apply,
 * auto-apply and create are disabled while the player's guild data says they are in a guild. The
 * reset button is visible only while the search box holds text, and the empty-list message depends
 * on it.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class GuildListView : BaseGuildView
{
    private Button _atuoApplyBtn;
    private Button _applyBtn;
    private Button _contactBtn;
    private Button _createBtn;
    private Button _searchBtn;
    private Text _purposeTxt;
    private Text _lvLimitTxt;

    private NoTeamIcon _noTeam;
    private InputFieldII _searchInput;
    private GameObject _gridGo;
    private GameObject _itemGo;
    
    /// <summary>
    /// Wrapper of the highlighted row; rows are recycled, so _currentInfo is what identifies the
    /// selection.
    /// </summary>
    private GuildInfoItem _currentItem;
    private GuildBriefDesc _currentInfo;
    /// <summary>
    /// Caches one wrapper per recycled row Transform; cleared whenever the list is replaced.
    /// </summary>
    private Dictionary<Transform, GuildInfoItem> _showItemDic = new Dictionary<Transform, GuildInfoItem>();

    private Button _resetBtn;
    private GridScroller _gridScroll;
    /// <summary>
    /// Points at _model.guildListInfos itself, not a copy.
    /// </summary>
    private List<GuildBriefDesc> _dataList;

    public GuildListView(GameObject go = null)
        : base(go)
    {

    }

    protected override void InitView()
    {
        base.InitView();
        _applyBtn = GetComponent<Button>("applyBtn");
        _atuoApplyBtn = GetComponent<Button>("autoApplyBtn");
        _contactBtn = GetComponent<Button>("contactBtn");
        _createBtn = GetComponent<Button>("createBtn");
        _searchBtn = GetComponent<Button>("searchBtn");

        _applyBtn.RaycastEnabled();
        _atuoApplyBtn.RaycastEnabled();
        _contactBtn.RaycastEnabled();
        _createBtn.RaycastEnabled();
        _searchBtn.RaycastEnabled("bg");
        GetGameObject("bgs/inputBg").RaycastEnabled();
        // Adds the custom input component if missing and wires its text and placeholder by path.
        _searchInput = UGUITools.AddMissingComponent<InputFieldII>(GetGameObject("InputField"));
        _searchInput.textComponent = GetComponent<Text>("InputField/Text");
        _searchInput.placeholder = GetComponent<Text>("InputField/Placeholder");
        _searchInput.textComponent.raycastTarget = true;
        _searchInput.placeholder.raycastTarget = true;

        _purposeTxt = GetComponent<Text>("txts/notice");
        _resetBtn = GetComponent<Button>("resetBtn");
        _resetBtn.RaycastEnabled();
        _gridGo = GetGameObject("contentScroll/grid");
        _itemGo = GetGameObject("contentItem");
        _itemGo.SetActive(false);
        _noTeam = new NoTeamIcon(GetGameObject("noTeamIcon"));

        // Search terms are capped at five characters.
        _searchInput.characterLimit = 5;
        _lvLimitTxt = GetComponent<Text>("txts/limitTxt");
        InitGridScroller();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        UIButton.Get(_applyBtn.gameObject)._onClick = OnApplyClickHandler;
        _atuoApplyBtn.onClick.AddListener(OnAutoApplyClickHandler);
        _contactBtn.onClick.AddListener(OnContantClickHandler);
        UIButton.Get(_contactBtn.gameObject);
        _createBtn.onClick.AddListener(OnCreateClickHandler);
        UIButton.Get(_createBtn.gameObject);
        _searchBtn.onClick.AddListener(OnSearchClickHandler);
        UIButton.Get(_searchBtn.gameObject);
        _resetBtn.onClick.AddListener(OnResetBtnClickHandler);
        UIButton.Get(_resetBtn.gameObject);
    }

    protected override void RegistEvent()
    {
        base.RegistEvent();
        EventManager.Regist(EventEnum.OnUpdateGuildList, UpdateListView);
        EventManager.Regist(EventEnum.OnSelfGuildDataUpdate, UpdateButtonState);
    }

    protected override void SendReq()
    {
        base.SendReq();
        // The initial request (0, "") asks for the unfiltered list, the same call reset makes.
        _model.ReqGetGuildList(0, "");
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventManager.UnRegist(EventEnum.OnUpdateGuildList, UpdateListView);
        EventManager.UnRegist(EventEnum.OnSelfGuildDataUpdate, UpdateButtonState);
    }

    protected override void ResetView()
    {
        base.ResetView();
        if (null != _gridScroll)
        {
            _gridScroll.Reset();
            _gridScroll.StopScrollMove();
        }

        if (_currentItem != null)
        {
            _currentItem.isSelected = false;
        }

        _currentItem = null;
        _currentInfo = null;
        // Clearing the search text together with hiding the reset button keeps the rule that reset
        // is shown only for a non-empty search.
        _searchInput.text = "";
        _resetBtn.gameObject.SetActive(false);
    }

    public override void OnShow()
    {
        base.OnShow();
        UpdateListView(null);
        UpdateButtonState(null);
        UpdateResetBtn();
    }

    public void UpdateListView(object obj)
    {
        _dataList = _model.guildListInfos;
        // Sorting _dataList sorts the model's list in place, since both names refer to the same
        // list.
        _dataList.Sort((x, y) => { return GuildUtil.CompareWithGuildCombat(x, y); });
        // Called before the scroller update so the empty message is in place even when there are
        // no rows.
        UpdateNoTeamIcon(_dataList.Count == 0);
        _showItemDic.Clear();

        // Passes true, so the scroll position is kept when a refreshed list arrives.
        _gridScroll.UpdateItemCount(_dataList.Count, true);
        // The notice and level texts are cleared on each refresh until a guild row is clicked
        // again.
        _purposeTxt.text = "";
        _lvLimitTxt.text = "";
    }

    private void UpdateNoTeamIcon(bool show)
    {
        if (!show)
        {
            _noTeam.isActive = false;
            return;
        }
        _noTeam.isActive = true;
        // Reads the reset button's current visibility: shown means the empty list is a search
        // result, hidden means no guilds at all, and each case gets its own message.
        if (_resetBtn.gameObject.activeInHierarchy)
        {
            _noTeam.text = LanguageManager.GetWord(1001016);
        }
        else
        {
            _noTeam.text = LanguageManager.GetWord(1001017);
        }
    }

    private void OnItemClickHandler(GuildInfoItem item)
    {

        // Clicking the already selected guild does nothing; the match is by reference to the list
        // entry.
        if (item.info == _currentInfo)
            return;

        if (_currentItem != null)
        {
            _currentItem.isSelected = false;
        }

        _currentItem = item;
        _currentItem.isSelected = true;
        _currentInfo = item.info as GuildBriefDesc;
        _purposeTxt.text = (_currentItem.info as GuildBriefDesc).guildBrief.bill_board;
        string txt = "";
        // auto_accept_join of 0 shows one fixed message; any other value shows a message filled
        // with auto_accept_join_level.
        if (_currentInfo.guildBrief.auto_accept_join == 0)
        {
            txt = LanguageManager.GetWord(6023);
        }
        else { txt = LanguageManager.GetWord(6022, _currentInfo.guildBrief.auto_accept_join_level); }
        _lvLimitTxt.text = txt;
    }

    private void UpdateResetBtn()
    {
        if (_searchInput.text == "")
        {
            _resetBtn.gameObject.SetActive(false);
            return;
        }
        _resetBtn.gameObject.SetActive(true);
    }

    private void UpdateButtonState(object obj)
    {
        // Apply, auto-apply and create are both disabled and greyed while in a guild; contact,
        // search and reset stay usable.
        bool state = _model.IsInGuildByData();
        _applyBtn.enabled = !state;
        UGUITools.SetGray(_applyBtn.gameObject, state);
        _atuoApplyBtn.enabled = !state;
        UGUITools.SetGray(_atuoApplyBtn.gameObject, state);
        _createBtn.enabled = !state;
        UGUITools.SetGray(_createBtn.gameObject, state);
    }

    private void OnAutoApplyClickHandler()
    {
        List<string> names = new List<string>();
        int count = 0;
        var config = ConfigManager.GetConfig<ConfigConstconfig>(1101);
        // The cap comes from const config 1101, with 50 used when that row is missing.
        var tempCount = config == null ? 50 : config.ConstValue;
        // Takes non-full guilds in list order until the cap is hit; for example, with a cap of 50
        // and 80 open guilds, only the first 50 names are sent.
        for (int i = 0; i < _model.guildListInfos.Count; i++)
        {
            if (!_model.guildListInfos[i].IsFull())
            {
                names.Add(_model.guildListInfos[i].guildBrief.guild_name);
                count++;
                if (count >= tempCount)
                {
                    break;
                }
            }
        }

        // The empty check runs before the cooldown check, so with nothing to apply for the player
        // sees the no-guild message instead.
        if(names.Count==0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9017));
            return;
        }

        if(CheckOptionInCd(OptionCDType.GuildAutoApply))
        {
            return;
        }

        // Sends every collected name in one request.
        _model.ReqApplyJoinGuild(names, 0);
        QuickTips.ShowMsg(6021);
    }

    private void OnApplyClickHandler(GameObject go)
    {
        // Rechecks membership here as well as through UpdateButtonState.
        if (_model.IsInGuildByData())
        {
            return;
        }
        if (_currentInfo != null)
        {
            if(CheckOptionInCd(OptionCDType.GuildApply))
            {
                return;
            }

            // Wraps the single selected guild name in a list so the same request as auto-apply can
            // be used.
            _model.ReqApplyJoinGuild(GuildUtil.Datas2StringList(_currentInfo.guildBrief.guild_name), 0);
            QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigLanguage>(9016).Descript);
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9010));
        }
    }

    private void OnContantClickHandler()
    {
        if (_currentInfo != null)
        {
            GuildBriefDesc info = _currentInfo;
            // Talking to yourself is refused when the player leads the selected guild.
            if (info.guildBrief.master_id == RoleModel.PlayerId)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(9025));
                return;
            }
            // Builds a friend entry from the guild's leader fields so the chat window can open a
            // conversation; the leader is marked online and the model id fills both modelid and
            // head_id.
            FriendItemInfo item = new FriendItemInfo();
            item.friendStruct.career = (byte)info.guildBrief.master_career;
            item.friendStruct.lvl = info.guildBrief.level;
            item.friendStruct.name = info.guildBrief.master_name;
            item.friendStruct.playerid = (uint)info.guildBrief.master_id;
            item.friendStruct.isonline = 1;
            item.friendStruct.modelid = info.guildBrief.master_model_id;
            item.friendStruct.head_id = info.guildBrief.master_model_id;
            UIManager.Instance.GetWndIntance<WndFriendNew>().TalkWithOther(item);
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9010));
        }
    }

    private void OnCreateClickHandler()
    {
        UIManager.Instance.ShowWnd<WndGuildPopUp>(new object[1] { GuildPopupType.CreateGuild});
    }

    private void OnResetBtnClickHandler()
    {
        // Asks for the unfiltered list again; the list redraws when the update event arrives.
        _model.ReqGetGuildList(0, "");
        _searchInput.text = "";
        UpdateResetBtn();
    }

    private void OnSearchClickHandler()
    {
        if (_searchInput.text == "")
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9031));
            return;
        }

        // A positive result is taken as seconds of cooldown left and goes into the message.
        int count = OptionCDManager.CheckOptionIsInCd(OptionCDType.GuildSearch);
        if (count > 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9032, count));
            return;
        }

        // The box is non-empty here, so this shows the reset button before the search is sent.
        UpdateResetBtn();
        InputFilterType type = GuildUtil.GetFilterType(_searchInput.text);
        // A numeric term searches by guild id and a text term searches by name; any other filter
        // type sends no request.
        switch (type)
        {
            case InputFilterType.Num: _model.ReqGetGuildList(int.Parse(_searchInput.text), ""); break;
            case InputFilterType.Str: _model.ReqGetGuildList(0, _searchInput.text); break;
        }
    }

    private void OnScrollChange(Transform trans, int index)
    {
        GuildInfoItem info;
        if (!_showItemDic.ContainsKey(trans))
        {
            info = new GuildInfoItem(trans.gameObject);
            _showItemDic.Add(trans, info);
        }

        GuildBriefDesc data = _dataList[index];
        GuildInfoItem item = _showItemDic[trans];
        item.Index = index;
        string combat = ModelManager.Get<BagModel>().ConvertCountToStringDesc(data.guildBrief.guild_combat);
        // Row columns are the 1-based rank from the sorted order, name, combat string, member
        // count string and leader name.
        item.SetInfo(data, GuildUtil.Datas2StringList(index+1,data.guildBrief.guild_name,combat, data.GetNumString(),data.guildBrief.master_name));
        item.clickCallback = OnItemClickHandler;
        if (_currentInfo != null)
        {
            // Only touched when a guild is selected; a reused row showing that guild becomes
            // _currentItem again.
            item.isSelected = false;
            if (_currentInfo == item.info)
            {
                item.isSelected = true;
                _currentItem = item;
            }
        }
    }

    private void InitGridScroller()
    {
        _gridScroll = UGUITools.AddMissingComponent<GridScroller>(GetGameObject("contentScroll"));
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroll.Init(OnScrollChange);
    }
}
