/*
 * Older send window for the small loudspeaker. It binds the close button to hide itself, and
 * attaches toggle, face and send handlers whose bodies are empty. Closing is therefore the only
 * action with an effect.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 小喇叭发送；现已经改到大喇叭发送里面
/// </summary>
public class WndSmallLoudSpeaker : WndBase
{
    private Button _closeBtn;
    private Toggle _toggleBtn;

    private Text _charText;

    private GameObject _faceGo;
    private GameObject _sendBtnGo;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();

        // Controls are found by child path, so these names must match the window's prefab.
        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });

        _toggleBtn = GetComponent<Toggle>("toggleBtn");
        _toggleBtn.onValueChanged.AddListener(OnToggleBtnClickHandler);

        _faceGo = GetGameObject("faceBtn");
        UIButton faceBtn = UIButton.Get(_faceGo);
        faceBtn._onClick = OnFaceBtnClickHandler;

        _sendBtnGo = GetGameObject("sendBtn");
        UIButton sendBtn = UIButton.Get(_sendBtnGo);
        sendBtn._onClick = OnSendBtnClickHandler;
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    private void OnToggleBtnClickHandler(bool isSelf)
    {

    }

    private void OnFaceBtnClickHandler(GameObject go)
    {

    }

    private void OnSendBtnClickHandler(GameObject go)
    { }

    protected override void OnHide()
    {
        base.OnHide();
    }

}
