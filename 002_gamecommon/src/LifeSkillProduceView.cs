/*
 * Production panel for life skills, with a produce button, an info button that shows a vigor tip,
 * a cost item view and a scrolling grid of item cells. Cells come from a recycle pool keyed by
 * RecycleId or are cloned from a hidden template under scroll/grid. They are tracked in _cellList
 * and returned to the pool by ClearCells. The money handler registered in InitEvent is removed in
 * OnDispose, which also disposes the tip and recycles the cells.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using System.Collections.Generic;

public class LifeSkillProduceView : BaseSkillSubView
{
    private Text _skillNameTxt;
    private Text _costTxt;
    private Text _currentTxt;
    private Text _skillDesTxt;
    private GameObject _produceBtn;
    private GameObject _infoBtn;
    private SkillNeedItemView _needCell;

    private GameObject _gridGo;
    private GameObject _itemGo;
    private GameObject _scroll;

    List<LifeSkillItemCell> _cellList = new List<LifeSkillItemCell>();
    /// <summary>
    /// Each instance applies for a pool id under the name LifeSkillProduceView; CreateItem and
    /// ClearCells both use it.
    /// </summary>
    int RecycleId = RecyclePoolControl.GetApplyId("LifeSkillProduceView");
    VigorTipView _tip;

    public LifeSkillProduceView(GameObject go = null) : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _skillNameTxt = GetComponent<Text>("texts/skillName");
        _skillNameTxt.text = LanguageManager.GetWord(1002032);
        _skillDesTxt = GetComponent<Text>("texts/skillDes");
        _costTxt = GetComponent<Text>("texts/cost");
        _currentTxt = GetComponent<Text>("texts/curent");
        _produceBtn = GetGameObject("produceBtn");
        _infoBtn = GetGameObject("infoBtn");

        _gridGo = GetGameObject("scroll/grid");
        _itemGo = GetGameObject("scroll/grid/item");
        // The template stays hidden so it never shows as a cell itself; CreateItem clones it when
        // the pool is empty.
        _itemGo.SetActive(false);

        _needCell = new SkillNeedItemView(GetGameObject("costItem"));

        _tip = new VigorTipView();
        _tip.gameObject = GetGameObject("vigorGetTip");
        // The tip starts hidden and is shown from the info button.
        _tip.isActive = false;

        _scroll = GetGameObject("scroll");
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        UIButton.Get(_produceBtn)._onClick = OnBtnClickHandler;
        UIButton.Get(_infoBtn)._onClick = OnInfoBtnClickHandler;
        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyUpdate);
    }

    private void OnBtnClickHandler(GameObject go)
    {
    }
    private void OnInfoBtnClickHandler(GameObject go)
    {
        _tip.Show();
    }

    private void OnMoneyUpdate(object obj)
    {
        SetMoneyTexts();
    }

    private void UpdateButton()
    {
    }

    private void UpdateTexts()
    {
        SetMoneyTexts();
    }

    private void SetMoneyTexts()
    {
    }

    private LifeSkillItemCell CreateItem()
    {
        LifeSkillItemCell itemCell = new LifeSkillItemCell();
        GameObject go = RecyclePoolControl.ReUse(RecycleId);
        // A pooled object is reparented with worldPositionStays false, so it takes its local
        // layout inside the grid.
        if (null != go)
        {
            itemCell.go = go;
            go.transform.SetParent(_gridGo.transform, false);
        }
        else
        {
            go = UGUITools.AddChild(_gridGo, _itemGo);
            itemCell.go = go;
        }
        // Each returned cell is made active, whether it was pooled or cloned from the inactive
        // template.
        go.SetActive(true);
        _cellList.Add(itemCell);
        return itemCell;
    }
    private void ClearCells()
    {
        for (int i = 0; i < _cellList.Count; i++)
        {
            // Every cell's object goes back to the pool under RecycleId with argument 30; the list
            // is then emptied, so a later CreateItem starts from zero cells.
            RecyclePoolControl.Recycle(RecycleId, _cellList[i].go, 30);
        }
        _cellList.Clear();
    }
    private void UpdateProduceType()
    {
        // Existing cells are returned to the pool before a new produce type is shown.
        ClearCells();
    }

    private void UpdateNeedSell()
    {
    }

    private void UpdateGridViews()
    {
    }

    public override void OnDispose()
    {
        base.OnDispose();
        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        _tip.Dispose();
        ClearCells();
    }
}
