/*
 * Popup for a single rune. Show stores the rune and either opens the window, whose OnShow fills
 * the view, or refreshes the view at once if the window is already open. The view shows the rune
 * cell, its attribute lines, its name and what smelting it yields. The smelt button sends that one
 * rune's uid to RuneModel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 符文弹框
/// </summary>
public class WndRunesTips : WndBase
{
    private Button _closeBtn;
    private UIButton btn5;
    private Text _txtGet;
    private Text _txtName;
    private Text _txtAttri;
    private System.Action _clickSureBtnCallback;

    protected RuneCell runeCell;

    private RuneItemInfo _runeItemInfo;
    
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
        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);
        btn5 = GetGameObject("btnresolved").AddComponent<UIButton>();
        btn5._onClick = ResolvedBtnClickHandler;

        _txtGet = GetComponent<Text>("get");
        _txtName = GetComponent<Text>("txtName");
        _txtAttri = GetComponent<Text>("AttriTab/txtAttri");

        var go = GetGameObject("itemrune");
        runeCell = new RuneCell(go);
    }


    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
    }

    public void Show(RuneItemInfo runeItemInfo)
    {
        _runeItemInfo = runeItemInfo;

        // Opening triggers OnShow, which calls UpdateView, so only the already-open case refreshes
        // by hand.
        if (!this.IsVisible)
        {
            this.IsVisible = true;
        }
        else
        {
            UpdateView();
        }
    }

    private void UpdateView()
    {
        runeCell.info = _runeItemInfo;
        var strList = AttriUtil.GetAttriStrList(_runeItemInfo.runeLvCfg.AttrList,"+",true);
        string content = "";
        for (int i = 0; i < strList.Count; i++)
        {
            content = content + strList[i] + "\n";
        }
        _txtAttri.text = content;
        _txtName.text = _runeItemInfo.runeCfg.Name;
        // DecomposeExp holds the yield as a pair: entry 0 is the money config id whose name is
        // shown, and entry 1 is the count. For a pair of 7 and 10, the text gets the name of money
        // config 7 and the number 10.
        int itemType = _runeItemInfo.runeLvCfg.DecomposeExp[0];
        int itemCount = _runeItemInfo.runeLvCfg.DecomposeExp[1];

        string name = ConfigManager.GetConfig<ConfigItemmoney>(itemType).ItemName;
        _txtGet.text = string.Format(LanguageManager.GetWord(1001875), name, itemCount);
    }

    private void CloseBtnClickHandler()
    {
        IsVisible = false;
    }

    private void ResolvedBtnClickHandler(GameObject go)
    {
        var list = new System.Collections.Generic.List<int>();
        // The model request takes a list, so the single uid is wrapped in one.
        list.Add(_runeItemInfo.uid);
        _runeModel.MsgRequestDecomposeRune(list);
    }

    protected override void OnHide()
    {
        base.OnHide();
        _clickSureBtnCallback = null;
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
