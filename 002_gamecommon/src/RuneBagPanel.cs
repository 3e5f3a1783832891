/*
 * Lists the rune model's runes in a recycled vertical grid and lets a click insert the chosen rune
 * through the owning RunePanel. The list is rebuilt and sorted from the model each time
 * runeItemInfoList is read, so counts and bound items follow the model's current state. Rune
 * update and delete events refresh the grid only while the panel is visible. The back button
 * returns RunePanel to the attribute panel, and the decompose button opens the rune resolve
 * window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RuneBagPanel
{
    private GameObject _gameObject;
    private GridScroller _gridScroller;
    private Text _txtNoRune;

    private RunePanel _runePanel;

    /// <summary>
    /// Set after Show refreshes and cleared by Hide; it gates the event refreshes.
    /// </summary>
    private bool _visible;

    /// <summary>
    /// One item view per recycled grid Transform, created on first binding with the same-type check
    /// enabled.
    /// </summary>
    Dictionary<Transform, RuneBagItemView> _showItemDic = new Dictionary<Transform, RuneBagItemView>();

    private RuneModel _model;

    public RuneBagPanel(GameObject gameObject, RunePanel runePanel)
    {
        _gameObject = gameObject;
        _runePanel = runePanel;
        _model = ModelManager.Get<RuneModel>();
        InitView();
        InitEvent();
    }

    private void InitView()
    {
        GameObject btnBackGo = GetGameObject("btnBack");
        UIButton btnBackButton = UIButton.Get(btnBackGo);
        btnBackButton._onClick = BackBtnClickHandler;

        GameObject btnResolveGo = GetGameObject("btnFenjie");
        UIButton btnResolveButton = UIButton.Get(btnResolveGo);
        btnResolveButton._onClick = BatchDecomposeBtnClickHandler;


        _txtNoRune = GetComponent<Text>("lblno");
        _txtNoRune.gameObject.SetActive(false);

        GameObject scrollBag = GetGameObject("scrollSkillBag");
        GameObject gridBag = GetGameObject("scrollSkillBag/grid");
        GameObject itemTemplate = GetGameObject("scrollSkillBag/grid/item");
        itemTemplate.SetActive(false);
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(scrollBag);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = itemTemplate;
        _gridScroller._grid = gridBag.GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange, 0, new Vector2(0, 0));
        // Starts empty; Show supplies the real count.
        _gridScroller.UpdateItemCount(0, false, false);
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.OnRuneItemInfoUpdate, OnRuneItemInfoUpdate);
        EventManager.Regist(EventEnum.OnDeleteRuneItem, OnRuneItemInfoUpdate);
    }

    private void OnRuneItemInfoUpdate(object obj)
    {
        if (_gameObject != null && _visible)
        {
            UpdateItemListView();
        }
    }

    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            RuneBagItemView itemView = new RuneBagItemView(trans.gameObject, true);
            itemView.clickCallback = RuneBagItemClickHandler;
            _showItemDic.Add(trans, itemView);
        }
        RuneBagItemView item = _showItemDic[trans];
        // The index refers to a freshly built and sorted list, so bindings follow the model's
        // current order.
        RuneItemInfo runeItemInfo = runeItemInfoList[index];
        // If the selected hole already holds a rune, same-type runes are not marked as used; for a
        // hole in any other state they are. With no selected hole, the flag keeps its previous
        // value, which is true from construction.
        if (_runePanel.curSelectHoleItemCell != null)
        {
            if (_runePanel.curSelectHoleItemCell.info.runeHoleState == RuneHoleState.Insert)
            {
                item.SetNeedConsiderSameType(false);
            }
            else
            {
                item.SetNeedConsiderSameType(true);
            }
        }
        item.info = runeItemInfo;
    }

    /// <summary>
    /// Smaller values sort first. Inserted runes score 1000000 and sort after same-type conflicts
    /// at 100000. Other runes score Quality × -10000 + ID, so quality 3 with ID 205 gives -29795
    /// and sorts ahead of quality 2 with ID 101 at -19899; within one quality, lower IDs come
    /// first.
    /// </summary>
    private int SortValue(RuneItemInfo runeItemInfo)
    {
        if (runeItemInfo.isInsert)
        {
            return 1000000;
        }
        else if (_model.IsInsertSameTypeRune(runeItemInfo))
        {
            return 100000;
        }
        else
        {
            return runeItemInfo.runeCfg.Quality * -10000 + runeItemInfo.runeCfg.ID;
        }
    }

    List<RuneItemInfo> runeItemInfoList
    {
        get
        {
            List<RuneItemInfo> list = new List<RuneItemInfo>();
            Dictionary<int, RuneItemInfo>.Enumerator enumerator = _model.getRuneItemInfoDic.GetEnumerator();
            while (enumerator.MoveNext())
            {
                RuneItemInfo item = enumerator.Current.Value;
                // Runes whose type is 999 are left out of the bag list.
                if (item.runeCfg.RuneType != 999)
                {
                    list.Add(item);
                }
            }
            list.Sort((a, b) =>
            {
                var result1 = SortValue(a);
                var result2 = SortValue(b);
                return result1.CompareTo(result2);
            });

            return list;
        }
    }

    private void RuneBagItemClickHandler(RuneBagItemView itemView)
    {
        _runePanel.InsertRune(itemView.info);
    }

    void BackBtnClickHandler(GameObject go)
    {
        _runePanel.ShowRuneAllAttrPanel();
    }

    void BatchDecomposeBtnClickHandler(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndRunesResolved>();
    }

    private void UpdateItemListView()
    {
        // Reading the property rebuilds the list; its count sets both the grid size and the empty
        // message.
        int viewCount = runeItemInfoList.Count;
        if (viewCount > 0)
        {
            _txtNoRune.gameObject.SetActive(false);
        }
        else
        {
            _txtNoRune.gameObject.SetActive(true);
        }
        _gridScroller.UpdateItemCount(viewCount, false, false);
    }

    public void Show()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(true);
        }
        UpdateItemListView();
        _visible = true;
    }

    public void Hide()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(false);
        }
        _visible = false;
    }

    private T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    private GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
