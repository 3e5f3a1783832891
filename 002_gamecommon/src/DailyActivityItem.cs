/*
 * Binds one row of the daily activity list to a ConfigDailyactivites entry and keeps its labels,
 * badges, red point and buttons in step with several models. SetData fills counts, icon and the
 * done or open state and sets _canAcc, which SetOpenTimeState, UpdateState, Update and the click
 * handler then depend on. Button graying joins the row's own btnIsGray with the cross-server rule
 * in SetAccBtnGray. A static pvp_tips flag, shared by every row, is refreshed by arena responses
 * and drives the red point of activity 2.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class DailyActivityItem {
    /// <summary>
    /// Static, so every row shares one arena hint. The arena event handlers set it, and only
    /// activity 2's red point reads it.
    /// </summary>
    private static bool pvp_tips;

    private AsyncPVPModel _model;
    public GameObject gameObject;
    private int _index;
    private UIButton _acceptBtn;
    private UIButton btnCom;
    protected Text _nameTxt;
    protected Text _lblCount;

    protected Text _lblType;
    protected IconHelper _roleIcon;
    private IconHelper _imgDouble;
    protected Image _redIcon;
    protected Image _roleImg;
    private GameObject bgComp, conStateTime;
    private Text _lblTime, _lblKQ;
    private Text lvlTitle, nameTitle;
    private Text lblBtn;
    private GameObject tuijian;
    private GameObject _redPointGo;
    private ConfigDailyactivites configDailyactivity;
    /// <summary>
    /// True while the activity still has attempts left or is in progress. It gates clicks, the
    /// double badge and the later branches of SetOpenTimeState.
    /// </summary>
    private bool _canAcc;
    private bool isCrossServer;
    /// <summary>
    /// Row-local gray reason (no guild, or no ghost catches left), combined with the cross-server
    /// rule in SetAccBtnGray.
    /// </summary>
    private bool btnIsGray;


    public DailyActivityItem(GameObject _gameObject ,int index) {
        gameObject = _gameObject;
        _index = index;
        Init();
    }

    private void Init() {
        _model = ModelManager.Get<AsyncPVPModel>();
        EventManager.Regist(EventEnum.onMsgRespArenaGetAward, OnMsgRespArenaGetAward);
        EventManager.Regist(EventEnum.OnMsgArenaInfoResponse, OnMsgArenaInfoResponse);
        EventManager.Regist(EventEnum.OnBuyVipPrivligeRespose, OnMsgArenaInfoResponse);
        // Requests arena info so the shared hint is filled when the response event arrives.
        _model.RequestMsgReqArenaInfo();

        _acceptBtn = UGUITools.Find(gameObject, "acceptBtn").AddComponent<UIButton>();
        lblBtn = UGUITools.GetComponent<Text>(gameObject, "acceptBtn/Text");

        lvlTitle = UGUITools.GetComponent<Text>(gameObject, "texts/nameTitle");
        nameTitle = UGUITools.GetComponent<Text>(gameObject, "texts/lvlTitle");

        _nameTxt = UGUITools.GetComponent<Text>(gameObject, "texts/lblName");
        _lblCount = UGUITools.GetComponent<Text>(gameObject, "texts/lblType");
        _lblType = UGUITools.GetComponent<Text>(gameObject, "texts/lblCount");


        _roleImg = UGUITools.GetComponent<Image>(gameObject, "icons/roleIcon");
        _roleIcon = new IconHelper(_roleImg);
        _imgDouble = new IconHelper(gameObject.Search<Image>("imgDouble"), false);

        _redIcon = UGUITools.GetComponent<Image>(gameObject, "icons/icon");
        _redIcon.gameObject.SetActive(false);


        tuijian = UGUITools.Find(gameObject, "tuijian");
        
        _redPointGo = UGUITools.Find(gameObject, "acceptBtn/redPoint");
        _redPointGo.SetActive(false);

        conStateTime = UGUITools.Find(gameObject, "lblState");
        _lblTime = UGUITools.GetComponent<Text>(gameObject, "lblState/lblState");
        _lblKQ = UGUITools.GetComponent<Text>(gameObject, "lblState/lblStateDesc");

        bgComp = UGUITools.Find(gameObject, "bgComp");
        btnCom = UGUITools.Find(gameObject, "bgComp/btn").AddComponent<UIButton>();
        btnCom.gameObject.SetActive(false);
        UGUITools.GetComponent<Text>(gameObject, "bgComp/btn/Text").text = LanguageManager.GetWord(1000535);

        _acceptBtn._onClick = OnAcceptBtnClickHandler;
        btnCom._onClick = OnComBtnClickHandler;
        // A click anywhere on the row goes through the same checks as the accept button.
        UIEventListener.Get(gameObject)._onClick = OnAcceptBtnClickHandler;
        _roleIcon.SetClickEvent((go) =>
        {
            OnClickHandler(go);
        });
    }

    /// <summary>
    /// Returns true only for ids 2 and 20, which keeps those ids out of the count-based red point.
    /// </summary>
    private bool IsExpect(int id)
    {
        int[] ar = new int[] { 2, 20 };
        foreach (int item in ar)
        {
            if (item == id)
            {
                return true;
            }
        }
        return false;
    }

    public void Update() {
        if (_redPointGo != null && configDailyactivity != null)
        {
            DailyActivitesModel dModel = ModelManager.Get<DailyActivitesModel>();
            bool isFinish = dModel.CheckActStateIsRed(configDailyactivity.ID);
            bool isIn = dModel.IsInActivityTime(configDailyactivity.ID);
            bool isNotShow = dModel.IsNotShowRed(configDailyactivity.ID);
            // Activities whose type name maps to index 1 light the red point by remaining count;
            // the others light it by time and finished state.
            if (DailyActivitesUtil.GetIndexByTypeName(configDailyactivity.LargeTypeName) == 1)
            {
                int actCount = ModelManager.Get<DailyActivitesModel>().GetActvityCount(configDailyactivity.ID);
                // MaxCount of -1 or less, or 999 or more, means unlimited, so the red point stays
                // off; the 10000 written by SetData also lands there. For example, MaxCount 3 with
                // 2 done, in time and not suppressed, shows the red point.
                if (configDailyactivity.MaxCount > -1 && configDailyactivity.MaxCount < 999)
                {
                    if (configDailyactivity.ID == 2)
                    {
                        // Activity 2 uses the shared arena hint instead of counts.
                        _redPointGo.SetActive(pvp_tips);
                    }
                    else
                    {
                        _redPointGo.SetActive(isIn && !isNotShow && actCount < configDailyactivity.MaxCount && !IsExpect(configDailyactivity.ID));
                    }
                    
                }
                else
                {
                    _redPointGo.SetActive(false);
                }
                
            }
            else
            {
                _redPointGo.SetActive(isIn && !isNotShow && !isFinish);

            }
        }

        if (configDailyactivity != null)
        {
            // Activity 42 is re-rendered through SetData on each Update while _canAcc holds and
            // its count is above zero. SetData clears _canAcc once the count reaches the total,
            // which stops the repeat.
            if (configDailyactivity.ID == 42)
            {
                int actCount = ModelManager.Get<DailyActivitesModel>().GetActvityCount(configDailyactivity.ID);
                if (actCount > 0 && bgComp != null && _canAcc)
                {
                    SetData(configDailyactivity);
                }
            }
        }


    }

    public void UpdateDoubleActivity()
    {
        if (configDailyactivity != null && gameObject.activeSelf )
        {
            // Only activity 8 has a double state, and hidden rows are skipped.
            if (configDailyactivity.ID == 8)
            {
                SetDoubleCatchGhost();
            }
        }
    }
    public void UpdateState(int actId,int state)
    {
        if (configDailyactivity != null && gameObject.activeSelf)
        {
            if (configDailyactivity.ID == actId)
            {
                // A finished state shows the done overlay and blocks accepting, and a doing state
                // hides it and allows accepting. Any other state leaves both as they were.
                if (state == (int)BackActivityState.BAS_FINISH)
                {
                    bgComp.SetActive(true);
                    CheckBtnCom(actId);
                    _canAcc = false;
                }
                else if (state == (int)BackActivityState.BAS_DOING)
                {
                    bgComp.SetActive(false);
                    _canAcc = true;
                }
                int actCount = ModelManager.Get<DailyActivitesModel>().GetActvityCount(actId);

                // The total is the config max plus VIP-bought attempts; for example, max 5 with 2
                // bought and 3 done shows 3/7. After SetData has set an unlimited MaxCount to
                // 10000, this takes the unlimited branch.
                int totalCount = configDailyactivity.MaxCount + ModelManager.Get<VIPModel>().GetAcitivityMaxVipBuyTime(actId);
                if (configDailyactivity.MaxCount <= -1 || configDailyactivity.MaxCount >= 999)
                {
                    _lblCount.text = LanguageManager.GetWord(1000537);
                }
                else
                {
                    _lblCount.text = actCount + "/" + totalCount;
                }

            }
        }
    }

    public void ChangeLimitLv(int ltv)
    {
        if (configDailyactivity != null && gameObject.activeSelf)
        {
            if (configDailyactivity.ID == 22)
            {
                int level = ModelManager.Get<PloughModel>().CurAwardLv;
                // Shows the next award level, capped at 12: level 5 shows 6, and level 12 stays
                // 12.
                level = level < 12 ? level + 1 : level;
                _lblType.text = level + LanguageManager.GetWord(1000536);
            }
        }
    }

    public void SetCrossServerState(bool isCross)
    {
        isCrossServer = isCross;
        // Only activities forbidden on cross server gray the row and overlay; others are reset to
        // normal before the accept button is recomputed.
        if (configDailyactivity != null && configDailyactivity.CrossSForbiden == true)
        {
            UGUITools.SetGray(gameObject, isCrossServer);
            UGUITools.SetGray(bgComp, isCrossServer);
        }
        else
        {
            UGUITools.SetGray(gameObject, false);
            UGUITools.SetGray(bgComp, false);
        }
        SetAccBtnGray();
    }

    private void SetAccBtnGray()
    {
        if (_acceptBtn != null)
        {
            UGUITools.SetGray(_acceptBtn.gameObject, btnIsGray || (isCrossServer && configDailyactivity != null && configDailyactivity.CrossSForbiden == true));
        }
    }

    public void SetData(ConfigDailyactivites data) {
        configDailyactivity = data;
        _nameTxt.text = data.Name;
        
        tuijian.SetActive(data.IsRecommend);

        string str = "";
        int actCount = ModelManager.Get<DailyActivitesModel>().GetActvityCount(data.ID);
        // totalCount is recomputed below once MaxCount is overwritten for unlimited activities.
        int totalCount =  data.MaxCount + ModelManager.Get<VIPModel>().GetAcitivityMaxVipBuyTime(data.ID);
        str = totalCount.ToString();
        // For unlimited activities, MaxCount is rewritten to 10000 on the passed config object
        // itself, so later checks in this class take the unlimited path. The label then shows the
        // unlimited word instead of a fraction.
        if (data.MaxCount <= -1 || data.MaxCount >= 999)
        {
            data.MaxCount = 10000;
            totalCount = data.MaxCount + ModelManager.Get<VIPModel>().GetAcitivityMaxVipBuyTime(data.ID);
            str = LanguageManager.GetWord(1000537);
        }

        // Clamps the done count to the total so the label never shows, for example, 9/7.
        actCount = actCount > totalCount ? totalCount : actCount;

        if (data.MaxCount >= 999)
        {
            _lblCount.text = str;
        }
        else
        {
            _lblCount.text = actCount + "/" + totalCount;
        }

        if(data.ID == 22)
        {
            int level = ModelManager.Get<PloughModel>().CurAwardLv;
            level = level < 12 ? level + 1 : level;
            _lblType.text = level + LanguageManager.GetWord(1000536);
        }
        else
        {
            _lblType.text = GetDailyNum(data.ID);
        }
        // Reaching the total shows the done overlay, except for ids 35 and 22, which stay
        // acceptable at any count.
        if (actCount >= totalCount && data.ID != 35 && data.ID != 22)
        {
            bgComp.SetActive(true);
            CheckBtnCom(data.ID);
            _canAcc = false;
        }
        else
        {
            bgComp.SetActive(false);
            _lblCount.gameObject.SetActive(true);
            nameTitle.gameObject.SetActive(true);
            _canAcc = true;
        }

        _imgDouble.SetVisible(false);
        CommonActivityModel cmn = ModelManager.Get<CommonActivityModel>();
        // The copy-double badge wins over exp-double, and neither shows once the activity is done.
        if (_canAcc == true && cmn.ShouldActivityShowCopyDouble(data.ID) == true)
        {
            _imgDouble.SetIcon("ui/commonactivity", "tyhd_25", false);
            _imgDouble.SetVisible(true);
        }
        else if (_canAcc == true && cmn.ShouldActivityShowExpDouble(data.ID) == true)
        {
            _imgDouble.SetIcon("ui/commonactivity", "tyhd_24", false);
            _imgDouble.SetVisible(true);
        }

        // Runs after _canAcc is set, because SetOpenTimeState returns early when it is false.
        SetOpenTimeState();
        if(!string.IsNullOrEmpty(data.Icon)) {
            // For icon formats, "a.b" loads ui/a_b, "a/b" loads b from ui/a, and any other string
            // loads itself from ui/guideii.
            string[] ss = data.Icon.Split('.');
            string modleName = "guideii";
            string iconName = data.Icon;
            if (ss.Length == 2)
            {
                modleName = ss[0];
                iconName = ss[1];
                _roleIcon.SetIcon("ui/" + modleName + "_" + iconName);
            }
            else
            {
                ss = data.Icon.Split('/');
                if (ss.Length == 2)
                {
                    _roleIcon.SetIcon("ui/" + ss[0] , ss[1]);
                }
                else
                {
                    _roleIcon.SetIcon("ui/" + modleName , iconName);
                }
            }
        }
        // The row is renamed with its id, for example item_22.
        gameObject.name = "item_" + data.ID;
    }

    protected void OnLoaded(Object obj , string p)
    {
       
    }

    private string GetDailyNum(int actId)
    {
        // Returns earned over total vigor from the first shown vigor entry for this activity. For
        // example, value 10, 4 times plus 1 bought, and 3 done gives 30/50. With no match or a
        // zero value it returns word 1000313.
        List<ConfigBase> allDailCfg = ConfigManager.GetConfigs<ConfigVigorachieveconfig>();
        SyncMap temp = RoleControl.SelfData.SyncData.player.vigorachievemap;
        ConfigVigorachieveconfig item = null;
        for (int i = 0; i < allDailCfg.Count; ++i)
        {
            item = allDailCfg[i] as ConfigVigorachieveconfig;
            if (item.IsShow == 1 && item.ActivityId == actId)
            {
                // A missing sync map or key counts as zero done.
                object doneValue = temp != null ? temp.GetValue(item.VigorType) : 0;      // 该玩家已做次数
                int playerCircle = doneValue == null ? 0 : (int)doneValue;
                int maxCircle = item.Times + ModelManager.Get<VIPModel>().GetAcitivityMaxVipBuyTime(actId);
                int totalValue = item.DailyActivityValue * maxCircle;     // 总的活跃度
                // Clamps done circles so the earned value never exceeds the total.
                if (playerCircle > maxCircle)
                {
                    playerCircle = maxCircle;
                }
                int curActvity = playerCircle * item.DailyActivityValue;

                if (item.DailyActivityValue == 0)
                {
                    return LanguageManager.GetWord(1000313);
                }

                return curActvity + "/" + totalValue;
            }
        }
        return LanguageManager.GetWord(1000313);
    }

    private void CheckBtnCom(int actId)
    {
        // Only HandleHongMen gets the extra overlay button, and it also hides the count and its
        // title.
        if (actId == (int)DailyActivityEnum.HandleHongMen)
        {
            btnCom.gameObject.SetActive(true);
            _lblCount.gameObject.SetActive(false);
            nameTitle.gameObject.SetActive(false);
        }
        else
        {
            btnCom.gameObject.SetActive(false);
        }
    }

    public void SetOpenTimeState()
    {
        // Titles, button text and gray state are reset first, so each branch starts from defaults.
        lvlTitle.text = LanguageManager.GetWord(1000538);
        nameTitle.text = LanguageManager.GetWord(1000539);
        lblBtn.text = LanguageManager.GetWord(1000507);
        btnIsGray = false;
        _lblKQ.gameObject.SetActive(true);
        SetAccBtnGray();
        if (configDailyactivity == null)
        {
            return;
        }
        int roleLevel = RoleControl.MainRole.RoleBaseData.SyncData.player.level;

        // An activity opening within the upcoming level window shows its required level instead of
        // the button. For example, MinLevel 40, role level 37 and limit 5 qualify; levels already
        // reached or too far ahead fall through.
        if (configDailyactivity.MinLevel > roleLevel && configDailyactivity.MinLevel <= roleLevel + DailyActivitesUtil.GetWillOpenLevelLimit())
        {
            _acceptBtn.gameObject.SetActive(false);
            conStateTime.gameObject.SetActive(true);
            _lblTime.text = configDailyactivity.MinLevel + LanguageManager.GetWord(1000285);
            return;
        }else if (!_canAcc)
        {
            return;
        }
        
        else if (configDailyactivity.ID == 22)// 犁地
        {
            lvlTitle.text = LanguageManager.GetWord(1000540);
            lblBtn.text = LanguageManager.GetWord(1000541);
            _acceptBtn.gameObject.SetActive(true);
        }
        else if (configDailyactivity.ID == 8)
        {
            SetDoubleCatchGhost();
            return;
        }else if (configDailyactivity.IsOnlyShowTime)
        {
            _acceptBtn.gameObject.SetActive(false);
            conStateTime.gameObject.SetActive(true);
            _lblKQ.gameObject.SetActive(false);
            if (string.IsNullOrEmpty(configDailyactivity.ShowTimeDesc))
            {
                _lblTime.text = LanguageManager.GetWord(1000542);
            }
            else
            {
                _lblTime.text = configDailyactivity.ShowTimeDesc;
            }
            return;
        }

        // The remaining activities follow their time state. Not-today shows the start weekday,
        // waiting shows the start time, running or all-day shows the button, and any other state
        // shows the done overlay.
        DailyactivitesState state = ModelManager.Get<DailyActivitesModel>().GetCurActivityState(configDailyactivity.ID, false);

        if (state == DailyactivitesState.BeforeDay)
        {
            _acceptBtn.gameObject.SetActive(false);
            conStateTime.gameObject.SetActive(true);
            _lblTime.text = DailyActivitesUtil.GetActivityStartWeekNameByOnlyTime(configDailyactivity.ID);
        }
        else if (state == DailyactivitesState.WaitTime)
        {
            _acceptBtn.gameObject.SetActive(false);
            conStateTime.gameObject.SetActive(true);
            _lblTime.text = DailyActivitesUtil.GetCurActivityStartTime(configDailyactivity.ID);
        }
        else if (state == DailyactivitesState.STARTING || state == DailyactivitesState.ALLTIME)
        {
            if (configDailyactivity.ID == (int)DailyActivityEnum.GuildRace)
            {
                // Guild race stays visible but is grayed while the player has no guild.
                if (ModelManager.Get<GuildModel>().selfGuildData == null)
                {
                    btnIsGray = true;
                    SetAccBtnGray();
                }
                else
                {
                    btnIsGray = false;
                    SetAccBtnGray();
                }
                _acceptBtn.gameObject.SetActive(true);
                conStateTime.gameObject.SetActive(false);
            }
            else
            {
                _acceptBtn.gameObject.SetActive(true);
                conStateTime.gameObject.SetActive(false);
            }
        }
        else
        {
            bgComp.SetActive(true);
            CheckBtnCom(configDailyactivity.ID);
        }
    }

    private void SetDoubleCatchGhost()
    {
        _acceptBtn.gameObject.SetActive(true);
        conStateTime.gameObject.SetActive(false);
        lvlTitle.text = LanguageManager.GetWord(1000543);
        nameTitle.text = LanguageManager.GetWord(1000544);
        lblBtn.text = LanguageManager.GetWord(1000077);
        _lblType.text = ModelManager.Get<DailyActivitesModel>().GetActvityCount(configDailyactivity.ID).ToString();
        _lblCount.text = ModelManager.Get<DailyActivitesModel>().CatchChostCanGetNum.ToString();
        // Grayed when no catches remain.
        btnIsGray = ModelManager.Get<DailyActivitesModel>().CatchChostCanGetNum <= 0;
        SetAccBtnGray();
    }

    public void DoAcceptTask(int taskId) {
        // Ignores task ids for other rows; configDailyactivity must already be set.
        if (configDailyactivity.ID != taskId)
        {
            return;
        }
        OnAcceptBtnClickHandler(gameObject);
    }

    private void LoadCallBack(object obj)
    {
        
    }

    void OnAcceptBtnClickHandler(GameObject go)
    {
        // The cross-server check comes first, so its tip shows even on rows that would otherwise
        // ignore the click.
        if (configDailyactivity != null && configDailyactivity.CrossSForbiden && isCrossServer)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(109001));
            return;
        }
        // Ignores rows that are done, not yet open or covered by the overlay.
        if (!_canAcc || !_acceptBtn.gameObject.activeSelf || bgComp.gameObject.activeSelf)
        {
            return;
        }
        // ClearndWnd 1 opens the clear window; otherwise the model accepts the activity, given the
        // button's world position.
        if (configDailyactivity.ClearndWnd == 1)
        {
            ViewManager.Get<WndClear>().Show(configDailyactivity, 0);
        }
        else
        {
            ModelManager.Get<DailyActivitesModel>().DoAceptActivity(configDailyactivity.ID, _acceptBtn.gameObject.transform.position);
        }
    }

    private void OnComBtnClickHandler(GameObject go)
    {
        ModelManager.Get<GuildSiegeModel>().MsgRequestGetSiegeWarData(GuildSiegeDataRequireType.Open);
    }

    private void OnClickHandler(GameObject go)
    {
        // Opens the task description for this row's activity id.
        UIManager.Instance.ShowWnd<WndTaskDesc>(configDailyactivity.ID);
    }

    public void Dispose() {

    }

    #region pvp
    private void OnMsgRespArenaGetAward(object obj)
    {
        CheckShowBtnRewardEffect();
    }
    private void OnMsgArenaInfoResponse(object obj)
    {
        CheckShowBtnRewardEffect();
    }

    private void CheckShowBtnRewardEffect()
    {
        // The hint is on when the arena has a reward to claim or challenges remain.
        pvp_tips = (_model.HasReward(_model) || _model.GetLeftChallenageTimes() > 0);
    }


    #endregion
}
