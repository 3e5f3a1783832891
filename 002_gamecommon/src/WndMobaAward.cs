/*
 * Post-match award window: Init fetches the moba model and control, and InitUI caches the header,
 * level, exp, team, description and award widgets and hides the item-cell template under
 * itemGroup. The continue button hides the window, and OnHide clears the cell list, disposes the
 * window and then asks MobaControl to show the match result.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine.UI;

public class WndMobaAward : WndBase
{
    Image _headerIcon;
    Text _nametText;
    Text _lvText;
    Text _expText;
    Text _teamText;
    Text _warDesText;
    Text _awardText;
    Image _expImg;
    GameObject _continueBtnGo;
    GameObject _gridGo;
    GameObject _cellGo;
    Image _imgTitle;
    float _expImgOriWidth;
    MobaResultInfo _resultinfo;
    MobaModel _model;
    MobaControl _control;
    List<MobaCell> _cellList = new List<MobaCell>();

    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get <MobaModel>();
        _control = ControlManager.Get <MobaControl>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _headerIcon = GetComponent<Image>("commonHeader/headerIcon");
        _nametText = GetComponent<Text>("nameText");
        _lvText = GetComponent<Text>("lvText");
        _expText = GetComponent<Text>("exp/expText");
        _teamText = GetComponent<Text>("teamText");
        _warDesText = GetComponent<Text>("warDesText");
        _awardText = GetComponent<Text>("awardCount");
        // Long award counts extend past the text box instead of wrapping.
        _awardText.horizontalOverflow = HorizontalWrapMode.Overflow;
        _expImg = GetComponent<Image>("exp/expTiao");
        // The bar width as laid out in the prefab, read once here.
        _expImgOriWidth = _expImg.rectTransform.rect.width;
        _continueBtnGo = GetGameObject("continueBtn");
        UIButton.Get(_continueBtnGo)._onClick = ContinueBtnClickHandler;
        _gridGo = GetGameObject("itemGroup");
        _cellGo = GetGameObject("itemGroup/CommonItemCell");
        _cellGo.SetActive(false);
        _imgTitle = GetComponent<Image>("title");
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    private void ContinueBtnClickHandler(GameObject go)
    {
        // Only hides the window; the teardown and the hand-off to the result view happen in
        // OnHide.
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
        _control.ShowMobaResult();
    }

    public override void Dispose()
    {
        _cellList.Clear();
        base.Dispose();
    }
}
