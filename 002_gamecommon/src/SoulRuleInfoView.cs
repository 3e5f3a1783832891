/*
 * Shows the selected inner skill's details: its name and level against a cap taken from the
 * player-level condition table, an experience bar, costs and current holdings, attribute values
 * for this level and the next, and hints about the next tier's unlock. The list view feeds it
 * through SetInfo and SetUse. SetInfo must run before UpdateView, SetUse, the level handler and
 * the button handlers, because they all read _template. InitView finds the widgets and starts
 * loading the level-up effect. InitEvent hooks currency, level, contribution and experience
 * updates, and OnDispose removes the same hooks. The button handlers check local conditions and
 * then send upgrade or train requests through gdb. Sync changes come back through the list view's
 * callbacks, which call SetInfo again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;


/// <summary>
/// 左侧界面信息
/// </summary>
public class SoulRuleInfoView : BaseSkillSubView
{
    /// <summary>
    /// Pool id fetched once for the type. Attribute rows are taken from this pool in
    /// UpdateAttributes and returned to it in ClearItems.
    /// </summary>
    private static int RecycleId = RecyclePoolControl.GetApplyId("soulRueInfo");    //回收池id

    private GameObject _infoBtn;            //info按钮
    private GameObject _practiceBtn;        //修炼按钮
    private GameObject _practiceTenBtn;     //修炼按钮（10次）
    private GameObject _selectBtn;          //选择按钮
    private GameObject _exchangeBtn;      //兑换按钮

    private UnityEngine.UI.Slider _slider;       //进度条
    private Image _moneyIcon0;       //修炼修炼按钮消耗货币图标
    private Image _moneyIcon1;       //修炼10次修炼按钮消耗货币图标
    private Image _moneyIcon2;       //消耗心法按钮消耗帮贡图标
    private Image _moneyIcon3;       //消耗心法按钮消耗帮贡图标
    private Image _skillIcon;       //功法图标
    private Image _selectIcon;			//已经选择了这个功法的图片

    private Text _skillNameTxt;     //功法名
    private Text _expTxt;           //进度条上的文字
    private Text _praticeTenTxt;    //修炼10次按钮文字

    private Text _txtCurOwnExp;             //当前拥有经验
    private Text _txtCurOwnBangGong;           //当前拥有帮贡
    private Text _txtNeedSpeedExp;       //修炼进度消耗经验 
    private Text _txtNeedSpeedBangGong;  //修炼进度消耗帮贡 

    private Text _txtLimit1;    //下一个功法亭解锁限制文字
    private Text _txtLimit2;    //下一个功法亭解锁限制文字

    private ScrollRect _scorll;     //属性滚动条

    private ConfigNeigongconfig _template;  //功法配置

    private ConfigNeigongconditon _curNeigongConditionCfg;      //当前等级心法器配置
    private ConfigNeigongconditon _nextNeigongConditionCfg;      //下一等级心法器配置

    private ConfigNeigongdecs _desTemplate; //描述配置
    private int _exp;               //经验值
    private GameObject _gridGo; //滚动条的grid
    private GameObject _itemGo; //复制生成的模板

    private GameObject _effectGo;       //升级特效
    /// <summary>
    /// Attribute rows now on screen. ClearItems returns each one to the pool and empties this list
    /// before a rebuild.
    /// </summary>
    private List<SoulAttributeItem> _itemList = new List<SoulAttributeItem>();  //属性文字 
    private GuildModel _guildModel;
    /// <summary>
    /// Setting the same value does nothing, and a change shows or hides the selected mark. The null
    /// check lets the flag be set before InitView has found the image.
    /// </summary>
    public bool isUse
    {
        get { return _isUse; }
        set
        {
            if (value == _isUse)
                return;
            _isUse = value;
            if (_selectIcon)
                _selectIcon.gameObject.SetActive(_isUse);
        }
    }
    private bool _isUse;

    /// <summary>
    /// Set by the first ShowEff call, so the renderer's full rebuild is requested only once after
    /// the effect is parented.
    /// </summary>
    private bool _hasRebuild = false;
    public SoulRuleInfoView(GameObject go = null)
        : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _infoBtn = GetGameObject("infoBtn");
        _practiceBtn = GetGameObject("practiceBtn");
        _practiceTenBtn = GetGameObject("practiceTenBtn");
        _selectBtn = GetGameObject("selectBtn");
        _slider = GetComponent<UnityEngine.UI.Slider>("Slider");
        _slider.interactable = false;       //滑块是不可交互的，点击它不会出现 backgournd 浅蓝色框框
        _moneyIcon0 = GetComponent<Image>("moneyIcon0");
        _moneyIcon1 = GetComponent<Image>("moneyIcon1");
        _selectIcon = GetComponent<Image>("selectImg");
        _skillIcon = GetComponent<Image>("icon");
        _gridGo = GetGameObject("txts/scroll/grid");
        _itemGo = GetGameObject("txts/scroll/grid/item");
        _scorll = GetComponent<ScrollRect>("txts/scroll");
        // The template row stays hidden, so only the pooled clones made from it are visible.
        _itemGo.SetActive(false);

        _skillNameTxt = GetComponent<Text>("txts/skillName");
        _expTxt = GetComponent<Text>("txts/expTxt");
        _praticeTenTxt = GetComponent<Text>("practiceTenBtn/Text");

        _txtCurOwnExp = GetComponent<Text>("txts/curExpMoney");
        _txtCurOwnBangGong = GetComponent<Text>("txts/curOwnBangGongMoney");
        _txtNeedSpeedExp = GetComponent<Text>("txts/needExpMoney");
        _txtNeedSpeedBangGong = GetComponent<Text>("txts/needBangGongMoney");
        _txtLimit1 = GetComponent<Text>("txts/limit1");
        _txtLimit2 = GetComponent<Text>("txts/limit2");

        // 兑换按钮
        _exchangeBtn = GetGameObject("exChangeBtn0");
        UIButton.Get(_exchangeBtn)._onClick = BangGongExplane;

        // The effect loads asynchronously. Until OnEffectLoad stores it, _effectGo is null and
        // ShowEff does nothing.
        ViewManager.Get<WndSkillLearn>().AddEffect("sfx/prefabs/ui_shengqi_shengji_01", "", Vector2.zero, OnEffectLoad);
        _guildModel = ModelManager.Get<GuildModel>();

        OnMoneyUpdate(null);

    }

    protected override void InitEvent()
    {
        base.InitEvent();
        UIButton.Get(_infoBtn)._onClick = OnInfoBtnClick;
        UIButton.Get(_practiceBtn)._onClick = OnPracticeBtnClick;
        UIButton.Get(_practiceTenBtn)._onClick = OnPracticeTenBtnClick;
        UIEventListener.Get(_selectBtn)._onClick = OnSelectBtnClick;

        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnLevelChange);
        // Contribution and experience changes each refresh only their own label. Both callbacks
        // are removed again in OnDispose.
        RoleControl.MainRole.RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("contribution", OnContribution);     //帮贡数更新回调

        //经验值更新回调
        RoleControl.MainRole.RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("experience", OnResponseSelfPlayerData);

    }

    public override void OnShow()
    {
        base.OnShow();
        // Before the first SetInfo both templates are null, and the title is left unchanged.
        if (_desTemplate != null && _template != null)
        {
            _skillNameTxt.text = _desTemplate.Name + " Lv " + _template.Level + "/" + _curNeigongConditionCfg.NeiGongId; ;
        }

        // Condition rows are read for the player's level and for the level above. UpdateLimitText
        // compares the two.
        int curplayerLv = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
        _curNeigongConditionCfg = ConfigManager.GetConfig<ConfigNeigongconditon>(curplayerLv);
        _nextNeigongConditionCfg = ConfigManager.GetConfig<ConfigNeigongconditon>(curplayerLv + 1);
        UpdateLimitText();

    }

    private void BangGongExplane(GameObject go)
    {
        ViewManager.Get<WndTip>().Show(LanguageManager.GetWord(6215));
    }
    public void UpdateLv()
    {
        ShowEff();
    }

    public void ShowEff()
    {
        if (null == _effectGo)
        {
            return;
        }

        if (!_hasRebuild)
        {
            _hasRebuild = true;
            //修改panel的rendersOrder(每换一次父节点要rebuild一次，ver1.1)
            var render = _effectGo.GetComponent<SortingOrderRenderer>();
            if (null != render)
            {
                render._forceRebuildAll = true;
            }
        }

        _effectGo.SetActive(true);

        // Schedules the effect to hide again after half a second, so each level-up replays it from
        // a hidden state.
        UIEffectTimeManager.AddEffectHideTime(_effectGo, 0.5f);
    }

    private void OnEffectLoad(GameObject go)
    {
        // Parented without keeping its world position, then centred on the icon and hidden until a
        // level-up.
        go.transform.SetParent(_skillIcon.transform,false);
        go.transform.localPosition = Vector3.zero;
        go.SetActive(false);
        _effectGo = go;
    }

    //设置该技能的信息
    public void SetInfo(ConfigNeigongconfig template, ConfigNeigongdecs desTemplate, int exp, bool isSelect)
    {
        _template = template;

        // The condition rows are reloaded here too, since the player's level may have changed
        // since the last show.
        int curplayerLv = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
        _curNeigongConditionCfg = ConfigManager.GetConfig<ConfigNeigongconditon>(curplayerLv);
        _nextNeigongConditionCfg = ConfigManager.GetConfig<ConfigNeigongconditon>(curplayerLv + 1);

        _desTemplate = desTemplate;
        _exp = exp;
        isUse = isSelect;
        UpdateView();
    }

    /// <summary>
    /// Ids other than the skill now shown are ignored, so list-wide updates only touch this view
    /// when they match.
    /// </summary>
    public void SetUse(int id, bool select)
    {
        if (id != _template.NeiGongId) return;
        isUse = select;
    }

    private int GetGuildBGCount()
    {
        int bangGong = 0;
        bangGong = ModelManager.Get<RoleModel>().SelfScenePlayer.player.contribution;
        return bangGong;
    }

    //经验值更新
    private void OnResponseSelfPlayerData()
    {
        if (_txtCurOwnExp != null)
            _txtCurOwnExp.text = RoleControl.SelfData.SyncData.player.experience.ToString();
    }

    //帮贡
    private void OnContribution()
    {
        if (_txtCurOwnBangGong != null)
            _txtCurOwnBangGong.text = GetGuildBGCount().ToString();
    }

    //更新
    private void UpdateView()
    {
        // The title reads name, level and the cap from the current condition row. For example,
        // Level 3 with a NeiGongId of 10 gives "Name Lv 3/10".
        _skillNameTxt.text = _desTemplate.Name + " Lv " + _template.Level + "/" + _curNeigongConditionCfg.NeiGongId;

        // Example: 150 of 300 needed gives 0.5. 400 of 300 is clamped to a full bar, while the
        // label below still shows 400/300.
        _slider.value = (_exp < (long)_template.NeedExp) ? (float)_exp / _template.NeedExp : 1f; //这个地方需要做值容错，有可能_exp比_template.NeedExp大
        _expTxt.text = string.Format("{0}/{1}", _exp, _template.NeedExp);
        LoadSprite(_desTemplate.Res);
        UpdateCostMoneyTxt();
        UpdateAttributes();
        UpdateLimitText();
    }

    //更新属性文字列表
    private void UpdateAttributes()
    {
        ClearItems();

        // Each inner list is one attribute row, with the attribute id first and then its value.
        var tempList = StringUtil.FormatStr22DFloatList(_template.AttrList2, null);
        // The next level is the config row whose ID is one higher. When none exists, next stays
        // null and every row shows "max".
        ConfigNeigongconfig cfg = ConfigManager.GetConfig<ConfigNeigongconfig>(_template.ID + 1);
        var next = (List<List<float>>)null;
        if (cfg != null)
            next = StringUtil.FormatStr22DFloatList(cfg.AttrList2, null, ',');

        // Scrolling is enabled only when there are more than three rows.
        _scorll.enabled = tempList.Count > 3;

        for (int i = 0; i < tempList.Count; i++)
        {
            SoulAttributeItem item = this.CreateItem<SoulAttributeItem>(RecycleId, _gridGo, _itemGo);
            // Row i is paired with the row at the same index in the next level's list.
            SetAttrInfo(item, tempList[i], next == null ? null : next[i]);
            _itemList.Add(item);
        }
    }

    #region m2 子模块 的 方法
    //更新文字限制
    private void UpdateLimitText()
    {
        // Nothing changes when either row is missing, for example when there is no row for the
        // level above.
        if (_curNeigongConditionCfg == null || _nextNeigongConditionCfg == null) return;
        bool isSameCurLvAndNextLv = false;
        // The flag ends up true when the two rows' NeiGongLv values differ. Both hints then show
        // the next row's values; otherwise both are hidden.
        if (_curNeigongConditionCfg.NeiGongLv != _nextNeigongConditionCfg.NeiGongLv)
        {
            isSameCurLvAndNextLv = true;
        }
        else
        {
            isSameCurLvAndNextLv = false;
        }

        if (isSameCurLvAndNextLv)
        {
            _txtLimit1.gameObject.SetActive(true);
            _txtLimit2.gameObject.SetActive(true);
            _txtLimit1.text = LanguageManager.GetWord(213, _nextNeigongConditionCfg.NeiGongLv, _nextNeigongConditionCfg.ID);
            _txtLimit2.text = LanguageManager.GetWord(214, _nextNeigongConditionCfg.NeiGongId);
        }
        else
        {
            _txtLimit1.gameObject.SetActive(false);
            _txtLimit2.gameObject.SetActive(false);
        }
    }

    //设置功法属性
    private void SetAttrInfo(SoulAttributeItem item, List<float> attr, List<float> next)
    {
        // A row with no value is hidden. A missing attribute definition leaves the item as it was
        // created.
        if (attr.Count < 2)
        {
            item.isActive = false;
            return;
        }
        ConfigAttributedefinenew cfg = ConfigManager.GetConfig<ConfigAttributedefinenew>((int)attr[0]);
        if (cfg == null)
        {
            return;
        }
        // The description's format string receives the attribute name.
        string name = string.Format(_desTemplate.FuncDes, cfg.attriName);

        string str1 = "";
        string str2 = "";
        // The value is shown as a percent, so 12 becomes "12%". Without a next level, the second
        // column reads "max".
        str1 = attr[1] + "%";
        str2 = next == null ? "max" : (next[1] + "%");
        item.SetText(name, str1, str2 );
    }

    #endregion

    //清除属性集合
    private void ClearItems()
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            // Each row goes back to the shared pool before the list is cleared, so the next
            // UpdateAttributes reuses the objects.
            RecyclePoolControl.Recycle(RecycleId, _itemList[i].gameObject, 30, true);
        }
        _itemList.Clear();
    }

    //更新修炼和升级修炼的文字
    private void UpdateCostMoneyTxt()
    {
        _txtNeedSpeedExp.text = _template.NeedExp.ToString();
        _txtNeedSpeedBangGong.text = _template.NeedCost.ToString();
        _txtCurOwnExp.text = RoleControl.SelfData.SyncData.player.experience.ToString();
        _txtCurOwnBangGong.text = GetGuildBGCount().ToString();
    }
    private void LoadSprite(string name)
    {
        // The sprite is set only when the asset callback fires, so the previous sprite stays until
        // then.
        ResourceManager.LoadAsset("ui/skillicon", (UnityEngine.Object obj, string p) =>
            {
                UGUITools.SetSprite(_skillIcon, obj as Sprite);
            }, name);
    }

    /// <summary>
    /// Returns the attribute rows to the pool and removes exactly the events and field callbacks
    /// that InitEvent registered.
    /// </summary>
    public override void OnDispose()
    {
        base.OnDispose();
        ClearItems();
        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        EventManager.UnRegist(EventEnum.OnChangeMyLevel, OnLevelChange);
        RoleControl.MainRole.RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("contribution", OnContribution);

        //经验值更新回调
        RoleControl.MainRole.RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("experience", OnResponseSelfPlayerData);
    }

    #region 事件
    private void OnMoneyUpdate(object data)
    {

    }
    /// <summary>
    /// A level change moves the cap and the unlock hints, so both condition rows are reloaded.
    /// SetInfo must have run first, since _desTemplate and _template are read here.
    /// </summary>
    private void OnLevelChange(object data)
    {
        int curplayerLv = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
        _curNeigongConditionCfg = ConfigManager.GetConfig<ConfigNeigongconditon>(curplayerLv);
        _nextNeigongConditionCfg = ConfigManager.GetConfig<ConfigNeigongconditon>(curplayerLv + 1);
        _skillNameTxt.text = _desTemplate.Name + " Lv " + _template.Level + "/" + _curNeigongConditionCfg.NeiGongId; ;
        UpdateLimitText();
    }

    //info信息
    private void OnInfoBtnClick(GameObject go)
    {
        ViewManager.Get<WndPopup>().Show(LanguageManager.GetWord(1002035), LanguageManager.GetWord(21001));
    }
    //修炼按钮事件
    private void OnPracticeBtnClick(GameObject go)
    {
        // The checks run in order: the cooldown fails silently, then the level cap, experience and
        // contribution each show their own tip. The request is sent only when all of them pass.
        // For example, Level 5 with a cap of 5 is refused.
        if (OptionCDManager.CheckOptionIsInCd(OptionCDType.SoulSkillBtnClick) > 0)
        {
            return;
        }
        if (_template.Level >= _curNeigongConditionCfg.NeiGongId)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(33001));
            return;
        }
        if (RoleControl.SelfData.SyncData.player.experience < _template.NeedExp)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002036));
            return;
        }
        if (GetGuildBGCount() < _template.NeedCost)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002037));
            return;
        }
        gdb.ReqUpgradeSoulSkill(_template.NeiGongId, 0);
    }
    //一键升级（10次修炼心法） 
    private void OnPracticeTenBtnClick(GameObject go)
    {
        // Only the cooldown is checked locally before this request is sent.
        if (OptionCDManager.CheckOptionIsInCd(OptionCDType.SoulSkillBtnTenClick) > 0)
        {
            return;
        }
        gdb.ReqOneKeyUpgradeSoulSkill(_template.NeiGongId, 0);
    }
    //选择按钮事件
    private void OnSelectBtnClick(GameObject go)
    {
        // No request is sent for the skill that is already being trained.
        if (isUse) return;
        gdb.ReqTrainSoulSkill(_template.NeiGongId);
    }
    #endregion
}
