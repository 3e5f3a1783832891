/*
 * A popup that lists the players who took a red packet and how much each got. Show stores the
 * detail response and money type, and picks the sender record from RedPackageModel by packet type
 * (guild or full server). It then opens the window if the take list is present. OnShow fills the
 * sender header and a summary line. It then reuses or creates one WalletDetailView per taker,
 * hides the extra rows and resizes the grid to fit. OnHide empties the view pool.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndDetaiWallet : WndBase {
    private GameObject _closeBtnGo;
    private Image _headerIcon;
    private Text _nameText;
    private Text _walletDetaiText;
    private Text _myRecordText;
    private GameObject _gridGo;
    private GameObject _itemTemplatetGo;
    private RectTransform _gridRt;
    private GridLayoutGroup _grid;
	private game_common.net_msg.RedPacketShow _senderDynamicData;
    private game_common.net_msg.MsgResponseRedPacketDetail _dynamicData;
    private List<WalletDetailView> _walletDetaiItemViewList = new List<WalletDetailView>();
    private List<game_common.net_msg.TakePlayer> _walletInfoList;
    private int _moneyType = 0;
    private RedPackageModel _redPackageModel;

    public override void Init() {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        wndType = WndType.NeedBg;
        _redPackageModel = ModelManager.Get<RedPackageModel>();
    }

    protected override void InitUI() {
        base.InitUI();
        _closeBtnGo = GetGameObject("CommonCloseBtn");
        UIButton.Get(_closeBtnGo.gameObject)._onClick = delegate (GameObject GO) {
            IsVisible = false;
        };

        _headerIcon = GetComponent<Image>("commonHeader/headerIcon");
        _nameText = GetComponent<Text>("textGroup/nameText");
        _walletDetaiText = GetComponent<Text>("textGroup/walletDetaiText");
        _gridGo = GetGameObject("scrollView/grid");
        _gridRt = _gridGo.GetComponent<RectTransform>();
        _grid = _gridGo.GetComponent<GridLayoutGroup>();
        _itemTemplatetGo = GetGameObject("scrollView/grid/itemTemplate");
    }

    protected override void OnShow() {
        base.OnShow();
		// _senderDynamicData comes from Show; when the packet type matches neither branch there,
		// it keeps whatever it held before.
		HeaderUtil.SetHeadIcon(_headerIcon,_senderDynamicData.head_show.head_id,ImageShape.Square);
		_nameText.text = _senderDynamicData.head_show.player_name;
        string finshStr = LanguageManager.GetWord(1000420);
        string getFinshStr = LanguageManager.GetWord(1000421);
        int myGetGoldCount = 0;
        // Sums money_num over every taker: takers with 30 and 20 give 50.
        for (int i = 0; i < _dynamicData.take_player_list.Count; i++)
        {
            myGetGoldCount += _dynamicData.take_player_list[i].money_num;
        }
        // When the number of takers equals num, the finished text shows num and the duration
        // finish_time - send_time. Otherwise the progress text shows takers so far, num, the
        // summed amount and money_num, for example 3, 5, 50 and 100.
        if (WalletInfoList.Count == _dynamicData.num)//全部被领取完
            _walletDetaiText.text = string.Format(finshStr,_dynamicData.num, _dynamicData.finish_time - _dynamicData.send_time);
        else
        _walletDetaiText.text = string.Format(getFinshStr, WalletInfoList.Count, _dynamicData.num, myGetGoldCount, _dynamicData.money_num);

        int getDeailDataCount = WalletInfoList.Count;
        WalletDetailView itemView;
        for (int i = 0; i< getDeailDataCount; i++)
        {
            bool isMost;
            // Rows past the pooled count are created from the template, and
            // CreateWalletDetailItemView already calls SetInfo on them. Only reused rows get
            // SetInfo in the else branch.
            if (i >= _walletDetaiItemViewList.Count)
            {
                itemView = CreateWalletDetailItemView(WalletInfoList[i]);
            }
            else
            {
                itemView = _walletDetaiItemViewList[i];
                // A row is flagged best when its money_num equals the response's money_num.
                isMost = _dynamicData.money_num == WalletInfoList[i].money_num ? true : false;
                itemView.SetInfo(WalletInfoList[i], isMost,_moneyType);
            }
            itemView.Active = true;
        }

        // Pooled rows beyond the current taker count are hidden rather than destroyed.
        if (getDeailDataCount < _walletDetaiItemViewList.Count)//隐藏多余的View
        {
            for (int i = WalletInfoList.Count; i < _walletDetaiItemViewList.Count; i++)
            {
                _walletDetaiItemViewList[i].Active = false;
            }
        }

        // Height is rows × cell height + (rows − 1) × spacing: 3 rows of 100 with spacing 10 give
        // 320.
        float grid_height = _grid.cellSize.y * getDeailDataCount + _grid.spacing.y * (getDeailDataCount - 1);
        UIUtil.SetHeight(_gridRt, grid_height);
    }

    private WalletDetailView CreateWalletDetailItemView( game_common.net_msg.TakePlayer info)
    {
        GameObject go = UGUITools.AddChild(_gridGo, _itemTemplatetGo);
        WalletDetailView itemView = new WalletDetailView(go);
        bool isMost = _dynamicData.money_num == info.money_num ? true : false;
        itemView.SetInfo(info, isMost,_moneyType);
        _walletDetaiItemViewList.Add(itemView);
        return itemView;
    }

	public void Show(int packageType,game_common.net_msg.MsgResponseRedPacketDetail data,int moneyType) {
        _dynamicData = data;
        _moneyType = moneyType;
        if(packageType == GlobalDefine.Guild_RedPackage)
        {
            _senderDynamicData = _redPackageModel.GetGuildRedPackageDynamicDataById(_dynamicData.packet_id);
        }
        else if (packageType == GlobalDefine.FullServer_RedPackage)
        {
            _senderDynamicData = _redPackageModel.GetFullServerRedPackageDynamicDataById(_dynamicData.packet_id);
        }
        // By this point _dynamicData, _moneyType and the sender record are already replaced, even
        // though the window is not opened.
        if (_dynamicData.take_player_list == null)
        {
            Log.LogError("takePlayerList is null!!!");
            return;
        }
        WalletInfoList = _dynamicData.take_player_list;
        if (!IsVisible)
        {
            IsVisible = true;
        }
    }

    private List<game_common.net_msg.TakePlayer> WalletInfoList
    {
        get { return _walletInfoList;}
        set { _walletInfoList = value;}
    }

    private void MyRecordDetailTextClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    /// <summary>
    /// Clearing the pool means the next OnShow creates every row again from the template.
    /// </summary>
    protected override void OnHide() {
        base.OnHide();
        _walletDetaiItemViewList.Clear();
        Dispose();
    }

    public override void Dispose() {
        base.Dispose();
    }
}
