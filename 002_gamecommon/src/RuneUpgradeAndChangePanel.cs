/*
 * Shows one rune in detail: its name and level, its current attribute lines, a per-attribute
 * preview of the next level, and the upgrade cost against what the player owns.
 * UpgradeAttriPreViewItem wraps one preview row with a current text, a next text and an arrow.
 * RuneUpgradeAndChangePanel keeps the shown RuneItemInfo and a money flag that UpdateView computes
 * and the upgrade button reads, so Show must run before any button is used. Rune update events
 * fetch the rune again and redraw only when the uid matches and the panel is visible. Back, change
 * and upgrade all go through the owning RunePanel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeAttriPreViewItem
{
    GameObject _gameObject;
    private Text _txtCurLvAttri;
    private Text _txtNextLvAttri;
    private Image _imgArrow;
    private bool _showArrow;

    /// <summary>
    /// showArrow sets the arrow's starting visibility; rows created by the panel use the default
    /// true.
    /// </summary>
    public UpgradeAttriPreViewItem(GameObject gameObject, bool showArrow = true)
    {
        _gameObject = gameObject;
        _showArrow = showArrow;
        InitView();
    }

    /// <summary>
    /// Any of these lookups may return null; each later method checks its component before using
    /// it.
    /// </summary>
    void InitView()
    {
        _txtCurLvAttri = this.GetComponent<Text>("txtCurAttri");
        _txtNextLvAttri = this.GetComponent<Text>("txtNextAttri");
        _imgArrow = this.GetComponent<Image>("arrow");
        if(_imgArrow != null)
        {
            _imgArrow.gameObject.SetActive(_showArrow);
        }
    }

    /// <summary>
    /// Writes nothing unless both text components were found.
    /// </summary>
    public void SetInfo(string curLvAttriStr, string nextLvAttriStr)
    {
        if(_txtCurLvAttri != null && _txtNextLvAttri != null)
        {
            _txtCurLvAttri.text = curLvAttriStr;
            _txtNextLvAttri.text = nextLvAttriStr;
        }
    }

    public void SetArrowActive(bool value)
    {
        if(_imgArrow != null)
        {
            _imgArrow.gameObject.SetActive(value);
        }
    }

    public void SetActive(bool value)
    {
        if(_gameObject != null)
        {
            _gameObject.SetActive(value);
        }
    }

    T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}

public class RuneUpgradeAndChangePanel
{
    private GameObject _gameObject;
    private RuneCell _runeCell;
    private Text _txtName;
    private Text _txtAttri;
    private Text _txtCost;
    private Image _imgCost;
    private GameObject _runeUpgradePreviewItemTemplateGo;
    private GameObject _runeUpgradePreviewGridGo;
    private bool _visible;
    /// <summary>
    /// The rune on display; set by Show and replaced from the model dictionary when its update
    /// event arrives.
    /// </summary>
    private RuneItemInfo _runeItemInfo;
    RunePanel _runePanel;

    private RuneModel _model;
    private BagModel _bagModel;

    /// <summary>
    /// Preview rows grow on demand and are reused across UpdateView calls; rows beyond the current
    /// attribute count are hidden, never destroyed.
    /// </summary>
    private List<UpgradeAttriPreViewItem> _runeUpgradeAttriPreViewItemList = new List<UpgradeAttriPreViewItem>();

    //金钱是否足够升级
    private bool _curMoneyEnougth = true;


    public RuneUpgradeAndChangePanel(GameObject gameObject, RunePanel runePanel)
    {
        _gameObject = gameObject;
        _runePanel = runePanel;
        _model = ModelManager.Get<RuneModel>();
        _bagModel = ModelManager.Get<BagModel>();
        InitView();
        InitEvent();
    }

    void InitView()
    {
        GameObject backButton = GetGameObject("btback");
        UIButton.Get(backButton)._onClick = BackBtnClickHandler;
        GameObject changeBtn = GetGameObject("btnchange");
        UIButton.Get(changeBtn)._onClick = ChangeBtnClickHandler;
        GameObject upgradeBtn = GetGameObject("btnUpgrade");
        UIButton.Get(upgradeBtn)._onClick = UpgradeBtnClickHandler;

        GameObject runeCellGo = GetGameObject("item");
        _runeCell = new RuneCell(runeCellGo);
        _txtName = this.GetComponent<Text>("txtName");
        _txtAttri = this.GetComponent<Text>("txtAttri");
        _txtCost = this.GetComponent<Text>("costContainer/txtCost");
        _imgCost = this.GetComponent<Image>("imgCost");
        _runeUpgradePreviewItemTemplateGo = GetGameObject("nextLvAttri/grid/itemTemplate");
        _runeUpgradePreviewGridGo = GetGameObject("nextLvAttri/grid");
        _runeUpgradePreviewItemTemplateGo.SetActive(false);
        GameObject addBtn = GetGameObject("costContainer/btnAdd");
        UIButton.Get(addBtn)._onClick = AddBtnClickHandler;
    }

    void InitEvent()
    {
        EventManager.Regist(EventEnum.OnRuneItemInfoUpdate, OnRuneItemInfoUpdate);
    }

    void AddBtnClickHandler(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndRunesResolved>();
    }

    /// <summary>
    /// The event payload must be a boxed int uid, or the cast throws. The model dictionary must
    /// hold that uid, since the rune is fetched from it again before redrawing.
    /// </summary>
    void OnRuneItemInfoUpdate(object obj)
    {
        int uid = (int)obj;
        if (_runeItemInfo != null && _runeItemInfo.uid == uid && _visible)
        {
            _runeItemInfo = _model.getRuneItemInfoDic[uid];
        
            UpdateView();
        }
    }

    private void BackBtnClickHandler(GameObject go)
    {
        _runePanel.ShowRuneAllAttrPanel();
    }

    private void ChangeBtnClickHandler(GameObject go)
    {
        UIManager.Instance.GetWndIntance<WndRuneBag>().Show(_runePanel);
    }

    /// <summary>
    /// Needs _runeItemInfo from Show. A null next-level config shows a tip instead of upgrading;
    /// otherwise the upgrade goes through RunePanel only if the last UpdateView found enough
    /// currency.
    /// </summary>
    private void UpgradeBtnClickHandler(GameObject go)
    {
        if (_runeItemInfo.runeNextLvCfg == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001919));
            return;
        }

        if(_curMoneyEnougth)
        {
            _runePanel.UpgradeRuneLv();
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001920));
        }
    }


    /// <summary>
    /// Rebuilds everything from _runeItemInfo: main and god-rune attributes are joined into one
    /// text with one line each, followed by the preview rows and the cost.
    /// </summary>
    void UpdateView()
    {
        _runeCell.info = _runeItemInfo;
        _txtName.text = _runeItemInfo.runeCfg.Name + "Lv." + _runeItemInfo.runeInfo.level ;
        List<string> attriStrList = AttriUtil.GetAttriStrList(_runeItemInfo.runeLvCfg.AttrList, "+");
        string txtAttriStr = "";
        foreach(string str in attriStrList)
        {
            txtAttriStr += str + "\n";
        }
        
        List<string> additionStrList = AttriUtil.GetAttriStrList(_runeItemInfo.runeLvCfg.GodRuneAttrList, "+");
        foreach (string str in additionStrList)
        {
            txtAttriStr += str + "\n";
        }

        _txtAttri.text = txtAttriStr;


        // 符文属性预览
        int curLvAttriStrListLength = _runeItemInfo.runeLvCfg.AttrList.Count;
        // One row per AttrList entry; attriStrList[i] assumes GetAttriStrList returns one string
        // per entry in the same order. Missing rows are cloned from the hidden template into the
        // grid.
        for (int i = 0; i < curLvAttriStrListLength; i++)
        {
            UpgradeAttriPreViewItem item;
            GameObject itemGameObject;
            if (i >= _runeUpgradeAttriPreViewItemList.Count)
            {
                itemGameObject = UGUITools.AddChild(_runeUpgradePreviewGridGo, _runeUpgradePreviewItemTemplateGo);
                item = new UpgradeAttriPreViewItem(itemGameObject);
                _runeUpgradeAttriPreViewItemList.Add(item);
            }
            else
            {
                item = _runeUpgradeAttriPreViewItemList[i];
                item.SetActive(true);
            }

            string curLvAttriStr = attriStrList[i];
            string nextLvAttriStr = "";
            // With no next level, nextLvAttriStr stays empty. Otherwise entry i of the next level
            // supplies [0] and [1] to GetAttriValue and gets a + prefix, so that AttrList needs at
            // least as many entries as the current one.
            if(_runeItemInfo.runeNextLvCfg != null)
            {
                nextLvAttriStr = "+" + AttriUtil.GetAttriValue(_runeItemInfo.runeNextLvCfg.AttrList[i][0], _runeItemInfo.runeNextLvCfg.AttrList[i][1]);
            }
            item.SetInfo(curLvAttriStr, nextLvAttriStr);
        }

        for (int i = curLvAttriStrListLength; i < _runeUpgradeAttriPreViewItemList.Count; i++)
        {
            _runeUpgradeAttriPreViewItemList[i].SetActive(false);
        }

        // NeedExp[0] is the currency type and NeedExp[1] the amount. Example: owning 120 against a
        // cost of 200 sets the flag false and shows 120/200 in red; owning 250 shows 250/200
        // plainly. With fewer than two entries the flag keeps its previous value.
        if(_runeItemInfo.runeLvCfg.NeedExp.Count >= 2)
        {
            int needMoneyType = _runeItemInfo.runeLvCfg.NeedExp[0]; ;
            int runeCostCount = _runeItemInfo.runeLvCfg.NeedExp[1];
            int haveCount = BagModel.NumOwn(needMoneyType);
            _curMoneyEnougth = haveCount >= runeCostCount ? true : false;
            MoneyUtil.GetMoneyIconSprite(_imgCost, _runeItemInfo.runeLvCfg.NeedExp[0]);
            if (_curMoneyEnougth)
            {
                _txtCost.text = string.Format("{0}/{1}", haveCount, runeCostCount);
            }
            else
            {
                _txtCost.text = string.Format("{0}{1}/{2}{3}", "<color=#b50d0d>",haveCount, runeCostCount, "</color>");
            }
            // Sizes the cost text to its preferred width plus 10 so the count string fits, keeping
            // the current height.
            _txtCost.rectTransform.sizeDelta = new Vector2(_txtCost.preferredWidth + 10, _txtCost.rectTransform.rect.height);
        }
    }

    /// <summary>
    /// _runeItemInfo is assigned before UpdateView reads it, and _visible is set only after the
    /// first draw.
    /// </summary>
    public void Show(RuneItemInfo runeItemInfo)
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(true);
        }
        _runeItemInfo = runeItemInfo;
        UpdateView();
        _visible = true;
    }

    /// <summary>
    /// Hiding also resets the money flag to true, so a rune whose config has no cost pair starts
    /// with upgrading allowed.
    /// </summary>
    public void Hide()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(false);
        }
        //开启属性功能时候，会判断金钱是否足够升级
        _curMoneyEnougth = true;
        _visible = false;
    }

    T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
