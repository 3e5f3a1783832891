/*
 * Runs the head-icon fashion panel on top of BaseFashionPanel: a right-hand scroller of
 * HeadIconItemView cells, and a left side with the selected icon image, star rows, cost section,
 * attribute list and red dot. The model's curSelectFashionHeadIconItemInfo drives the whole left
 * side. A cell click writes it and redraws, and OnShow highlights the matching cell before
 * redrawing. AddEvent and RemoveEvent register and remove three events that refresh parts of the
 * view. The action button unlocks or upgrades through FashionModel requests or by using a bag
 * item, depending on the mode UpdateCostView last set. OnHide asks the model to reset its
 * head-icon selection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HeadIconPanel : BaseFashionPanel
{
    private Image _imgCenter;
    private Text _txtChangeCareer;
    private GameObject _starBgGo;
    private GameObject _starGo;
    private GameObject _starBgGridGo;
    private GameObject _starGridGo;
    private List<GameObject> _starBgGameObjectList = new List<GameObject>();
    private List<GameObject> _starGameObjectList = new List<GameObject>();

    /// <summary>
    /// A scratch list reused for each attribute row. It holds the attributes of the next star
    /// level.
    /// </summary>
    private List<AttriInfo> nextUnlockAttriInfoList = new List<AttriInfo>();

    public HeadIconPanel(GameObject gameObject) : base(gameObject)
    {
    }

    protected override void AddEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.onUsingHeadIconFashionDataUpdate, OnUsingHeadIconFashionDataUpdate);
        EventManager.Regist(EventEnum.onHeadIconFashionDataUpdate, OnHeadIconFashionDataUpdate);
    }

    protected override void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.onUsingHeadIconFashionDataUpdate, OnUsingHeadIconFashionDataUpdate);
        EventManager.UnRegist(EventEnum.onHeadIconFashionDataUpdate, OnHeadIconFashionDataUpdate);
    }

    protected override void InitView()
    {
        base.InitView();
        _imgCenter = GetComponent<Image>("left/rawImage");
        _starBgGo = GetGameObject("star/starBg/star1");
        // The star1 templates are hidden and only cloned into their grid parents.
        _starBgGo.SetActive(false);
        _starBgGridGo = GetGameObject("star/starBg");
        _starGo = GetGameObject("star/star/star1");
        _starGo.SetActive(false);
        _starGridGo = GetGameObject("star/star");

        _txtChangeCareer = GetComponent<Text>("attripanel/cost/txtChangeCareer");
        // Stays hidden unless an unowned item that unlocks by career transfer is selected.
        _txtChangeCareer.gameObject.SetActive(false);
    }

    private void OnBagUpdate(object obj)
    {
        SetUnlockOrUpgradeRedPoint();
    }

    /// <summary>
    /// Unlike the data-update event, this one does not redraw the filled stars.
    /// </summary>
    private void OnUsingHeadIconFashionDataUpdate(object obj)
    {        
        UpdateCostView();
        UpdateAttriItemView();
        SetUnlockOrUpgradeRedPoint();
    }

    private void OnHeadIconFashionDataUpdate(object obj)
    {
        UpdateCostView();
        UpdateAttriItemView();
        UpdateStarView();
        SetUnlockOrUpgradeRedPoint();
    }

    /// <summary>
    /// Works like the plain fashion list: one HeadIconItemView per recycled Transform, and the map
    /// is keyed by cfg.ID. The highlight is matched by cfg.ID rather than by reference, so an info
    /// object replaced in the model still matches its row.
    /// </summary>
    protected override void OnRightScrollChange(Transform trans, int index)
    {
        HeadIconItemView itemView = null;
        if (!_showFashionItemDic.ContainsKey(trans))
        {
            itemView = new HeadIconItemView(trans.gameObject);
            itemView.clickCallback = HeadIconItemFashionClickCallback;
            _showFashionItemDic.Add(trans, itemView);
        }
        var curItemView = _showFashionItemDic[trans] as HeadIconItemView;

        HeadIconItemInfo itemInfo = _fashionItemInfoList[index] as HeadIconItemInfo;

        if (_showFashionItemMap.ContainsKey(itemInfo.cfg.ID))
        {
            _showFashionItemMap[itemInfo.cfg.ID] = curItemView;
        }
        else
        {
            _showFashionItemMap.Add(itemInfo.cfg.ID, curItemView);
        }

        // Setting info redraws the cell.
        curItemView.info = itemInfo;

        if (_currentFashionItemInfo != null)
        {
            curItemView.Select(false);
            var itemInfo2 = _currentFashionItemInfo as HeadIconItemInfo;
            if (itemInfo2.cfg.ID == curItemView.info.cfg.ID)
            {
                curItemView.Select(true);
                _currentFashionItem = curItemView;
            }
        }
    }

    /// <summary>
    /// Besides moving the highlight and updating the model, a click redraws the name, image, stars,
    /// red dot, cost and attributes for the new selection.
    /// </summary>
    private void HeadIconItemFashionClickCallback(BaseFashionItemView itemView)
    {
        var headIconItemView = itemView as HeadIconItemView;
        if (_currentFashionItem != null)
        {
            _currentFashionItem.Select(false);
        }
        _currentFashionItem = headIconItemView;
        _currentFashionItemInfo = headIconItemView.info;
        _currentFashionItem.Select(true);

        _fashionModel.curSelectFashionHeadIconItemInfo = _currentFashionItemInfo as HeadIconItemInfo;

        UpdateView();
        UpdateCostView();
        UpdateAttriItemView();
    }

    private void UpdateCenterImage()
    {
        // Loads the sprite named by the selected cfg.HeadIcon from the ui/bossicon asset. The
        // sprite is assigned to the center image when the load callback fires.
        string filePath = "ui/bossicon";
        ResourceManager.AddRef(filePath, false);
        ResourceManager.LoadAsset(filePath, (UnityEngine.Object obj, string p) =>
        {
            UGUITools.SetSprite(_imgCenter, obj as Sprite);
        }, _fashionModel.curSelectFashionHeadIconItemInfo.cfg.HeadIcon);
    }

    /// <summary>
    /// Background stars equal StarLimit. Missing objects are cloned, and any beyond the limit are
    /// hidden. Existing items below maxStart are turned back on, and the loop that follows hides
    /// the rest.
    /// </summary>
    private void UpdateStarBgView()
    {
        // Example: StarLimit 6 with 4 pooled objects reactivates 4 and clones 2. StarLimit 3 with
        // 6 pooled objects keeps the first 3 on and hides the last 3.
        int maxStart = _fashionModel.curSelectFashionHeadIconItemInfo.cfg.StarLimit;

        int forCount = _starBgGameObjectList.Count;
        if (maxStart > forCount)
        {
            for (int i = 0; i < forCount; i++)
            {
                _starBgGameObjectList[i].SetActive(true);
            }
            for (int i = forCount; i < maxStart; i++)
            {
                var go = UGUITools.AddChild(_starBgGridGo, _starBgGo);
                _starBgGameObjectList.Add(go);
            }
        }
        else
        {
            for (int i = 0; i < maxStart; i++)
            {
                var go = _starBgGameObjectList[i];
                go.SetActive(true);
            }
        }

        forCount = _starBgGameObjectList.Count;
        for (int i = maxStart; i < forCount; i++)
        {
            var go = _starBgGameObjectList[i];
            go.SetActive(false);
        }
    }

    /// <summary>
    /// Filled stars use the same pooling, but in one pass: indices below the star count are reused
    /// or cloned, and the rest are hidden. For example, 2 stars with a pool of 4 leave 2 shown and
    /// 2 hidden.
    /// </summary>
    private void UpdateStarView()
    {
        int curStar = _fashionModel.curSelectFashionHeadIconItemInfo.star;
        int forCount = _starGameObjectList.Count;

        for (int i = 0; i < curStar; i++)
        {
            if (i >= forCount)
            {
                var go = UGUITools.AddChild(_starGridGo, _starGo);
                _starGameObjectList.Add(go);
            }
            else
            {
                var go = _starGameObjectList[i];
                go.SetActive(true);
            }
        }

        forCount = _starGameObjectList.Count;
        for (int i = curStar; i < forCount; i++)
        {
            var go = _starGameObjectList[i];
            go.SetActive(false);
        }
    }

    /// <summary>
    /// Follows the cell's red-dot rule for the selection. An owned item shows the dot when it can
    /// be upgraded, and an unowned one when it can be unlocked.
    /// </summary>
    private void SetUnlockOrUpgradeRedPoint()
    {
        bool isGet = _fashionModel.curSelectFashionHeadIconItemInfo.isGet;

        bool canUnlock = _fashionModel.curSelectFashionHeadIconItemInfo.CheckFashionCanUnlock();

        bool canUpGrade = _fashionModel.curSelectFashionHeadIconItemInfo.CheckCanUpgradeStar();

        if (isGet)
        {
            _imgRedPoint.gameObject.SetActive(canUpGrade);                    
        }
        else
        {
            _imgRedPoint.gameObject.SetActive(canUnlock);
        }
    }

    /// <summary>
    /// Expects the model to hold a selection. If no cell has been bound for that id, the previous
    /// highlight is left alone.
    /// </summary>
    private void DefaultSelectView()
    {
        int fashionId = _fashionModel.curSelectFashionHeadIconItemInfo.cfg.ID;

        if (!_showFashionItemMap.ContainsKey(fashionId))
        {
            return;
        }

        BaseFashionItemView headIconItemView = _showFashionItemMap[fashionId];

        if (headIconItemView != null)
        {
            if (_currentFashionItem != null)
            {
                _currentFashionItem.Select(false);
            }
            _currentFashionItem = headIconItemView;
            _currentFashionItemInfo = (_currentFashionItem as HeadIconItemView).info;
            _currentFashionItem.Select(true);
        }
    }

    private void UpdateView()
    {
        _txtName.text = _fashionModel.curSelectFashionHeadIconItemInfo.cfg.Name;
        UpdateCenterImage();
        UpdateStarBgView();
        UpdateStarView();
        SetUnlockOrUpgradeRedPoint();
    }

    /// <summary>
    /// Handles three states. An owned item at the top star hides the cost block. An owned item
    /// below the top shows the next star's cost in Coloring mode. An unowned item goes to Unlock
    /// mode and shows either the career-transfer requirement from the first star cfg or that cfg's
    /// item cost.
    /// </summary>
    private void UpdateCostView()
    {
        if (_fashionModel.curSelectFashionHeadIconItemInfo == null)
        {
            return;
        }

        if (_fashionModel.curSelectFashionHeadIconItemInfo.isGet && _fashionModel.curSelectFashionHeadIconItemInfo.IsUpgradeTopStar())
        {
            _costGo.SetActive(false);
            return;
        }
        else
        {
            _costGo.SetActive(true);
        }

        if (_fashionModel.curSelectFashionHeadIconItemInfo.isGet)
        {
            _txtChangeCareer.gameObject.SetActive(false);
            _itemGridGo.SetActive(true);

            _txtCostDes.text = "升星消耗";
            _txtAttriPanelBtnName.text = "升星";
            // The mode set here decides which branch GoToColoringBtnClickHandler takes.
            _curClothOpreateType = CurClothOpreateType.Coloring;

            List<List<int>> items = _fashionModel.curSelectFashionHeadIconItemInfo.GetNextLvHeadIconStarCfg().Cost;
            UpdateItemCellView(items);
        }
        else
        {
            _txtCostDes.text = "解锁消耗";
            _txtAttriPanelBtnName.text = "解锁";
            _curClothOpreateType = CurClothOpreateType.Unlock;

            if (_fashionModel.curSelectFashionHeadIconItemInfo.UnlockByChangeCareer())
            {
                _itemGridGo.SetActive(false);
                _txtChangeCareer.gameObject.SetActive(true);
                _txtChangeCareer.text = string.Format("角色完成{0}转解锁", _fashionModel.curSelectFashionHeadIconItemInfo.firstFashionHeadIconStarCfg.CareerTransferNum);
            }
            else
            {
                _itemGridGo.SetActive(true);
                _txtChangeCareer.gameObject.SetActive(false);
                List<List<int>> items = _fashionModel.curSelectFashionHeadIconItemInfo.firstFashionHeadIconStarCfg.Cost;
                UpdateItemCellView(items);
            }
        }        
    }

    /// <summary>
    /// Shows the current star's attributes and their total fight value. For an owned item with a
    /// next level, it also shows each attribute's gain at the next star.
    /// </summary>
    private void UpdateAttriItemView()
    {
        var attriInfoList = _fashionModel.curSelectFashionHeadIconItemInfo.GetCurStarAttriInfoList();

        int fightValue = Util.CaculateFightValueByAttriItemInfoList(attriInfoList);
        _txtFightValue.text = fightValue.ToString();
        // With no attribute list, every pooled row is hidden.
        if (attriInfoList == null)
        {
            for (int i = 0; i < _upgradeAttriPreViewItemList.Count; i++)
            {
                var item = _upgradeAttriPreViewItemList[i];
                item.SetActive(false);
            }
            return;
        }
        for (int i = 0; i < attriInfoList.Count; i++)
        {
            var attriInfo = attriInfoList[i];
            UpgradeAttriPreViewItem item = null;
            if (i >= _upgradeAttriPreViewItemList.Count)
            {
                var go = UGUITools.AddChild(_attriGridGo, _attriItemTemplateGo);
                item = new UpgradeAttriPreViewItem(go, true);
                _upgradeAttriPreViewItemList.Add(item);
            }
            else
            {
                item = _upgradeAttriPreViewItemList[i];
                item.SetActive(true);
            }

            var attriString = AttriUtil.GetAttriNameAndValue(attriInfo.attriId, attriInfo.attriValue);

            string deltaValueText = "";

            // The next cfg is fetched and parsed again for every row. Example: current value 100
            // and next-level value 120 give the text "20" and show the arrow. An attribute missing
            // from the next level gets empty text and no arrow.
            var nextCfg = _fashionModel.curSelectFashionHeadIconItemInfo.GetNextLvHeadIconStarCfg();
            if (_fashionModel.curSelectFashionHeadIconItemInfo.isGet && nextCfg != null)
            {
                nextUnlockAttriInfoList.Clear();
                AttriUtil.GetAttriInfoList(nextCfg.attribute, nextUnlockAttriInfoList);
                var curStarAttriItem = nextUnlockAttriInfoList.Find((AttriInfo attriItemInfo) =>
                {
                    return attriItemInfo.attriId == attriInfo.attriId;
                });

                if (curStarAttriItem != null)
                {
                    deltaValueText = (curStarAttriItem.attriValue - attriInfo.attriValue).ToString();
                }
            }

            if (string.IsNullOrEmpty(deltaValueText))
            {
                item.SetArrowActive(false);
            }
            else
            {
                item.SetArrowActive(true);
            }
            item.SetInfo(attriString, deltaValueText);
        }     

        // Hides pooled rows left over from a longer earlier list.
        for (int i = attriInfoList.Count; i < _upgradeAttriPreViewItemList.Count; i++)
        {
            var item = _upgradeAttriPreViewItemList[i];
            item.SetActive(false);
        }
    }

    /// <summary>
    /// The list keeps every item that is not hidden or is already owned. It also keeps a hidden one
    /// when its cfg.itemId is in the bag. For example, IsHiding 1, not owned and 0 in the bag
    /// leaves the item out.
    /// </summary>
    protected override void UpdateFashionItemInfoList()
    {
        _fashionItemInfoList.Clear();
        var infoList = _fashionModel.headIconItemInfoList;

        for (int i = 0; i < infoList.Count; i++)
        {
            var info = infoList[i];
            if (info.cfg.IsHiding == 0 || info.isGet)
            {
                _fashionItemInfoList.Add(info);
                continue;
            }

            int templateId = info.cfg.itemId;
            if (_bagModel.Pack.NumOf(templateId, true, 0) > 0)
            {
                _fashionItemInfoList.Add(info);
            }
        }
    }

    /// <summary>
    /// In Unlock mode, a career-transfer unlock needs the transfer finished and the cost items
    /// before it sends the unlock request. Any other unlock reads Cost[0] as item id and count,
    /// then uses that bag item through ReqUseItem instead.
    /// </summary>
    protected override void GoToColoringBtnClickHandler(GameObject go)
    {
        if (_curClothOpreateType == CurClothOpreateType.Unlock)
        {
            var nextCfg = _fashionModel.curSelectFashionHeadIconItemInfo.firstFashionHeadIconStarCfg;
            if (nextCfg != null)
            {
                var careerTransferNum = nextCfg.CareerTransferNum;
                if (_fashionModel.curSelectFashionHeadIconItemInfo.UnlockByChangeCareer())
                {
                    if (!ModelManager.Get<TransferModel>().IsCareerTransferFinish(careerTransferNum))
                    {
                        QuickTips.ShowMsg(string.Format("角色完成{0}转解锁", careerTransferNum));
                    }
                    else if (ItemUtil.ItemsEnougth(nextCfg.Cost))
                    {
                        _fashionModel.MsgRequestUnlockOrUpgradeHeadIconFashion(_fashionModel.curSelectFashionHeadIconItemInfo.cfg.ID);
                    }
                    else
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1000604));
                    }
                    return;
                }
                var itemId = nextCfg.Cost[0][0];
                var itenCost = nextCfg.Cost[0][1];

                int numOwn = BagModel.NumOwn(itemId);
                if (numOwn >= itenCost)
                {
                    var item = _bagModel.Pack.GetItemByItemID((uint)itemId);

                    _bagModel.ReqUseItem(item.slot, item.templateId, itenCost, 0, 0);
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000604));
                }                
            }
            else
            {
                UnityEngine.Debug.LogError("could not find cloth default cfg");
            }

            return;
        }
        // In upgrade mode there must be a selection that is below the top star, has a next star
        // cfg, and has enough items. Only then is the upgrade request sent.
        if (_fashionModel.curSelectFashionHeadIconItemInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000599));
            
            return;
        }

        if (_fashionModel.curSelectFashionHeadIconItemInfo.IsUpgradeTopStar())
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000602));
            return;
        }

        var cfg = _fashionModel.curSelectFashionHeadIconItemInfo.GetNextLvHeadIconStarCfg();

        if (cfg != null)
        {
            bool isEnough = ItemUtil.ItemsEnougth(cfg.Cost);

            if (!isEnough)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000604));

                return;
            }

            _fashionModel.MsgRequestUnlockOrUpgradeHeadIconFashion(_fashionModel.curSelectFashionHeadIconItemInfo.cfg.ID);
        }       
    }

    /// <summary>
    /// Equipping needs a highlighted cell and an owned selected head icon.
    /// </summary>
    protected override void SwitchClothBtnClickHandler(GameObject go)
    {
        if (_currentFashionItemInfo == null)
        {
            return;
        }

        if (!_fashionModel.curSelectFashionHeadIconItemInfo.isGet)
        {
            QuickTips.ShowErrorMsg(400005);
            return;
        }

        _fashionModel.MsgRequestUseHeadIconFashion(_fashionModel.curSelectFashionHeadIconItemInfo.cfg.ID);
    }

    /// <summary>
    /// DefaultSelectView runs first so the highlight matches the model before the left side
    /// redraws.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        DefaultSelectView();
        UpdateView();
        UpdateCostView();
        UpdateAttriItemView();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _fashionModel.ResetFashionHeadIconDefaultSelectInfo();
    }
}
