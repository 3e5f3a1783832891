/*
 * Popup for opening a red packet, placed on the top popup layer with a background. InitUI binds
 * the close and open buttons and finds the header icon and name text. Show stores a RedPacketShow
 * and either makes the window visible, so OnShow draws the header and name, or redraws them
 * directly when the window is already visible. Show must come first, because OnShow reads the
 * stored data. The open button sends a take request for packet_id and hides the window, and every
 * hide calls Dispose.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

/// <summary>
/// 拆红包界面
/// </summary>
public class WndOpenWallet : WndBase {
    private GameObject _closeBtnGo; // 关闭按钮
    private GameObject _openBtnGo; // 一键领取按钮

    private Image _headerIcon; // 头像
    private Text _nameText; // 名字

    private RedPacketShow _dynamicData;


    #region WndBase 接口

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Init() {
        base.Init();

        _uiLayerConfig = UIConfig.UILayer.toppopup;
        wndType = WndType.NeedBg;
    }
    /// <summary>
    /// 初始化界面
    /// </summary>
    protected override void InitUI() {
        base.InitUI();

        _closeBtnGo = GetGameObject("CommonCloseBtn");
        UIButton.Get(_closeBtnGo.gameObject)._onClick = go => {
            IsVisible = false;
        };

        _openBtnGo = GetGameObject("openWalletBtn");
        UIButton.Get(_openBtnGo)._onClick = OpenWalletClickHandler;

        _headerIcon = GetComponent<Image>("commonHeader/headerIcon");
        _nameText = GetComponent<Text>("textGroup/nameText");
    }
   

    protected override void OnShow() {
        base.OnShow();

        // Head icon is drawn square with its size left unchanged.
        HeaderUtil.SetHeadIcon(_headerIcon, _dynamicData.head_show.head_id, ImageShape.Square, SetImgSize.NotSetSize, 0);
        _nameText.text = _dynamicData.head_show.player_name;
    }


    /// <summary>
    /// 显示
    /// </summary>
    public void Show(RedPacketShow dynamicData) {
        _dynamicData = dynamicData;
        // If the window is already visible, OnShow does not run again,
        // so the header and name are refreshed here.
        if (!IsVisible) {
            IsVisible = true;
        } else if (null != CachedGo) {
            HeaderUtil.SetHeadIcon(_headerIcon, _dynamicData.head_show.head_id, ImageShape.Square, SetImgSize.NotSetSize, 0);
            _nameText.text = _dynamicData.head_show.player_name;
        }
    }

    /// <summary>
    /// 拆红包按钮
    /// </summary>
    private void OpenWalletClickHandler(GameObject go) {
        // Sends the take request for the stored packet_id.
        ControlManager.Get<RedPackageControl>().RequestTakeRedPacket(_dynamicData.packet_id);
        // The window hides right after sending the request, without waiting for the server's
        // reply.
        IsVisible = false;
    }

    protected override void OnHide() {
        base.OnHide();

        // Each hide, whether from the close or the open button, disposes the window.
        Dispose();
    }

    public override void Dispose() {
        base.Dispose();
    }
    #endregion
}
