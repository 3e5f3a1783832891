/*
 * Runs the panel where the player picks a role head background: it builds a filtered list from
 * FashionModel, feeds it to a recycling GridScroller on the right, and shows the selected entry's
 * name, image, stars, unlock or upgrade cost, attribute preview and red point. The selection lives
 * in FashionModel.curSelectFashionRoleHeadBgItemInfo. Row clicks, the buttons and every Update
 * method read it, and Show expects it to be set before it runs. Show must first rebuild the list,
 * then refresh the scroller, then restore the highlight, then draw, and last register the event
 * handlers. Hide removes those handlers and resets the model's default selection. Bag and
 * head-background data events re-run the cost, attribute, star and red-point refreshes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class RoleHeadBgPanel
{
    //物件
    private GameObject _gameObject = null;

    private Text _txtName = null;
    private Text _txtFightValue = null;
    private Text _txtCostDes = null;
    /// <summary>
    /// Label of the single action button, which reads unlock or upgrade depending on whether the
    /// selected entry is owned (set in UpdateCostView).
    /// </summary>
    private Text _txtAttriPanelBtnName = null;

    /// <summary>
    /// Shown only when the selected entry can be unlocked (not owned) or upgraded (owned); see
    /// SetUnlockOrUpgradeRedPoint.
    /// </summary>
    private Image _imgRedPoint = null;

    //右边
    private GameObject _rightGridGo = null;
    private GameObject _rightScrowRectGo = null;
    private GameObject _rightItemtemplateGo = null;
    /// <summary>
    /// Reuses a small set of row transforms while scrolling and asks OnRightScrollChange to bind
    /// each one to a list index.
    /// </summary>
    private GridScroller _rightGridScroller = null;
    /// <summary>
    /// The row view currently drawn as selected. Because rows are recycled, it is cleared when its
    /// transform gets rebound to a different entry.
    /// </summary>
    private RoleHeadBgItemView _currentFashionItem = null;
    /// <summary>
    /// The selected entry itself, kept apart from the view so the highlight can be found again when
    /// a recycled row shows it later.
    /// </summary>
    private RoleHeadBgItemInfo _currentFashionItemInfo = null;
    /// <summary>
    /// One view wrapper per recycled row transform, created the first time the transform is bound
    /// and reused afterwards.
    /// </summary>
    private Dictionary<Transform, RoleHeadBgItemView> _showFashionItemDic = new Dictionary<Transform, RoleHeadBgItemView>();
    /// <summary>
    /// Maps a config ID to the row view last bound to it. It is cleared in UpdateFashionList and
    /// refilled as rows bind, and DefaultSelectView uses it to find the selected row.
    /// </summary>
    private Dictionary<int, RoleHeadBgItemView> _showFashionItemMap = new Dictionary<int, RoleHeadBgItemView>();

    //属性面板
    private GameObject _attriItemTemplateGo = null;
    private GameObject _attriGridGo = null;
    private GameObject _costGo = null;
    private GameObject _itemCellGo = null;
    private GameObject _itemGridGo = null;

    /// <summary>
    /// Pooled attribute rows and cost cells: they grow by cloning a template when more are needed,
    /// and surplus entries are hidden, not destroyed.
    /// </summary>
    private List<UpgradeAttriPreViewItem> _upgradeAttriPreViewItemList = new List<UpgradeAttriPreViewItem>();
    private List<CommonItemCell> _itemCellList = new List<CommonItemCell>();

    //装扮预览图
    private Image _imgCenter = null;

    //星星区域
    private GameObject _starBgGo = null;
    private GameObject _starGo = null;
    private GameObject _starBgGridGo = null;
    private GameObject _starGridGo = null;
    /// <summary>
    /// Pooled star icons for the background (max stars) and filled (current stars) rows, grown and
    /// hidden the same way as the other pools.
    /// </summary>
    private List<GameObject> _starBgGameObjectList = new List<GameObject>();
    private List<GameObject> _starGameObjectList = new List<GameObject>();
    /// <summary>
    /// The entries actually shown; its indexes are the indexes the scroller passes to
    /// OnRightScrollChange.
    /// </summary>
    private List<RoleHeadBgItemInfo> _fashionItemInfoList = new List<RoleHeadBgItemInfo>();
    /// <summary>
    /// Scratch list reused for every attribute row in UpdateAttriItemView, cleared before each
    /// fill.
    /// </summary>
    private List<AttriInfo> nextUnlockAttriInfoList = new List<AttriInfo>();
    /// <summary>
    /// Set by UpdateCostView: Coloring when the entry is owned, Unlock otherwise.
    /// </summary>
    private CurClothOpreateType _curClothOpreateType = CurClothOpreateType.Unlock;

    //属性
    private FashionModel _fashionModel = null;
    private BagModel _bagModel = null;

    /// <summary>
    /// Binds to the panel root and caches the models. No events are registered until Show.
    /// </summary>
    public RoleHeadBgPanel(GameObject gameObject)
    {
        _gameObject = gameObject;
        _fashionModel = ModelManager.Get<FashionModel>();
        _bagModel = ModelManager.Get<BagModel>();
        InitView();
    }

    private void InitView()
    {
        _txtName = this.GetComponent<Text>("left/txtName");
        _txtFightValue = this.GetComponent<Text>("attripanel/txtFightValue");
        _txtCostDes = this.GetComponent<Text>("attripanel/cost/txtCostDes");
        _txtAttriPanelBtnName = this.GetComponent<Text>("attripanel/cost/gotoDyeBtn/Text");

        //右侧滚动条
        _rightScrowRectGo = GetGameObject("right/scrollView");
        _rightGridGo = GetGameObject("right/scrollView/grid");
        _rightItemtemplateGo = GetGameObject("right/scrollView/grid/itemTemplate");
        // The template is hidden so that only its clones appear; the scroller clones it as
        // _itemPrefab.
        _rightItemtemplateGo.SetActive(false);
        _rightGridScroller = UGUITools.AddMissingComponent<GridScroller>(_rightScrowRectGo);
        _rightGridScroller._grid = _rightGridGo.GetComponent<RectTransform>();
        _rightGridScroller._itemPrefab = _rightItemtemplateGo;
        _rightGridScroller.MoveType = UIPageViewScrollType.Vertical;
        // From here on the scroller calls OnRightScrollChange for every row it binds.
        _rightGridScroller.Init(OnRightScrollChange);

        //属性提升面板
        _attriItemTemplateGo = GetGameObject("attripanel/lvAttri/grid/itemTemplate");
        _attriGridGo = GetGameObject("attripanel/lvAttri/grid");
        // The attribute, cost-cell and star templates are hidden for the same reason; each pool
        // clones them under their grid parent.
        _attriItemTemplateGo.SetActive(false);

        //消耗
        _costGo = GetGameObject("attripanel/cost");
        _itemCellGo = GetGameObject("attripanel/cost/itemCostgrid/CommonItemCell");
        _itemGridGo = GetGameObject("attripanel/cost/itemCostgrid");
        _itemCellGo.SetActive(false);

        //解锁/染色按钮
        _imgRedPoint = this.GetComponent<Image>("attripanel/cost/gotoDyeBtn/redPoint");
        _imgRedPoint.gameObject.SetActive(false);
        var gotoDyeBtn = GetGameObject("attripanel/cost/gotoDyeBtn");
        // One button serves both unlock and star upgrade, because the request sends only the
        // selected config ID.
        UIButton.Get(gotoDyeBtn)._onClick = GoToColoringBtnClickHandler;

        //切换显示
        var switchClothBtn = GetGameObject("switchClothBtn");
        UIButton.Get(switchClothBtn)._onClick = SwitchClothBtnClickHandler;

        //星星区
        _starBgGo = GetGameObject("star/starBg/star1");
        _starBgGo.SetActive(false);
        _starBgGridGo = GetGameObject("star/starBg");

        _starGo = GetGameObject("star/star/star1");
        _starGo.SetActive(false);
        _starGridGo = GetGameObject("star/star");

        //中间的图片
        _imgCenter = this.GetComponent<Image>("left/rawImage");
    }

    /// <summary>
    /// 点击染色
    /// </summary>
    /// <param name="go"></param>
    private void GoToColoringBtnClickHandler(GameObject go)
    {
        // The checks run in order: a selection exists, it is not at the top star, and the next
        // star config's cost is in the bag. Each failure shows a tip and stops. If there is no
        // next star config, nothing is sent and no tip appears.
        if (_fashionModel.curSelectFashionRoleHeadBgItemInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000599));
            return;
        }

        if (_fashionModel.curSelectFashionRoleHeadBgItemInfo.IsUpgradeTopStar())
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000602));
            return;
        }

        var nextStarCfg = _fashionModel.curSelectFashionRoleHeadBgItemInfo.GetNextLvHeadBgStarCfg();
        if (nextStarCfg != null)
        {
            var enoughth = ItemUtil.ItemsEnougth(nextStarCfg.Cost);
            if (!enoughth)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000604));
                return;
            }
            _fashionModel.MsgRequestUnlockOrUpgradeRoleHeadBgFashion(_fashionModel.curSelectFashionRoleHeadBgItemInfo.cfg.ID);
        }
    }

    /// <summary>
    /// 切换
    /// </summary>
    /// <param name="go"></param>
    private void SwitchClothBtnClickHandler(GameObject go)
    {
        // Using a background requires a selection and ownership; an unowned entry gets error tip
        // 400005 instead of a request.
        if (_currentFashionItemInfo == null)
        {
            return;
        }

        if (!_fashionModel.curSelectFashionRoleHeadBgItemInfo.isGet)
        {
            QuickTips.ShowErrorMsg(400005);
            return;
        }
        _fashionModel.MsgRequestUseRoleHeadBgFashion(_fashionModel.curSelectFashionRoleHeadBgItemInfo.cfg.ID);
    }
    #region private 逻辑方法


    /// <summary>
    /// right 滚动条
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="index"></param>
    private void OnRightScrollChange(Transform trans, int index)
    {
        RoleHeadBgItemView fashionItemView;
        // First bind of a transform creates its view and hooks the click callback. Later binds
        // reuse that view.
        if (_showFashionItemDic.ContainsKey(trans))
        {
            //有
        }
        else
        {
            //没有
            fashionItemView = new RoleHeadBgItemView(trans.gameObject);
            fashionItemView.clickCallback = RoleHeadBgItemFashionClickCallback;
            _showFashionItemDic.Add(trans, fashionItemView);
        }

        fashionItemView = _showFashionItemDic[trans];
        // Example: after scrolling, transform T that showed index 2 is handed index 7. The same
        // view is rebound to list[7], and the map entry for that config ID now points at T's view.
        var roleHeadBgItemInfo = _fashionItemInfoList[index];
        //我这地方是写的的里也不太好，但是如果不写的话我得全刷一遍，所以临时写个下
        //服务器一般会主动推一条信息，可以在那里刷，但是走subject，还是有个生命周期问题
        if (_showFashionItemMap.ContainsKey(roleHeadBgItemInfo.cfg.ID))
        {
            _showFashionItemMap[roleHeadBgItemInfo.cfg.ID] = fashionItemView;
        }
        else
        {
            _showFashionItemMap.Add(roleHeadBgItemInfo.cfg.ID, fashionItemView);
        }

        fashionItemView.info = roleHeadBgItemInfo;

        // The highlight is cleared first because a recycled view may still be lit for its previous
        // entry. It is relit only if it now shows the selected entry. If it was the current view
        // but now shows another entry, the reference is dropped so a later deselect does not touch
        // the wrong row.
        if (_currentFashionItemInfo != null)
        {
            fashionItemView.Select(false);
            //区分效果
            if (_currentFashionItemInfo == fashionItemView.info)
            {
                //相等
                fashionItemView.Select(true);
                _currentFashionItem = fashionItemView;
            }
            else if (_currentFashionItem == fashionItemView)
            {
                _currentFashionItem = null;
            }
        }
    }

    /// <summary>
    /// 右侧滚动条item 点击回调
    /// </summary>
    /// <param name="itemView"></param>
    private void RoleHeadBgItemFashionClickCallback(BaseFashionItemView itemView)
    {
        var fashionItemView = itemView as RoleHeadBgItemView;
        // Clicking the already selected row does nothing, which avoids redrawing.
        if (_currentFashionItem != null && _currentFashionItem == fashionItemView)
        {
            //选中了同一个按钮，不需要进行响应
            return;
        }

        if (_currentFashionItem != null)
        {
            _currentFashionItem.Select(false);
        }

        // The selection is pushed into the model because the button handlers and every Update
        // method read it from there, not from this view.
        _currentFashionItem = fashionItemView;
        _currentFashionItemInfo = fashionItemView.info;
        _fashionModel.curSelectFashionRoleHeadBgItemInfo = _currentFashionItemInfo;
        UpdateView();
        UpdateCostView();
        UpdateAttriItemView();
    }

    private void UpdateFashionItemInfoList()
    {
        _fashionItemInfoList.Clear();
        var list = _fashionModel.roleHeadBgItemInfoList;
        for (int i = 0; i < list.Count; i++)
        {
            var info = list[i];
            // Visible entries are those not flagged hidden or already owned. A hidden, unowned
            // entry is shown only while the bag holds at least one of its unlock item; for
            // example, IsHiding 1, isGet false and a count of 0 leaves it out.
            if (info.cfg.IsHiding == 0 || info.isGet) _fashionItemInfoList.Add(info);
            else
            {
                var itemId = info.cfg.itemId;
                var itemCount = _bagModel.Pack.NumOf(itemId);
                if (itemCount > 0)_fashionItemInfoList.Add(info);
            }
        }
    }

    private void UpdateFashionList()
    {
        // Old ID-to-row links are dropped because the row bindings are rebuilt as the scroller
        // binds rows for the new count. DefaultSelectView can only find rows bound by the time it
        // runs.
        _showFashionItemMap.Clear();
        _rightGridScroller.UpdateItemCount(_fashionItemInfoList.Count);
    }

    private void UpdateStarBgView()
    {
        // Shows StarLimit background stars. Example: StarLimit 5 with 3 pooled reactivates 0 to 2
        // and clones 3 and 4; a later StarLimit of 2 keeps 0 and 1 and hides 2 to 4.
        var curSelectItemInfoShowTopStarSsCount = _fashionModel.curSelectFashionRoleHeadBgItemInfo.cfg.StarLimit;
        var curStarBgSsCount = _starBgGameObjectList.Count;
        for (var i = 0; i < curSelectItemInfoShowTopStarSsCount; i++)
        {
            if (i >= curStarBgSsCount)
            {
                var star = UGUITools.AddChild(_starBgGridGo, _starBgGo);
                _starBgGameObjectList.Add(star);
            }
            else
            {
                var star = _starBgGameObjectList[i];
                star.SetActive(true);
            }
        }

        curStarBgSsCount = _starBgGameObjectList.Count;
        // The count is reread because the first loop may have grown the pool.
        for (var i = curSelectItemInfoShowTopStarSsCount; i < curStarBgSsCount; i++)
        {
            var star = _starBgGameObjectList[i];
            star.SetActive(false);
        }
    }

    private void UpdateStarView()
    {
        // Same pooling as the background row, but driven by the entry's current star count, so
        // filled stars cover the first star slots.
        var curSelectItemInfoShowStarSsCount = _fashionModel.curSelectFashionRoleHeadBgItemInfo.star;
        var curStarSsCount = _starGameObjectList.Count;
        for (var i = 0; i < curSelectItemInfoShowStarSsCount; i++)
        {
            if (i >= curStarSsCount)
            {
                var star = UGUITools.AddChild(_starGridGo, _starGo);
                _starGameObjectList.Add(star);
            }
            else
            {
                var star = _starGameObjectList[i];
                star.SetActive(true);
            }
        }

        curStarSsCount = _starGameObjectList.Count;
        for (var i = curSelectItemInfoShowStarSsCount; i < curStarSsCount; i++)
        {
            var star = _starGameObjectList[i];
            star.SetActive(false);
        }
    }

    private void UpdateCenterImage()
    {
        // The sprite named by the entry's HeadBgRes is loaded from the "ui/chat" bundle after
        // adding a reference to that bundle. It is applied to the center image in the load
        // callback.
        var spanth = "ui/chat";
        ResourceManager.AddRef(spanth);
        ResourceManager.LoadAsset(spanth, (obj, p) =>
        {
            UGUITools.SetSprite(_imgCenter, obj as Sprite);
        }, _fashionModel.curSelectFashionRoleHeadBgItemInfo.cfg.HeadBgRes);
    }

    /// <summary>
    /// 显示装备面板
    /// </summary>
    private void UpdateView()
    {
        //右侧数据
        _txtName.text = _fashionModel.curSelectFashionRoleHeadBgItemInfo.cfg.Name;
        // Redraws name, image, both star rows and the red point for the model's selection; cost
        // and attributes are refreshed separately.
        UpdateCenterImage();
        UpdateStarBgView();
        UpdateStarView();
        SetUnlockOrUpgradeRedPoint();
    }

    private void UpdateCostView()
    {
        if (_fashionModel.curSelectFashionRoleHeadBgItemInfo == null)
        {
            return;
        }

        // Owned and at the top star means nothing is left to pay, so the cost block is hidden.
        if (_fashionModel.curSelectFashionRoleHeadBgItemInfo.isGet && _fashionModel.curSelectFashionRoleHeadBgItemInfo.IsUpgradeTopStar())
        {
            _costGo.SetActive(false);
            return;
        }
        else
        {
            _costGo.SetActive(true);
        }

        // Owned entries show the next star's upgrade cost; unowned ones show the first star
        // config's cost, which is the unlock price.
        if (_fashionModel.curSelectFashionRoleHeadBgItemInfo.isGet)
        {
            //已解锁，是染色
            _txtCostDes.text = "升星消耗";
            _txtAttriPanelBtnName.text = "升星";
            _curClothOpreateType = CurClothOpreateType.Coloring;
            UpdateItemCellView(_fashionModel.curSelectFashionRoleHeadBgItemInfo.GetNextLvHeadBgStarCfg());
        }
        else
        {
            //未解锁，是解锁
            _txtCostDes.text = "解锁消耗";
            _txtAttriPanelBtnName.text = "解锁";
            _curClothOpreateType = CurClothOpreateType.Unlock;
            UpdateItemCellView(_fashionModel.curSelectFashionRoleHeadBgItemInfo.firstFashionHeadBgStarCfg);
        }
    }

    private void UpdateItemCellView(ConfigFashionheadbgstar unlockClothCfg)
    {
        // Cost is a list of pairs: [item template ID, required count]. Example: 2 pairs and 4
        // pooled cells fill cells 0 and 1 and hide 2 and 3. A null Cost hides every cell.
        var list = unlockClothCfg.Cost;
        if (list == null)
        {
            for (int i = 0; i < _itemCellList.Count; i++)
            {
                _itemCellList[i].SetActive(false);
            }
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            var info = list[i];
            CommonItemCell commonItemCell;
            if (i >= _itemCellList.Count)
            {
                var go = UGUITools.AddChild(_itemGridGo, _itemCellGo);
                commonItemCell = new CommonItemCell();
                commonItemCell.go = go;
                _itemCellList.Add(commonItemCell);
            }
            else
            {
                commonItemCell = _itemCellList[i];
                commonItemCell.SetActive(true);
            }
            commonItemCell.templateId = info[0];
            commonItemCell.needItemCount = info[1];
            //通过数量判断字体是否呈红
            commonItemCell.SetTextContent(1);
        }
        for (int i = list.Count; i < _itemCellList.Count; i++)
        {
            _itemCellList[i].SetActive(false);
        }
    }

    private void UpdateAttriItemView()
    {
        // The fight value is computed from the current star's attributes before the null check, so
        // the text updates even when no rows are drawn.
        var list = _fashionModel.curSelectFashionRoleHeadBgItemInfo.GetCurStarAttriInfoList();
        var curFightValue = Util.CaculateFightValueByAttriItemInfoList(list);
        _txtFightValue.text = curFightValue.ToString();
        if (list == null)
        {
            for (int i = 0; i < _upgradeAttriPreViewItemList.Count; i++)
            {
                _upgradeAttriPreViewItemList[i].SetActive(false);
            }
            return;
        }

        for (int i = 0; i < list.Count; i++)
        {
            var attriInfo = list[i];
            UpgradeAttriPreViewItem item;
            if (i >= _upgradeAttriPreViewItemList.Count)
            {
                var go = UGUITools.AddChild(_attriGridGo, _attriItemTemplateGo);
                item = new UpgradeAttriPreViewItem(go);
                _upgradeAttriPreViewItemList.Add(item);
            }
            else
            {
                item = _upgradeAttriPreViewItemList[i];
                item.SetActive(true);
            }
            var attri = AttriUtil.GetAttriNameAndValue(attriInfo.attriId, attriInfo.attriValue, ":");
            var nextAttri = "";
            //升阶要output下一阶的属性
            var nextStarCfg = _fashionModel.curSelectFashionRoleHeadBgItemInfo.GetNextLvHeadBgStarCfg();
            // An increase is shown only for owned entries that have a next star, matched by
            // attribute ID. Example: current 100 and next 130 gives "30" with the arrow shown. An
            // unowned entry, the top star, or an attribute missing from the next star gives an
            // empty string and no arrow.
            if (_fashionModel.curSelectFashionRoleHeadBgItemInfo.isGet && nextStarCfg != null)
            {
                nextUnlockAttriInfoList.Clear();
                AttriUtil.GetAttriInfoList(nextStarCfg.attribute, nextUnlockAttriInfoList);
                var nextAttriInfo = nextUnlockAttriInfoList.Find(attriItemInfo => (attriItemInfo.attriId == attriInfo.attriId));
                if (nextAttriInfo != null)
                {
                    nextAttri = (nextAttriInfo.attriValue - attriInfo.attriValue).ToString();
                }
            }
            if (string.IsNullOrEmpty(nextAttri))
            {
                item.SetArrowActive(false);
            }
            else
            {
                item.SetArrowActive(true);
            }
            item.SetInfo(attri, nextAttri);
        }

        for (int i = list.Count; i < _upgradeAttriPreViewItemList.Count; i++)
        {
            _upgradeAttriPreViewItemList[i].SetActive(false);
        }
    }

    private void DefaultSelectView()
    {
        // Restores the highlight for the model's current selection after the list is rebuilt. If
        // that entry's row has not been bound, the previous selection fields are left unchanged.
        var id = _fashionModel.curSelectFashionRoleHeadBgItemInfo.cfg.ID;
        if(!_showFashionItemMap.ContainsKey(id))
        {
            return;
        }
        var firstFashionItem = _showFashionItemMap[id];
        if (firstFashionItem != null)
        {
            if (_currentFashionItem != null)
            {
                _currentFashionItem.Select(false);
            }
            _currentFashionItem = firstFashionItem;
            _currentFashionItemInfo = _currentFashionItem.info;
            _currentFashionItem.Select(true);
        }
    }
    #endregion

    #region Event
    private void OnBagUpdate(object obj)
    {
        // Bag contents decide whether the unlock or upgrade cost is affordable, so only the red
        // point needs redrawing.
        SetUnlockOrUpgradeRedPoint();
    }
    private void SetUnlockOrUpgradeRedPoint()
    {
        // Both checks are evaluated, but ownership decides which one drives the red point.
        var isGet = _fashionModel.curSelectFashionRoleHeadBgItemInfo.isGet;
        var canUnlock = _fashionModel.curSelectFashionRoleHeadBgItemInfo.CheckFashionCanUnlock();
        var canUpgrade = _fashionModel.curSelectFashionRoleHeadBgItemInfo.CheckCanUpgradeStar();
        if (isGet)
        {
            _imgRedPoint.gameObject.SetActive(canUpgrade);
        }
        else
        {
            _imgRedPoint.gameObject.SetActive(canUnlock);
        }
    }
    private void OnUsingRoleHeadBgFashionDataUpdate(object obj)
    {
        UpdateCostView();
        UpdateAttriItemView();
        SetUnlockOrUpgradeRedPoint();
    }
    /// <summary>
    /// Unlike the using-data handler, this also redraws the filled stars, because the star level
    /// can change; the background stars and name are left alone.
    /// </summary>
    private void OnRoleHeadBgFashionDataUpdate(object obj)
    {
        UpdateCostView();
        UpdateAttriItemView();
        UpdateStarView();
        SetUnlockOrUpgradeRedPoint();
    }
    #endregion

    #region public 方法
    /// <summary>
    /// The list is rebuilt before the scroller count is set, and rows are bound before
    /// DefaultSelectView looks them up. Handlers are registered last, after the first full draw.
    /// </summary>
    public void Show()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(true);
        }

        //数据
        UpdateFashionItemInfoList();
        UpdateFashionList();
        DefaultSelectView();
        UpdateView();
        UpdateCostView();
        UpdateAttriItemView();
        InitEvent();
    }

    /// <summary>
    /// Resetting the model's default selection means the next Show starts from the model's default
    /// entry.
    /// </summary>
    public void Hide()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(false);
        }
        _fashionModel.ResetFashionRoleHeadBgDefaultSelectInfo();
        RemoveEvent();
    }

    /// <summary>
    /// 事件
    /// </summary>
    private void InitEvent()
    {
        // Each Show registers these three handlers and each Hide removes the same three, so the
        // two calls are expected to alternate.
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.onUsingRoleHeadBgFashionDataUpdate, OnUsingRoleHeadBgFashionDataUpdate);
        EventManager.Regist(EventEnum.onRoleHeadBgFashionDataUpdate, OnRoleHeadBgFashionDataUpdate);
    }

    /// <summary>
    /// 移除事件
    /// </summary>
    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.onUsingRoleHeadBgFashionDataUpdate, OnUsingRoleHeadBgFashionDataUpdate);
        EventManager.UnRegist(EventEnum.onRoleHeadBgFashionDataUpdate, OnRoleHeadBgFashionDataUpdate);
    }
    #endregion
    #region 工具方法
    /// <summary>
    /// Both helpers resolve paths relative to the panel root passed to the constructor.
    /// </summary>
    private T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    private GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }

    #endregion
}
