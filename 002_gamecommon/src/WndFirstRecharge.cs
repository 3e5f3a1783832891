/*
 * First-recharge window. It shows reward items in a horizontal scroll list, three showcase slots,
 * and either a recharge button or a claim button depending on the player's first-recharge record.
 * Init optionally adds a platform-specific background sprite to DependentList, and InitView then
 * applies it. Each OnShow subscribes to OnPayEventChange and calls SetData. SetData reads the
 * type-1 pay task, picks the sex-specific reward list, and fills the scroll view and showcase
 * slots. OnHide unsubscribes and disposes the slots and the scroll view.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class WndFirstRecharge : WndBase
{
    private List<string> _refAddList = new List<string>();
    /// <summary>
    /// button组件
    /// </summary>
    private Button _closeBtn;
    private GameObject _contentPanel;
    private UIScrollView _scrollView;
    private GameObject _scrollRoot;
    private GameObject _itemTemplateGo;
    private Button _goRechargeBtn;
    private Button _goGetBtn;
    private Text _goGetBtnText;
    private Image _firstBg;

    //充值数据
    private ConfigPaytask _firstRechargeData;
    private TotalPayData _firstDynamicData;
    private PayModel _payModel;
    private string _bgAssetPath;
    private string _bgAssetName;

    private List<FirstRechargeShowItem> _showItems = new List<FirstRechargeShowItem>();

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
        _payModel = ModelManager.Get<PayModel>();
        var pid = AndroidJavaUtil.PlatformId;
        var gid = AndroidJavaUtil.GameId;
        var setting = ModelManager.Get<LoginModel>().platSettingCfg;
        // The background is used only when the platform settings name one. That name builds both
        // the resource path and the asset name, so "abc" gives path ui/singlesprite_abc and asset
        // singlesprite_abc.
        if (setting != null && setting.fristRechangeBg != string.Empty)
        {
            var bgPath = "ui/singlesprite_" + setting.fristRechangeBg;
            _bgAssetPath = bgPath;
            _bgAssetName = "singlesprite_" + setting.fristRechangeBg;
            DependentList.Add(bgPath);
        }
    }

    protected override void InitUI()
    {
        base.InitUI();
        InitView();
    }

    public void InitView()
    {
        this._closeBtn = this.Search<Button>(_go, "closeBtn");
        this._closeBtn.onClick.AddListener(() => { IsVisible = false; });

        this._contentPanel = this.Search(_go, "content");
        this._scrollRoot = this.Search(_contentPanel, "scrollView");
        this._itemTemplateGo = this.Search(_scrollRoot, "item");
        // FirstRechargeRewardItem.SetData casts each datum to List<int>, so the list passed to
        // SetDatas must hold [templateId, count] lists.
        this._scrollView = new UIScrollView(_scrollRoot, _itemTemplateGo, "FirstRechargeRewardItem", 480, 100);
        this._scrollView.SetDir(UIScrollViewScrollType.Horizontal);
        this._scrollView.SetSpacing(8, 5);

        this._firstBg = this.GetComponent<Image>("CommonWnd/bg/firstBg");
        // SetRechargeBg returns early when Init found no background setting, leaving the prefab's
        // own image.
        this.SetRechargeBg();

        this._goRechargeBtn = this.Search<Button>(_contentPanel, "btnGo");
        this._goRechargeBtn.onClick.AddListener(() =>
        {
            BuyUtil.GuildToGetCoin(1, false);
        });

        this._goGetBtn = this.Search<Button>(_contentPanel, "btnGet");
        this._goGetBtnText = this.Search<Text>(this._goGetBtn.gameObject, "Text");
        this._goGetBtn.onClick.AddListener(() =>
        {
            // With no record there is nothing to claim yet, and a received record shows a
            // different tip. Otherwise the claim goes out with the configured task ID.
            if (_firstDynamicData == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001752));
                return;
            }
            if (_firstDynamicData.received)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001753));
                return;
            }
            _payModel.RequestGetTotalRechargeReward(_firstRechargeData.ID);
        });

        // Three showcase slots, item1 to item3. Each is given index i, so its effects attach under
        // its own child.
        for (int i = 0; i < 3; i++)
        {
            var goChild = UGUITools.Find(_contentPanel, "item/item" + (i + 1));
            FirstRechargeShowItem item = new FirstRechargeShowItem(goChild);
            item.SetIndex(i);
            _showItems.Add(item);
        }
    }
    #region 充值数据
    private void SetRechargeBg()
    {
        if (_bgAssetPath == null || _bgAssetPath == string.Empty)
        {
            return;
        }
        Sprite bgSprite = ResourceManager.GetAsset(_bgAssetPath, _bgAssetName) as Sprite;
        UGUITools.SetSprite(_firstBg, bgSprite);
    }


    private void AddListener()
    {
        EventManager.Regist(EventEnum.OnPayEventChange, OnPayEventChange);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.OnPayEventChange, OnPayEventChange);

    }

    void OnPayEventChange(object obj)
    {
        SetData();
    }

    public void SetData()
    {
        // Only the first type-1 pay task is used; index 0 assumes the list is not empty.
        var payTask = ModelManager.Get<PayModel>().GetPayTaskDatasByType(1);
        _firstRechargeData = payTask[0];
        var sex = RoleControl.SelfData.SyncData.sex;
        // sex 0 takes MaleItemList, and any other value takes FemaleItemList.
        var rewardGoodsStr2DList = StringUtil.FormatStr2Int2D(sex == 0 ? _firstRechargeData.MaleItemList : _firstRechargeData.FemaleItemList);
        var showData = ModelManager.Get<PayModel>().GetPayTaskRewardList(rewardGoodsStr2DList);
        //show items
        _scrollView.SetDatas(showData.Cast<object>().ToList());
        //根据活动数据判断领取领取提示
        _firstDynamicData = _payModel.GetTotalRechargeDataById(_firstRechargeData.ID);
        // A record with id 0 counts as no record: the recharge button shows and the claim button
        // hides. Once the reward is received, both buttons are hidden.
        if (_firstDynamicData != null && _firstDynamicData.id != 0)
        {
            this._goRechargeBtn.gameObject.SetActive(false);
            if (_firstDynamicData.received)
            {
                this._goGetBtnText.text = LanguageManager.GetWord(1000494);
                this._goGetBtn.gameObject.SetActive(false);
            }
            else
            {
                this._goGetBtnText.text = LanguageManager.GetWord(1000077);
                this._goGetBtn.gameObject.SetActive(true);
            }
        }
        else
        {
            this._goRechargeBtn.gameObject.SetActive(true);
            this._goGetBtn.gameObject.SetActive(false);
        }

        // Const config 330003 holds the showcase names, one row per slot, applied to slots in
        // order.
        ConfigConstconfig showConfig = ConfigManager.GetConfig<ConfigConstconfig>(330003);
        var showDatas = StringUtil.FormatStr22DList(showConfig.ConstList);
        for (int i = 0; i < showDatas.Count; i++)
        {
            _showItems[i].SetData(showDatas[i]);
        }
    }
    #endregion

    protected override void OnShow()
    {
        base.OnShow();
        AddListener();
        SetData();
    }

    protected override void OnHide()
    {
        base.OnHide();
        this.RemoveListener();
        // Slots are disposed but kept in the list, so the next OnShow's SetData rebuilds their
        // models and effects.
        for (int i = 0; i < _showItems.Count; i++)
        {
            _showItems[i].Dispose();
        }
        this._scrollView.Dispose();
    }

    public override void Dispose()
    {
        foreach (var path in _refAddList)
        {
            ResourceManager.RemoveRef(path, true);
        }
        // Beyond the base disposal, this unsubscribes, releases the scroll view and slots, then
        // empties the slot list.
        base.Dispose();
        this.RemoveListener();
        this._scrollView.Dispose();
        for (int i = 0; i < _showItems.Count; i++)
        {
            _showItems[i].Dispose();
        }
        _showItems.Clear();

    }
}
