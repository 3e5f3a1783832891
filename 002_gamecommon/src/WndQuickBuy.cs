/*
 * Quick-buy popup that finds its close, buy, reduce and add buttons and six text labels by child
 * path, and hooks each button to a click handler. Only the close handler acts, by hiding the
 * window. OnHide then disposes the window right after the base hide runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndQuickBuy : WndBase {

    private Button _closeBtn;

    private Button _buyBtn;

    private Button _reduceBtn;

    private Button _addBtn;

    private Text _desText;

    private Text _nameText;

    private Text _useText;

    private Text _buyCountText;

    private Text _priceTotalText;

    private Text _myTotalText;

    #region Init

    public override void Init() {
        base.Init();
    }

    protected override void InitUI() {
        base.InitUI();

        // Lookups take a child path under the window, so each name here must match the prefab
        // hierarchy before a listener can be attached.
        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);

        _buyBtn = GetComponent<Button>("buyBtn");
        _buyBtn.onClick.AddListener(BuyBtnClickHandler);

        _reduceBtn = GetComponent<Button>("reduceBtn");
        _reduceBtn.onClick.AddListener(ReduceBtnClickHandler);

        _addBtn = GetComponent<Button>("addBtn");
        _addBtn.onClick.AddListener(AddBtnClickHandler);

        _desText = GetComponent<Text>("desText");
        _nameText = GetComponent<Text>("nameText");
        _useText = GetComponent<Text>("useText");
        _buyCountText = GetComponent<Text>("buyCountText");
        _priceTotalText = GetComponent<Text>("priceTotalText");
        _myTotalText = GetComponent<Text>("myTotalText");
    }

    #endregion

    #region Show&Hide

    protected override void OnShow() {
        base.OnShow();
    }

    //清除面板时调用的函数
    protected override void OnHide() {
        base.OnHide();
        // Dispose follows base.OnHide, so every hide tears the window down, not only a close
        // click.
        Dispose();
    }

    #endregion

    #region Event Handler

    void CloseBtnClickHandler() {
        this.IsVisible = false;
    }

    void ReduceBtnClickHandler() {

    }

    void AddBtnClickHandler() {

    }

    void BuyBtnClickHandler() {

    }

    #endregion

    #region Dispose

    public override void Dispose() {
        base.Dispose();
    }

    #endregion
    
}
