/*
 * Confirmation window for ending an engagement. OK asks once more through WndCommonConfirm, and
 * only that second confirmation calls LoveModel.ReqCanclePropose and closes this window. The close
 * button just hides it without sending anything.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndCancleLove : WndBase
{
    Text _desc;
    UIButton _btnOK;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _desc = GetComponent<Text>("desc");
        // The description text is set once, when the UI is built.
        _desc.text = LanguageManager.GetWord(70024);
        _btnOK = UIButton.Get(GetGameObject("btnOK"));
        _btnOK._onClick = OnClickOk;
        GetComponent<Button>("CommonCloseBtn").onClick.AddListener(OnClickCancle);
    }

    private void OnClickOk(GameObject go)
    {
        WndCommonConfirm wnd = UIManager.Instance.ShowWnd<WndCommonConfirm>();
        wnd.SetInfo(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1001333), () =>
        {
            LoveModel model = ModelManager.Get<LoveModel>();
            model.ReqCanclePropose();
            IsVisible = false;
        }, null, 0, 0, ConfirmTickType.Cancel);
    }

    private void OnClickCancle()
    {
        IsVisible = false;
    }
}
