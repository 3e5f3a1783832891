/*
 * A popup shown after receiving a red packet. Show stores the packet record, the amount and the
 * money type, then opens the window. OnShow fills in the sender's head icon, name, message and
 * received amount, and shows a tip naming the amount and currency. The detail link requests the
 * packet detail by packet_id and closes the popup. The sure and close buttons only hide it. OnHide
 * disposes the window, which releases the icon helper.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

public class WndGetWallet : WndBase
{
    private Image _headerIcon;//头像
    private Text _nameText;//名字
    private Text _getSilverCountText;//获得银币数
    private Text _detaiText;//详情
    private Text _leaveMsgText;//祝福语 留言

    private GameObject _sureBtnGo;
    private GameObject _closeBtnGo;

    private game_common.net_msg.RedPacketShow _dynamicData;
    private int _moneyNum;
    private int _moneyType;
    private IconHelper _moneyIcon;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _headerIcon = GetComponent<Image>("commonHeader/headerIcon");
        _nameText = GetComponent<Text>("textGroup/nameText");
        _leaveMsgText = GetComponent<Text>("textGroup/facaiText");
        _getSilverCountText = GetComponent<Text>("textGroup/getJBCountText");
        _detaiText = GetComponent<Text>("textGroup/detaiText");
        UIButton.Get(_detaiText.gameObject)._onClick = DetaiTextClickHandler;
        _sureBtnGo = GetGameObject("sureBtn");
        UIButton.Get(_sureBtnGo)._onClick = SureBtnClickHandler;
        _closeBtnGo = GetGameObject("CommonCloseBtn");
        UIButton.Get(_closeBtnGo)._onClick = delegate (GameObject go) {
            IsVisible = false;
        };

        Image moneyIconImg = GetComponent<Image>("bg/jinbi");
        _moneyIcon = new IconHelper(moneyIconImg);
        // The icon uses whatever _moneyType holds when InitUI runs, and OnShow does not refresh
        // it.
        ConfigItemmoney configSilver = ConfigManager.GetConfig<ConfigItemBase>(_moneyType) as ConfigItemmoney;
        _moneyIcon.SetIcon("ui/" + configSilver.specialIcon[0], configSilver.specialIcon[1]);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // With no record, only an error tip appears and the texts keep their old contents.
        if (_dynamicData == null)
        {
            QuickTips.ShowMsg("WndGetWallet dynamicData is null!");
            return;
        }
		HeaderUtil.SetHeadIcon(_headerIcon,_dynamicData.head_show.head_id,ImageShape.Square);
        _nameText.text = _dynamicData.head_show.player_name;

        // An empty message is replaced with a localized default inside the record itself, so the
        // caller's object changes. A null message is not replaced.
        if (_dynamicData.message == "")
            _dynamicData.message = LanguageManager.GetWord(1000367);

        _leaveMsgText.text = _dynamicData.message;
        _getSilverCountText.text = _moneyNum.ToString();

        ConfigItemmoney configSilver = ConfigManager.GetConfig<ConfigItemmoney>(_moneyType);
        // The tip concatenates a localized prefix, the amount and the currency item name from the
        // config for _moneyType.
        QuickTips.ShowMsg(LanguageManager.GetWord(1000422) + _moneyNum + configSilver.ItemName);
    }

    public void Show(game_common.net_msg.RedPacketShow dynamicData, int moneyNum,int moneyType)
    {
        _dynamicData = dynamicData;
        _moneyNum = moneyNum;
        _moneyType = moneyType;
        if (!IsVisible)
        {
            IsVisible = true;
        }
    }

    private void DetaiTextClickHandler(GameObject go)
    {
        // Uses the packet_id from the record stored by the last Show.
        ControlManager.Get<RedPackageControl>().RequestRedPacketDetail(_dynamicData.packet_id);
        IsVisible = false;
    }

    private void SureBtnClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
        // Clearing the reference lets a repeated Dispose skip the helper.
        if(_moneyIcon != null)
        {
            _moneyIcon.Dispose();
            _moneyIcon = null;
        }
    }
}
