/*
 * Transfer-success window that slides its body image in two tween legs. ResetTp puts the image at
 * x=900 and sets a 1-second leg to x=450. When that leg finishes, FilishPlay moves to state 1 and
 * plays a 2-second leg from 450 to 0. OnShow starts the tween and OnHide calls ResetTp, so each
 * showing replays from x=900.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using ProtoBuf;
using game_common;

public class WndTransferSuc : WndBase
{
    static Vector3 _orgPos = new Vector3(900, 0, 0);
    static Vector3 _firstPos = new Vector3(450, 0, 0);
    static Vector3 _secondPos = new Vector3(0, 0, 0);
    Button _closeBtn;
    Image _imgBody;
    TweenPosition _tpBody;
    int _tpTimer = -1;
    int _curPlayState = 0;

    //初始化脚本类型
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
    }
    //初始化UI
    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);
        _imgBody = GetComponent<Image>("imgBody");
        _tpBody = _imgBody.gameObject.AddComponent<TweenPosition>();
        ResetTp();
    }
    //打开窗口时执行,每次打开窗口都会执行
    protected override void OnShow()
    {
        base.OnShow();
        _tpBody.PlayForward();
        _tpBody.enabled = true;
    }

    protected override void OnHide()
    {
        base.OnHide();
        ResetTp();
    }
    #region 按钮事件
    void OnCloseBtnClickHandler()
    {
        IsVisible = false;
    }
    #endregion

    void FilishPlay()
    {
        // The same finished callback also fires when the second leg ends. Checking for state 0
        // makes the second leg start only once per showing.
        if (_curPlayState == 0)
        {
            _curPlayState += 1;
            _tpBody.ResetToBeginning();
            _tpBody.from = _firstPos;
            _tpBody.duration = 2.0f;
            _tpBody.to = _secondPos;
            _tpBody.PlayForward();
        }
    }
    void ResetTp()
    {
        // The image is moved to the start position directly as well as through the tween's from
        // value, so it does not flash at its last spot before playing.
        _imgBody.transform.localPosition = _orgPos;
        _tpBody.ResetToBeginning();
        _tpBody.AddFinishedCallback(FilishPlay);
        _tpBody.from = _orgPos;
        _tpBody.duration = 1.0f;
        _tpBody.to = _firstPos;
        _curPlayState = 0;
    }
}
