/*
 * Shows the details of the boss targeted in the shared model: a 3D model, reward chance counts, a
 * focus toggle or a level tip, a grid of drop items and a list of attribute lines. A button
 * switches between a base panel and a drop panel. Everything is rebuilt from TargetBossId when the
 * panel is shown and whenever a boss click event arrives. Info updates and VIP purchase replies
 * refresh only the base info, and a boss count reply refreshes only the join reward label.
 * UpdateBossInfoPanel loads _bossInfoVo before the other update methods run, because they all read
 * it, and the 3D model is released whenever the panel or its view hides.
 */
#region using

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

#endregion

public class InterServiceBossPanel : PanelBase
{
    private InterServiceBossModel _interServiceBossModel;
    private GameObject _bossBasePanel;
    private GameObject _displayPanel;
    private UIComModel _uiModel;

    private GameObject _bossDropPanel;
    private GameObject _dropPanelInBossDropPanel;
    private GameObject _normalAndHomePanelInBossDropPanle;

    private GameObject _bottomPanel;
    private ButtonHelper _btnHelp;
    private ButtonHelper _btnAddRewardChance;
    private ButtonHelper _btnJoinInfoHelp;
    private Text _txtRewardChance;
    private Text _txtTip;
    private CheckMarkHelper _focusCheckMark;

    private ButtonHelper _btnSwitch;
    private ButtonHelper _btnHitKillInfo;
    private ButtonHelper _btnEnter;
    private List<Text> _txtBossAttriInfoList;

    private InterServiceBossInfoVo _bossInfoVo;

    private GridLayoutGroup _rewardLayout;
    private List<IconHelper> _rewardItemList;

    /// <summary>
    /// Current tab; it starts on the drop tab and is kept across shows because OnShow reapplies it.
    /// </summary>
    private EnumBossShowType _bossShowType = EnumBossShowType.DropInfo;

    private int _floor;

    private RectTransform _rtDisplayPanel;
    /// <summary>
    /// Anchored position captured at init; each model update starts from it, so x offsets never
    /// pile up across bosses.
    /// </summary>
    private Vector2 _defaultPos;

    //============================================================PanelBase
    public InterServiceBossPanel(GameObject basePanel) : base(basePanel)
    {
    }
    /// <summary>
    /// BaseInfo activates the boss base panel and DropInfo activates the drop panel.
    /// </summary>
    private enum EnumBossShowType
    {
        BaseInfo,
        DropInfo,
    }
    protected override void Init()
    {
        base.Init();
        _interServiceBossModel = ModelManager.Get<InterServiceBossModel>();

        // InitBasePanel must run first, because InitBossModel and InitRewardItemList search inside
        // the panels it finds.
        InitBasePanel();
        InitBottomPanel();
        InitBossModel();
        InitRewardItemList();
    }
    //============================================================Init
    private void InitBasePanel()
    {
        _bossBasePanel = _basePanel.Search("bossBasePanel");
        _bossDropPanel = _basePanel.Search("bossDropPanel");
        _dropPanelInBossDropPanel = _bossDropPanel.Search("dropPanel");

        _normalAndHomePanelInBossDropPanle = _bossDropPanel.Search("normalAndHomePanel");
        _txtTip = _normalAndHomePanelInBossDropPanle.Search<Text>("bossTip");
        // Toggling writes the focus flag on the boss currently shown; the focus click event is
        // sent only when the toggle is switched on, not off.
        _focusCheckMark = new CheckMarkHelper(_normalAndHomePanelInBossDropPanle.Search("focus"), (isOn) =>
        {
            _bossInfoVo.SetFocus(isOn);
            if (isOn)
            {
                EventManager.Send(EventEnum.OnInterServiceBossFocusClick);
            }
        });

        _txtBossAttriInfoList = new List<Text>();

        _btnSwitch = new ButtonHelper(_basePanel.Search("btnSwitch"));
        _btnHitKillInfo = new ButtonHelper(_basePanel.Search("btnHitInfo"));

        // The switch button always flips to the other tab.
        _btnSwitch.SetClickEvent(() => HandleBtnSwitchClick(_bossShowType == EnumBossShowType.BaseInfo ? EnumBossShowType.DropInfo : EnumBossShowType.BaseInfo));
        _btnHitKillInfo.SetClickEvent(() => EventManager.Send(EventEnum.OnInterServiceBossHitKillClick));
    }

    private void InitBossModel()
    {
        _displayPanel = _bossBasePanel.Search("modelDisplay");
        _rtDisplayPanel = _displayPanel.Search<RectTransform>();
        _defaultPos = _rtDisplayPanel.anchoredPosition;
    }

    private void InitRewardItemList()
    {
        _rewardLayout = _dropPanelInBossDropPanel.Search<GridLayoutGroup>("rewardLayout");
        _rewardItemList = new List<IconHelper>(10);

        // Ten fixed slots named reward1 to reward10; drops past the tenth have no slot to show in.
        for (int i = 0; i < 10; i++)
        {
            IconHelper item = new IconHelper(_rewardLayout.Search("reward" + (i + 1)).gameObject);
            _rewardItemList.Add(item);
        }
    }

    private void InitBottomPanel()
    {
        _bottomPanel = _basePanel.Search("bottomPanel");
        _txtRewardChance = _bottomPanel.Search<Text>("chanceInfo");
        _btnJoinInfoHelp = new ButtonHelper(_bottomPanel.Search("btnJoinInfoHelp"));
        _btnHelp = new ButtonHelper(_bottomPanel.Search("btnHelp"));
        _btnAddRewardChance = new ButtonHelper(_bottomPanel.Search("btnAdd"));

        _btnEnter = new ButtonHelper(_bottomPanel.Search("btnGo"));

        // The model is captured once, and the tip reads its three left counts when clicked, so
        // they reflect the latest values.
        var shanhaizhiModel = ModelManager.Get<ShanHaiZhiModel>();
        _btnJoinInfoHelp.SetClickEvent(() =>
        {
            ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(720001, shanhaizhiModel.worldBossLeftCount, shanhaizhiModel.homeBossLeftCount, shanhaizhiModel.interBossLeftCount), 360, TextAnchor.MiddleLeft);
        });

        // Help text is read from config once at init and reused on every click.
        string content = ConfigManager.GetConfig<ConfigLanguage>(320201).Descript;
        _btnHelp.SetClickEvent(() =>
        {
            UIManager.Instance.GetWndIntance<WndPopup>().Show(LanguageManager.GetWord(1001003), content);
        });

        _btnAddRewardChance.SetClickEvent(() =>
        {
            // Opens the buy window with config id 6, the same buy type whose VIP extra times are
            // added in UpdateBossBaseInfo.
            ConfigVipbuytimes config = ConfigManager.GetConfig<ConfigVipbuytimes>(6);
            UIManager.Instance.GetWndIntance<WndVipBuyActiveCount>().Show(config);
        });

        _btnEnter.SetClickEvent(() =>
        {
            // Entering needs a loaded boss; without one the click does nothing.
            if (_bossInfoVo != null)
            {
                ControlManager.Get<InterServiceBossControl>().TryEnterInterServiceBoss(_bossInfoVo.Id);
            }
        });
    }

    //============================================================ModelUpdate
    //bossInfoVo必须事先被处理好
    private void UpdateBossModel()
    {
        // Any previous model is released before a new one is built; AddMissingComponent reuses the
        // component if it is already there.
        ModelDispose();
        _uiModel = _displayPanel.AddMissingComponent<UIComModel>();
        _uiModel.SetParam(747, 384, new Vector3(0, 0, 0));

        List<float> paraList = _bossInfoVo.ModelParaList;
        float rotate = 180;
        float yPos = 0;
        float scale = _bossInfoVo.ModelScale;
        // With no parameters, the default position, rotation 180, y 0 and the vo's ModelScale are
        // used. Otherwise entry 0 gives the scale, 3 an x offset from the default position, 4 the
        // y value and 7 the rotation, so a non-empty list needs at least eight entries.
        if (paraList.Count == 0)
        {
            _rtDisplayPanel.anchoredPosition = _defaultPos;
        }
        else
        {
            scale = paraList[0];
            Vector2 ppos = _defaultPos;
            ppos.x += paraList[3];
            yPos = paraList[4];
            _rtDisplayPanel.anchoredPosition = ppos;

            rotate = paraList[7];
        }

        _uiModel.CreateModel(ResUtil.GetNpcResUrl(_bossInfoVo.ResId), 15, true, scale, false, () =>
        {
            // Once the model is created, its image stops taking raycasts, so it does not catch
            // clicks meant for the panel.
            _displayPanel.Search<RawImage>().raycastTarget = false;
        },rotate,yPos,UIComModel.AnimationType.OnlyShow,true);
    }

    /// <summary>
    /// Nulling the field lets hide, view hide and dispose each call this without disposing the same
    /// model twice.
    /// </summary>
    private void ModelDispose()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }
        _uiModel = null;
    }
    //============================================================UI_1
    private void UpdateBossBaseInfo()
    {
        Vector3 dropPos = _dropPanelInBossDropPanel.transform.localPosition;
        // The drop panel's y is reset to 140 on every refresh.
        dropPos.y = 14f + 126f;
        _dropPanelInBossDropPanel.transform.localPosition = dropPos;

        _btnHelp.SetVisible(false);
        _btnHitKillInfo.SetVisible(false);
        _btnEnter.SetName(LanguageManager.GetWord(1001245));
        _btnHitKillInfo.SetVisible(true);
        // The tip and the focus toggle exclude each other: once the player's level reaches the
        // boss's norewardlvl, the tip shows and the toggle hides. For example, norewardlvl 80 and
        // level 85 show the tip.
        bool showTip = _bossInfoVo.BossConfig.norewardlvl <= RoleControl.SelfData._level;
        _txtTip.SetActive(showTip);
        _focusCheckMark.SetVisible(!showTip);
        _focusCheckMark.IsOn = _bossInfoVo.IsFocus;
        _btnHelp.SetVisible(true);
        _btnHelp.SetName(LanguageManager.GetWord(1000343));
        // Shown chances are the left reward times plus the VIP extra times for buy type 6, over
        // the max; for example, 2 left plus 1 from VIP against a max of 5 shows 3 and 5.
        int number = _interServiceBossModel.BossInfoHelper.LeftRewardTimes + ModelManager.Get<VIPModel>().GetVipPrivilegesItemAddTimesBuyType(6);
        _txtRewardChance.text = string.Format(LanguageManager.GetWord(1001246), number, _interServiceBossModel.BossInfoHelper.MaxRewardTimes);
        var shanhaizhiModel = ModelManager.Get<ShanHaiZhiModel>();
        // Writes the left and total counts from the other model into the join info button's label,
        // in the same format ListenBossCountUpdate uses.
        _btnJoinInfoHelp.SetName(string.Format("图鉴奖励次数：{0}/{1}", shanhaizhiModel.interBossLeftCount, shanhaizhiModel.interBossTotalCount));
        // Runs last so the tab visibility is reapplied after every base info refresh.
        UpdateBossShowTypeInfo();
    }

    private void UpdateRedPoint()
    {
        _btnEnter.SetRedPointVisible(_interServiceBossModel.ShouldInterServiceBossShowRedPoint(), 0.2f, 0.4f);
    }

    private void UpdateBossRewardItemList()
    {
        int targetCount = _bossInfoVo.DropItemList.Count;
        IconHelper item;

        for (int i = 0; i < _rewardItemList.Count; i++)
        {
            item = _rewardItemList[i];
            // Slots at or beyond the drop count are hidden; for example, 4 drops show reward1 to
            // reward4 and hide the other six.
            if (i >= targetCount)
            {
                item.SetVisible(false);
                continue;
            }

            ConfigItemBase itemConfig = _bossInfoVo.DropItemList[i];
            if (itemConfig == null)
            {
                return;
            }

            item.SetIcon(itemConfig.Icon);
            item.SetQuality(itemConfig.Quality);
            // Each slot's click is rebound to the current drop, so a reused slot opens the tip for
            // its new item.
            item.SetClickEvent(go =>
            {
                ViewManager.Get<WndTemplateItemTip>().Show(itemConfig, ItemMenuType.None);
            });
            item.SetVisible(true);
        }
    }

    private void UpdateBossAttriInfo()
    {
        RectTransform infoBg = _bossBasePanel.Search<RectTransform>("infoBg");
        GameObject temp = infoBg.Search("info").gameObject;
        List<List<string>> attriInfoList = _bossInfoVo.AttriInfoList;
        int tempTxtCount = _txtBossAttriInfoList.Count;
        int targetCount = attriInfoList.Count;


        //隐藏之前显示了，现在不需要的文本
        if (tempTxtCount > targetCount)
        {
            for (int i = targetCount; i < tempTxtCount; i++)
            {
                _txtBossAttriInfoList[i].SetActive(false);
            }
        }
        //显示当前需要的文本
        for (int i = 0; i < targetCount; i++)
        {
            GameObject go;
            Text txtInfo;
            if (i >= tempTxtCount)
            {
                go = Object.Instantiate(temp);
                go.name = "info" + i;
                infoBg.AddChild(go);
                txtInfo = go.Search<Text>();
                _txtBossAttriInfoList.Add(txtInfo);
            }

            txtInfo = _txtBossAttriInfoList[i];
            // Each entry holds a label at [0] and a value at [1], drawn in two colors.
            txtInfo.text = string.Format("<color=#f8bb7b>{0}   </color><color=#67da35>{1}</color>", attriInfoList[i][0], attriInfoList[i][1]);
            txtInfo.SetActive(true);
        }
        // The template itself is hidden once used; clones are activated one by one above, so its
        // state does not carry over to them.
        temp.SetActive(false);
    }
    //============================================================UI_2
    private void UpdateBossInfoPanel()
    {
        
        // Loaded first because every step below reads _bossInfoVo.
        _bossInfoVo = _interServiceBossModel.BossInfoHelper.GetBossInfoVo(_interServiceBossModel.TargetBossId);

        //model
        UpdateBossModel();
        //base info
        UpdateBossBaseInfo();
        //reward item list
        UpdateBossRewardItemList();
        //attri info
        UpdateBossAttriInfo();
        //red point
        UpdateRedPoint();
    }

    private void UpdateBossShowTypeInfo()
    {
        // Label, icon and which subpanel is active all follow _bossShowType.
        _btnSwitch.SetName(_bossShowType == EnumBossShowType.BaseInfo ? LanguageManager.GetWord(1001247) : LanguageManager.GetWord(1001248));
        _btnSwitch.SetNormalIcon("ui/worldboss", _bossShowType == EnumBossShowType.BaseInfo ? "sj_3" : "sj_1");
        _bossBasePanel.SetActive(_bossShowType == EnumBossShowType.BaseInfo);
        _bossDropPanel.SetActive(_bossShowType == EnumBossShowType.DropInfo);
    }
    //============================================================Handle
    private void HandleBtnSwitchClick(EnumBossShowType type)
    {
        _bossShowType = type;
        UpdateBossShowTypeInfo();
    }

    //============================================================Listener

    private void ListenInterServiceBossInfoClick(object obj)
    {
        UpdateBossInfoPanel();
    }

    private void ListenInterServiceBossInfoUpdate(object obj)
    {
        // Info updates refresh only the base info and tab state, not the model, drops or
        // attributes.
        UpdateBossBaseInfo();
    }
    //============================================================Event
    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnInterServiceBossInfoClick, ListenInterServiceBossInfoClick);
        RegistEvent(EventEnum.OnInterServiceBossInfoUpdate, ListenInterServiceBossInfoUpdate);
        RegistEvent(EventEnum.OnBuyVipPrivligeRespose, ListenBuyVipPrivligeRespose);
        RegistEvent(EventEnum.onBossCountResponse, ListenBossCountUpdate);
    }
    //============================================================UI
    protected override void OnShow()
    {
        base.OnShow();
        // TargetBossId must resolve to a boss. Passing the current type reapplies the tab without
        // changing it.
        InterServiceBossInfoVo vo = _interServiceBossModel.BossInfoHelper.GetBossInfoVo(_interServiceBossModel.TargetBossId);
        _floor = vo.BossConfig.Floor;
        HandleBtnSwitchClick(_bossShowType);
        UpdateBossInfoPanel();
        // Requests the join reward counts from the other model on every show.
        ModelManager.Get<ShanHaiZhiModel>().MsgRequestJoinRewardCnt();
    }

    private void ListenBuyVipPrivligeRespose(object obj)
    {
        UpdateBossBaseInfo();
    }

    private void ListenBossCountUpdate(object obj)
    {
        var shanhaizhiModel = ModelManager.Get<ShanHaiZhiModel>();
        // Updates only the join label, in the same format UpdateBossBaseInfo uses.
        _btnJoinInfoHelp.SetName(string.Format("图鉴奖励次数：{0}/{1}", shanhaizhiModel.interBossLeftCount, shanhaizhiModel.interBossTotalCount));
    }

    protected override void OnHide()
    {
        base.OnHide();
        // The model is released on hide; OnShow rebuilds it through UpdateBossInfoPanel.
        ModelDispose();
    }

    public override void OnViewShow()
    {
        base.OnViewShow();
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
        ModelDispose();
    }

    protected override void OnDispose()
    {
        base.OnDispose();

        // Releases the reward icons, every button and check helper, and the model.
        _rewardItemList.ForeachDispose();
        _rewardItemList.Clear();

        _btnSwitch.Dispose();
        _btnHitKillInfo.Dispose();
        _btnEnter.Dispose();
        _btnHelp.Dispose();
        _btnAddRewardChance.Dispose();
        _btnJoinInfoHelp.Dispose();
        _focusCheckMark.Dispose();
        ModelDispose();
    }
}
