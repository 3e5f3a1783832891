/*
 * Drives the player's own head panel on top of the pet head view. It fills in level, head icon,
 * health bar, a combat value drawn as digit sprites, silver and gold text and a summed experience
 * bonus percentage, and it keeps two buff displays. OnShow registers event and field-update
 * listeners and then refreshes the panel; OnHide removes those same listeners and deactivates the
 * fight buff icons, so the two stay paired. Buff data comes from RoleControl.MainRole's buff
 * enumerator: in fights it goes into pooled FightBuffIcon objects, and outside fights into a list
 * of CityBuffInfo entries. Clicks on the head, the experience area and the city buff slots open
 * other windows.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

/// <summary>
/// Uses _headIcon, _levelTxt, _gameObject and SetBloodBar from PetHeadView. InitView builds the
/// child references that the update methods read.
/// </summary>
public class RoleHeadView : PetHeadView
{
    /// <summary>
    /// Row that holds the fight buff icons; SetFightInfo shows it only while in a fight.
    /// </summary>
    LayoutGroup _buffGroup;
    /// <summary>
    /// Hidden template for buff icons. It is also wrapped as the first FightBuffIcon in
    /// _usingBuffList.
    /// </summary>
    GameObject _buffItem;

    Text _txtYinbi;
    Text _txtYuanbao;
    Text _txtExpAddition;
    bool _isInFight;

    /// <summary>
    /// InitView looks up this many city buff slots, named cityBuff/icon0, icon1 and so on.
    /// </summary>
    int cityBuffCount;

    /// <summary>
    /// 战斗时候的buff列表
    /// </summary>
    List<FightBuffIcon> _cacheList = new List<FightBuffIcon>();

    /// <summary>
    /// Every FightBuffIcon created so far, active or not. UpdateFightBuffInfo and ClearAllBuffs
    /// walk it by index, and entries are deactivated and reused rather than destroyed.
    /// </summary>
    List<FightBuffIcon> _usingBuffList = new List<FightBuffIcon>();

    /// <summary>
    /// 战斗力容器
    /// </summary>
    GameObject _fightValueContainerGo = null;
    /// <summary>
    /// 战斗力图片
    /// </summary>
    GameObject _fightValueImgGo = null;
    /// <summary>
    /// One image per digit position of the combat value. The list grows on demand and never
    /// shrinks; surplus images are hidden instead.
    /// </summary>
    List<Image> _fightValueImgLits = new List<Image>();

    BagModel _bagModel;


    RoleModel _roleModel;

    List<Image> _cityBuffImages = new List<Image>();
    /// <summary>
    /// Holds at most one entry per CityBuffType, because each Show or Update method looks up its
    /// type before it inserts or removes.
    /// </summary>
    List<CityBuffInfo> _cityBuffInfos = new List<CityBuffInfo>();

    /// <summary>
    /// Team experience bonus by team size, parsed from a comma-separated constant config list.
    /// Index 0 is used for a team of one and index n for n+1 members. Read once when the view is
    /// constructed.
    /// </summary>
    readonly List<int> _temateExpaddList = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(3014).ConstList, ',');

    public RoleHeadView(GameObject go = null)
        : base(go, 1)
    {
        // These models are cached here, but UpdateMoney and UpdateFightValue fetch them again if
        // the fields are null.
        _bagModel = ModelManager.Get<BagModel>();
        _roleModel = ModelManager.Get<RoleModel>();
    }

    protected override void InitView()
    {
        base.InitView();
        _buffGroup = this.GetComponent<LayoutGroup>("buffIcons");

        _buffItem = GetGameObject("buffIcons/buffItem");
        _buffItem.SetActive(false);
        // The template becomes pool entry 0, so UpdateFightBuffInfo gives it the first buff.
        _usingBuffList.Add(new FightBuffIcon(_buffItem));

        UIEventListener.Get(GetGameObject("headIconBg0"))._onClick = RoleIconClickHandler;

        // Builds the popup button handlers, keyed by button name.
        InitCallBackList();

        for (int i = 0; i < cityBuffCount; i++)
        {
            // Each slot starts hidden, with the generic buff sprite loaded asynchronously.
            // Clicking any slot opens the same window through OnDrugIconClick.
            Image image = this.GetComponent<Image>("cityBuff/icon" + i);
            UIButton.Get(image.gameObject)._onClick = OnCityBuffIconClickHandler;
            image.gameObject.SetActive(false);
            LoadAsset("buff_tongyong", image);
            _cityBuffImages.Add(image);
        }

        // The bonus text sits under the exp node. Clicking anywhere on that node opens WndOffline
        // on the first VIP charge tab.
        GameObject go = BRIBETEC.Base.Utils.UnityUtils.Search(_gameObject, "exp");
        _txtExpAddition = BRIBETEC.Base.Utils.UnityUtils.Search<Text>(go, "txtExp");
        UIUtil.SetClickFunc(go, (g) =>
        {
            ViewManager.Get<WndOffline>().Show((int)VipChargeTab.tab_1);
        });

        // Applies the stored world icon flag and the double-point state, so the city buff list
        // matches data that existed before the view was built.
        ShowWorldIcon(_iconFlag);

        ShowDoubleActIcon();

        _txtYinbi = this.GetComponent<Text>("txtSliver");
        _txtYuanbao = this.GetComponent<Text>("txtYuanbao");

        _fightValueContainerGo = this.GetGameObject("fightValueContainer/grid");
        _fightValueImgGo = this.GetGameObject("fightValueContainer/grid/item");
        // The digit template stays hidden; UpdateFightValue clones it once per digit.
        _fightValueImgGo.SetActive(false);

        UpdateFightValue();
    }

    /// <summary>
    /// Sums five percentage sources into the +N% text: the active experience pill factor, the team
    /// bonus, the world level ratio times 100, a VIP privilege count when VIP level is above 0, and
    /// a holy book's ExpAddition when that book is owned. Example: pill 50, a team of 3 with list
    /// 0,5,10 gives 10, ratio 0.2 gives 20, no VIP, no book: +80%.
    /// </summary>
    private void UpdateExpAddition()
    {
        if (null == _gameObject)
        {
            return;
        }

        if (RoleControl.SelfPlayerData == null)
        {
            return;
        }

        // Remaining pill time is expired_time minus server time, floored at 0. Without pill data
        // the base is 0, so the result is negative and clamps to 0.
        int lingDanRestTime = (RoleControl.SelfPlayerData.exp_pill_data == null ? 0 : RoleControl.SelfPlayerData.exp_pill_data.expired_time) - Util.GetServerTime();
        if (lingDanRestTime < 0)
            lingDanRestTime = 0;

        // The factor counts only while time remains; an expired pill adds 0.
        int lingDanBuff = RoleControl.SelfPlayerData.exp_pill_data == null || lingDanRestTime <= 0 ? 0 : RoleControl.SelfPlayerData.exp_pill_data.factor;

        int teamCount = ModelManager.Get<TeamModel>().selfTeamPlayerList.Count;
        int defaultCount = _temateExpaddList.Count;

        // Team size n maps to index n-1, clamped into the list. For example, 5 members with a
        // 4-entry list logs a message and uses index 3. A count of 0 logs a message and also uses
        // index 0.
        int useCount = teamCount - 1;
        if (useCount < 0)
        {
            Log.LogNormal("队伍人数为0");
            useCount = 0;
        }
        else if (useCount >= defaultCount)
        {
            Log.LogNormal(string.Format("队伍人数超过{0} - const 3014 配置数量", defaultCount));
            useCount = defaultCount - 1;
        }

        int teamBuff = _temateExpaddList[useCount];
        float wordLvBuff = ModelManager.Get<WorldLevelModel>().ExpRatio * 100;
        VIPModel vip = ModelManager.Get<VIPModel>();
        // The count for privilege type 1 is converted to an int percentage; non-VIP players get 0.
        int vipBuff = vip.vipLv > 0 ? Convert.ToInt32(vip.GetCurVipLvClientPrivilegeCount(1)) : 0;

        GodBookModel godbookModel = ModelManager.Get<GodBookModel>();
        // The book id comes from a constant config value. Its bonus applies only if the player
        // already has that book.
        int godBookReadingID = (int)(ConfigManager.GetConfig<ConfigConstconfig>(27002).ConstValue);
        int godBookBuff = godbookModel.IsGodBookAleadyGot(godBookReadingID) ? ConfigManager.GetConfig<ConfigHolybook>(godBookReadingID).ExpAddition : 0;

        // Int and float parts are summed as a float and printed with default formatting, so a
        // fractional world ratio can show decimals.
        float total = (lingDanBuff + teamBuff + wordLvBuff + vipBuff + godBookBuff);
        _txtExpAddition.text = string.Format("+{0}%", total);
    }

    /// <summary>
    /// Formats owned silver and gold through BagModel's count-to-text conversion. Each text is
    /// skipped if its node was not found in InitView.
    /// </summary>
    private void UpdateMoney()
    {
        if (_bagModel == null)
        {
            _bagModel = ModelManager.Get<BagModel>();
        }
        if (_txtYinbi != null)
        {
            string money = _bagModel.ConvertCountToStringDesc(_bagModel.OwnMoney(MoneyType.SILVER_MONEY));
            _txtYinbi.text = money;
        }
        if (_txtYuanbao != null)
        {
            string money = _bagModel.ConvertCountToStringDesc(_bagModel.OwnMoney(MoneyType.GOLD_MONEY));
            _txtYuanbao.text = money;
        }

    }

    void OnWorldLevelChanged(object obj)
    {
        // Reopens the offline window only when WndPopup is visible and the static openPopup flag
        // is set.
        if (ViewManager.Get<WndPopup>().IsVisible && openPopup)
        {
            OnDrugIconClick(false);
        }
    }

    void SelfFightValueChange(object obj)
    {
        // Skips the digit refresh while the view has no game object.
        if (_gameObject != null)
        {
            UpdateFightValue();
        }
    }

    /// <summary>
    /// Popup handlers: btn3 shows a tip, btn2 requests double activity points and hides the popup,
    /// btn1 opens the middle dialog and hides the popup.
    /// </summary>
    Dictionary<string, Action<string>> _callbackList;
    void InitCallBackList()
    {
        _callbackList = new Dictionary<string, Action<string>>();
        // The popup instance is captured once here, so btn1 and btn2 later hide this same
        // instance.
        WndPopup wndPopup = ViewManager.Get<WndPopup>();
        _callbackList["btn3"] = (str) =>
        {
            ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(22051), 360f);
        };
        _callbackList["btn2"] = (str) =>
        {
            ModelManager.Get<DailyActivitesModel>().RequetGetDoubleActPoint(1);
            wndPopup.IsVisible = false;
        };

        _callbackList["btn1"] = (str) =>
        {
            UIManager.Instance.HideWnd<WndFunctionTips>();

            List<int> moneyList = new List<int> { 1011, 3002, 3003, 3004, 3005, 3006, 3014, 3015, 3016, 3017, 3018, 3026, 3027, 3028, 3029, 3030 };
            string titleStr = LanguageManager.GetWord(24001);
            string extraStr = "";
            string extraStr2 = "";
            string extraStr3 = "";
            ConfigConstconfig cacheItem = ConfigManager.GetConfig<ConfigConstconfig>(150);
            bool showCloseBtn = true;

            MiddleDialogBtnIconType btnIconType = MiddleDialogBtnIconType.YinBi;
            // BtnClickCallback and UpdateText are passed as the dialog's callbacks. The final
            // action clears GlobalDefine.CloseOpenNailWnd when the dialog invokes it.
            UIManager.Instance.GetWndIntance<WndMiddleDialog>().Show(moneyList, titleStr, extraStr, extraStr2, extraStr3, showCloseBtn, btnIconType, BtnClickCallback, UpdateText, MiddleDialogType.common, () =>
            {
                GlobalDefine.CloseOpenNailWnd = false;
            });

            // The popup is hidden right after the dialog is asked to show.
            wndPopup.IsVisible = false;
        };

    }

    #region 城市buff相关
    /// <summary>
    /// Stores the flag in _iconFlag. A value of 0 removes the exp city entry; any other value
    /// inserts one at the front if none exists, using j-exp for -1 and t-exp otherwise. An existing
    /// entry keeps its sprite when the flag changes between nonzero values.
    /// </summary>
    public void ShowWorldIcon(int id)
    {

        _iconFlag = id;
        if (_iconFlag == 0)
        {
            CityBuffInfo info = _cityBuffInfos.Find(info2 => info2.type == CityBuffType.exp);
            if (info != null)
            {
                _cityBuffInfos.Remove(info);
                UpdateCityBuffIcons();
            }
        }
        else
        {
            CityBuffInfo info = _cityBuffInfos.Find(info2 => info2.type == CityBuffType.exp);
            if (info == null)
            {
                info = new CityBuffInfo();
                info.type = CityBuffType.exp;
                info.resName = -1 == _iconFlag ? "j-exp" : "t-exp";
                _cityBuffInfos.Insert(0, info);
                UpdateCityBuffIcons();
            }
        }
    }

    /// <summary>
    /// Draws the combat value as one sprite per decimal digit, taken from WndRole's
    /// fightValueNumberSprites and indexed by that digit. For 4051 it fills four images with
    /// sprites 4, 0, 5 and 1. If six images remain from an earlier larger value, images 4 and 5 are
    /// hidden.
    /// </summary>
    private void UpdateFightValue()
    {
        if (_roleModel == null)
        {
            _roleModel = ModelManager.Get<RoleModel>();
        }
        // Without a scene player the images are left as they were, still showing the last value.
        if (_roleModel.SelfScenePlayer == null)
        {
            return;
        }
        int fightValue = _roleModel.SelfScenePlayer.player.combat;

        string fightValueStr = fightValue.ToString();

        char[] chars = fightValueStr.ToCharArray();

        for (int i = 0; i < chars.Length; i++)
        {
            char bit = chars[i];
            int number = int.Parse(bit.ToString());
            Sprite sprite = ViewManager.Get<WndRole>().fightValueNumberSprites[number];
            Image imgCtr = null;
            // Images are created lazily by cloning the hidden template into the grid, and reused
            // on later calls.
            if (i >= _fightValueImgLits.Count)
            {
                GameObject go = UGUITools.AddChild(_fightValueContainerGo, _fightValueImgGo);
                imgCtr = go.GetComponent<Image>();
                _fightValueImgLits.Add(imgCtr);
            }
            else
            {
                imgCtr = _fightValueImgLits[i];
            }
            imgCtr.gameObject.SetActive(true);
            imgCtr.sprite = sprite;
        }

        if (fightValueStr.Length < _fightValueImgLits.Count)
        {
            for (int i = fightValueStr.Length; i < _fightValueImgLits.Count; i++)
            {
                _fightValueImgLits[i].gameObject.SetActive(false);
            }
        }
    }
    #endregion

    public void ShowStaminaIcon()
    {
    }

    /// <summary>
    /// 显示1-5双倍点数icon
    /// </summary>
    public void ShowDoubleActIcon()
    {
        if (RoleControl.SelfData == null || RoleControl.SelfData.SyncData.player == null)
        {
            return;
        }
        // A nonzero weekly used double-award value appends a doublepoint entry if none exists;
        // zero removes it. Afterwards, if WndPopup is visible, the offline window is opened again.
        int extraAct = RoleControl.SelfData.SyncData.player.weekly_doubleaward_use_value;
        if (extraAct == 0)
        {
            CityBuffInfo info = _cityBuffInfos.Find(info2 => info2.type == CityBuffType.doubleAct);
            if (info != null)
            {
                _cityBuffInfos.Remove(info);
                UpdateCityBuffIcons();
            }
        }
        else
        {
            CityBuffInfo info = _cityBuffInfos.Find(info2 => info2.type == CityBuffType.doubleAct);
            if (info == null)
            {
                info = new CityBuffInfo();
                info.type = CityBuffType.doubleAct;
                info.resName = "doublepoint";
                _cityBuffInfos.Add(info);
                UpdateCityBuffIcons();
            }
        }

        WndPopup wndPopup = ViewManager.Get<WndPopup>();
        if (wndPopup != null&& wndPopup.IsVisible == true)
        {
            OnDrugIconClick();
        }
    }
    /// <summary>
    /// 保存经验图标
    /// </summary>
    public void ShowSaveExpIcon()
    {
        // stroge_exp converts implicitly to ulong below, so it is unsigned and <= 0 means exactly
        // 0. A positive value appends a saveExp entry with the j-exp sprite, and zero removes it.
        if (RoleControl.SelfData.SyncData.player.stroge_exp <= 0)
        {
            CityBuffInfo info = _cityBuffInfos.Find(info2 => info2.type == CityBuffType.saveExp);
            if (info != null)
            {
                _cityBuffInfos.Remove(info);
                UpdateCityBuffIcons();
            }
        }
        else
        {
            CityBuffInfo info = _cityBuffInfos.Find(info2 => info2.type == CityBuffType.saveExp);
            if (info == null)
            {
                info = new CityBuffInfo();
                info.type = CityBuffType.saveExp;
                info.resName = "j-exp";
                _cityBuffInfos.Add(info);
                UpdateCityBuffIcons();
            }
        }
    }

    #region 城市buff相关
    /// <summary>
    /// Static, so one value is shared by every RoleHeadView instance; OnWorldLevelChanged reads it.
    /// </summary>
    public static bool openPopup;
    private void UpdateCityBuffIcons()
    {
    }
    private void LoadAsset(string resName, Image img)
    {
        // Loads the sprite from CityBuffInfo's bundle asynchronously. The callback assigns it to
        // the image whenever loading finishes.
        ResourceManager.LoadAsset(CityBuffInfo.BundleName, (o, p) =>
        {
            Sprite tex = o as Sprite;
            UGUITools.SetSprite(img, tex);
        }, resName);
    }

    private void OnCityBuffIconClickHandler(GameObject go)
    {
        // Null clicks are ignored; every slot leads to the same window.
        if (null == go)
        {
            return;
        }
        OnDrugIconClick();
    }
    #endregion
    private void BtnClickCallback(object data)
    {

    }

    private void UpdateText(Text btnText, Text secondText, Text txtDesc)
    {
        if (btnText != null && secondText != null)
        {
            ConfigConstconfig var = ConfigManager.GetConfig<ConfigConstconfig>(150);
        }
    }

    private string GetWorldLevelTxt()
    {
        WorldLevelModel wordLevelModel = ModelManager.Get<WorldLevelModel>();
        // Below the world level open level, only the current world level and the open level are
        // reported.
        if (RoleControl.SelfData.SyncData.player.level < WorldLevelModel.WorldLevelOpenLevel)
        {
            return string.Format(LanguageManager.GetWord(1000818), wordLevelModel.WorldLevel, WorldLevelModel.WorldLevelOpenLevel);
        }

        // The color, arrow and experience plus sign follow the sign of ExpRatio. A ratio of
        // exactly 0 gets the down arrow and the second color. Ratios are shown times 100.
        string txtColor = wordLevelModel.ExpRatio > 0 ? "<color=#0d7a0b>" : "<color=#096df6>";

        string txtWorldLevel = string.Format(LanguageManager.GetWord(1000819), wordLevelModel.ExpRatio > 0 ? "↑" : "↓"
                                            , txtColor
                                            , wordLevelModel.WorldLevel
                                            , wordLevelModel.worldAverageLv
                                            , txtColor
                                            , (wordLevelModel.ExpRatio > 0 ? "+" : "")
                                            , wordLevelModel.ExpRatio * 100
                                            , txtColor
                                            , (wordLevelModel.UpGradeSkillRatio > 0 ? "+" : "")
                                            , wordLevelModel.UpGradeSkillRatio * 100
                                            );

        string txtWorldLevelOpen = string.Format(LanguageManager.GetWord(1000820), txtColor, wordLevelModel.NextWorldLevelOpenDate);

        // In a cross-server scene the next open date and the trailing word are left out.
        if (RoleControl.SelfData.isInCrossServer)
        {
            return txtWorldLevel;
        }

        return txtWorldLevel + txtWorldLevelOpen + LanguageManager.GetWord(1110);
    }

    private bool CanDoublePointTxt()
    {
        // True only when sync data exists and some weekly double award has been used.
        return RoleControl.SelfData.SyncData.player != null && RoleControl.SelfData.SyncData.player.weekly_doubleaward_use_value > 0;
    }

    private string GetDoublePointTxt()
    {
        int totalUse = 0;
        int totalHave = 0;
        // Used and total both stay 0 when there is no player data.
        if (RoleControl.SelfData.SyncData.player != null)
        {
            totalHave = RoleControl.SelfData.SyncData.player.weekly_doubleaward_value;
            totalUse = RoleControl.SelfData.SyncData.player.weekly_doubleaward_use_value;
        }
        return string.Format(LanguageManager.GetWord(1000821), totalUse, totalHave);
    }

    /// <summary>
    /// Written by ShowWorldIcon. A value of 0 means no world exp entry, and -1 selects the j-exp
    /// sprite.
    /// </summary>
    private int _iconFlag = 0;
    private void OnDrugIconClick(bool sendMsg = true)
    {
        // Every call opens WndOffline on the first VIP charge tab, whatever the argument.
        UIManager.Instance.GetWndIntance<WndOffline>().Show((int)VipChargeTab.tab_1);
    }

    /// <summary>
    /// The text uses | as its line separator.
    /// </summary>
    private void AppendSaveExpText(StringBuilder sb)
    {
        ConfigLanguage cfg = ConfigManager.GetConfig<ConfigLanguage>(1102);
        ulong count = RoleControl.SelfData.SyncData.player.stroge_exp;
        // Nothing is appended when stored experience is 0. Otherwise the template's & and newline
        // characters become | and a trailing | ends the entry. If config 1102 is missing, only the
        // separator is appended.
        if (count > 0)
        {
            string countString = "";
            if (cfg != null)
            {
                countString = string.Format(cfg.Descript.Replace("&", "|"), RoleControl.SelfData.SyncData.player.stroge_exp);
                countString = countString.Replace("\n", "|");
            }
            sb.Append(countString);
            sb.Append('|');
        }
    }

    private void AppendDemonTowerPillText(StringBuilder sb)
    {
        int buffPill = ModelManager.Get<DemonTowerModel>().buff_count;
        // Appends the description of buff config 51 with the tower buff count, such as "desc x 3",
        // followed by |.
        if (buffPill > 0)
        {
            ConfigBuffconfig buffcfg = ConfigManager.GetConfig<ConfigBuffconfig>(51);
            string countString = buffcfg.Desc + " x " + buffPill;
            sb.Append(countString);
            sb.Append('|');
        }
    }

    private void AppendLingDanBuffText(StringBuilder sb)
    {
        // Lists only group 2 buffs: the name, a localized effect label joined with GetBuffDesc of
        // the buff's type and value, then an expiry time.
        Dictionary<int, BuffSync>.Enumerator allBuff = RoleControl.MainRole.GetBuffEnumerator();

        while (allBuff.MoveNext())
        {
            BuffSync buffSync = allBuff.Current.Value;
            ConfigBuffconfig cfg = ConfigManager.GetConfig<ConfigBuffconfig>(buffSync.buff_id);
            if (cfg.GroupId == 2)
            {//灵蛋buff
                sb.Append("<color=#153a60>" + cfg.Name + ":</color>|");
                sb.Append(LanguageManager.GetWord(1000823) + GetBuffDesc(cfg.GroupType, buffSync.buff_value) + "</color>|");
                // Expiry is the local clock plus total minus passed seconds. Example: total 3600
                // and passed 600 give now plus 3000 seconds, shown as month-day hour:minute.
                DateTime expiredTime = DateTime.Now.AddSeconds((int)buffSync.real_total_time - (int)buffSync.pass_time);
                sb.Append(LanguageManager.GetWord(1000824) + expiredTime.ToString("M-d HH:mm"));
                sb.Append("</color>|");
            }
        }
    }

    private void AppendTeamAdditionText(StringBuilder sb)
    {
        TeamModel teamModel = ModelManager.Get<TeamModel>();
        // Each positive rate is inserted through a language template and ends with "| |". Replace
        // runs over the whole builder, so newlines added earlier by other calls also become |.
        if (teamModel.StableTeamRate > 0)
        {
            sb.Append(LanguageManager.GetWord(4104, teamModel.StableTeamRate));
            sb.Replace("\n", "|");
            sb.Append("| |");
        }
        if (teamModel.GuildTeamRate > 0)
        {
            sb.Append(LanguageManager.GetWord(4105, teamModel.GuildTeamRate));
            sb.Replace("\n", "|");
            sb.Append("| |");
        }
    }

    /// <summary>
    /// Collects group 3 and 4 buffs into one |-separated string. Returns empty when there is no
    /// main role.
    /// </summary>
    private string GetHomeBuffStr()
    {
        RoleSelf selfRole = RoleControl.MainRole;
        if (selfRole == null)
        {
            return string.Empty;
        }
        StringBuilder sb = new StringBuilder();

        Dictionary<int, BuffSync>.Enumerator allBuff = selfRole.GetBuffEnumerator();

        while (allBuff.MoveNext())
        {
            BuffSync buffSync = allBuff.Current.Value;
            ConfigBuffconfig cfg = ConfigManager.GetConfig<ConfigBuffconfig>(buffSync.buff_id);
            if (cfg.GroupId == 3 || cfg.GroupId == 4)
            {
                sb.Append("<color=#153a60>"+cfg.Name + ":</color>|");
                sb.Append(LanguageManager.GetWord(1000825) + cfg.Desc + "|");

                // Remaining uses are shown only when positive; for example, max 5 with 2 used
                // shows 3.
                int count = cfg.EffectMaxCount - buffSync.effect_count;
                if ( count > 0 )
                {
                    sb.Append( LanguageManager.GetWord(1000826) + count + LanguageManager.GetWord(1000827));
                }
                DateTime expiredTime = DateTime.Now.AddSeconds((int)buffSync.real_total_time - (int)buffSync.pass_time);
                sb.Append(LanguageManager.GetWord(1000824) + expiredTime.ToString("M-d HH:mm"));

                sb.Append("</color>| |");
            }
        }
        return sb.ToString();
    }

    private void RoleIconClickHandler(GameObject go)
    {
        // Broadcasts openMainUIWnd before showing WndRole.
        EventManager.Send(EventEnum.openMainUIWnd, null);
        UIManager.Instance.ShowWnd<WndRole>();
    }


    private int GetDrugValue(string param, int level)
    {
        // Scans the first parsed list from index 1 for an entry whose text starts with the level
        // digits, and returns the second int of that entry. Returns 0 when the list is empty or
        // nothing matches.
        List<List<string>> drugValues = StringUtil.FormatStr4DLists(param);
        int result = 0;
        if (drugValues.Count == 0)
        {
            return result;
        }
        List<int> l;
        for (int i = 1; i < drugValues[0].Count; i++)
        {
            if (drugValues[0][i].StartsWith(level.ToString()))
            {
                l = StringUtil.FormatStr2IntList(drugValues[0][i]);
                return l[1];
            }
        }

        return result;
    }

    public bool isInFight
    {
        get
        {
            return _isInFight;
        }
        set
        {
            // Setting the flag shows or hides the fight buff row, and refreshes the fight buffs
            // when entering a fight.
            _isInFight = value;
            SetFightInfo(value);
        }
    }

    private void SetFightInfo(bool inFight)
    {
        _buffGroup.gameObject.SetActive(isInFight);
        if (inFight)
        {
            UpdateFightBuffInfo();
        }
    }
    private void BagUpdate(object obj)
    {
        // Bag updates apply the head icon again.
        OnHeadIdChange();
    }

    void MoneyUpdate(object obj)
    {
    }

    //头像改变了
    void OnHeadIdChange()
    {
        // Requires the head image and the whole chain of main role data, down to SyncData, before
        // setting the icon.
        if (_headIcon && RoleControl.MainRole != null && RoleControl.MainRole.RoleBaseData != null && RoleControl.MainRole.RoleBaseData.SyncData != null)
        {
            HeaderUtil.SetHeadIcon(_headIcon, RoleControl.MainRole.RoleBaseData.SyncData.player.head_id);
        }
    }


    //计算经验值增加
    void ListenExpAdditionUpdate(object obj)
    {
        // The parameterless overload serves the field-update callback, which OnHeadIdChange shows
        // takes no argument; this overload serves EventManager.
        ListenExpAdditionUpdate();
    }

    void ListenExpAdditionUpdate()
    {
        UpdateExpAddition();
    }

    void AddListener()
    {
        // onWorldLevelChanged gets two handlers: one reopens the popup window and the other
        // recomputes the exp bonus.
        EventManager.Regist(EventEnum.onWorldLevelChanged, OnWorldLevelChanged);
        EventManager.Regist(EventEnum.bagUpdate, BagUpdate);
        EventManager.Regist(EventEnum.SelfFightValueChange, SelfFightValueChange);

        EventManager.Regist(EventEnum.OnVipInfoUpdate, ListenExpAdditionUpdate);
        EventManager.Regist(EventEnum.onWorldLevelChanged, ListenExpAdditionUpdate);
        EventManager.Regist(EventEnum.OnSelfTeamMemberUpdate, ListenExpAdditionUpdate);

        // Field callbacks are attached only if player data exists at this moment; later-created
        // data is not hooked.
        if (RoleControl.SelfPlayerData != null)
        {
            RoleControl.SelfPlayerData.RegisterFieldUpdateCallBack("exp_pill_data", ListenExpAdditionUpdate);
            RoleControl.SelfPlayerData.RegisterFieldUpdateCallBack("head_id", OnHeadIdChange);
        }



    }

    /// <summary>
    /// Mirrors AddListener. Any new registration must also be removed here, because OnHide calls
    /// this.
    /// </summary>
    void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.onWorldLevelChanged, OnWorldLevelChanged);
        EventManager.UnRegist(EventEnum.bagUpdate, BagUpdate);

        EventManager.UnRegist(EventEnum.SelfFightValueChange, SelfFightValueChange);

        EventManager.UnRegist(EventEnum.OnVipInfoUpdate, ListenExpAdditionUpdate);
        EventManager.UnRegist(EventEnum.onWorldLevelChanged, ListenExpAdditionUpdate);
        EventManager.UnRegist(EventEnum.OnSelfTeamMemberUpdate, ListenExpAdditionUpdate);

        if (RoleControl.SelfPlayerData != null)
        {
            RoleControl.SelfPlayerData.RemoveFieldUpdateCallBack("exp_pill_data", ListenExpAdditionUpdate);
            RoleControl.SelfPlayerData.RemoveFieldUpdateCallBack("head_id", OnHeadIdChange);
        }
    }

    public override void OnHide()
    {
        base.OnHide();
        RemoveListener();
        // Deactivates every pooled fight icon without destroying it.
        ClearAllBuffs();
    }

    public override void OnShow()
    {
        base.OnShow();
        // Listeners are registered first, then level, head, health and the exp bonus are
        // refreshed.
        AddListener();
        UpdateSelfInfo();
        UpdateExpAddition();
    }

    /// <summary>
    /// Checks for any group 2 buff and stops at the first match. If one is found, a drug entry with
    /// the lingdan sprite is appended when missing; otherwise the drug entry is removed.
    /// </summary>
    private void UpdateCityBuffInfo()
    {
        RoleSelf selfRole = RoleControl.MainRole;
        if (selfRole == null)
        {
            return;
        }

        Dictionary<int, BuffSync>.Enumerator allBuff = selfRole.GetBuffEnumerator();
        bool find = false;
        while (allBuff.MoveNext())
        {
            ConfigBuffconfig cfg = ConfigManager.GetConfig<ConfigBuffconfig>(allBuff.Current.Value.buff_id);
            if (cfg.GroupId == 2)
            {//灵蛋buff
                find = true;
                break;
            }
        }
        if (!find)
        {
            CityBuffInfo info = _cityBuffInfos.Find(info2 => info2.type == CityBuffType.drug);
            if (info != null)
            {
                _cityBuffInfos.Remove(info);
                UpdateCityBuffIcons();
            }
        }
        else
        {
            CityBuffInfo info = _cityBuffInfos.Find(info2 => info2.type == CityBuffType.drug);
            if (info == null)
            {
                info = new CityBuffInfo();
                info.type = CityBuffType.drug;
                info.resName = "lingdan";
                _cityBuffInfos.Add(info);
                UpdateCityBuffIcons();
            }
        }
    }

    //战斗和城市buff一样
    public void UpdateBuffInfos()
    {
        // Refreshes both buff displays: fight icons first, then the city drug entry.
        UpdateFightBuffInfo();
        UpdateCityBuffInfo();
    }

    private List<BuffSync> _tmpBuffList = new List<BuffSync>();
    /// <summary>
    /// Copies every current buff into _tmpBuffList, then fills the pooled icons by index. With 3
    /// buffs and 4 pooled icons, icons 0 to 2 get buffs and icon 3 is hidden.
    /// </summary>
    public void UpdateFightBuffInfo()
    {
        RoleSelf selfRole = RoleControl.MainRole;
        if (selfRole == null)
        {
            return;
        }

        Dictionary<int, BuffSync>.Enumerator allBuff = selfRole.GetBuffEnumerator();
        while (allBuff.MoveNext())
        {
            _tmpBuffList.Add(allBuff.Current.Value);
        }

        ConfigBuffconfig configBuff = null;
        FightBuffIcon fightBuff = null;

        // Items returned for this count are wrapped as new pool entries and appended after the
        // existing ones.
        List<GameObject> items = UGUITools.CheckCreateItems(_tmpBuffList.Count, _buffGroup.gameObject, _buffItem);
        if (items.Count > 0)
        {
            for (int i = 0, imax = items.Count; i < imax; i++)
            {
                _usingBuffList.Add(new FightBuffIcon(items[i]));
            }
        }

        for (int i = 0, imax = _usingBuffList.Count; i < imax; i++)
        {
            fightBuff = _usingBuffList[i];
            // Buff i always goes to slot i. A buff with no config or an empty ResName leaves its
            // slot inactive rather than shifting later buffs forward.
            if (i < _tmpBuffList.Count)
            {
                BuffSync buffInfo = _tmpBuffList[i];
                configBuff = ConfigManager.GetConfig<ConfigBuffconfig>(buffInfo.buff_id);
                if (configBuff == null || string.IsNullOrEmpty(configBuff.ResName))
                {
                    fightBuff.isActive = false;
                    continue;
                }
                fightBuff.SetInfo(configBuff, buffInfo.stack_num);
                fightBuff.isActive = true;
            }
            else
            {
                fightBuff.isActive = false;
            }
        }

        // Cleared so that the shared temp list starts empty on the next call.
        _tmpBuffList.Clear();
    }

    /// <summary>
    /// 自己等级
    /// </summary>
    public void UpdateLevelInfo()
    {
        // The level text is set only when the scene player and its player data exist.
        if (ModelManager.Get<RoleModel>().SelfScenePlayer != null && ModelManager.Get<RoleModel>().SelfScenePlayer.player != null)
        {
            _levelTxt.text = ModelManager.Get<RoleModel>().SelfScenePlayer.player.level.ToString();
        }
    }
    /// <summary>
    /// 信息变化后重刷当前信息
    /// </summary>
    public override void UpdateSelfInfo()
    {
        // Fight buffs are refreshed only during fights; city entries are not touched here.
        if (isInFight)
        {
            UpdateFightBuffInfo();
        }

        UpdateLevelInfo();


        if (_headIcon && RoleControl.MainRole != null && RoleControl.MainRole.RoleBaseData != null && RoleControl.MainRole.RoleBaseData.SyncData != null)
        {
            HeaderUtil.SetHeadIcon(_headIcon, RoleControl.MainRole.RoleBaseData.SyncData.player.head_id);
        }

        // The health bar takes hp and max_hp from the self sync data's final fight attributes.
        if (RoleControl.MainRole != null && RoleControl.MainRole.RoleBaseData != null && RoleControl.MainRole.RoleBaseData.SyncData != null && RoleControl.MainRole.RoleBaseData.SyncData.final_fight_attr != null)
        {
            //当前血量/上限
            ScenePlayer nowRole = RoleControl.SelfData.SyncData;
            if (nowRole.final_fight_attr != null)
            {
                SetBloodBar(nowRole.final_fight_attr.hp, nowRole.final_fight_attr.max_hp, true);
            }
        }
    }

    public void AddBuffIcon(ConfigBuffconfig info, int num)
    {
        // Takes an icon from the cache or clones the template, then fills it with the config and
        // stack count.
        FightBuffIcon buffIcon = CreateBuffIcon();
        buffIcon.SetInfo(info, num);
    }

    private void ClearAllBuffs()
    {
        for (int i = 0; i < _usingBuffList.Count; i++)
        {
            _usingBuffList[i].isActive = false;
        }
    }

    private FightBuffIcon CreateBuffIcon()
    {
        FightBuffIcon icon = null;
        // A cached icon is reparented under the buff row and keeps whatever active state it had. A
        // new clone is activated. Either way, the icon joins _usingBuffList.
        if (_cacheList.Count > 0)
        {
            icon = _cacheList[0];
            _cacheList.RemoveAt(0);
            icon.gameObject.transform.parent = _buffGroup.gameObject.transform;
        }
        else
        {
            GameObject go = UGUITools.AddChild(_buffGroup.gameObject, _buffItem);
            icon = new FightBuffIcon(go);
            icon.isActive = true;
        }
        _usingBuffList.Add(icon);
        return icon;
    }

    //buff描述
    string GetBuffDesc(int type, int value)
    {
        // Maps a buff group type to a localized label and appends the value, so type 20 with value
        // 15 gives the label followed by 15. Unknown types return an empty string without the
        // value.
        string desc = string.Empty;
        switch (type)
        {
            case 20:
                desc = LanguageManager.GetWord(1000828);
                break;
            case 17:
                desc = LanguageManager.GetWord(1000829);
                break;
            case 21:
                desc = LanguageManager.GetWord(1000830);
                break;
            case 22:
                desc = LanguageManager.GetWord(1000831);
                break;
            case 15:
                desc = LanguageManager.GetWord(1000832);
                break;
            case 23:
                desc = LanguageManager.GetWord(1000833);
                break;
            case 24:
                desc = LanguageManager.GetWord(1000834);
                break;
            default:
                desc = "";
                break;
        }
        if (string.IsNullOrEmpty(desc))
        {
            return string.Empty;
        }
        return desc + value;
    }
}
