/*
 * Dialog for choosing how many points to spend on ordering another guild. It is opened through
 * Show, which stores the target guild before making it visible. OnShow then starts the amount at
 * all of my points. The slider and the +/- buttons both edit _curNum between the guild's minimum
 * order point and my point total, and each keeps the other in sync. Confirm sends the order
 * request only when the amount reaches the minimum, and closes the dialog either way.
 */
using UnityEngine;
using BRIBETEC.UI;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class InterGuildManorOrderTipPanel : PanelBase
{
    #region 初始化
    private InterGuildManorModel _interGuildManorModel;
    private InterGuildManorMsg _interGuildManorMsg;

    private Text _txtContent, _txtPoint;
    private Slider _slider;
    private Text _txtNum;

    private ButtonHelper _btnAdd, _btnMinus, _btnConfirm, _btnCancel;

    private InterGuildVo _guildVo;

    /// <summary>
    /// Points that Confirm will send.
    /// </summary>
    private int _curNum;
    /// <summary>
    /// Set while the buttons move the slider, so that the slider callback does not recompute and
    /// overwrite _curNum.
    /// </summary>
    private bool _isChangingByNum;

    public InterGuildManorOrderTipPanel(GameObject basePanel) : base(basePanel)
    {
    }

    protected override void Init()
    {
        base.Init();

        _interGuildManorModel = ModelManager.Get<InterGuildManorModel>();
        _interGuildManorMsg = ModelManager.Get<InterGuildManorMsg>();

        _basePanel.RaycastEnabled("bg", "mask");

        var closeBtn = _basePanel.SearchIncludeChildren("CommonCloseBtn");
        closeBtn.RaycastEnabled();
        UIUtil.SetClickFunc(closeBtn, (go) => IsVisible = false);

        _txtContent = _basePanel.Search<Text>("content");
        _txtPoint = _basePanel.Search<Text>("point");

        _slider = _basePanel.Search<Slider>("Slider");
        _slider.onValueChanged.AddListener(UpdateInfoByValue);
        _slider.RaycastEnabled("Handle Slide Area/Handle");
        _txtNum = _slider.SearchIncludeChildren<Text>("num");

        _btnAdd = new ButtonHelper(_basePanel.Search("btnAdd"));
        _btnMinus = new ButtonHelper(_basePanel.Search("btnMinus"));
        _btnConfirm = new ButtonHelper(_basePanel.Search("btnGo"));
        _btnCancel = new ButtonHelper(_basePanel.Search("btnCancel"));

        _btnAdd.SetClickEvent(() => UpdateInfoByChange(1));
        _btnMinus.SetClickEvent(() => UpdateInfoByChange(-1));
        _btnConfirm.SetClickEvent(() =>
        {
            // An amount below the minimum, or no target guild, sends nothing; the dialog still
            // closes.
            if (_guildVo != null && _curNum >= _guildVo.MinOrderPoint)
            {
                _interGuildManorMsg.ReqInterGuildManorOrder(_guildVo.ServerId, _guildVo.GuildNameWithServerId, _curNum);
            }

            IsVisible = false;
        });
        _btnCancel.SetClickEvent(() => IsVisible = false);
    }

    /// <summary>
    /// Needs _guildVo, so the panel must be opened through Show. The amount starts at my full point
    /// total, with the slider at its right end to match.
    /// </summary>
    private void UpdateInfo()
    {
        var totalPoint = _interGuildManorModel.GuildInfoHelper.MyPoint;

        _curNum = totalPoint;
        _txtPoint.text = string.Format("我的积分：{0}", totalPoint);
        _txtContent.text = _guildVo.GuildName;
        _txtNum.text = totalPoint.ToString();
        _slider.value = 1;
    }

    /// <summary>
    /// Maps the slider's 0–1 value onto the range from the minimum order point to my points,
    /// rounding up and capping at my points. For example, with min 100, max 350 and value 0.33, the
    /// amount is ceil(250 × 0.33 + 100) = ceil(182.5) = 183.
    /// </summary>
    private void UpdateInfoByValue(float value)
    {
        if (_isChangingByNum)
        {
            return;
        }

        var min = _guildVo.MinOrderPoint;
        var max = _interGuildManorModel.GuildInfoHelper.MyPoint;
        var cur = Mathf.Min(Mathf.CeilToInt((max - min) * value + min), max);
        _curNum = cur;
        _txtNum.text = cur.ToString();
    }

    /// <summary>
    /// Steps the amount by 50 points per click, clamps it to the minimum and to my points, and
    /// places the slider at the matching fraction. For example, min 100, max 350 and amount 330
    /// plus one step gives 380, which is clamped to 350 and puts the slider at 250 / 250 = 1.
    /// </summary>
    private void UpdateInfoByChange(int changeNum)
    {
        _isChangingByNum = true;
        _curNum = Mathf.Clamp(_curNum + changeNum * 50, _guildVo.MinOrderPoint,
            _interGuildManorModel.GuildInfoHelper.MyPoint);
        var v = (_curNum - _guildVo.MinOrderPoint) /
                (float) (_interGuildManorModel.GuildInfoHelper.MyPoint - _guildVo.MinOrderPoint);
        // Setting the slider value can raise onValueChanged; the flag makes UpdateInfoByValue
        // return early, so the stepped amount is not rounded again.
        _slider.value = v;
        _txtNum.text = _curNum.ToString();
        _isChangingByNum = false;
    }

    protected override void RegistEvents()
    {
    }

    /// <summary>
    /// Entry point for opening the dialog: the guild must be set before IsVisible triggers OnShow
    /// and UpdateInfo.
    /// </summary>
    public void Show(InterGuildVo data)
    {
        _guildVo = data;
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void OnViewShow()
    {
        base.OnViewShow();
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        _btnConfirm.Dispose();
        _btnAdd.Dispose();
        _btnCancel.Dispose();
        _btnMinus.Dispose();
    }

    #endregion
}
