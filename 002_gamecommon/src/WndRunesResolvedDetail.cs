/*
 * Detail window listing every rune of one quality, each with its own checkbox; the batch smelting
 * window opens it through Show. Rows come from a recycling GridScroller: OnScrollChange binds a
 * row Transform to one cached RuneResolvedItem and fills it from the rune list. Checkbox changes
 * are kept in a dictionary keyed by rune uid. Confirm writes those choices into the runes'
 * selectedToResolve, while cancel and close leave the runes unchanged. On hide, the batch window
 * is refreshed so its reward and uid list follow.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;

public class RuneResolvedItem
{
    private GameObject _gameObject;

    private CheckBox _checkBox;
    private RuneCell _runeCell;
    private Text _txtAttr;
    private Text _txtName;

    public System.Action<RuneResolvedItem> runeResolvedStateChange;
    
    private RuneItemInfo _runeItemInfo;
    /// <summary>
    /// Starts true to match the checkbox, which InitView builds checked, until info sets both from
    /// the rune.
    /// </summary>
    public bool select = true;

    public RuneResolvedItem(GameObject gameObject)
    {
        _gameObject = gameObject;
        InitView();
    }

    private void InitView()
    {
        var go= GetGameObject("checkBox");
        _checkBox = new CheckBox(go, true);
        _checkBox.valueChangeCallback =CheckBoxValueChanged;

        _runeCell = new RuneCell(GetGameObject("itemrune"));

        _txtAttr = GetComponent<Text>("txtAtt");
        _txtName = GetComponent<Text>("txtName");
    }

    /// <summary>
    /// Records the new checkbox state and reports this row; the window uses the row's info uid as
    /// the key.
    /// </summary>
    private void CheckBoxValueChanged(bool value)
    {
        select = value;

        //如果回调存在着，这里选择发送回调
        if (runeResolvedStateChange != null)
        {
            this.runeResolvedStateChange(this);
        }
    }

    public RuneItemInfo info
    {
        set
        {
            _runeItemInfo = value;
            // Null is stored without touching the display, so the row keeps showing its previous
            // rune.
            if (_runeItemInfo != null)
            {
                this.UpdateView();
            }
        }

        get
        {
            return _runeItemInfo;
        }
    }

    private void UpdateView()
    {
        _runeCell.info = _runeItemInfo;
        _txtName.text = _runeItemInfo.runeCfg.Name;
        var strList = AttriUtil.GetAttriStrList(_runeItemInfo.runeLvCfg.AttrList, "+", true);
        string content = "";
        // Each attribute string is followed by a newline, the last one included.
        for (int i = 0; i < strList.Count; i++)
        {
            content = content + strList[i] + "\n";
        }
        _txtAttr.text = content;
        // The checkbox starts from the rune's model flag; the window may override it afterwards
        // from its own stored choices.
        SetSelect(_runeItemInfo.selectedToResolve);
    }

    public void SetSelect(bool value)
    {
        select = value;
        _checkBox.SetSelect(value);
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

/// <summary>
/// 各品质符文批量回收详情
/// </summary>
public class WndRunesResolvedDetail : WndBase
{
    private Button _closeBtn;
    private Text txtget;
    private GridScroller _gridScroller;

    private Dictionary<int, bool> _selectDic = new Dictionary<int, bool>();
    /// <summary>
    /// Maps each recycled row Transform to the one wrapper built for it, so wrappers and their
    /// callbacks are created once per row object.
    /// </summary>
    private Dictionary<Transform,RuneResolvedItem> _showItemDic = new Dictionary<Transform, RuneResolvedItem>();
    private List<RuneItemInfo> _infoList = new List<RuneItemInfo>();

    private RuneModel _model;

    private int _quality;//品质
    private bool _select;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        _uiLayerConfig = UIConfig.UILayer.popup;
        _model = ModelManager.Get<RuneModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        txtget = this.GetComponent<Text>("title2");
        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);

        var go = GetGameObject("scroll");
        var gridGo = GetGameObject("scroll/grid");
        var itemGo = GetGameObject("scroll/grid/item");
        // The template row is hidden, and the scroller is given it as the item prefab for the rows
        // it shows.
        itemGo.SetActive(false);


        _gridScroller = go.AddMissingComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = itemGo;
        _gridScroller._grid = gridGo.GetComponent<RectTransform>();
        _gridScroller.Init(this.OnScrollChange, 0, new Vector2(0, 0));

        UIButton.Get(GetGameObject("btnconfirm"))._onClick = SureBtnClickHandler;

        UIButton.Get(GetGameObject("btncancel"))._onClick = CancleBtnClickHandler;
    }

    private void OnScrollChange(Transform trans, int index)
    {
        // A row seen for the first time gets a wrapper; later calls with the same Transform reuse
        // that wrapper and only change its rune.
        if (!_showItemDic.ContainsKey(trans))
        {
            RuneResolvedItem item = new RuneResolvedItem(trans.gameObject);
            item.runeResolvedStateChange = RuneResolvedStateChange;
            _showItemDic.Add(trans, item);
        }
        RuneResolvedItem showItem = _showItemDic[trans];

        RuneItemInfo info = _infoList[index];
        showItem.info = info;
        // Choices are kept by rune uid, so a recycled row shows and keeps the choice of the rune it
        // now shows.
        if (_selectDic.ContainsKey(info.uid))
        {
            showItem.SetSelect(_selectDic[info.uid]);
        }
    }

    private void RuneResolvedStateChange(RuneResolvedItem runeResolvedItem)
    {
        // Overwrites any earlier choice for the same uid, so toggling a rune twice stores its
        // final state.
        _selectDic[runeResolvedItem.info.uid] = runeResolvedItem.select;
    }

    /// <summary>
    /// Choices are written back only when the quality slot was selected, and only for runes whose
    /// checkbox was clicked.
    /// </summary>
    private void SureBtnClickHandler(GameObject go)
    {
        if (_select)
        {
            for (int i = 0, n = _infoList.Count; i < n; i++)
            {
                RuneItemInfo info = _infoList[i];
                int uid = info.uid;
                if (_selectDic.ContainsKey(uid))
                {
                    info.selectedToResolve = _selectDic[uid];
                }
            }
        }

        IsVisible = false;
    }

    private void CancleBtnClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    public void Show(int quality, bool select)
    {
        // The list and the choices are replaced before IsVisible is set, so OnShow sizes the
        // scroller for this quality. The select argument is the slot's state in the batch window.
        _quality = quality;
        _select = select;
        _infoList = _model.GetRuneItemInfoListByQuality(_quality, true);
        _selectDic.Clear();
        IsVisible = true;
    }

    private void UpdateView()
    {
        _gridScroller.UpdateItemCount(_infoList.Count, false);
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
    }

    private void CloseBtnClickHandler()
    {
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
        // The fields are cleared and the batch window is refreshed, whichever button closed this
        // one.
        _quality = 0;
        _select = false;
        UIManager.Instance.GetWndIntance<WndRunesResolved>().Refresh();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
