/*
 * Shows the end-of-match scoreboard for a five-versus-five mode. InitUI clones a hidden row prefab
 * five times per team into PlayerInfo helpers. Show stores the result in a static field, and
 * Refresh fills the banner, kill counts and rows from it. Each PlayerInfo row reads that same
 * static result for its team totals, so rows are only filled while a result is set. Two buttons
 * switch every row between an equipment view and a damage data view, and a row can send a friend
 * request. Hiding clears the result and asks the MobaModel to reset its state.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using String = System.String;

public class WndMobaResult : WndBase
{
    private MobaModel _mod;
    /// <summary>
    /// Static so the nested PlayerInfo rows can read team totals from it; Show sets it and OnHide
    /// clears it.
    /// </summary>
    private static MobaResultInfo _resultinfo = null;
    private Image _imgResult;
    private Text _num1;
    private Text _num2;
    private Text _time;
    private Text _date;
    private Text _textShowBtn;
    private GameObject _goEquipView;
    private GameObject _goDataView;
    /// <summary>
    /// Which of the two row views is showing; Refresh always resets it to equip.
    /// </summary>
    private ShowType _showType;
    public override void Init()
    {
        base.Init();
        _mod = ModelManager.Get<MobaModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _imgResult = GetComponent<Image>("bgs/result");
        _num1 = GetComponent<Text>("num1");
        _num2 = GetComponent<Text>("num2");
        _time = GetComponent<Text>("time");
        _date = GetComponent<Text>("date");
        _goEquipView = GetGameObject("equipView");
        var go = GetGameObject("equipView/btnData");
        UIEventListener.Get(go).onClick = OnBtnEquipClick;

        _goDataView = GetGameObject("dataView");
        go = GetGameObject("dataView/btnZongLan");
        UIEventListener.Get(go).onClick = OnBtnDataClick;

        Transform team1 = CachedTramsform.FindChild("team1");
        Transform team2 = CachedTramsform.FindChild("team2");

        // The row templates stay inactive; only their clones are used, one clone per slot.
        GameObject playerPrefab1 = CachedTramsform.FindChild("team1/playerprefab").gameObject;
        playerPrefab1.SetActive(false);
        GameObject playerPrefab2 = CachedTramsform.FindChild("team2/playerprefab").gameObject;
        playerPrefab2.SetActive(false);
        // Exactly five row slots per team are built here. Refresh indexes both lists up to five,
        // and ShowByType indexes the red list with the blue count, so the two lists must stay the
        // same length.
        for (int i = 0; i < 5; ++i)
        {
            var prefab1 = (GameObject)null;
            var info1 = (PlayerInfo)null;
            var prefab2 = (GameObject)null;
            var info2 = (PlayerInfo)null;

            info1 = new PlayerInfo();
            prefab1 = GameObject.Instantiate(playerPrefab1);
            prefab1.transform.SetParent(team1, false);
            info1.Init(prefab1);
            _bluePlayerInfoList.Add(info1);

            info2 = new PlayerInfo();
            prefab2 = GameObject.Instantiate(playerPrefab2);
            prefab2.transform.SetParent(team2, false);
            info2.Init(prefab2);
            _redPlayerInfoList.Add(info2);
        }

        // Close, back and again all just hide the window; any follow-up work happens in OnHide.
        GameObject btnClose = CachedTramsform.FindChild("btnBack").gameObject;
        UIEventListener.Get(btnClose).onClick = OnClickClose;

        UIButton.Get(GetGameObject("btnAgain")).onClick = OnClickAgain;
        UIButton.Get(GetGameObject("btnBack")).onClick = OnClickBack;

        UIButton.Get(GetGameObject("showBtn")).onClick = OnClickShow;
        _textShowBtn = GetComponent<Text>("showBtn/Text");


    }

    /// <summary>
    /// This button sits inside the equipment view and switches to the data view; the button in the
    /// data view switches back.
    /// </summary>
    private void OnBtnEquipClick(GameObject go)
    {
        ShowByType(ShowType.data);
    }

    private void OnBtnDataClick(GameObject go)
    {
        ShowByType(ShowType.equip);
    }

    /// <summary>
    /// Stores the result first so both paths see it. When the window is already open with a live
    /// GameObject, the rows are redrawn at once. Otherwise the window is made visible, and OnShow
    /// runs the refresh.
    /// </summary>
    public void Show(MobaResultInfo info)
    {
        _resultinfo = info;
        if (IsVisible && null != CachedGo)
            Refresh();
        else
            IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        Refresh();
    }

    /// <summary>
    /// Toggles the window-level panels, then each row's own pair of panels, so they all agree.
    /// </summary>
    private void ShowByType(ShowType showType)
    {
        _showType = showType;
        if (ShowType.equip == showType)
        {
            _goEquipView.SetActive(true);
            _goDataView.SetActive(false);
        }
        else
        {
            _goEquipView.SetActive(false);
            _goDataView.SetActive(true);
        }
        for (int i = 0; i < _bluePlayerInfoList.Count; i++)
        {
            _bluePlayerInfoList[i].Show(showType);
            _redPlayerInfoList[i].Show(showType);
        }
    }

    /// <summary>
    /// Clears the shared result and hides both panels before the base hide runs, then asks the
    /// model for its initial state.
    /// </summary>
    protected override void OnHide()
    {
        _resultinfo = null;
        _goEquipView.SetActive(false);
        _goDataView.SetActive(false);
        base.OnHide();

        _mod.ReqInitState();
    }

    /// <summary>
    /// With no result, the banner is hidden, both kill counts show 0 and all rows stay hidden. With
    /// a result, the banner sprite is picked from the win flag and loaded through a callback, so
    /// the image is switched on before its sprite arrives.
    /// </summary>
    private void Refresh()
    {
        if(null == _resultinfo)
        {
            _imgResult.gameObject.SetActive(false);
        }
        else
        {
            string file = _resultinfo.IsWin ? "shengli" : "shibai";
            ResourceManager.LoadAsset("ui/pvp", (o, p) =>
            {
                var sp = o as Sprite;
                _imgResult.SetSprite(sp);
            }, file);
            _imgResult.gameObject.SetActive(true);

            string str = string.Empty;
            if (_resultinfo.SelfInfo != null)
            {
                // An is_mvp of zero or below counts as not MVP here; the row badge in Set instead
                // checks for exactly 1.
                if (_resultinfo.SelfInfo.is_mvp <= 0)
                {
                    str = _resultinfo.IsWin ? LanguageManager.GetWord(1001573) : LanguageManager.GetWord(1001574); 
                }
                else
                {
                    str = _resultinfo.IsWin ? "MVP！" : LanguageManager.GetWord(1001575);
                }
            }
            // The share button caption stays empty when the player's own entry is missing.
            _textShowBtn.text = str;
        }
        _time.text = "08:00";
        _date.text = Util.GetServerDataTime().ToShortDateString();

        _num1.text = _resultinfo == null ? "0" : _resultinfo.NumBlueKill.ToString();
        _num2.text = _resultinfo == null ? "0" : _resultinfo.NumRedKill.ToString();

        // Every slot is hidden first, so a team with fewer than five entries leaves the rest
        // empty, and entries past the fifth are never shown. For example, three blue entries fill
        // slots 0 to 2 and leave 3 and 4 hidden.
        for (int i = 0; i < 5; ++i)
        {
            _bluePlayerInfoList[i].IsVisible = false;
            _redPlayerInfoList[i].IsVisible = false;
        }

        if (null != _resultinfo)
        {
            List<MobaBattleReportInfo> team1 = _resultinfo.BlueTeamers;
            for (int i = 0; i < 5; ++i)
            {
                if (i < team1.Count)
                {
                    MobaBattleReportInfo info = team1[i];
                    _bluePlayerInfoList[i].Set(info, TeamWay.blue);
                    _bluePlayerInfoList[i].IsVisible = true;
                }
            }

            List<MobaBattleReportInfo> team2 = _resultinfo.RedTeamers;

            for (int i = 0; i < 5; ++i)
            {
                if (i < team2.Count)
                {
                    MobaBattleReportInfo info = team2[i];
                    _redPlayerInfoList[i].Set(info, TeamWay.red);
                    _redPlayerInfoList[i].IsVisible = true;
                }
            }
        }

        // Every refresh returns the rows to the equipment view.
        ShowByType(ShowType.equip);
    }

    private enum ShowType
    {
        equip,
        data
    }

    private void OnClickClose(GameObject go)
    {
        IsVisible = false;
    }

    private void OnClickBack(GameObject go)
    {
        IsVisible = false;
    }

    private void OnClickAgain(GameObject go)
    {
        IsVisible = false;
    }

    /// <summary>
    /// Posts the player's own result to chat. One of four text IDs is picked by MVP and win, then
    /// formatted with kills, assists and deaths.
    /// </summary>
    private void OnClickShow(GameObject go)
    {
        if (_resultinfo == null || _resultinfo.SelfInfo == null)
            return;
        var info = _resultinfo.SelfInfo;

        ChatModel mod = ModelManager.Get<ChatModel>();

        int wordID = 0;
        if (info.is_mvp > 0)
        {
            wordID = _resultinfo.IsWin ? 14029 : 14030;
        }
        else
        {
            wordID = _resultinfo.IsWin ? 14025 : 14026;
        }

        string str = LanguageManager.GetWord(wordID, info.kill_player_num, info.assist_num, info.dead_times);
        // The shared request object on ChatModel is filled and sent on channel 2. Its content is
        // then emptied so the object is not left holding this text.
        mod.chatLinkRequestInfo.channel = 2;
        mod.chatLinkRequestInfo.content = str;
        mod.OnMsgWorldChatRequest(mod.chatLinkRequestInfo);
        mod.chatLinkRequestInfo.content = String.Empty;
    }

    List<PlayerInfo> _bluePlayerInfoList = new List<PlayerInfo>();
    List<PlayerInfo> _redPlayerInfoList = new List<PlayerInfo>();

    private enum TeamWay
    {
        blue,
        red,
    }
    /// <summary>
    /// One player row. It owns its clone, both of its panels, and the entry it last showed.
    /// </summary>
    class PlayerInfo
    {
        GameObject _goEquipView;
        GameObject _goDataView;
        Image _imgHeadIcon;
        Image _imgMVP;
        Text _txtName;
        Text _txtLevel;
        Text _txtExport;
        Text _txtDamage;
        Text _txtBear;
        Slider _sldExport;
        Slider _sldDamage;
        Slider _sldBear;
        Text _txtExportPercent;
        Text _txtDamagePercent;
        Text _txtBearPercent;

        List<Image> _imgEquipList = new List<Image>();
        Text _txtKill;
        Text _txtAssist;
        Text _txtDie;
        Text _txtMoney;

        GameObject _go;
        GameObject _goFriend;

        /// <summary>
        /// The last entry passed to Set. It is cleared when the row is hidden and read by the
        /// add-friend handler.
        /// </summary>
        MobaBattleReportInfo _info = null;

        public void Init(GameObject go)
        {
            _go = go;
            var tt = go.transform;
            _goEquipView = tt.FindChild("equipView").gameObject;
            _goDataView = tt.FindChild("dataView").gameObject;
            _imgHeadIcon = Util.GetComponent<Image>(tt, "goHead/imgIcon");
            _imgMVP = Util.GetComponent<Image>(tt, "goHead/imgMvp");
            _txtName = Util.GetComponent<Text>(tt, "txtName");
            _txtLevel = Util.GetComponent<Text>(tt, "txtLevel");
            _txtExport = Util.GetComponent<Text>(tt, "dataView/txtExport");
            _txtDamage = Util.GetComponent<Text>(tt, "dataView/txtDamage");
            _txtBear = Util.GetComponent<Text>(tt, "dataView/txtBear");
            _sldExport = Util.GetComponent<Slider>(tt, "dataView/sldExport");
            _sldDamage = Util.GetComponent<Slider>(tt, "dataView/sldDemage");
            _sldBear = Util.GetComponent<Slider>(tt, "dataView/sldBear");
            _txtExportPercent = Util.GetComponent<Text>(tt, "dataView/txtExportPer");
            _txtDamagePercent = Util.GetComponent<Text>(tt, "dataView/txtDamagePer");
            _txtBearPercent = Util.GetComponent<Text>(tt, "dataView/txtBearPer");


            _txtKill = Util.GetComponent<Text>(tt, "equipView/txtKill");
            _txtAssist = Util.GetComponent<Text>(tt, "equipView/txtAssist");
            _txtDie = Util.GetComponent<Text>(tt, "equipView/txtDie");
            _txtMoney = Util.GetComponent<Text>(tt, "equipView/txtMoney");

            // Six equipment icon slots, item0 to item5; Set fills them in order from the item
            // list.
            for (int i = 0; i < 6; ++i)
            {
                var img = Util.GetComponent<Image>(tt, string.Format("equipView/grid/item{0}/equipImg", i));
                _imgEquipList.Add(img);
            }

            // The add-friend button is optional in the prefab, so every later use checks _goFriend
            // for null.
            Transform trannFriend = tt.Find("imgJobIcon");
            if(null != trannFriend)
            {
                _goFriend = trannFriend.gameObject;
            }
            if(null != _goFriend)
            {
                UIButton.Get(_goFriend).onClick = OnClickAddFriend;
            }
        }

        public void Show(ShowType showType)
        {
            if (showType == ShowType.data)
            {
                _goDataView.SetActive(true);
                _goEquipView.SetActive(false);
            }
            else
            {
                _goDataView.SetActive(false);
                _goEquipView.SetActive(true);
            }
        }
        /// <summary>
        /// Hiding a row also forgets its entry.
        /// </summary>
        public bool IsVisible
        {
            get { return _go.activeSelf; }
            set
            {
                _go.SetActive(value);
                if(value==false)
                {
                    _info = null;
                }
            }
        }
        /// <summary>
        /// Fills one row from a battle report entry. The three bars show this player's share of a
        /// team total read from the static result, so the result must be set before this is called.
        /// </summary>
        public void Set(MobaBattleReportInfo reportInfo, TeamWay teamWay)
        {
            _info = reportInfo;

            HeaderUtil.SetHeadIcon(_imgHeadIcon, reportInfo.model_id, ImageShape.Square);
            _imgMVP.gameObject.SetActive(1 == reportInfo.is_mvp);
            _txtName.text = reportInfo.name;
            _txtLevel.text = reportInfo.level.ToString();
            _txtExport.text = reportInfo.total_hurt_value.ToString();
            _txtDamage.text = reportInfo.hurt_player_value.ToString();
            _txtBear.text = reportInfo.hurted_value.ToString();

            int totalExport;
            int totalDamage;
            int totalBear;
            if (teamWay == TeamWay.blue)
            {
                totalExport = WndMobaResult._resultinfo.BlueTotalExport;
                totalDamage = WndMobaResult._resultinfo.BlueTotalDamage;
                totalBear = WndMobaResult._resultinfo.BlueTotalBear;
            }
            else
            {
                totalExport = WndMobaResult._resultinfo.RedTotalExport;
                totalDamage = WndMobaResult._resultinfo.RedTotalDamage;
                totalBear = WndMobaResult._resultinfo.RedTotalBear;
            }
            // A zero team total is replaced by 1 so the divisions below never divide by zero.
            if (totalExport == 0)
                totalExport = 1;
            if (totalDamage == 0)
                totalDamage = 1;
            if (totalBear== 0)
                totalBear = 1;

            // Example: a total_hurt_value of 300 against a team total of 1200 gives 0.25, so the
            // slider is set to 0.25 and the text reads 25.0%.
            float exporterPer = reportInfo.total_hurt_value / (float)totalExport;
            float damagePer = reportInfo.hurt_player_value / (float)totalDamage;
            float bearPer = reportInfo.hurted_value / (float)totalBear;

            _sldExport.value = exporterPer;
            _sldDamage.value = damagePer;
            _sldBear.value = bearPer;

            _txtExportPercent.text = string.Format("{0}%", (exporterPer * 100).ToString("f1"));
            _txtDamagePercent.text = string.Format("{0}%", (damagePer * 100).ToString("f1"));
            _txtBearPercent.text= string.Format("{0}%", (bearPer * 100).ToString("f1"));

            _txtKill.text = reportInfo.kill_player_num.ToString();
            _txtAssist.text = reportInfo.assist_num.ToString();
            _txtDie.text = reportInfo.dead_times.ToString();

            _txtMoney.text = reportInfo.total_money.ToString();
            // Slots beyond the item list are hidden. A slot whose item has no config logs an error
            // and is skipped, keeping whatever it showed before. On each reuse the click handler
            // is replaced and opens the tip for that slot's item id.
            for (int i = 0; i < _imgEquipList.Count; i++)
            {
                var img = _imgEquipList[i];
                if (i < reportInfo.item_list.Count)
                {
                    var itemId = reportInfo.item_list[i].item_id;
                    var config = ConfigManager.GetConfig<ConfigItemBase>(itemId);
                    if (null == config)
                    {
                        Log.LogError("null == config: " + itemId);
                        continue;
                    }
                    string file = config.Icon;
                    ResourceManager.LoadAsset(file, (o, p)=>
                    {
                        Sprite sp = o as Sprite;
                        img.SetSprite(sp);
                    }, null);
                    img.gameObject.SetActive(true);
                    UIButton.Get(img.gameObject).onClick = (goImg) =>
                    {
                        ViewManager.Get<WndTemplateItemTip>().Show(itemId, ItemMenuType.None, TipCloseOptions.Out);
                    };
                }
                else
                {
                    img.gameObject.SetActive(false);
                }
            }

            // 不是自己 不是 好友或者黑名单 显示添加好友按钮
            FriendModel friend = ModelManager.Get<FriendModel>();
            // The button shows only for other players that the friend list classes as strangers.
            // The null check on _goFriend guards the whole if/else that follows.
            FriendType friendType = friend.friendItemInfoList.GetFriendTypeById(reportInfo.player_id);
            if (null != _goFriend)
            if (reportInfo.player_id != RoleControl.SelfPlayerID && friendType == FriendType.Stranger)
            {
                _goFriend.SetActive(true);
            }
            else
            {
                _goFriend.SetActive(false);
            }
        }
        /// <summary>
        /// A blacklisted player needs a confirmation first: confirming sends the request and hides
        /// this row, and cancelling does nothing. Any other player gets the request at once.
        /// </summary>
        private void OnClickAddFriend(GameObject go)
        {
            if (ModelManager.Get<FriendModel>().friendItemInfoList.BlackItemInfoList.ContainsKey(_info.player_id))
            {
                // 弹出确认框
                WndCommonConfirm wnd = UIManager.Instance.ShowWnd<WndCommonConfirm>();
                string title = "";
                string content = LanguageManager.GetWord(1001093);

                wnd.SetInfo(title, content, () =>
                {
                    ModelManager.Get<FriendModel>().AddFriendRequest(_info.player_id);
                    IsVisible = false;
                }, () =>
                {
                    return;
                }, 0, 0, ConfirmTickType.Cancel);

                return;
            }

            // 不在黑名单则直接添加好友
            ModelManager.Get<FriendModel>().AddFriendRequest(_info.player_id);
        }
    }
}
