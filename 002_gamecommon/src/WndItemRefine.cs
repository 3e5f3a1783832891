/*
 * Shows the refine window: one pooled ItemRefineView per item of RefineModel, a balance text, and
 * buttons for refine-all, extract-all, adding items and help. Opening subscribes to the model's
 * onUpdate and to money events, and asks the server for fresh state. Closing removes both
 * subscriptions. Model updates for item id 0 rebuild the whole view list, and other ids refresh
 * the mapped view.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class WndItemRefine : WndBase
{
    private GameObject _itemPrefab = null;
    private GameObject _cellPrefab = null;
    private GridLayoutGroup _grid = null;
    private Button _btnClose = null;
    private Text _lingliText = null;
    private Text _despText = null;

    private List<ItemRefineView> _itemList = new List<ItemRefineView>();
    private Dictionary<int, ItemRefineView> _itemMap = new Dictionary<int, ItemRefineView>(); 

    public override void Init()
    {
        wndType = WndType.NeedBg;
        base.Init();
    }

    protected override void InitUI()
    {

        base.InitUI();

        _grid = GetComponent<GridLayoutGroup>("scroll/grid");

        _itemPrefab = GetGameObject("itemPrefab");
        _cellPrefab = GetGameObject("CellPrefab");

        _btnClose = GetComponent<Button>("CommonCloseBtn");

        _lingliText = GetComponent<Text>("keng/value");
        _despText = GetComponent<Text>("text1");

        _btnClose.onClick.AddListener(OnBtnClose);

        UIButton.Get(GetGameObject("btnOnekeyGet"))._onClick = OnBtnOnekeyGet;
        UIButton.Get(GetGameObject("btnOnekeyRefine"))._onClick = OnBtnOnekeyRefine;
        UIButton.Get(GetGameObject("btnAdd"))._onClick = OnClickAdd;
        UIButton.Get(GetGameObject("btnInfo"))._onClick = OnClickInfo;
    }

    /// <summary>
    /// Blocks opening below the minimum level of daily activity config entry 10, showing a tip that
    /// puts that level before the text.
    /// </summary>
    protected override bool CheckCanOpen()
    {
        ConfigDailyactivites conf = ConfigManager.GetConfig<ConfigDailyactivites>(10);
        if (RoleControl.SelfPlayerData.level < conf.MinLevel)
        {
            QuickTips.ShowMsg(conf.MinLevel + LanguageManager.GetWord(1000249));
            return false;
        }

        return base.CheckCanOpen();
    }

    private bool _isShow = false;

    /// <summary>
    /// _isShow makes repeated OnShow calls before an OnHide do nothing. Removing OnRefineUpdate and
    /// then adding it keeps a single subscription of this handler. _itemMap is cleared, so per-item
    /// updates are ignored until a full update with id 0 maps the views again.
    /// </summary>
    protected override void OnShow()
    {
        if ( _isShow )
            return;
        _isShow = true;

        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        var model = ModelManager.Get<RefineModel>();
        model.ReqInit();
        model.onUpdate -= OnRefineUpdate;
        model.onUpdate += OnRefineUpdate;

        base.OnShow();

        _itemMap.Clear();
        OnMoneyUpdate(null);
        _despText.text = LanguageManager.GetWord(31001);
    }

    protected override void OnHide()
    {
        _isShow = false;

        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        var model = ModelManager.Get<RefineModel>();
        model.onUpdate -= OnRefineUpdate;

        base.OnHide();
    }

    /// <summary>
    /// False from ReqRefine means no request went out for lack of balance, so the player gets a tip
    /// and the batch break window opens.
    /// </summary>
    void OnBtnOnekeyRefine(GameObject go)
    {
        if ( !ModelManager.Get<RefineModel>().ReqRefine() )
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001255));
            ViewManager.Get<WndBatchBreak>().IsVisible = true;
        }

    }

    void OnBtnOnekeyGet(GameObject go)
    {
        ModelManager.Get<RefineModel>().ReqGet();
    }

    void OnMoneyUpdate(object obj)
    {
        // Shows the same count that ReqRefine checks, read from BagModel for id 9.
        _lingliText.text = BagModel.NumOwn(9, true, 0).ToString();
    }

    void OnBtnClose()
    {
        IsVisible = false;
    }

    /// <summary>
    /// Ids missing from _itemMap are ignored. With a null grid list, the view's itemid is assigned
    /// its own value, which runs its setter again. With a list, only those grids are updated.
    /// </summary>
    void OnRefineUpdate(int i, List<int> grids)
    {
        if ( i != 0 )
        {
            ItemRefineView view = null;
            if ( _itemMap.TryGetValue(i, out view) )
            {
                if ( grids == null )
                {
                    view.itemid = view.itemid;
                }
                else
                    view.UpdateGrid(grids);
            }
        }
        else
        {
            // An item id of 0 means the whole state changed, so every item of the model gets a view:
            // pooled views (the grid's children, in the order made) are reused, the rest hidden.
            int index = 0;
            _itemMap.Clear();
            foreach ( int itemid in ModelManager.Get<RefineModel>().itemids )
            {
                if ( index >= _itemList.Count )
                    _itemList.Add(new ItemRefineView(UGUITools.AddChild(_grid.gameObject, _itemPrefab), _cellPrefab));
                // Relies on the grid's child at each index being the view made at the same index
                // of _itemList. For example, 3 items with 5 pooled views show children 0 to 2 and
                // hide 3 and 4.
                _grid.transform.GetChild(index).gameObject.SetActive(true);
                _itemList[index].itemid = itemid;
                _itemMap[itemid] = _itemList[index++];
            }
            for ( ; index < _itemList.Count; ++index )
                _grid.transform.GetChild(index).gameObject.SetActive(false);
        }
    }
    private void OnClickAdd(GameObject go)
    {
        ViewManager.Get<WndBatchBreak>().IsVisible = true;
    }
    void OnClickInfo(GameObject go)
    {
        ViewManager.Get<WndTip>().Show(LanguageManager.GetWord(31002), HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);
    }

    /// <summary>
    /// Clears the view pool and map after the base class has disposed.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _itemList.Clear();
        _itemMap.Clear();
    }
}
