/*
 * Batch rune smelting window and its five quality slots. Each RunesResolvedItem flips its own
 * selection on a click and then reports its 1-based place. The window stores that choice, marks
 * every rune of that quality in RuneModel through selectedToResolve, and recomputes the reward and
 * the uid list from the model. Opening selects slots 1 and 2 and hiding clears all five; the
 * detail window calls Refresh when it closes, so edits made there show up here.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

public class RunesResolvedItem
{
    private GameObject _gameObject;
    private Image _imgSelect;

    /// <summary>
    /// The 1-based slot number, passed back with every callback; the window uses it as the rune
    /// quality.
    /// </summary>
    public int place;
    public bool select = false;

    public System.Action<int, RunesResolvedItem> clickCallback;
    public System.Action<int, RunesResolvedItem> detailBtnClickCallback;

    public RunesResolvedItem(GameObject go, int place)
    {
        _gameObject = go;
        this.place = place;
        InitView();
    }

    private void InitView()
    {
        var go = GetGameObject("btnDetail");
        UIButton.Get(go)._onClick = DetailBtnClickHandler;

        _imgSelect = GetComponent<Image>("itemcontent/Sel");
        _imgSelect.gameObject.SetActive(false);
        UIEventListener.Get(GetGameObject("itemcontent/bg"))._onClick = ClickHandler;
    }

    private void ClickHandler(GameObject go)
    {
        // The flag is flipped before the callback runs, so the receiver reads the new state from
        // select.
        select = !select;
        _imgSelect.gameObject.SetActive(select);

        if (clickCallback != null)
        {
            clickCallback(place, this);
        }
    }

    /// <summary>
    /// Sets the state without raising clickCallback, so the matching runes in the model must be
    /// marked separately.
    /// </summary>
    public void Select(bool value)
    {
        select = value;
        if (_imgSelect != null)
        {
            _imgSelect.gameObject.SetActive(select);
        }
    }

    private void DetailBtnClickHandler(GameObject go)
    {
        if (detailBtnClickCallback != null)
        {
            detailBtnClickCallback(place, this);
        }
    }

    public void Reset()
    {
        select = false;
        if (_imgSelect != null)
        {
            _imgSelect.gameObject.SetActive(false);
        }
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
/// 批量熔炼符文
/// </summary>
public class WndRunesResolved : WndBase
{
    private Button _closeBtn;
    private Text _txtGet;
    private List<RunesResolvedItem> _runeResolveItemList = new List<RunesResolvedItem>();
    /// <summary>
    /// Keyed 1 to 5 by slot place. Every key is added in InitUI, so the indexer writes below never
    /// meet a missing key.
    /// </summary>
    private Dictionary<int, bool> _selectDic = new Dictionary<int, bool>();
    private List<int> _selectRuneItemUid = new List<int>();

    private RuneModel _runeModel;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        _uiLayerConfig = UIConfig.UILayer.popup;

        _runeModel = ModelManager.Get<RuneModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _txtGet = GetComponent<Text>("get");
        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);
        var go = GetGameObject("btnresolved");
        UIButton.Get(go)._onClick = this.BatchResolvedBtnClickHandler;

        for (int i = 1; i <= 5; i++)
        {
            var item = new RunesResolvedItem(GetGameObject("grid/item" + i), i);
            item.clickCallback = ItemClickHandler;
            item.detailBtnClickCallback = DetailBtnClickCallback;
            _runeResolveItemList.Add(item);
            _selectDic.Add(i, false);
        }
    }

    private void ItemClickHandler(int place, RunesResolvedItem item)
    {
        bool select = item.select;
        int key = place;
        _selectDic[key] = select;
        SetSelectValue(key, select);
        UpdateView();
    }

    private void SetSelectValue(int quality, bool value)
    {
        // Every rune of that quality gets the same flag, which overwrites any per-rune choices
        // made in the detail window for that quality.
        var list = _runeModel.GetRuneItemInfoListByQuality(quality, true);
        for (int i = 0; i < list.Count; i++)
        {
            RuneItemInfo item = list[i];
            item.selectedToResolve = value;
        }
    }

    private void DetailBtnClickCallback(int place, RunesResolvedItem item)
    {
        UIManager.Instance.GetWndIntance<WndRunesResolvedDetail>().Show(place, item.select);
    }

    //默认勾选绿色，蓝色品质的符文
    private void DefaultSelect()
    {
        // Indexes 0 and 1 hold places 1 and 2. Their model flags are set by hand here, because
        // Select alone does not reach the model.
        _runeResolveItemList[0].Select(true);
        _runeResolveItemList[1].Select(true);
        SetSelectValue(1, true);
        SetSelectValue(2, true);
    }

    private void UpdateView()
    {
        // Only runes that are marked for smelting and not inserted count. For example, two such
        // runes whose second DecomposeExp entries are 5 and 8 give 13. A rune whose list is
        // shorter than 2 still adds its uid but adds nothing to the sum.
        int diamond = 0;
        _selectRuneItemUid.Clear();
        var iter = _runeModel.getRuneItemInfoDic.GetEnumerator();
        while (iter.MoveNext())
        {
            var item = iter.Current.Value;
            if (item.selectedToResolve && item.isInsert == false)
            {
                if (item.runeLvCfg != null&&item.runeLvCfg.DecomposeExp.Count>=2)
                {
                    diamond += item.runeLvCfg.DecomposeExp[1];
                }
                _selectRuneItemUid.Add(item.uid);
            }
        }
        //获得水晶
        string name = ConfigManager.GetConfig<ConfigItemmoney>(24).ItemName;
        _txtGet.text = string.Format(LanguageManager.GetWord(1001875), name, diamond);
    }

    //刷新批量回收界面
    public void Refresh()
    {
        // Called from the detail window's OnHide. While this window is hidden it is skipped,
        // because OnShow recomputes anyway.
        if (IsVisible)
        {
            UpdateView();
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        DefaultSelect();
        UpdateView();
    }

    private void CloseBtnClickHandler()
    {
        IsVisible = false;
    }

    //批量分解符文
    private void BatchResolvedBtnClickHandler(GameObject go)
    {
        // The uid list is rebuilt by every UpdateView, so it follows the last slot or detail
        // change.
        if (_selectRuneItemUid.Count == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001876));
            return;
        }
        _runeModel.MsgRequestDecomposeRune(_selectRuneItemUid);
    }

    protected override void OnHide()
    {
        base.OnHide();
        for (int i = 1; i <= 5; i++)
        {
            // Item i-1 is the slot with place i. Clearing the model flags here means a reopen
            // starts from the default two slots.
            _runeResolveItemList[i - 1].Reset();
            _selectDic[i] = false;
            SetSelectValue(i, false);
        }
        _selectRuneItemUid.Clear();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
