/*
 * Lets the player pick gift items from the bag and send them to a target player for the Sing,
 * Beauty or Moment activity. Show stores the target and activity type, and OnShow loads owned
 * counts into the SendFlowerVo and subscribes to bag updates. Every later change (a bag update, a
 * cell click or a send) ends in Refresh, which redraws both grids from the Vo. The upper grid
 * lists each giftable item with the count still unselected, and the lower grid lists the current
 * selection. Cell objects are shared between the two grids' lists and one inactive pool.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class WndSendFlower : WndBase
{
    private GameObject _cellPrefab;
    private GridLayoutGroup _gridUp;
    private GridLayoutGroup _gridDown;
    private Text _txtNum;
    private Text _txtDes;
    private Text _lblNum;

    private SendFlowerVo _vo;
    /// <summary>
    /// Cells shown in the upper grid, indexed in the same order as the gift item list that Refresh
    /// reads.
    /// </summary>
    private List<TemplateItemCell> _ownCells = new List<TemplateItemCell>();
    /// <summary>
    /// Cells shown in the lower grid, one per entry of the Vo's selection dictionary in enumeration
    /// order.
    /// </summary>
    private List<TemplateItemCell> _selectedCells = new List<TemplateItemCell>();
    /// <summary>
    /// Pool of hidden cells; GetCell takes from its end before creating new ones, and a pooled cell
    /// may go to either grid.
    /// </summary>
    private List<TemplateItemCell> _deactiveCells = new List<TemplateItemCell>();

    private SingModel _mod;
    private uint _playerId;
    private SpecialActivityType _type;

    public override void Init()
    {
        _mod = ModelManager.Get<SingModel>();
        _vo = new SendFlowerVo();
        // Set before base.Init so the flag is already in place when the base setup runs.
        _disposeOnSceneDispose = true;
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();

        // 获取模板
        _cellPrefab = GetGameObject("CommonItemCell");
        _gridUp = GetComponent<GridLayoutGroup>("_gridUp");
        _gridDown = GetComponent<GridLayoutGroup>("_gridDown");
        _txtNum = GetComponent<Text>("_txtNum");
        _txtNum.gameObject.SetActive(true);
        _txtDes = GetComponent<Text>("_txtDesc");
        _lblNum = GetComponent<Text>("lblNum");
        UIButton.Get(GetGameObject("_btnBuy"))._onClick = this.OnClickBtnBuy;
        UIButton.Get(GetGameObject("_btnSend"))._onClick = this.OnClickBtnSend;
        GetComponent<Button>("CommonCloseBtn").onClick.AddListener(OnClickBtnClose);
    }

    /// <summary>
    /// If the window is already visible and built, it only refreshes so the texts follow the new
    /// target and type. Otherwise it becomes visible and OnShow performs the refresh.
    /// </summary>
    public void Show(uint playerId, SpecialActivityType type)
    {
        _playerId = playerId;
        _type = type;
        if (IsVisible && null != CachedGo)
        {
            this.Refresh();
            return;
        }
        IsVisible = true;
    }

    protected override void OnShow()
    {
        // 更新拥有数据
        _vo.UpdateOwns();

        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        base.OnShow();
        // 刷新数据
        Refresh();
    }

    protected override void OnHide()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);

        _vo.ClearAll();
        // Clearing the target makes the buy and send handlers reject clicks until Show sets a
        // target again.
        _playerId = 0;
        base.OnHide();
    }

    private void OnClickBtnClose()
    {
        IsVisible = false;
    }

    

    // 物品列表改变了
    private void OnBagUpdate(object obj)
    {
        BagEvent e = obj as BagEvent;
        // Only updates to the bag room are handled; other room types leave the counts unchanged.
        if (e.roomType == ModelConst.Room_Type_Bag)
        {
            // 更新列表
            _vo.UpdateOwns();

            // 刷新数据
            Refresh();
        }
    }

    // 刷新数据
    private void Refresh()
    {
        // The gift item list comes from FriendModel for every activity type, and only the two
        // labels depend on whether the type is Moment.
        _txtNum.text = _vo.NumVote(_type).ToString();

        List<ConfigItemconsume> flowerList = ModelManager.Get<FriendModel>().sendInfo.GiftItemList;
        _txtDes.text = (_type == SpecialActivityType.Moment) ? LanguageManager.GetWord(8024) : LanguageManager.GetWord(1001962);
        _lblNum.text = (_type == SpecialActivityType.Moment) ? LanguageManager.GetWord(1001963) : LanguageManager.GetWord(1001964);

        // 刷新显示列表
        int length = flowerList.Count;
        for (int i = 0; i < length; i++)
        {
            TemplateItemCell cell = null;
            if (i < _ownCells.Count)
            {
                cell = _ownCells[i];
            }
            else
            {
                // 不够了，找个新的，塞进去
                cell = GetCell(_gridUp);
            }
            cell.templateId = flowerList[i].ID;
            // The remainder is owned minus already selected, floored at zero. For example, 5 owned
            // with 2 selected shows 3, and 1 owned with 3 selected shows 0.
            int leftNum = _vo.NumOwn(flowerList[i].ID) - _vo.NumSelect(flowerList[i].ID);
            if (leftNum < 0)
                leftNum = 0;
            cell.SetText(leftNum.ToString());
        }

        int j = 0;
        var enumerator = _vo.SelectDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            TemplateItemCell cell = null;
            if (j < _selectedCells.Count)
            {
                cell = _selectedCells[j];
                // A reused lower cell may have been hidden by an earlier release, so it is
                // reactivated before reuse.
                cell.go.SetActive(true);
            }
            else
            {
                cell = GetCell(_gridDown);
            }
            cell.templateId = enumerator.Current.Key;
            cell.count = enumerator.Current.Value;
            j++;
        }

        // 释放掉多出来的cell
        for (int k = _selectedCells.Count - 1; k >= j; k--)
        {
            TemplateItemCell cell = _selectedCells[k];
            _selectedCells.RemoveAt(k);
            cell.go.SetActive(false);
            // The minus marker is hidden before pooling; GetCell sets it again for whichever grid
            // reuses the cell.
            UGUITools.Find(cell.go, "minus").SetActive(false);
            _deactiveCells.Add(cell);
        }
    }

    /// <summary>
    /// Returns a cell attached to the given grid, either popped from the pool or created from the
    /// prefab with OnClickCell as its click handler. It registers the cell in the grid's list, so
    /// callers must not add it again.
    /// </summary>
    private TemplateItemCell GetCell(GridLayoutGroup grid)
    {
        TemplateItemCell cell = null;
        if (_deactiveCells.Count > 0)
        {
            cell = _deactiveCells[_deactiveCells.Count - 1];
            _deactiveCells.RemoveAt(_deactiveCells.Count - 1);
            cell.go.SetActive(true);
        }
        else
        {
            cell = new TemplateItemCell();
            cell.go = UGUITools.AddChild(grid.gameObject, _cellPrefab);
            UIButton.Get(cell.go);
            cell._onClick = OnClickCell;
        }
        // A pooled cell may have belonged to the other grid, so it is reparented every time.
        cell.go.transform.SetParent(grid.transform);
        if (grid == _gridUp)
        {
            UGUITools.Find(cell.go, "minus").SetActive(false);
            _ownCells.Add(cell);
        }
        else
        {
            UGUITools.Find(cell.go, "minus").SetActive(true);
            _selectedCells.Add(cell);
        }
        return cell;
    }
    /// <summary>
    /// Moves a cell from its active list into the pool; if the cell is not found in the chosen
    /// list, it is left untouched.
    /// </summary>
    private void ReleaseCell(TemplateItemCell cell)
    {
        List<TemplateItemCell> list = cell.go.transform == _gridUp.transform ? _ownCells : _selectedCells;
        int index = list.IndexOf(cell);
        if (index < 0)
        {
            return;
        }
        cell.go.SetActive(false);
        list.RemoveAt(index);
        _deactiveCells.Add(cell);
    }


    // 点击列表
    private void OnClickCell(CellBase c)
    {
        TemplateItemCell cell = c as TemplateItemCell;

        // The parent grid tells whether the click is adding from the owned list or removing from
        // the selection.
        if (cell.go.transform.parent == _gridUp.transform)
        {
            // 点击列表
            if (_vo.NumSelect(cell.templateId) >= _vo.NumOwn(cell.templateId))
            {
                // 已经选完了
                return;
            }
            
            // Besides the owned-count limit, the item's present config can cap how many may be
            // selected. When the cap is reached, a tip shows the limit and nothing is selected.
            int maxNum = _vo.NumSelect(cell.templateId);
            ConfigGiftpresent currtemp=cell.template.cfgPresent;
            if (currtemp != null && maxNum >= currtemp.SendGiftCount)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001965), currtemp.SendGiftCount));
                return;
            }
            

            // Each click moves exactly one unit into the selection.
            _vo.Select(cell.templateId, 1);
        }
        else
        {
            // 点击已选
            _vo.Unselect(cell.templateId, 1);
        }

        // 刷新数据
        Refresh();
    }

    private void OnClickBtnBuy(GameObject go)
    {
        // A zero id means no target is set, as after OnHide.
        if (_playerId == 0)
        {
            Debug.LogError("选手信息为null");
            return;
        }
        ViewManager.Get<WndSingBuyFlower>().Show(_playerId,_type);
    }
    private void OnClickBtnSend(GameObject go)
    {
        if (_playerId == 0)
        {
            Debug.LogError("选手信息为null");
            return;
        }
        if (_vo.SelectDic.Count <= 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001966));
            return;
        }

        // Sending to one's own player id is refused with a tip.
        if (_playerId == RoleModel.PlayerId)
        {
            QuickTips.ShowMsg(110023);
            return;
        }

        // Only the first entry of the selection dictionary is sent, with its item id and count, to
        // the request that matches the activity type.
        var enumerator = _vo.SelectDic.GetEnumerator();
        enumerator.MoveNext();
        switch (_type)
        {
            case SpecialActivityType.Sing:
                _mod.MsgGiveFlowerRequest(enumerator.Current.Key, enumerator.Current.Value, _playerId);
                break;
            case SpecialActivityType.Beauty:
                ModelManager.Get<BeautyModel>().MsgBeautyGiveFlowerRequest(enumerator.Current.Key, enumerator.Current.Value, _playerId);
                break;
            case SpecialActivityType.Moment:
                // The Moment request is given an empty string where the other requests take no
                // message argument.
                ModelManager.Get<FriendModel>().SendGiftRequest(_playerId, string.Empty, enumerator.Current.Key, enumerator.Current.Value);
                break;
        }
        
        // The selection is cleared and both grids are redrawn after the request is issued.
        _vo.ClearSection();
        Refresh();
    }

    public override void Dispose()
    {
        // Only the three list references are emptied here; the cell GameObjects are left for the
        // base disposal.
        if (_ownCells.Count > 0)
            _ownCells.Clear();
        if (_selectedCells.Count > 0)
            _selectedCells.Clear();
        if (_deactiveCells.Count > 0)
            _deactiveCells.Clear();
        base.Dispose();
    }
}
