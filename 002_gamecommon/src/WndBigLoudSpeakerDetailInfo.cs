/*
 * Popup with a quantity stepper for the big loudspeaker. The close button hides it. Reduce and add
 * change _count and write the new value straight into the count label.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 大喇叭的一些详细信息（在未添加至背包时出现）
/// </summary>
public class WndBigLoudSpeakerDetailInfo : WndBase
{
    /// <summary>
    /// The count starts at 1 for each new instance; OnHide does not reset it.
    /// </summary>
    private int _count = 1;

    private Button _closeBtn;

    private GameObject _reduceBtnGo;
    private GameObject _addBtnGo;
    private GameObject _mostBtnGo;
    private GameObject _buyBtnGo;

    private Text _countText;
    

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });

        _reduceBtnGo = GetGameObject("reduceBtn");
        UIButton reduceBtn = UIButton.Get(_reduceBtnGo);
        reduceBtn._onClick = ReduceBtnClickHandler;

        _addBtnGo = GetGameObject("addBtn");
        UIButton addBtn = UIButton.Get(_addBtnGo);
        addBtn._onClick = AddBtnClickHandler;

        _mostBtnGo = GetGameObject("mostBtn");
        UIButton mostBtn = UIButton.Get(_mostBtnGo);
        mostBtn._onClick = MostBtnClickHandler;

        _buyBtnGo = GetGameObject("buyBtn");
        UIButton buyBtn = UIButton.Get(_buyBtnGo);
        buyBtn._onClick = BuyBtnClickHandler;

        _countText = GetComponent<Text>("count");
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    private void ReduceBtnClickHandler(GameObject go)
    {
        // Because the check is >= 1, a count of 1 can drop to 0, and 0 is the lowest value
        // reached.
        if(_count >= 1)
        {
            _count--;
        }

        _countText.text = _count.ToString();
    }

    private void AddBtnClickHandler(GameObject go)
    {
        // The add button has no upper limit.
        _count++;
        _countText.text = _count.ToString();
    }

    private void MostBtnClickHandler(GameObject go)
    { }

    private void BuyBtnClickHandler(GameObject go)
    { }

    protected override void OnHide()
    {
        base.OnHide();
    }

}
