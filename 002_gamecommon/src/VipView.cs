/*
 * Builds and drives the detailed VIP screen. The left side is a list with one clickable entry per
 * VIP level config. The right side shows experience, remaining time, privilege highlights, gift
 * rewards and a gift purchase button for the selected level. InitView clones the list template
 * once per config and wires the buttons. Show registers the info-update event, selects the
 * player's current level, refreshes everything through UpdateView and starts a repeating countdown
 * timer, and Hide undoes all of this. _vipLvCfg holds the selected level config shared by
 * UpdateView, the gift button and the red dot, so a level must be selected before any of them run.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using StdRewardData = System.Collections.Generic.List<System.Collections.Generic.List<int>>;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

public class VipView
{
    private GameObject _gameObject;

    private Text _txtVipLeftTime;//直到vip过期的剩余时间

    private Text _txtExp;
    private Image _imgExp;

    /// <summary>
    /// vip等级为对应十位上的数字，个位忽略
    /// </summary>
    private Image _imgVipLv0;

    /// <summary>
    /// vip等级为对应的个位数字
    /// </summary>
    private Image _imgVipLv1;

    private RectTransform _scrollRt;
    private RectTransform _gridRt;
    private GridLayoutGroup _gridLayout;
    private ScrollRect _scroll;
    /// <summary>
    /// _curItem and _curInfo track the highlighted list entry and its config, so the previous
    /// highlight can be cleared when another level is selected.
    /// </summary>
    private VipLvItem _curItem;
    private ConfigViplv _curInfo;

    private Text _vipExcTitleText;
    private Text _vipExcMoreText;

    private UIScrollView _giftRewardScrollView;//vip当前的特权赠送的物品
    private GameObject _giftRewardScrollRoot;
    private GameObject _giftRewardItemTemplateGo;

    private VipExcTip _vipExcTip;

    private Text _vipBuyText;

    private GameObject _giftPricePanel;
    private GameObject _oriPricePanel;
    private Text _oriPriceText;
    private Text _curPriceText;
    private UIButton _giftBtn;
    private Text _giftBtnText;
    private Dictionary<Transform, VipLvItem> _showItemDic = new Dictionary<Transform, VipLvItem>();
    private List<VipLvItem> _vipLvItemList = new List<VipLvItem>();
    private List<VipExcShowItem> _vipExcShowItemList = new List<VipExcShowItem>();

    private GameObject _giftRedDotGo;//vip礼包按钮红点

    /// <summary>
    /// Default used when the constant config read in the constructor is missing. It is passed into
    /// the remaining-time text as a number.
    /// </summary>
    private int _vipAddExpPoint = 5;//每多少秒，自动增加经验
    /// <summary>
    /// Config of the level selected in the list, which need not be the player's own level. It is
    /// null until SelectLvVip or a list click sets it.
    /// </summary>
    private ConfigViplv _vipLvCfg;

    public VipView(GameObject gameObject)
    {
        _gameObject = gameObject;
        _model = ModelManager.Get<VIPModel>();
        // The default is overridden only when this constant entry exists, and the value is
        // truncated to int.
        ConfigConstconfig constPointCfg = ConfigManager.GetConfig<ConfigConstconfig>(300002);
        if (constPointCfg != null)
        {
            _vipAddExpPoint = (int)constPointCfg.ConstValue;
        }
        InitView();
    }

    private void InitView()
    {
        GameObject scrollGo = GetGameObject("left/scroll");
        GameObject gridGo = GetGameObject("left/scroll/grid");
        GameObject itemGo = GetGameObject("left/scroll/grid/itemTemplate");
        // The template is kept only as a cloning source and is hidden.
        itemGo.SetActive(false);
        _scroll = scrollGo.GetComponent<ScrollRect>();
        _gridLayout = gridGo.GetComponent<GridLayoutGroup>();

        _scrollRt = scrollGo.GetComponent<RectTransform>();
        _gridRt = gridGo.GetComponent<RectTransform>();
        // Viewport height is captured once here; SelectLvVip compares row offsets against it to
        // decide whether to scroll.
        _scrollHeight = _scrollRt.rect.height;

        _vipLvItemList.Clear();
        int count = _model.vipLvCfgList.Count;

        // Creates one entry per level config, in list order. UpdateView later reassigns info by
        // the same index, so _vipLvItemList and vipLvCfgList must stay the same length after this
        // loop.
        for (int i = 0; i < count; i++)
        {
            GameObject item = UGUITools.AddChild(gridGo, itemGo);
            ConfigViplv cfg = _model.vipLvCfgList[i];
            VipLvItem vipItem = new VipLvItem(item);
            vipItem.info = cfg;
            vipItem.clickCallback = VIPLvItemClickCallback;
            _vipLvItemList.Add(vipItem);
        }

        // Grid height is the number of rows times cell height, plus the gaps between rows. For
        // example, 10 levels with 100-unit cells and 10-unit spacing gives 1000 + 90 = 1090.
        float height = _gridLayout.cellSize.y * count + _gridLayout.spacing.y * (count - 1);
        _gridRt.sizeDelta = new Vector2(_gridRt.rect.width, height);

        _txtVipLeftTime= GetComponent<Text>("right/txtVipLeftTime");

        var btnCharge = GetGameObject("right/btnCharge");
        UIButton.Get(btnCharge)._onClick = RechargeBtnClickHandler;

        _txtExp = GetComponent<Text>("right/exp/expText");
        _imgExp = GetComponent<Image>("right/exp/expTiao");
        _imgVipLv0 = GetComponent<Image>("right/imgVip/imgVipLv0");
        _imgVipLv1 = GetComponent<Image>("right/imgVip/imgVipLv1");
        // The full bar width is saved once so UpdateView can scale from it. Scaling the current
        // width instead would shrink the bar further on every refresh.
        _imgExpOriWidth = _imgExp.rectTransform.rect.width;

        //2 左进行列表
        //1 右进行特权

        for (int i = 0; i < 3; i++)
        {
            GameObject item = GetGameObject(string.Format("right/vipItemPanel/item{0}", (i + 1)));
            VipExcShowItem vipItem = new VipExcShowItem(item);
            _vipExcShowItemList.Add(vipItem);
        }

        _vipExcTitleText = GetComponent<Text>("right/vipItemPanel/desc");
        _vipExcMoreText = GetComponent<Text>("right/vipItemPanel/more");
        _vipExcMoreText.text = LanguageManager.GetWord(790502);

        // The handler reads _vipExcTip only when clicked, so it works even though the tip is
        // created a few lines below.
        UIUtil.SetClickFunc(_vipExcMoreText.gameObject, delegate (GameObject t){
            _vipExcTip.SetVisible(true);
        });

        GameObject vipTipGo = GetGameObject("vipTipPanel");
        _vipExcTip = new VipExcTip(vipTipGo);
        _vipExcTip.SetVisible(false);

        _giftRewardScrollRoot = GetGameObject("right/vipGiftPanel/scrollView");
        _giftRewardItemTemplateGo = GetGameObject("right/vipGiftPanel/scrollView/item");
        _giftRewardScrollView = new UIScrollView(_giftRewardScrollRoot, _giftRewardItemTemplateGo, "VipGiftRewardItem", 600, 100);
        _giftRewardScrollView.SetDir(UIScrollViewScrollType.Horizontal);
        _giftRewardScrollView.SetSpacing(8, 5);

        _vipBuyText = GetComponent<Text>("right/vipGiftPanel/Text");

        _giftPricePanel = GetGameObject("right/vipGiftPanel/pricePanel");
        _oriPricePanel = GetGameObject("right/vipGiftPanel/pricePanel/oriPricePanel");
        _curPriceText = GetComponent<Text>("right/vipGiftPanel/pricePanel/curPriceText");
        _oriPriceText = GetComponent<Text>("right/vipGiftPanel/pricePanel/oriPricePanel/oriPriceText");

        var giftBtn = GetGameObject("right/vipGiftPanel/giftBtn");
        _giftBtn = UIButton.Get(giftBtn);
        _giftBtn._onClick = GiftBtnClickHandler;
        _giftBtnText = GetComponent<Text>("right/vipGiftPanel/giftBtn/Text");

        _giftRedDotGo = UGUITools.Find(_gameObject, "right/vipGiftPanel/giftBtn/tip");
        // The red dot starts hidden; HandleRedDot sets it once a level is selected.
        Util.SetActiveExt(_giftRedDotGo, false);
    }

    private void RechargeBtnClickHandler(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndVipRecharge>();
    }

    private void GiftBtnClickHandler(GameObject go)
    {
        // Relies on _vipLvCfg having been set by Show or a list click. The gift is looked up as a
        // shop entry using the level's gift id.
        int id = _vipLvCfg.gift;
        ConfigShopconfig shopBaseData = ConfigManager.GetConfig<ConfigShopconfig>(id);
        if (shopBaseData == null)
        {
            return;
        }
        // LimitVipLevel is an inclusive [min, max] range for the player's level. With [3, 5],
        // levels 3 to 5 pass, and any other level gets the error message showing the minimum.
        if (_model.vipLv >= shopBaseData.LimitVipLevel[0] && _model.vipLv <= shopBaseData.LimitVipLevel[1])
        {
            int state = _model.hasBuyVipGiftList.Contains(id) ? (int)VipGiftState.BOUGHT : (int)VipGiftState.NORMAL;
            if (state > 0)
            {
                string tips = string.Format(LanguageManager.GetWord(790503, shopBaseData.Price, shopBaseData.OldPrice, _vipLvCfg.lv));
                // Both dialog callbacks do the same thing: check that the player can pay the price
                // in the shop entry's money type, then request one unit of that entry.
                UIManager.Instance.GetWndIntance<WndTipsWithTodayWarm>().Show(tips, "vipgift", () =>
                {
                    var shopModel = ModelManager.Get<StoreModel>();
                    if (BuyUtil.CheckBuy(shopBaseData.MoneyType, shopBaseData.Price))
                    {
                        shopModel.ReqShopBuy(shopBaseData.ID, 1);
                    }
                }, null, () =>
                {
                    var shopModel = ModelManager.Get<StoreModel>();
                    if (BuyUtil.CheckBuy(shopBaseData.MoneyType, shopBaseData.Price))
                    {
                        shopModel.ReqShopBuy(shopBaseData.ID, 1);
                    }
                });
            }
            else
            {
                QuickTips.ShowMsg("已领取");
            }
        }
        else
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetError(1170001), shopBaseData.LimitVipLevel[0]));
        }
    }

    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            var item = new VipLvItem(trans.gameObject);
            item.clickCallback = VIPLvItemClickCallback;
            _showItemDic.Add(trans, item);
        }
        VipLvItem vipItem = _showItemDic[trans];

        ConfigViplv cfg = _model.vipLvCfgList[index];
        vipItem.info = cfg;
        if (_curInfo != null)
        {
            vipItem.Select(false);
            if (_curInfo == vipItem.info)
            {
                vipItem.Select(true);
                _curItem = vipItem;
            }
        }
    }

    /// <summary>
    /// Clears the old highlight before moving the selection, then refreshes the right side for the
    /// clicked level.
    /// </summary>
    private void VIPLvItemClickCallback(VipLvItem item)
    {
        if (_curItem != null)
        {
            _curItem.Select(false);
        }
        this._vipLvCfg = item.info;

        _curInfo = _vipLvCfg;
        _curItem = item;
        _curItem.Select(true);
        UpdateView();
    }

    private void UpdateView()
    {
        if (_vipLvCfg == null)
        {
            Debug.LogError("当前VIP等级的配置表找不到：" + _model.vipLv);
            return;
        }
        // Reassigns every list entry's config by index, relying on InitView having built exactly
        // one entry per config.
        int count = _model.vipLvCfgList.Count;
        for (int i = 0; i < count; i++)
        {
            ConfigViplv cfg = _model.vipLvCfgList[i];
            _vipLvItemList[i].info = cfg;
        }

        float fillAmount = 1;
        // Progress is measured against the next level's totalExp; for example, 300 exp against a
        // next total of 1200 fills 0.25 of the bar. At the last level no next config exists, so
        // the bar stays full and 99999 is shown as the denominator.
        ConfigViplv nextCfg = ConfigManager.GetConfig<ConfigViplv>(_model.vipLv + 1);
        if (nextCfg != null)
        {
            fillAmount = _model.vipExp / (float)nextCfg.totalExp;
            _txtExp.text = string.Format("{0}/{1}", _model.vipExp, nextCfg.totalExp);
        }
        else
        {
            _txtExp.text = string.Format("{0}/{1}", _model.vipExp, 99999);
        }

        RefreshCountDown();

        ////描述
        _vipExcTitleText.text = _vipLvCfg.title;
        _vipExcTip.SetData(_vipLvCfg.content);
        _imgExp.rectTransform.sizeDelta = new Vector2(_imgExpOriWidth * fillAmount, _imgExp.rectTransform.rect.height);

        //刷新每日赠送按钮
        _vipBuyText.text = string.Format(LanguageManager.GetWord(790501), _vipLvCfg.lv);
        // The gift hint appears only when the viewed level is above the player's current level.
        Util.SetActiveExt(_vipBuyText.gameObject, _model.vipLv < _vipLvCfg.lv);

        //////更新VIP图标
        {
            ResourceManager.AddRef("ui/vip", false);
            int vipLv = _model.vipLv;
            // The icon is built from digit sprites of the player's level, not the selected level.
            // Level 12 loads vip1 and vip2, while level 7 loads only vip7 and hides the second
            // image. Loads finish through callbacks, so the sprites can change after this method
            // returns.
            int lv0 = vipLv / 10;//vip等级10位上的数字
            int lv1 = vipLv % 10;//vip等级个位上的数字

            if (lv0 > 0)
            {
                this._imgVipLv1.gameObject.SetActive(true);
                ResourceManager.LoadAsset("ui/mainui", (UnityEngine.Object obj, string p) =>
                {
                    UGUITools.SetSprite(this._imgVipLv0, obj as Sprite);
                    this._imgVipLv0.SetNativeSize();
                }, string.Format("vip{0}", lv0));

                ResourceManager.LoadAsset("ui/mainui", (UnityEngine.Object obj, string p) =>
                {
                    UGUITools.SetSprite(this._imgVipLv1, obj as Sprite);
                    this._imgVipLv1.SetNativeSize();
                }, string.Format("vip{0}", lv1));
            }
            else
            {
                ResourceManager.LoadAsset("ui/mainui", (UnityEngine.Object obj, string p) =>
                {
                    UGUITools.SetSprite(this._imgVipLv0, obj as Sprite);
                    this._imgVipLv0.SetNativeSize();
                }, string.Format("vip{0}", vipLv));
                this._imgVipLv1.gameObject.SetActive(false);
            }

        }

        ////刷新补充特权图标
        _vipExcShowItemList[0].SetData(_vipLvCfg.show_img1, _vipLvCfg.show_txt1);
        _vipExcShowItemList[1].SetData(_vipLvCfg.show_img2, _vipLvCfg.show_txt2);
        _vipExcShowItemList[2].SetData(_vipLvCfg.show_img3, _vipLvCfg.show_txt3);

        // gift_show is parsed into rows of ints and passed to the horizontal scroll view as plain
        // objects, one row per reward cell.
        StdRewardData list = StringUtil.FormatStr2Int2D(_vipLvCfg.gift_show);

        _giftRewardScrollView.SetDatas(list.Cast<object>().ToList(), false, false);


        int giftId = _vipLvCfg.gift;
        ConfigShopconfig shopBaseData = ConfigManager.GetConfig<ConfigShopconfig>(giftId);

        if (shopBaseData != null)
        {
            _curPriceText.text = shopBaseData.Price.ToString();
            _oriPriceText.text = shopBaseData.OldPrice.ToString();

            // The original-price block is hidden when OldPrice is zero, leaving only the current
            // price.
            Util.SetActiveExt(_oriPricePanel, shopBaseData.OldPrice != 0);

            // The button label and grey state follow whether this gift id is in the model's bought
            // list.
            int state = _model.hasBuyVipGiftList.Contains(giftId) ? (int)VipGiftState.BOUGHT : (int)VipGiftState.NORMAL;
            if (state > 0)
            {
                _giftBtnText.text = "领取";
                _giftBtn.SetGray(false);
            }
            else
            {
                _giftBtnText.text = "已领取";
                _giftBtn.SetGray(true);
            }
        }

        HandleRedDot();
    }

    /// <summary>
    /// 刷新时间
    /// </summary>
    private void RefreshCountDown()
    {
        if(_txtVipLeftTime == null)
        {
            return;
        }

        // Remaining time is the model's end time minus the server clock divided by 1000. It is
        // formatted as days, hours and minutes, together with _vipAddExpPoint.
        ulong leftSeconds = (ulong)_model.vipEndTime - ServerTime.seconds / 1000;
        _txtVipLeftTime.text = string.Format(LanguageManager.GetWord(1002053), Util.FormatTime(leftSeconds, TimeFormatType.Day_Hour_Min, LanguageManager.GetWord(1002054)), _vipAddExpPoint);
    }

    private void SelectLvVip(int lv)
    {
        var cfg = _model.GetVipLvCfgByLv(lv);
        _vipLvCfg = cfg;
        // Computes the target row's offset. Level 5 with 100-unit cells and 10-unit spacing gives
        // 500 + 40 = 540. When that reaches a 400-unit viewport, the grid moves to 540 - 200 =
        // 340, bringing the row toward mid-view. Lower rows leave the grid where it is.
        float y = _gridLayout.cellSize.y * lv + _gridLayout.spacing.y * (lv - 1);
        if (y >= _scrollHeight)
        {
            _gridRt.anchoredPosition = new Vector2(0, y - _scrollHeight / 2);
        }

        VipLvItem cell = null;
        // Entries are matched by config ID, so the highlight follows the config rather than the
        // list position.
        for (int i = 0; i < _vipLvItemList.Count; i++)
        {
            VipLvItem item = _vipLvItemList[i];
            if (item.info.ID == cfg.ID)
            {
                cell = item;
                break;
            }
        }
        if (cell != null)
        {
            if (_curItem != null)
            {
                _curItem.Select(false);
            }
            _curInfo = cell.info;
            _curItem = cell;
            _curItem.Select(true);
            _vipLvCfg = _curInfo;
        }
    }

    private void OnClick(object obj)
    {
        _vipExcTip.SetVisible(false);
    }

    private void OnVipInfoUpdate(object obj)
    {
        UpdateView();
    }

    private void HandleRedDot(object obj = null)
    {
        // Shows the gift button's red dot by the model's tip rule for the selected level, so
        // _vipLvCfg must already be set.
        var showGiftDot = _model.IsShowVipTipByLv(_vipLvCfg.lv);
        Util.SetActiveExt(_giftRedDotGo, showGiftDot);
    }



    VIPModel _model;

    private float _scrollHeight;

    private float _imgExpOriWidth;

    private int _timerId;

    #region EventHandlers

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.OnVipInfoUpdate, OnVipInfoUpdate);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnVipInfoUpdate, OnVipInfoUpdate);
    }

    #endregion

    public void Show()
    {
        // The event is added on every Show and removed on every Hide, so calls to the two are
        // expected to alternate.
        this.AddEvent();
        if (_gameObject != null)
        {
            _gameObject.SetActive(true);
        }
        // Selection must come before UpdateView, which logs an error and stops when no level is
        // selected.
        SelectLvVip(_model.vipLv);
        UpdateView();
        // The returned id is kept so Hide can stop this refresh. With int.MaxValue repetitions,
        // the timer keeps running for as long as the view is shown.
        _timerId = TimerManager.Regist(30, (int id) =>
        {
            RefreshCountDown();
        }, int.MaxValue);
    }

    public void Hide()
    {
        this.RemoveEvent();
        if (_gameObject != null)
        {
            _gameObject.SetActive(false);
        }
        TimerManager.UnRegist(_timerId);
        if (_vipExcTip != null)
        {
            _vipExcTip.SetVisible(false);
        }
    }


    public void Dispose()
    {
        _giftRewardScrollView.Dispose();
    }

    /// <summary>
    /// 获取组件
    /// </summary>
    private T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    /// <summary>
    /// 获取物体
    /// </summary>
    private GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
