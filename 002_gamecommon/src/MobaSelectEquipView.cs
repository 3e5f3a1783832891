/*
 * Builds the Moba equipment screens out of sub views and item cells that talk through MobaControl
 * and EventManager. MobaSelectEquipView shows the item ids stored for the chosen tab in a grid of
 * cells cloned from a template and laid out four per line. Clicking a cell selects it, and the
 * cell's use button stores the id in MobaControl.curSelectItemId and sends
 * MobaSelectEquipClickUse. MobaSelfSelectEquipView listens for that event to expand its
 * recommended slots, and shows a mask whenever MobaControl.IsSelect is set; while the mask is
 * shown, clicking a slot calls ChangeMobaCommendEquip with that slot's index. Selecting a cell, or
 * clicking a slot at any other time, sends MobaSelectEquipShowTip with the item id to the tips
 * view registered for it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MobaSelectEquipView : BaseSubView
{
    private MobaControl _mobaCtrl;

    /// <summary>
    /// Item ids per tab, keyed by the MobaSelectEquipSubPage value cast to int; InitData creates it
    /// empty.
    /// </summary>
    private Dictionary<int, List<int>> equipDic;
    /// <summary>
    /// Cell wrappers in grid order, with the template cell itself as entry 0; cells are reused
    /// across tabs and are only ever added.
    /// </summary>
    private List<MobaSelectEquipItem> equips;
    private GameObject grid_selectEquipItem;
    private GameObject temp_selectEquipItem;
    private RectTransform rt_grid_selectEquipItem;
    private GridLayoutGroup glg_selectEquipItem;
    /// <summary>
    /// The one highlighted cell, or null; every selection path deselects it first, so at most one
    /// cell is raised.
    /// </summary>
    private MobaSelectEquipItem curSelectItem;

    MobaSelectEquipSubPage SubPage = MobaSelectEquipSubPage.Attack;
    private Toggle tgl_btn1;
    private Toggle tgl_btn2;
    private Toggle tgl_btn3;
    public MobaSelectEquipView(GameObject go) : base(go)
    {
    }

    protected override void InitView()
    {
        _mobaCtrl = ControlManager.Get<MobaControl>();
        InitData();

        tgl_btn1 = this.GetComponent<Toggle>("ToggleGroup/Toggle1");
        tgl_btn2 = this.GetComponent<Toggle>("ToggleGroup/Toggle2");
        tgl_btn3 = this.GetComponent<Toggle>("ToggleGroup/Toggle3");
        tgl_btn1.onValueChanged.AddListener(ClickAttack);
        tgl_btn2.onValueChanged.AddListener(ClickDefend);
        tgl_btn3.onValueChanged.AddListener(ClickSuport);

        this.grid_selectEquipItem = GetGameObject("Items/Grids");
        this.temp_selectEquipItem = GetGameObject("Items/Grids/CommonItemCell");
        this.rt_grid_selectEquipItem = grid_selectEquipItem.GetComponent<RectTransform>();
        this.glg_selectEquipItem = GetComponent<GridLayoutGroup>("Items/Grids");
        equips = new List<MobaSelectEquipItem>();
        // The template object is wrapped as the first cell rather than kept hidden, so a tab with
        // one item needs no clone.
        var item = new MobaSelectEquipItem(temp_selectEquipItem);
        item.SetCallBack(ClickItemCallBack, ClickItemUseCallBack);
        equips.Add(item);
    }

    private void ClickItemCallBack(MobaSelectEquipItem item)
    {
        // Select(false) on the old cell also sends a tip event with its id, which the new cell's
        // Select(true) immediately follows with its own.
        if (curSelectItem != null)
        {
            curSelectItem.Select(false);
        }
        curSelectItem = item;
        curSelectItem.Select(true);
    }

    private void ClickItemUseCallBack(MobaSelectEquipItem item)
    {
        if (curSelectItem != null)
        {
            curSelectItem.Select(false);
        }
        curSelectItem = item;
        curSelectItem.Select(true);
        // The id is stored before the event is sent so that listeners of MobaSelectEquipClickUse
        // can read it from MobaControl.
        _mobaCtrl.curSelectItemId = curSelectItem.itemId;
        EventManager.Send(EventEnum.MobaSelectEquipClickUse);
    }


    private void InitData()
    {
        if (equipDic == null)
        {
            equipDic = new Dictionary<int, List<int>>();
        }
    }

    private void ClickAttack(bool select)
    {
        // Toggles in a group also report false when switched off, so only the turn-on event
        // counts, and picking the current tab again does nothing; the other two tab handlers work
        // the same way.
        if (select)
        {
            if (this.SubPage != MobaSelectEquipSubPage.Attack)
            {
                this.SubPage = MobaSelectEquipSubPage.Attack;
                UpdateView();
            }
        }
    }

    private void ClickDefend(bool select)
    {
        if (select)
        {
            if (this.SubPage != MobaSelectEquipSubPage.Defend)
            {
                this.SubPage = MobaSelectEquipSubPage.Defend;
                UpdateView();
            }
        }
    }

    private void ClickSuport(bool select)
    {
        if (select)
        {
            if (this.SubPage != MobaSelectEquipSubPage.Suport)
            {
                this.SubPage = MobaSelectEquipSubPage.Suport;
                UpdateView();
            }
        }
    }

    private void UpdateView()
    {
        // With no list stored for this tab, every cell is hidden, since id 0 marks an empty cell.
        if (!equipDic.ContainsKey((int)SubPage))
        {
            for (int i = 0, max = equips.Count; i < max; i++)
            {
                equips[i].UpdateView(0);
            }
            return;
        }
        List<int> list = equipDic[(int)SubPage];
        // Any objects returned as newly created are wrapped with the same callbacks, and the whole
        // grid is then repositioned.
        List<GameObject> newItems = UGUITools.CheckCreateItems(list.Count, grid_selectEquipItem, temp_selectEquipItem);
        if (newItems.Count > 0)
        {
            for (int i = 0, max = newItems.Count; i < max; i++)
            {
                var item = new MobaSelectEquipItem(newItems[i]);
                item.SetCallBack(ClickItemCallBack, ClickItemUseCallBack);
                equips.Add(item);
            }
            Sort();
        }

        // Cells past the list length get 0 and hide; with a list of 6 and 9 cells, cells 6 to 8
        // are hidden.
        for (int i = 0, max = equips.Count; i < max; i++)
        {
            if (i < list.Count)
            {
                equips[i].UpdateView(list[i]);
            }
            else
            {
                equips[i].UpdateView(0);
            }
        }
    }

    private void Sort()
    {
        var width = glg_selectEquipItem.cellSize.x;
        var height = glg_selectEquipItem.cellSize.y;
        var cor_x = glg_selectEquipItem.spacing.x;
        var cor_y = glg_selectEquipItem.spacing.y;
        var istart = 0;
        var ox = 0;
        var oy = -3;
        // index % 4 picks the x slot and index / 4 the line going down; index 5 lands at x = width
        // + spacing.x and y = -(height + spacing.y) - 3.
        for (int i = istart, max = equips.Count; i < max; i++)
        {
            int index = i - istart;
            int row = index % 4;
            int column = index / 4;
            equips[i].SetPos(row * (width + cor_x) + ox, column * (height + cor_y) * -1 + oy);
        }
        // The height covers whole lines plus a fixed margin of 256: 9 cells make 3 lines, giving 3
        // × (height + spacing.y) + 256.
        UIUtil.SetHeight(rt_grid_selectEquipItem, Mathf.CeilToInt(equips.Count / 4f) * (height + cor_y) + 6 + 250);
    }

    
    public override bool isActive
    {
        get
        {
            return base.isActive;
        }
        // OnShow or OnHide runs before the base flag changes.
        set
        {
            if (value)
            {
                OnShow();
            }
            else
            {
                OnHide();
            }
            base.isActive = value;
        }
    }
    void OnShow()
    {
        if (curSelectItem != null)
        {
            curSelectItem.Select(false);
            curSelectItem = null;
        }
        // Turning toggle 1 on fires ClickAttack only when its value changes and the tab differs,
        // so the explicit UpdateView below refreshes the grid even when the attack tab was already
        // current.
        tgl_btn1.isOn = true;
        tgl_btn2.isOn = false;
        tgl_btn3.isOn = false;
        UpdateView();
    }

    void OnHide()
    {
    }

    public void Open(bool isOpen)
    {
        isActive = isOpen;
    }
}

public class MobaSelectEquipItem: BaseItemView
{
    public int itemId;
    private RectTransform rt;
    private RectTransform rt_item;
    /// <summary>
    /// The laid-out y from SetPos; Select offsets from it, so SetPos has to run before a cell is
    /// selected.
    /// </summary>
    private float originY;
    private Image quality, icon;
    private Text name, desc;
    private GameObject bg;

    Action<MobaSelectEquipItem> clickItemCallBack;
    Action<MobaSelectEquipItem> useItemCallBack;
    public MobaSelectEquipItem(GameObject go) : base(go)
    {
        InitView();
    }

    protected override void InitView()
    {
        bg = GetGameObject("bg");
        this.rt = gameObject.GetComponent<RectTransform>();
        rt_item = rt.FindChild("item").GetComponent<RectTransform>();
        quality = GetComponent<Image>("item/bg");
        icon = GetComponent<Image>("item/icon");
        name = GetComponent<Text>("item/name");
        desc = GetComponent<Text>("item/desc");
        // Clicking anywhere on the cell selects it, while the use button inside bg uses it.
        UIButton.Get(gameObject)._onClick = ClickItem;
        UIButton.Get(GetGameObject("bg/use"))._onClick = ClickUse;
    }

    private void ClickItem(GameObject go)
    {
        if (clickItemCallBack != null)
        {
            clickItemCallBack(this);
        }
    }

    private void ClickUse(GameObject go)
    {
        if(useItemCallBack!= null)
        {
            useItemCallBack(this);
        }
    }
    public void SetCallBack(Action<MobaSelectEquipItem> clickCallBack, Action<MobaSelectEquipItem> useCallBack)
    {
        this.clickItemCallBack = clickCallBack;
        this.useItemCallBack = useCallBack;
    }
    public void SetPos(float x, float y)
    {
        UIUtil.SetXY(rt, x, y);
        this.originY = y;
    }

    public void UpdateView(int id)
    {
        // Id 0 hides the cell and leaves itemId at its previous value; any other id shows the
        // cell, then stores and applies the id.
        if (id == 0)
        {
            if (Active)
            {
                Active = false;
            }
            return;
        }
        else
        {
            if (!Active)
            {
                Active = true;
            }
        }
        this.itemId = id;
        SetItem(id);
    }

    public void Select(bool isSelect)
    {
        // The tip event goes out on deselect as well as on select, carrying the current itemId.
        EventManager.Send(EventEnum.MobaSelectEquipShowTip,itemId);
        if (bg.activeSelf != isSelect)
        {
            bg.SetActive(isSelect);
        }
        if (isSelect)
        {
            // Moving the cell to the last sibling draws it over its neighbours; it shifts 15 units
            // below its laid-out y with the inner item at -4, and deselecting restores both.
            rt.SetAsLastSibling();
            UIUtil.SetY(rt, originY - 15);
            UIUtil.SetY(rt_item, -4);
        }
        else
        {
            UIUtil.SetY(rt, originY);
            UIUtil.SetY(rt_item, 0);
        }
    }

    private void SetItem(int id)
    {
    }

    /// <summary>
    /// Types 3 and 2 each map to their own name, and any other value falls back to the third.
    /// </summary>
    private string getQuality(int type)
    {
        if (type == 3)
        {
            return "jin_skin";
        }
        else if (type == 2)
        {
            return "zi_skin";
        }
        else
        {
            return "lan_skin";
        }
    }
}

public class MobaSelfSelectEquipView : BaseSubView
{
    private MobaControl _mobaCtrl;
    /// <summary>
    /// One slot per child of view/equips, in child order; the list index is the slot number passed
    /// to UpdateView.
    /// </summary>
    private List<MobaSelfSelectEquipItem> itemList;
    private GameObject view;
    private GameObject mask;
    /// <summary>
    /// Tracks whether the slot panel is expanded; ClickClose flips it.
    /// </summary>
    private bool isOpen = false;
    private RectTransform rt_close;
    private Transform t_arrow;
    public MobaSelfSelectEquipView(GameObject go) : base(go)
    {
    }

    public override bool isActive
    {
        get
        {
            return base.isActive;
        }
        set
        {
            if (value)
            {
                OnShow();
            }
            else
            {
                OnHide();
            }
            base.isActive = value;
        }
    }

    void OnShow()
    {
        UpdateItems();
        SetOpen(true);
        SetMask();
    }

    void OnHide()
    {
        
    }

    /// <summary>
    /// Repeats the refresh that UpdateItems does: recommended entries beyond the number of slots
    /// are ignored, and slots beyond the list keep their old values.
    /// </summary>
    public void ResetOriginSelect()
    {
        var baseItems = ModelManager.Get<MobaModel>().GetBaseRecommendEquips();
        for (int i = 0, max = baseItems.Count; i < max; i++)
        {
            if (i < itemList.Count)
            {
                itemList[i].UpdateView(i, baseItems[i]);
            }
        }
    }

    /// <summary>
    /// 刷新推荐装备
    /// </summary>
    private void UpdateItems()
    {
        var baseItems = ModelManager.Get<MobaModel>().GetBaseRecommendEquips();
        for (int i = 0, max = baseItems.Count; i < max; i++)
        {
            if (i < itemList.Count)
            {
                itemList[i].UpdateView(i, baseItems[i]);
            }
        }
    }

    protected override void InitView()
    {
        _mobaCtrl = ControlManager.Get<MobaControl>();
        itemList = new List<MobaSelfSelectEquipItem>();
        Transform t_itemList = this.transform.FindChild("view/equips");
        view = GetGameObject("view");
        for (int i = 0, max = t_itemList.childCount; i < max; i++)
        {
            itemList.Add(new MobaSelfSelectEquipItem(t_itemList.GetChild(i).gameObject));
        }
        var close = GetGameObject("close");
        rt_close = close.GetComponent<RectTransform>();
        UIButton.Get(close)._onClick = ClickClose;
        mask = GetGameObject("view/mask");
        UIButton.Get(mask)._onClick = ClickNone;
        t_arrow = close.transform.FindChild("arrow");
        // Registered once here so that a use click in the selection grid expands this panel and
        // refreshes its mask.
        EventManager.Regist(EventEnum.MobaSelectEquipClickUse, OnMobaSelectEquipClickUse);
    }

    void OnMobaSelectEquipClickUse(object obj)
    {
        SetOpen(true);
        this.SetMask();
    }

    private void ClickNone(GameObject go)
    {
        // Setting -1 clears the stored selection before the mask is recomputed from IsSelect.
        _mobaCtrl.curSelectItemId = -1;
        SetMask();
    }

    private void ClickClose(GameObject go)
    {
        _mobaCtrl.curSelectItemId = -1;
        SetOpen(!isOpen);
        SetMask();
    }

    private void SetOpen(bool open)
    {
        this.isOpen = open;
        if (isOpen)
        {
            if (!view.activeSelf)
            {
                view.SetActive(true);
            }
            // The expanded and collapsed states move the close button between y 75 and y -75, and
            // flip the arrow vertically by scaling y to -1.
            UIUtil.SetXY(rt_close, 315.7f, 75);
            t_arrow.localScale = new Vector3(1, 1, 1);
        }
        else
        {
            if (view.activeSelf)
            {
                view.SetActive(false);
            }
            UIUtil.SetXY(rt_close, 315.7f, -75);
            t_arrow.localScale = new Vector3(1, -1,1);
        }
    }

    private void SetMask()
    {
        // SetActive is called only when the mask's current state differs from IsSelect.
        bool b = _mobaCtrl.IsSelect;
        if (mask != null && mask.activeSelf != b)
        {
            mask.SetActive(b);
        }
    }
}

public class MobaChangeEquipItemBase : BaseItemView
{
    private Image icon, quality;
    /// <summary>
    /// The slot index handed in by UpdateView; the subclass passes it on when a slot is clicked.
    /// </summary>
    protected int grid;
    private int itemId;
    private MobaControl _mobaCtrl;
    public MobaChangeEquipItemBase(GameObject go) : base(go)
    {
        InitView();
        // InitView runs before the click is bound, so icon and quality are looked up first.
        UIButton.Get(this.gameObject)._onClick = OnClick;
    }

    protected virtual void OnClick(GameObject go)
    {
        EventManager.Send(EventEnum.MobaSelectEquipShowTip, this.itemId);
    }

    protected override void InitView()
    {
        _mobaCtrl = ControlManager.Get<MobaControl>();
        icon = GetComponent<Image>("icon");
        quality = GetComponent<Image>("quality");
    }

    public void UpdateView(int _grid,int id)
    {
        this.itemId = id;
        this.grid = _grid;
    }

    
}

public class MobaSelfSelectEquipItem : MobaChangeEquipItemBase
{
    /// <summary>
    /// A field of this class that hides the base class's private one; it is set after the base
    /// constructor has run.
    /// </summary>
    private MobaControl _mobaCtrl;
    public MobaSelfSelectEquipItem(GameObject go) : base(go)
    {
        _mobaCtrl = ControlManager.Get<MobaControl>();
    }

    protected override void OnClick(GameObject go)
    {
        // While IsSelect holds, a slot click passes this slot's index to ChangeMobaCommendEquip
        // instead of showing a tip.
        if (_mobaCtrl.IsSelect)
        {
            _mobaCtrl.ChangeMobaCommendEquip(grid);
            return;
        }
        base.OnClick(go);
    }
}

public class MobaSelectEquipTipsView : BaseSubView
{
    private Text content;
    private Text money;
    public MobaSelectEquipTipsView(GameObject go):base(go)
    {
    }

    public void Reset()
    {
        content.text = "";
        money.text = "";
    }

    protected override void InitView()
    {
        content = GetComponent<Text>("content");
        money = GetComponent<Text>("money");
    }

    protected override void InitEvent()
    {
        // Listens to the same event that item cells and slots send with their item id.
        EventManager.Regist(EventEnum.MobaSelectEquipShowTip, ShowTip);
    }


    private void ShowTip(object obj)
    {
    }
}

public class MobaSelectMasterEquipView : BaseSubView
{
    List<MobaSelectMasterEquipItem> itemList;
    public MobaSelectMasterEquipView(GameObject go):base(go)
    {
    }

    protected override void InitView()
    {
        
    }

    public void Open(bool open)
    {
        isActive = open;
    }
}

public class MobaSelectMasterEquipItem : BaseItemView
{
    List<MobaChangeEquipItemBase> itemList;
    Text name,score;
    public MobaSelectMasterEquipItem(GameObject go) : base(go)
    {
    }

    protected override void InitView()
    {
        name = GetComponent<Text>("words/name");
        score = GetComponent<Text>("words/cup");
        UIButton.Get(GetGameObject("Button3"))._onClick = ClickCopy;
        itemList = new List<MobaChangeEquipItemBase>();
        // Each child of equips is wrapped in the base item, whose click sends the tip event for
        // its id.
        Transform t_itemList = gameObject.transform.FindChild("equips");
        for (int i = 0, max = t_itemList.childCount; i < max; i++)
        {
            var item = new MobaChangeEquipItemBase(t_itemList.GetChild(i).gameObject);
            itemList.Add(item);
        }
    }

    private void ClickCopy(GameObject go)
    {

    }

    private void UpdateView()
    {

    }
}
