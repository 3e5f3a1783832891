/*
 * Shown for a locked camp skill: it displays the level required to unlock it and either the unlock
 * item or the ways to obtain it. SetInfo reads OpenCondition, where index 1 is the needed item id
 * (0 means none) and index 2 is the required player level. UpdateItemState then picks one of two
 * panels. In the no-item panel, gain-way rows are cloned from a hidden template, reused by index
 * and hidden past the current count. UpdateScroll sizes the grid from the number of rows created
 * so far.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CampSkillLockView : BaseSkillSubView
{
    /// <summary>
    /// Minimum grid height; scrolling is enabled only when the rows need more than this.
    /// </summary>
    private const float DefaultScrollHeight = 168f;

    private GameObject _hasItemGo;
    private GameObject _noItemGo;
    private Text _needLevelTxt;
    private Text _autoOpenDes;
    private Text _descTxt;
    private GameObject _useSkillBtn;
    private TemplateItemCell _templateCell;
    private Text _successRateTxt;
    private GameObject _itemGo;
    private GameObject _gridGo;
    private ScrollRect _scrollRect;
    private List<CampSkillGetWayItemView> _getWayItemList = new List<CampSkillGetWayItemView>();
    /// <summary>
    /// Item id taken from OpenCondition[1]; 0 means no item is needed.
    /// </summary>
    private int _needItemId;
    private SkillLevelInfo _skillinInfo;
    public CampSkillLockView(GameObject go = null) : base(go) 
    { }
    protected override void InitView()
    {
        base.InitView();
        _hasItemGo = GetGameObject("hasItemView");
        _noItemGo = GetGameObject("noItemView");
        _needLevelTxt = GetComponent<Text>("needLevel");
        _useSkillBtn = GetGameObject("hasItemView/useSkillBtn");
        _successRateTxt = GetComponent<Text>("hasItemView/successRate");
        _templateCell = new TemplateItemCell();
        _templateCell.go = GetGameObject("hasItemView/CommonItemCell");
        _itemGo = GetGameObject("noItemView/scroll/grid/item");
        // The row template stays hidden; CreateItem clones it.
        _itemGo.SetActive(false);
        _gridGo = GetGameObject("noItemView/scroll/grid");
        _descTxt = GetComponent<Text>("noItemView/desTxt");
        _autoOpenDes = GetComponent<Text>("autoOpenDes");

        _scrollRect = GetComponent<ScrollRect>("noItemView/scroll");
        _scrollRect.enabled = false;
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        UIButton.Get(_useSkillBtn).onClick = OnUseSkillBtnClick;
    }

    public void SetInfo(SkillLevelInfo info)
    {
        _skillinInfo = info;
        // At least three entries are needed for indexes 1 and 2. Otherwise an error is logged and
        // the view is left as it was.
        if (_skillinInfo.skillTemplate.OpenCondition.Count < 3)
        {
            Log.LogError(info.skillId + "NextCondition字段配置错误，长度小于3");
            return;
        }
        _needItemId = _skillinInfo.skillTemplate.OpenCondition[1];
        _autoOpenDes.gameObject.SetActive(false);
        _needLevelTxt.text = LanguageManager.GetWord(1002022) + _skillinInfo.skillTemplate.OpenCondition[2];
        // The has-item panel is chosen when no item is needed or at least one is owned, except
        // that SubType 10 always gets the no-item panel.
        UpdateItemState((_needItemId  == 0 || BagModel.NumOwn(_needItemId) > 0) && (!(info.skillTemplate.SubType == 10)));
    }

    private void UpdateItemState(bool hasItem)
    {
        _hasItemGo.SetActive(hasItem);
        _noItemGo.SetActive(!hasItem);
        if (hasItem)
        {
            UpdateHasItemView();
        }
        else
        {
            UpdateNoItemView();
        }
    }

    /// <summary>
    /// With no item needed, only the success-rate text shows and the item cell is hidden. Otherwise
    /// the cell is bound to the item id, and an error is logged when no template is found for it.
    /// </summary>
    private void UpdateHasItemView()
    {
        _successRateTxt.text = LanguageManager.GetWord(1002023);
        if (_needItemId == 0)
        {
            _templateCell.go.SetActive(false);
            return;
        }
        _templateCell.go.SetActive(true);
        _templateCell.templateId = _needItemId;
        if (_templateCell.template == null)
        {
            Log.LogError("找不到物品：" + _templateCell.templateId);
        }
    }

    private void UpdateNoItemView()
    {
        if (_skillinInfo.subType == SkillSubType.SkillLove)
        {
            _descTxt.text = LanguageManager.GetWord(1002024);
        }
        else
        {
            _descTxt.text = LanguageManager.GetWord(1002025);
        }
        // A non-love skill that needs no item has no gain ways to list, so the grid is hidden and
        // the rows are left untouched.
        if (_needItemId == 0 && _skillinInfo.subType != SkillSubType.SkillLove)
        {
            _gridGo.SetActive(false);
            //防止有多个恩赐无法解锁获取途径不关闭列表
            return;
        }
        _gridGo.SetActive(true);
        List<ConfigGainitemway> gainItemList = new List<ConfigGainitemway>();
        // Love skills list a fixed set of gain-way ids from SkillLearnUtil and skip ids with no
        // config. Other skills use the item's own gainwayList, which may be null.
        if (_skillinInfo.subType == SkillSubType.SkillLove)
        {
            for (int i = 0; i < SkillLearnUtil.LoveSkillGainWays.Length; i++)
            {
                ConfigGainitemway way = ConfigManager.GetConfig<ConfigGainitemway>(SkillLearnUtil.LoveSkillGainWays[i]);
                if (way != null)
                {
                    gainItemList.Add(way);
                }
            }
        }
        else
        {
            ConfigItemBase baseItem = ConfigManager.GetConfig<ConfigItemBase>(_needItemId);
            if (baseItem == null)
            {
                Log.LogError("找不到物品：" + _templateCell.templateId);
                return;
            }
            gainItemList = baseItem.gainwayList;
        }

        if (gainItemList != null && gainItemList.Count > 0)
        {
            // Rows are reused by index. Rows beyond the current count are hidden below.
            for (int i = 0; i < gainItemList.Count; i++)
            {
                ConfigGainitemway itemWay = gainItemList[i];
                ItemDeploy itemDeploy = ItemDeploy.GetGainWayDeploy(itemWay.Deploys);
                CampSkillGetWayItemView item = CreateItem(i);
                item.gameObject.SetActive(true);
                item.SetInfo(itemWay.Desp, itemWay.ButtonName, itemDeploy, _needItemId, itemWay.CrossSForbiden);
            }
        }
        // A null or empty list hides every existing row.
        int shownCount = gainItemList != null ? gainItemList.Count : 0;
        for (int i = shownCount; i < _getWayItemList.Count; i++)
        {
            _getWayItemList[i].gameObject.SetActive(false);
        }
        UpdateScroll();
    }

    /// <summary>
    /// Height is the total row count times (cell height + spacing), counting rows that are hidden.
    /// Example: 4 rows with a cell height of 40 and spacing of 4 give 176, which is above 168, so
    /// the grid becomes 176 tall and scrolls. 3 rows give 132, so the grid stays at 168 with
    /// scrolling off.
    /// </summary>
    private void UpdateScroll()
    {
        GridLayoutGroup grid = _gridGo.GetComponent<GridLayoutGroup>();
        float height = _getWayItemList.Count * (grid.cellSize.y + grid.spacing.y);
        if (height > DefaultScrollHeight)
        {
            UIUtil.SetHeight(_gridGo.GetComponent<RectTransform>(), height);
            UIUtil.SetY(_gridGo.GetComponent<RectTransform>(), 0);
            _scrollRect.enabled = true;
        }
        else
        {
            UIUtil.SetHeight(_gridGo.GetComponent<RectTransform>(), DefaultScrollHeight);
            UIUtil.SetY(_gridGo.GetComponent<RectTransform>(), 0);
            _scrollRect.enabled = false;
        }
    }

    /// <summary>
    /// Returns the row at index if it already exists; otherwise it clones the template under the
    /// grid. Since indexes come in order from 0, a new row always lands at this index.
    /// </summary>
    private CampSkillGetWayItemView CreateItem(int index)
    {
        if (_getWayItemList.Count > index)
        {
            return _getWayItemList[index];
        }
        GameObject item = UGUITools.AddChild(_gridGo, _itemGo);
        item.SetActive(true);

        CampSkillGetWayItemView view = new CampSkillGetWayItemView();
        view.gameObject = item;
        _getWayItemList.Add(view);
        return view;
    }

    private void OnUseSkillBtnClick(GameObject go)
    {
        // Refuses when the player level is below OpenCondition[2] and shows a tip. Otherwise the
        // open request goes to the server.
        if (RoleControl.SelfData.SyncData.player.level < _skillinInfo.skillTemplate.OpenCondition[2])
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001762));
            return;
        }
        gdb.ReqOpenSkill(_skillinInfo.skillId);
    }
}
