/*
 * A popup that summarizes the main role's red packet record, in Receive mode or another
 * WalletType. Show stores the record and its info list, then opens the window. OnShow fills the
 * head icon from the main role and the count fields from the record. It also fills a summary and a
 * heading whose words depend on the mode. It then reuses or creates one ReciveOtherWalletItemView
 * per entry, hides the surplus rows and resizes the grid. OnHide empties the row pool, so the next
 * show rebuilds the rows from the template.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndMyWallet : WndBase {
    private GameObject _closeBtnGo;
    private Text _totalWalletText;
    private Text _reciveText;
    private Text _recivePacketCountText;
    private Text _speedCountText;
    private Text _mostText;
    private Image _headerIcon;
    private GameObject _gridGo;
    private GameObject _itemTemplateGo;
    private RectTransform _gridRt;
    private GridLayoutGroup _grid;
    private List<ReciveOtherWalletItemView> _itemViewList = new List<ReciveOtherWalletItemView>();
    private game_common.net_msg.RedPacketRecord _info;
    List<game_common.net_msg.TakeRedPacketList> _reciveInfoList = new List<game_common.net_msg.TakeRedPacketList>();
    private WalletType _type;

    public override void Init() {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        wndType = WndType.NeedBg;
    }

    protected override void InitUI() {
        base.InitUI();
        _closeBtnGo = GetGameObject("CommonCloseBtn");
        UIButton.Get(_closeBtnGo.gameObject)._onClick = delegate (GameObject go) {
            IsVisible = false;
        };

        _headerIcon = GetComponent<Image>("commonHeader/headerIcon");
        _gridGo = GetGameObject("scrollView/grid");
        _itemTemplateGo = GetGameObject("scrollView/grid/itemTemplate");
        _gridRt = _gridGo.GetComponent<RectTransform>();
        _grid = _gridGo.GetComponent<GridLayoutGroup>();
        _totalWalletText = GetComponent<Text>("textGroup/totalWalletText");
        _reciveText = GetComponent<Text>("textGroup/reciveText");
        _recivePacketCountText = GetComponent<Text>("shuzi/recivePacketCount");
        _speedCountText = GetComponent<Text>("shuzi/speedCount");
        _mostText = GetComponent<Text>("shuzi/mostCount");
    }

    protected override void OnShow() {
        base.OnShow();
		HeaderUtil.SetHeadIcon(_headerIcon,RoleControl.MainRole.RoleBaseData.SyncData.player.head_id,ImageShape.Square);

        _recivePacketCountText.text = _info.total_num.ToString();
        _speedCountText.text = _info.most_speed.ToString();
        _mostText.text = _info.most_luck.ToString();

        // Receive selects one localized format and any other type selects the other. Either one is
        // filled with the role name and total_silver.
        string totalWalletStr = _type == WalletType.Receive ? LanguageManager.GetWord(1000424) : LanguageManager.GetWord(1000425);
        _totalWalletText.text = string.Format(totalWalletStr, RoleControl.MainRole.RoleBaseData.SyncData.name, _info.total_silver);

        // The list heading follows the same mode switch.
        _reciveText.text = _type == WalletType.Receive ? LanguageManager.GetWord(1000426) : LanguageManager.GetWord(1000427);
        int reciveInfoCount = ReciveInfoList.Count;
        ReciveOtherWalletItemView itemView;
        for (int i = 0; i < reciveInfoCount; i++)
        {
            // New rows get their data inside CreateItemView, so only reused rows call SetInfo
            // here.
            if (i >= _itemViewList.Count)
            {
                itemView = CreateItemView(ReciveInfoList[i]);
            }
            else
            {
                itemView = _itemViewList[i];
                itemView.SetInfo(ReciveInfoList[i]);
            }
            itemView.Active = true;
        }

        // Surplus pooled rows are hidden, not removed.
        if (_itemViewList.Count > reciveInfoCount)//隐藏多余的View
        {
            for (int i = ReciveInfoList.Count; i < _itemViewList.Count; i++)
            {
                _itemViewList[i].Active = false;
            }
        }

        // The same height rule as the other list windows applies: 4 rows of 80 with spacing 5 give
        // 4×80 + 3×5 = 335.
        float grid_height = _grid.cellSize.y * reciveInfoCount + _grid.spacing.y * (reciveInfoCount - 1);
        UIUtil.SetHeight(_gridRt, grid_height);
    }

    private ReciveOtherWalletItemView CreateItemView(game_common.net_msg.TakeRedPacketList info)
    {
        GameObject go = UGUITools.AddChild(_gridGo, _itemTemplateGo);
        ReciveOtherWalletItemView itemView = new ReciveOtherWalletItemView(go);
        itemView.SetInfo(info);
        _itemViewList.Add(itemView);
        return itemView;
    }


    public void Show(game_common.net_msg.RedPacketRecord info,WalletType ty = WalletType.Receive)
    {
        _type = ty;
        _info = info;
        // _type and _info are overwritten before this check, so a null record still replaces them.
        // In that case the window is not opened and ReciveInfoList keeps the old list.
        if (_info == null)
        {
            Log.LogError("_info is null!!!");
            return;
        }
        ReciveInfoList = _info.info;
        if (!IsVisible)
            IsVisible = true;
    }

    private List<game_common.net_msg.TakeRedPacketList> ReciveInfoList
    {
        get { return _reciveInfoList; }
        set { _reciveInfoList = value; }
    }

    protected override void OnHide() {
        base.OnHide();
        // Clearing the pool makes the next OnShow create every row again.
        _itemViewList.Clear();
        Dispose();
    }

    public override void Dispose() {
        base.Dispose();
    }
}
