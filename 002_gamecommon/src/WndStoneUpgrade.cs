/*
 * Shows a window for upgrading one socketed stone, in either the Stone or the Tattoo system chosen
 * by the caller. SetParam must run before OnShow: it stores the system type and the selected
 * StoneInfo. OnShow then uses them to fill the title, a horizontal bag list of same-sub-type
 * stones, the current and next-level stone pair, and the cost state. UpdatePrice writes the
 * shortfall fields that the paid button's handler later reads. The first two upgrade buttons send
 * a request through EquipControl keyed by the stone's hole index and then hide the window.
 */
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class WndStoneUpgrade : WndBase {
    public override void Init() {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;
        // The control and the model are fetched once here; the button handlers and UpdatePrice use
        // them later.
        _equipControl = ControlManager.Get<EquipControl>();
        _equipModel = ModelManager.Get<EquipModel>();
    }

    private Text _titleText;
    private Button _closeBtn;

    private GameObject _stonePanel;
    /// <summary>
    /// Holds two entries after InitUI: index 0 shows the current stone and index 1 the next-level
    /// stone.
    /// </summary>
    private List<StoneUpgrade_Item> _stoneList = new List<StoneUpgrade_Item>();

    private GameObject _scrollRoot;
    private GameObject _templateGo;
    private UIScrollView _scrollView;

    private Button _upgradeBtn;
    private Text _moneyNumText;
    private BRIBETEC.UI.IconHelper _moneyIcon;
    private Button _upgradeBtn2;
    private Button _upgradeBtn3;
    private GameObject _tipGo;

    protected override void InitUI() {
        _titleText = GetComponent<Text>("title");
        _closeBtn = GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(() => { IsVisible = false; });

        _stonePanel = UGUITools.Find(_go, "stonePanel");
        // Builds entries from the children item1 and item2; UpdateStoneInfo reads indexes 0 and 1,
        // so this count must stay two.
        for (var i = 0; i < 2; i++) {
            var stone = UGUITools.Find(_stonePanel, string.Format("item{0}", i + 1));
            var stoneUpgradeItem = new StoneUpgrade_Item(stone);
            _stoneList.Add(stoneUpgradeItem);
        }

        _scrollRoot = UGUITools.Find(_go, "scroll");
        _templateGo = UGUITools.Find(_go, "scroll/item");
        // The template is hidden so that only rows created by the scroll view appear.
        _templateGo.SetActive(false);
        _scrollView = new UIScrollView(_scrollRoot, _templateGo, "StoneUpgrade_BagItem", 460, 100);
        _scrollView.SetDir(UIScrollViewScrollType.Horizontal);

        _upgradeBtn = UGUITools.GetComponent<Button>(_go, "btnOK");
        // Paid path. When base stones are lacking, BuyUtil.CheckBuy is asked about the cost first,
        // and a false result returns before any request is sent.
        _upgradeBtn.onClick.AddListener(() => {
            if (_curStoneInfo == null) {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000720));
                return;
            }

            // Uses the values that UpdatePrice stored during the most recent OnShow.
            if (_needBaseStoneNum > 0) {
                if (!BuyUtil.CheckBuy(_needMoneyType, _needMoneyNum, false, true, true)) {
                    return;
                }
            }

            if (_systemType == StoneUtil.Stone) {
                _equipControl.ReqUpgradeStone(EquipUtil.Select_Stone_Inlay_Part, _curStoneInfo.hole_index);
            }
            else if (_systemType == StoneUtil.Tattoo) {
                _equipControl.RequestUpgradeJadeStone(EquipUtil.Select_Stone_Tattoo_Part, _curStoneInfo.hole_index);
            }

            // The window closes right after sending and does not wait for a reply.
            IsVisible = false;
        });

        _upgradeBtn2 = UGUITools.GetComponent<Button>(_go, "btnOK2");
        // Free path, shown when nothing is lacking, so no purchase check is made.
        _upgradeBtn2.onClick.AddListener(() => {
            if (_curStoneInfo == null) {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000720));
                return;
            }

            if (_systemType == StoneUtil.Stone) {
                _equipControl.ReqUpgradeStone(EquipUtil.Select_Stone_Inlay_Part, _curStoneInfo.hole_index);
            }
            else if (_systemType == StoneUtil.Tattoo) {
                _equipControl.RequestUpgradeJadeStone(EquipUtil.Select_Stone_Tattoo_Part, _curStoneInfo.hole_index);
            }

            IsVisible = false;
        });

        _upgradeBtn3 = UGUITools.GetComponent<Button>(_go, "btnOK3");
        // Greyed button for the Tattoo system when base stones are lacking; clicking it only shows
        // a tip and sends nothing.
        _upgradeBtn3.SetGray(true);
        _upgradeBtn3.onClick.AddListener(() => {
            QuickTips.ShowMsg("道具不足");
        });

        // The cost text and icon sit under the paid button, so they are visible only while that
        // button is.
        _moneyNumText = UGUITools.GetComponent<Text>(_upgradeBtn.gameObject, "money");
        var moneyIcon = UGUITools.GetComponent<Image>(_upgradeBtn.gameObject, "moneyIcon");
        _moneyIcon = new BRIBETEC.UI.IconHelper(moneyIcon, true);

        _tipGo = UGUITools.Find(_go, "tip");
    }


    private int _systemType;
    private StoneInfo _curStoneInfo;
    private ConfigItemstone _curStoneBaseData;
    private EquipControl _equipControl;
    private EquipModel _equipModel;

    protected override void SetParam(params object[] paramlist) {
        base.SetParam(paramlist);
        // paramlist[0] must be a boxed int and paramlist[1] a StoneInfo; the casts throw if the
        // order or the types differ.
        _systemType = (int) paramlist[0];
        _curStoneInfo = (StoneInfo) paramlist[1];
    }

    private void UpdateBagInfo() {
        _curStoneBaseData = StoneUtil.StoneTemplate(_curStoneInfo);
        // Lists the bag stones whose sub type matches the current stone's template.
        var list = EquipUtil.GetPackStoneListBySubType(_curStoneBaseData.SubType);
        _scrollView.SetDatas(list.Cast<object>().ToList(), false, false);
    }


    private int _needBaseStoneNum;
    private int _needMoneyType;
    private int _needMoneyNum;

    /// <summary>
    /// Fills the three _need fields through out parameters, then chooses the visible buttons. For
    /// example, in the Stone system a shortfall of 3 shows btnOK with its cost and the tip, while 0
    /// shows btnOK2. In the Tattoo system 3 shows the greyed btnOK3 and 0 shows btnOK2. If neither
    /// type matches, the fields keep their earlier values.
    /// </summary>
    private void UpdatePrice() {
        if (_systemType == StoneUtil.Stone) {
            _equipModel.GetUpgradeStoneLackBaseStoneInfo(EquipUtil.Select_Stone_Inlay_Part, _curStoneInfo.hole_index,
                out _needBaseStoneNum, out _needMoneyType, out _needMoneyNum);
        } else if (_systemType == StoneUtil.Tattoo) {
            _equipModel.GetUpgradeTattooStoneLackBaseStoneInfo(EquipUtil.Select_Stone_Tattoo_Part, _curStoneInfo.hole_index,
                out _needBaseStoneNum, out _needMoneyType, out _needMoneyNum);
        }

        if (_needBaseStoneNum > 0) {
            _moneyNumText.text = _needMoneyNum.ToString();
            var moneyConfig = ConfigManager.GetConfig<ConfigItemBase>(_needMoneyType) as ConfigItemmoney;
            // specialIcon is read as a pair: element 0 is appended to "ui/" and element 1 is
            // passed as the second SetIcon argument.
            _moneyIcon.SetIcon("ui/" + moneyConfig.specialIcon[0], moneyConfig.specialIcon[1], false, null);
        }

        if (_systemType == StoneUtil.Stone) {
            Util.SetActiveExt(_upgradeBtn.gameObject, _needBaseStoneNum > 0);
            Util.SetActiveExt(_upgradeBtn2.gameObject, _needBaseStoneNum <= 0);
            Util.SetActiveExt(_upgradeBtn3.gameObject, false);
            Util.SetActiveExt(_tipGo, true);
        } else if (_systemType == StoneUtil.Tattoo) {
            Util.SetActiveExt(_upgradeBtn.gameObject, false);
            Util.SetActiveExt(_upgradeBtn2.gameObject, _needBaseStoneNum <= 0);
            Util.SetActiveExt(_upgradeBtn3.gameObject, _needBaseStoneNum > 0);
            Util.SetActiveExt(_tipGo, false);            
        }
  
    }

    private void UpdateStoneInfo() {
        if (_curStoneInfo != null) {
            _curStoneBaseData = StoneUtil.StoneTemplate(_curStoneInfo);
            var nextLevelStoneId = _curStoneBaseData.NextLevelStoneId;
            // Index 0 gets the current item id and index 1 the template's NextLevelStoneId.
            _stoneList[0].SetData(_curStoneInfo.item_id);
            _stoneList[1].SetData(nextLevelStoneId);
        }
    }

    protected override void OnShow() {
        if (_systemType == StoneUtil.Stone) {
            _titleText.text = "宝石升级";
        } else if (_systemType == StoneUtil.Tattoo) {
            _titleText.text = "仙玉升级";
        }

        // Each step reads _curStoneInfo from SetParam; UpdatePrice must run here for the button
        // handlers to see current costs.
        UpdateBagInfo();
        UpdateStoneInfo();
        UpdatePrice();
    }

    protected override void OnHide() {
    }

    public override void ClearOnChangeRole() {
        base.ClearOnChangeRole();
    }

    public override void Dispose() {
        base.Dispose();
        // Releases the scroll view and icon helper that InitUI created.
        _scrollView.Dispose();
        _moneyIcon.Dispose();
    }
}
