/*
 * Success notice after a proposal, with its texts set from words 70016 to 70018 on every show.
 * Confirming closes it and opens WndSetLoveSaying; cancel and close only hide it.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndProposeSuc : WndBase {
    Text _title;
    Text _content;
    Text _tip;
    UIButton _btnOK;
    UIButton _btnCancle;
    Button _btnClose;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI() {
        base.InitUI();
        _title = GetComponent<Text>("title");
        _content = GetComponent<Text>("content");
        _tip = GetComponent<Text>("tip");
        _btnOK = UIButton.Get(GetGameObject("buttonOK"));
        _btnCancle = UIButton.Get(GetGameObject("buttonCancle"));
        _btnClose = GetComponent<Button>("CommonCloseBtn");

        _btnCancle._onClick = OnClickCancle;
        _btnOK._onClick = OnClickSay;

        _btnClose.onClick.AddListener(OnClickClose);
    }

    protected override void OnShow() {
        base.OnShow();
        _title.text = LanguageManager.GetWord(70016);
        _content.text = LanguageManager.GetWord(70017);
        _tip.text = LanguageManager.GetWord(70018);
        Refresh();
    }

    void OnClickCancle(GameObject go) {
        IsVisible = false;
    }

    void OnClickClose() {
        IsVisible = false;
    }

    void OnClickSay(GameObject go) {
        IsVisible = false;
        ViewManager.Get<WndSetLoveSaying>().IsVisible = true;
    }

    void Refresh() {
        LoveModel _model = ModelManager.Get<LoveModel>();
    }
}
