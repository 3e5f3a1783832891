/*
 * Drives the player's own team panel: the member slots plus the target, match, invite, formation,
 * leave and call buttons. InitView looks up child widgets by path, creates one SelfTeamMemeberItem
 * per member slot and takes the shared teamSelectView from WndTeamPanel. InitEvent wires the click
 * handlers and the formation red-point event. Team state comes from the inherited _model:
 * UpdateTeamInfo fills the slots by each player's index and grays out the captain-only buttons,
 * and UpdateTargetInfo refreshes the target, match and formation labels. A target chosen in
 * teamSelectView comes back through OnSelectTeamViewClose, which turns it into a level range and a
 * ReqSetTarget request.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;


public class SelfTeamView : BaseTeamSubView
{
    private Button _matchBtn;
    private Button _inviteBtn;
    private Button _targetBtn;
    private Button _formationBtn;

    private Text _targetTxt;
    private Text _matchBtnTxt;
    private Text _targetLvlTxt;
    private Text _formationTxt;

    /// <summary>
    /// Red point on the formation button, shown or hidden by OnFormationRedPointChange from
    /// FormationModel's flag.
    /// </summary>
    private GameObject _formatioRedPointGo;

    /// <summary>
    /// One item per slot, built in InitTeamItemList; slot i shows the TeamPlayer whose index is i.
    /// </summary>
    private List<SelfTeamMemeberItem> _selfTeamItemList = new List<SelfTeamMemeberItem>();
    private GameObject _targetMask;

    /// <summary>
    /// Selection panel shared with WndTeamPanel, so this view sets its callbacks again each time
    /// before showing it.
    /// </summary>
    private TeamSelectTargetView _teamSelectView;

    private Button _leftBtn;
    private Button _rightBtn;

    private Text _rightBtnTxt;

    private NormalToggleView _toggle;

    private GameObject _infoBtn;

    public SelfTeamView(GameObject go = null)
        : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();

        _matchBtn = GetComponent<Button>("matchBtn");
        _inviteBtn = GetComponent<Button>("inviteBtn");
        _targetBtn = GetComponent<Button>("targetBtn");

        _formationBtn = GetComponent<Button>("formationBtn");

        _targetTxt = GetComponent<Text>("targetTxt");

        // With blocksRaycasts off, clicks on the target text reach whatever lies beneath it
        // instead of stopping at the text.
        CanvasGroup targetText = UGUITools.AddMissingComponent<CanvasGroup>(_targetTxt.gameObject);
        targetText.blocksRaycasts = false;

        _matchBtnTxt = GetComponent<Text>("matchBtn/Text");
        _targetLvlTxt = GetComponent<Text>("targetLvlTxt");
        _targetLvlTxt.gameObject.SetActive(false);
        _formationTxt = GetComponent<Text>("formationBtn/Text");
        _formatioRedPointGo = GetGameObject("formationBtn/redPoint");
        _targetMask = GetGameObject("mask");

        _leftBtn = GetComponent<Button>("leftBtn");
        _rightBtn = GetComponent<Button>("rightBtn");

        _rightBtnTxt = GetComponent<Text>("rightBtn/Text");

        GameObject toggleGo = GetGameObject("toggle");
        // Created without an object, then the object is assigned; autoSelect is off and
        // OnToggleClick flips IsOn itself, only after its checks pass.
        _toggle = new NormalToggleView(OnToggleClick, null);
        _toggle.gameObject = toggleGo;
        _toggle.autoSelect = false;

        _infoBtn = GetGameObject("infoBtn");
        // The toggle and the info button both start hidden.
        _toggle.isActive = false;
        _infoBtn.SetActive(false);

        _teamSelectView = ViewManager.Get<WndTeamPanel>().teamSelectView;
        _teamSelectView.itemCallback = OnTaskItemClick;
        InitTeamItemList();
    }

    /// <summary>
    /// Task item currently highlighted in the selection panel, or null; it is cleared in
    /// OnSelectTeamViewClose once a target is chosen.
    /// </summary>
    private BaseTeamTaskItem _currentItem = null;

    /// <summary>
    /// Clicking the highlighted item flips its selection; clicking another item deselects the old
    /// one and selects the new one. Example: click A (A on), click A (A off, still current), click
    /// B (A off, B on).
    /// </summary>
    private void OnTaskItemClick(BaseTeamTaskItem item)
    {
        if (item == _currentItem)
        {
            _currentItem.isSelect = !_currentItem.isSelect;
        }
        else
        {
            if (_currentItem != null)
            {
                _currentItem.isSelect = false;
            }
            _currentItem = item;
            _currentItem.isSelect = true;
        }

        // Only an item that ends up selected and has LevelSelect entries opens the level picker,
        // so deselecting an item never opens it.
        if (item.activeInfo.LevelSelect != null && item.activeInfo.LevelSelect.Count > 0 && item.isSelect)
        {
            _teamSelectView.ShowTargetView(item, SelectLevelCallback);
        }
    }

    public override void OnShow()
    {
        base.OnShow();
        // The toggle is reset to off each time the view is shown, before the buttons are
        // refreshed.
        _toggle.IsOn = false;
        UpdateBtns();
    }

    /// <summary>
    /// While error code entry 4084 exists in config, its text is shown and the toggle is left
    /// unchanged; during matching a tip is shown instead. Otherwise IsOn is flipped and the new
    /// state is kept in the static TeamModel.lastAutoCrossState.
    /// </summary>
    private void OnToggleClick(NormalToggleView toggle)
    {
        ConfigErrorcode error = null;
        error = ConfigManager.GetConfig<ConfigErrorcode>(4084);
        if (error != null)
        {
            //report error
            QuickTips.ShowMsg(error.ErrorStr);
            return;
        }

        if (_model.IsTeamMatching())
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002139));
            return;
        }

        toggle.IsOn = !toggle.IsOn;

        TeamModel.lastAutoCrossState = toggle.IsOn;
    }


    /// <summary>
    /// Stops at once when ThreeRewardModel's IsReqExitTaskCreateMem is true. Otherwise it asks for
    /// confirmation with word 40380, or 4038 in a battle scene whose map has iswild other than 1,
    /// and leaves the team through ReqLeaveTeam(null) on confirm.
    /// </summary>
    private void OnLeftBtnClickHandler()
    {
        if (ModelManager.Get<ThreeRewardModel>().IsReqExitTaskCreateMem())
        {
            return;
        }
        
        string content = LanguageManager.GetWord(40380);
        ConfigMapconfig map = ConfigManager.GetConfig<ConfigMapconfig>(SceneControl.CurScene.SceneId);
        // map.iswild is read only when IsInBattleScene is true, because of the short-circuit &&.
        if (SceneControl.IsInBattleScene && map.iswild != 1)
        {
            content = LanguageManager.GetWord(4038);
        }

        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1002147), content, () =>
            {
                ModelManager.Get<TeamModel>().ReqLeaveTeam(null);
            }, null, 0, 0, ConfirmTickType.Cancel);

        //临时离开要有提示
        if (SceneControl.IsInSecretAreaActScene)
        {
            // Members without partners, minus those who left temporarily. Example: 4 - 1 = 3 picks
            // 90012; 2 - 1 = 1 picks 90011.
            int teamCount = ModelManager.Get<TeamModel>().GetTeamCountWithoutPartner() - ModelManager.Get<TeamModel>().GetLeaveFromTeamNum();
            int desInfo = teamCount > 1 ? 90012 : 90011;
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042),
                LanguageManager.GetWord(desInfo),
                () =>
                {
                    ModelManager.Get<TeamModel>().ReqLeaveTeam(null);
                }, null, 0, 0, ConfirmTickType.Cancel);
        }
    }

    /// <summary>
    /// A captain needs a target (targetId 0 gives tip 4044) and no TeamCall cooldown, then
    /// broadcasts the target through ReqAutoSendMessage. A member under the CallLeader cooldown
    /// sees errorcode 1080004 formatted with the remaining time; otherwise, when in the team, a
    /// team chat message naming the target is posted.
    /// </summary>
    private void OnRightBtnClickHandler()
    {
        if (_model.IsCaptain)
        {
            if (_model.teamTargetInfo.targetId == 0)
            {
                //缺少队伍目标信息，无法召集
                QuickTips.ShowMsg(LanguageManager.GetWord(4044));
                return;
            }

            int cd = OptionCDManager.CheckOptionIsInCd(OptionCDType.TeamCall, 0u);
            if (cd > 0)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(14087));
                return;
            }

            _model.ReqAutoSendMessage(_model.teamTargetInfo.targetId, true);
            QuickTips.ShowMsg(LanguageManager.GetWord(1002148));
        }
        else
        {
            int remainTime = OptionCDManager.CheckOptionIsInCd(OptionCDType.CallLeader, 0u);
            if (remainTime > 0)
            {
                ConfigErrorcode errorData = ConfigManager.GetConfig<ConfigErrorcode>(1080004);
                if (errorData == null)
                {
                    Log.LogError(new object[] { string.Format("Errorcode表中不存在ID为{0}的数据！", 1080004) });
                    return;
                }

                UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(string.Format(errorData.ErrorStr, remainTime));

                return;
            }

            if (_model.IsInTeam())
            {
                // The literal is kept when no activity matches; if several match, the last one in
                // the list wins.
                string targetName = "日常活动";
                List<ConfigBase> datas = TeamUtil.GetActivityList();
                for (int i = 0; i < datas.Count; i++)
                {
                    // The `as` cast gives null for any entry that is not a ConfigActivity, and
                    // config.ID is read without a null check.
                    ConfigActivity config = datas[i] as ConfigActivity;
                    if (config.ID == _model.teamTargetInfo.targetId)
                    {
                        targetName = config.Name;
                    }
                }

                ChatLinkRequestInfo requestInfo = new ChatLinkRequestInfo();
                requestInfo.channel = (int) ChatModel.ChatChannel.Team;
                requestInfo.content = string.Format(LanguageManager.GetWord(730004), targetName);
                ChatModel chatModel = ModelManager.Get<ChatModel>();
                chatModel.OnMsgTeamChatRequest(requestInfo, 0);
            }
        }
    }

    /// <summary>
    /// Does nothing when not in a team. Captains get label 4008 and members word 730003; the right
    /// button is shown in both cases and is never hidden here.
    /// </summary>
    private void UpdateBtns()
    {
        if (_model.IsNotInTeam())
            return;

        if (_model.IsCaptain)
        {
            _rightBtn.gameObject.SetActive(true);
            _rightBtnTxt.text = ConfigManager.GetConfig<ConfigLanguage>(4008).Descript;
        }
        else if (_model.IsInTeam())
        {
            _rightBtn.gameObject.SetActive(true);
            _rightBtnTxt.text = LanguageManager.GetWord(730003);
        }
    }

    public void SelectLevelCallback(int id, int level)
    {
    }

    /// <summary>
    /// Clicking the mask opens target selection like the target button does; the info button shows
    /// word 109004 as a wrapped, left-aligned tip.
    /// </summary>
    protected override void InitEvent()
    {
        base.InitEvent();
        _matchBtn.onClick.AddListener(OnMatchBtnClickHandler);
		UIButton.Get(_matchBtn.gameObject);
        _inviteBtn.onClick.AddListener(OnInviteBtnClickHandler);
		UIButton.Get(_inviteBtn.gameObject);
        _targetBtn.onClick.AddListener(OnTargetBtnClickHandler);
		UIButton.Get(_targetBtn.gameObject);

        _formationBtn.onClick.AddListener(OnOpenFormationPanel);
		UIButton.Get(_formationBtn.gameObject);

		EventManager.Regist(EventEnum.OnTeamFormationRedPointChange, OnFormationRedPointChange);

        UIEventListener.Get(_targetMask)._onClick = OnTargetGoClick;

        _leftBtn.onClick.AddListener(OnLeftBtnClickHandler);
		UIButton.Get(_leftBtn.gameObject);
        _rightBtn.onClick.AddListener(OnRightBtnClickHandler);
		UIButton.Get(_rightBtn.gameObject);

        UIButton.Get(_infoBtn)._onClick = go =>
        {
            ViewManager.Get<WndTip>().Show(LanguageManager.GetWord(109004), HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);
        };
    }

    /// <summary>
    /// Expects children teamGrid/item0 to item(TEAM_MEMBER_TOPLIMIT-1) under the view; each is
    /// wrapped and activated.
    /// </summary>
    private void InitTeamItemList()
    {
        for (int i = 0; i < GlobalDefine.TEAM_MEMBER_TOPLIMIT; i++)
        {
            GameObject item = GetGameObject(string.Format("teamGrid/item{0}", i));
            SelfTeamMemeberItem memberItem = new SelfTeamMemeberItem(item);
            memberItem.isActive = true;

            _selfTeamItemList.Add(memberItem);
        }
    }

    /// <summary>
    /// Captain only. The same button cancels matching while it runs and otherwise asks for auto
    /// match with argument 0.
    /// </summary>
    private void OnMatchBtnClickHandler()
    {
        if (_model.IsCaptain == false)
        {
            return;
        }

        if (_model.IsTeamMatching())
        {
            _model.ReqCanelTeamMatch();
        }
        else
        {
            _model.ReqTeamAutoMatch(0);
        }
    }

    /// <summary>
    /// The menu sits just under the button: y = localPosition.y - height/2 - 5, so y 0 and height
    /// 60 give -35. The friend invite is always listed; the guild invite only when the player is in
    /// a guild.
    /// </summary>
    private void OnInviteBtnClickHandler()
    {
        RectTransform rt = _inviteBtn.GetComponent<RectTransform>();
        float x = rt.localPosition.x;
        float y = rt.localPosition.y - rt.sizeDelta.y / 2f - 5;
        List<MenuBtnInfo> btns = new List<MenuBtnInfo>(2);
        btns.Add(TeamUtil.TeamInviteFriendHandler);
        if (ModelManager.Get<GuildModel>().IsInGuildByGuildId())
        {
            btns.Add(TeamUtil.TeamInviteGuildHandler);
        }

        UIManager.Instance.ShowWnd<WndButtonsMenu>(null, btns, x, y);
    }

    private void OnTargetGoClick(GameObject go)
    {
        OnTargetBtnClickHandler();
    }

    /// <summary>
    /// Captain only. While matching, text 4012 is shown instead. Otherwise the shared panel gets
    /// the mask's RectTransform as filter area, a cleared filter and this view's callbacks, and
    /// opens on the current target id.
    /// </summary>
    private void OnTargetBtnClickHandler()
    {
        if (_model.IsCaptain == false)
        {
            return;
        }

        if (_model.IsTeamMatching())
        {
            QuickTips quickTips = UIManager.Instance.ShowWnd<QuickTips>();
            ConfigLanguage dataLanguage = ConfigManager.GetConfig<ConfigLanguage>(4012);
            quickTips.ShowMessage(dataLanguage.Descript);
        }
        else
        {
            _teamSelectView._filterRt = (_targetMask.GetComponent<RectTransform>());
            _teamSelectView.ClearFilter();
            _teamSelectView.itemCallback = OnTaskItemClick;
            _teamSelectView.CloseCallback = OnSelectTeamViewClose;
            _teamSelectView.Show(_model.teamTargetInfo.targetId);
        }

    }

    /// <summary>
    /// -1 means nothing was chosen: no request is sent and the highlighted item is kept. With a
    /// null config the range is 0 to 100, from GetMinLevel and GetMaxLevel.
    /// </summary>
    private void OnSelectTeamViewClose()
    {
        int selectId = _teamSelectView.GetSelectMatchTarget();

        if (selectId == -1)
        {
            return;
        }
        ConfigActivity config = ConfigManager.GetConfig<ConfigActivity>(selectId);

        int maxLevel = GetMaxLevel(config);
        int minLevel = GetMinLevel(config);

        if (config == null)
        {
            _model.ReqSetTarget(selectId, minLevel, maxLevel);
        }
        else
        {
            _model.ReqSetTarget(selectId, minLevel, maxLevel);
        }

        if (_currentItem != null)
        {
            _currentItem.isSelect = false;
            _currentItem = null;
        }
    }


    /// <summary>
    /// When activity2LevelDic holds a non-zero offset for the activity, the minimum is
    /// max(cfg.MinLevel, player level - offset). Example: MinLevel 30, level 50, offset 10 gives
    /// 40.
    /// </summary>
    private int GetMinLevel(ConfigActivity cfg)
    {
        if (cfg == null)
        {
            return 0;
        }
        bool value = TeamTargetLevelView.activity2LevelDic.ContainsKey(cfg.ID);
        if (value && TeamTargetLevelView.activity2LevelDic[cfg.ID] != 0)
        {
            return Mathf.Max(cfg.MinLevel, RoleControl.SelfData.SyncData.player.level - TeamTargetLevelView.activity2LevelDic[cfg.ID]);
        }
        return cfg.MinLevel;
    }

    /// <summary>
    /// Mirror of GetMinLevel: min(cfg.MaxLevel, player level + offset), so MaxLevel 80, level 50,
    /// offset 10 gives 60. A null config gives 100, the value GetTargetName treats as having no
    /// range.
    /// </summary>
    private int GetMaxLevel(ConfigActivity cfg)
    {
        if (cfg == null)
        {
            return 100;
        }
        bool value = TeamTargetLevelView.activity2LevelDic.ContainsKey(cfg.ID);
        if (value && TeamTargetLevelView.activity2LevelDic[cfg.ID] != 0)
        {
            return Mathf.Min(cfg.MaxLevel, RoleControl.SelfData.SyncData.player.level + TeamTargetLevelView.activity2LevelDic[cfg.ID]);
        }
        return cfg.MaxLevel;
    }

    /// <summary>
    /// Switches away from the popup-layer window that needs a background and opens WndFormation.
    /// </summary>
    private void OnOpenFormationPanel()
    {
        WndBase.SwitchWnd(WndBase.GetOpenWnd(UIConfig.UILayer.popup, WndType.NeedBg), ViewManager.Get<WndFormation>(), false);
    }

    /// <summary>
    /// obj is not read. The slots are refreshed from selfTeamPlayerList, then the right button.
    /// </summary>
    public void UpdateTeamInfo(object obj)
    {
        SetTeamMembersInfo(_model.selfTeamPlayerList, true);
        UpdateBtns();
    }

    public void UpdateTargetInfo()
    {
        ConfigLanguage waText = ConfigManager.GetConfig<ConfigLanguage>(4005);
        ConfigLanguage noneText = ConfigManager.GetConfig<ConfigLanguage>(4006);
        // Prefix 4005 followed by "none" text 4006 when targetId is 0, otherwise by the target
        // name.
        _targetTxt.text = waText.Descript + (_model.teamTargetInfo.targetId == 0 ? noneText.Descript : GetTargetName());
        UpdateMatchBtnTxt();
        UpdateFormationBtnTxt();
    }

    private string GetTargetName()
    {
        ConfigActivity config = ConfigManager.GetConfig<ConfigActivity>(_model.teamTargetInfo.targetId);
        //不存在此目标信息，返回“无目标”
        if (config == null)
        {
            ConfigLanguage noneText = ConfigManager.GetConfig<ConfigLanguage>(4006);
            return noneText.Descript;
        }
        //考虑到名称太长传输数据过大，所以只传id，通过id拿名称特效
        if (config.LevelSelect != null && config.LevelSelect.Count > 0 && _model.teamTargetInfo.maxLevel != 100)
        {
            return string.Format(LanguageManager.GetWord(1002149), config.Name, _model.teamTargetInfo.minLevel, _model.teamTargetInfo.maxLevel);
        }

        return config.Name;
    }

    private void UpdateMatchBtnTxt()
    {
        if (_model.IsTeamMatching())
        {
            _matchBtnTxt.text = ConfigManager.GetConfig<ConfigLanguage>(4003).Descript;
        }
        else
        {
            // The idle label formats text 4004 with the value of const 3002.
            _matchBtnTxt.text = string.Format(ConfigManager.GetConfig<ConfigLanguage>(4004).Descript, ConfigManager.GetConfig<ConfigConstconfig>(3002).ConstValue);
        }
    }

    private void UpdateFormationBtnTxt()
    {
        // Formation id 0 means none: type 0 and word 1002150. Otherwise the config name is
        // followed by the character that typeToChineseChar gives for its WuXingType.
        int type = _model.formationId == 0 ? 0 : ConfigManager.GetConfig<ConfigFormationconfig>(_model.formationId).WuXingType;
        string targetName = _model.formationId == 0 ? LanguageManager.GetWord(1002150) : (ConfigManager.GetConfig<ConfigFormationconfig>(_model.formationId).Name + FormationUtil.typeToChineseChar[type]);
        _formationTxt.text = targetName;
    }

    /// <summary>
    /// Returns early on a null list. Slots are matched by TeamPlayer.index, not by list position:
    /// players with index 0 and 2 fill slots 0 and 2, and every other slot is cleared and hidden.
    /// The captain-only buttons are updated afterwards.
    /// </summary>
    private void SetTeamMembersInfo(List<TeamPlayer> teamPlayers, bool updateNum)
    {
        if (teamPlayers == null)
            return;

        TeamPlayer playerWithIndex;

        for (int i = 0; i < _selfTeamItemList.Count; i++)
        {
            playerWithIndex = teamPlayers.Find(delegate(TeamPlayer tempPlayer)
            {
                return tempPlayer.index == i;
            });

            if (playerWithIndex == null)
            {
                _selfTeamItemList[i].Clear();
                _selfTeamItemList[i].isActive = false;
            }
            else
            {
                _selfTeamItemList[i].SetInfo(playerWithIndex);
                _selfTeamItemList[i].isActive = true;
            }
        }

        UpdateButtons();
    }

    /// <summary>
    /// Non-captains get the target and match buttons grayed and disabled; captains get them enabled
    /// again.
    /// </summary>
    private void UpdateButtons()
    {
        if (_model.IsCaptain == false)
        {
            UGUITools.SetGray(_targetBtn.gameObject, true);
            UGUITools.SetGray(_matchBtn.gameObject, true);

            _targetBtn.enabled = false;
            _matchBtn.enabled = false;
        }
        else
        {
            UGUITools.SetGray(_targetBtn.gameObject, false);
            UGUITools.SetGray(_matchBtn.gameObject, false);

            _targetBtn.enabled = true;
            _matchBtn.enabled = true;
        }
    }

    /// <summary>
    /// Shows the first count slots and hides the rest; the list holds TEAM_MEMBER_TOPLIMIT items
    /// from InitTeamItemList.
    /// </summary>
    private void UpdateItemNums(int count)
    {
        for (int i = 0; i < GlobalDefine.TEAM_MEMBER_TOPLIMIT; i++)
        {
            if (i < count)
            {
                _selfTeamItemList[i].isActive = true;
            }
            else
            {
                _selfTeamItemList[i].isActive = false;
            }
        }
    }

    /// <summary>
    /// Each slot's content is cleared, but the items stay in the list.
    /// </summary>
    public override void OnDispose()
    {
        base.OnDispose();

        for (int i = 0; i < _selfTeamItemList.Count; i++)
        {
            _selfTeamItemList[i].Clear();
        }
    }

    /// <summary>
    /// The event argument is ignored; the current state is read from FormationModel each time.
    /// </summary>
    void OnFormationRedPointChange(object obj)
    {
        if(_formatioRedPointGo != null)
        {
            var model = ModelManager.Get<FormationModel>();
            _formatioRedPointGo.SetActive(model.formationRedPoint.isShowRedPoint);
        }
    }
}
