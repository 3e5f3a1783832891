/*
 * Drives the equipment ZhuLing tab: a left list of the eight equipment parts and a right panel
 * showing the selected part's ZhuLing level, rank, next-level preview, cost and two action
 * buttons. Selecting a part stores the row and the shared EquipUtil.Select_Equip_BuildSoul_Part.
 * UpdateView then loads the current and next config entries into fields that UpdateMat,
 * UpdateOperate, UpdateMoney and the button handlers read, so it must run before them. OnShow
 * registers for grid-update and soul-tower events, which redraw through UpdateGridUpdate, and
 * OnHide unregisters them. The buttons send requests through EquipControl rather than changing
 * local state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class EquipBuildSoulPanel : EquipSubView
{
    /// <summary>
    /// Looks up the left list and right detail widgets by path and hides both row templates so only
    /// their clones show. Wires the list click to OnSelectEquipPart and the two buttons to their
    /// guarded handlers.
    /// </summary>
    protected override void InitView()
    {
        _equipControl = ControlManager.Get<EquipControl>();
        _bagModel = ModelManager.Get<BagModel>();
        _equipModel = ModelManager.Get<EquipModel>();
        _leftPanel = UGUITools.Find(_gameObject, "leftPanel");
        _equipPartScrollRoot = UGUITools.Find(_leftPanel, "scroll");
        _equipPartTemplateGo = UGUITools.Find(_leftPanel, "scroll/item");
        _equipPartTemplateGo.SetActive(false);
        // Rows are cloned from the hidden template as BuildSoul_EquipPartItem, and a row click
        // reaches OnSelectEquipPart with that item.
        _equipPartScrollView = new UIScrollView(_equipPartScrollRoot, _equipPartTemplateGo,
            "BuildSoul_EquipPartItem", 272, 420);
        _equipPartScrollView.SetSpacing(0, 8);
        _equipPartScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _equipPartScrollView.SetItemClickCallBack(OnSelectEquipPart);
        _btnInfo = UGUITools.GetComponent<Button>(_leftPanel, "btnInfo");
        _btnInfo.onClick.AddListener(() =>
        {
            ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(424), 360f, TextAnchor.MiddleLeft);
        });
        _rightPanel = UGUITools.Find(_gameObject, "rightPanel");
        _attributePanel = UGUITools.Find(_rightPanel, "attributePanel");
        _noEquipPanel = UGUITools.Find(_rightPanel, "noEquip");
        _noEquipPanel.SetActiveExt(false);
        _attributeScrollRoot = UGUITools.Find(_rightPanel, "attributePanel/scroll");
        _attributeTemplateGo = UGUITools.Find(_attributeScrollRoot, "item");
        _attributeTemplateGo.SetActive(false);
        _attributeScrollView = new UIScrollView(_attributeScrollRoot, _attributeTemplateGo,
            "BuildSoul_AttributeItem", 272, 420);
        _attributeScrollView.SetSpacing(0, 8);
        _attributeScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _zhuLingBtn = UGUITools.GetComponent<Button>(_rightPanel, "zhuLingBtn");
        _zhuLingBtnText = UGUITools.GetComponent<Text>(_zhuLingBtn.gameObject, "Text");
        _zhuLingRedDot = UGUITools.Find(_zhuLingBtn.gameObject, "tip");
        _zhuLingRedDot.SetActiveExt(false);
        _zhuLingBtn.onClick.AddListener(() =>
        {
            // Checks run in order and stop at the first failure with a tip: a part must be
            // selected, equipment must be worn there, and a next entry must exist (null means max
            // level). The next entry's condition must also hold, and its first cost pair must be
            // affordable.
            if (_buildSoulEquipPartItem == null)
            {
                QuickTips.ShowMsg("请选择要操作的装备位");
                return;
            }

            if (_buildSoulEquipPartItem.GetDynamicData() == null)
            {
                QuickTips.ShowMsg("穿戴后才可操作");
                return;
            }


            if (_equipZhuLingNextData == null)
            {
                QuickTips.ShowMsg("已满级");
                return;
            }

            var zhuLingId = _equipZhuLingNextData.ID;
            if (!_equipModel.IsBuildSoulAttachCondition(zhuLingId))
            {
                QuickTips.ShowMsg($"{_equipZhuLingNextData.ConditionDesc}");
                return;
            }

            // Cost[0] is read as an item id and a count; for example Cost[0] = {id, 20} with 15
            // owned shows the shortage tip and sends nothing.
            var ownNum = BagModel.NumOwn(_equipZhuLingNextData.Cost[0][0], true);
            var needNum = _equipZhuLingNextData.Cost[0][1];
            if (ownNum < needNum)
            {
                var cinfo = ConfigManager.GetConfig<ConfigItemBase>(_equipZhuLingNextData.Cost[0][0]);
                QuickTips.ShowMsg($"{cinfo.ItemName}不足");
                return;
            }


            // The upgrade is requested by part index. When the selected row has neither a ZhuLing
            // nor a DuanHun id yet, a DuanHun upgrade request is sent along with it.
            _equipControl.RequestZhuLingUpgradeLvl((uint)_buildSoulEquipPartItem.EquipPartIndex);
            if (_buildSoulEquipPartItem.ZhuLingId == 0 && _buildSoulEquipPartItem.DuanHunId == 0)
                _equipControl.RequestDuanHunUpgradeLvl((uint)_buildSoulEquipPartItem.EquipPartIndex);
        });
        _duanHunBtn = UGUITools.GetComponent<Button>(_rightPanel, "duanHuanBtn");
        _duanHunBtnText = UGUITools.GetComponent<Text>(_duanHunBtn.gameObject, "Text");
        _duanHunRedDot = UGUITools.Find(_duanHunBtn.gameObject, "tip");
        _duanHunRedDot.SetActiveExt(false);
        _duanHunBtn.onClick.AddListener(() =>
        {
            if (_buildSoulEquipPartItem == null)
            {
                QuickTips.ShowMsg("请选择要操作的装备位");
                return;
            }

            if (_buildSoulEquipPartItem.GetDynamicData() == null)
            {
                QuickTips.ShowMsg("穿戴后才可操作");
                return;
            }


            // DuanHun needs an activated ZhuLing. With ZhuLingId 0 the tip shows the condition
            // text of the next ZhuLing entry, which UpdateView points at the part's (1, 1) entry
            // when no current entry is found.
            var zhuLingId = _buildSoulEquipPartItem.ZhuLingId;
            if (zhuLingId == 0)
            {
                QuickTips.ShowMsg($"{_equipZhuLingNextData.ConditionDesc}");
                return;
            }

            // A part with no DuanHun id gets a DuanHun upgrade request before the refine window
            // opens for that part index.
            if (_buildSoulEquipPartItem.DuanHunId == 0)
            {
                _equipControl.RequestDuanHunUpgradeLvl((uint)_buildSoulEquipPartItem.EquipPartIndex);
            }

            UIManager.Instance.ShowWnd<WndEquipRefineSoul>(_buildSoulEquipPartItem.EquipPartIndex);
        });
        _targetPanel = UGUITools.Find(_rightPanel, "core/targetPanel");
        _targetCell = new ItemCell();
        _targetCell.go = UGUITools.Find(_targetPanel, "iconCell");
        _targetCell._onClick = (go) => { ItemCellUtil.OnClickCell(_targetCell); };
        _levelText = UGUITools.GetComponent<Text>(_targetPanel, "level");
        _rankImage = UGUITools.GetComponent<Image>(_targetPanel, "rankImg");
        // The ring's fillAmount shows progress within the current rank and is set by UpdateView.
        _ringImage = UGUITools.GetComponent<Image>(_rightPanel, "core/ring");
        // Holds the current-to-next preview that UpdateMat fills; UpdateView shows it only for a
        // part with a nonzero zhuling_id.
        _prePanel = UGUITools.Find(_rightPanel, "core/prePanel");
        _costMoneyIcon = UGUITools.GetComponent<Image>(_prePanel, "moneyIcon");
        _costText = UGUITools.GetComponent<Text>(_prePanel, "useText");
        _curLevelText = UGUITools.GetComponent<Text>(_prePanel, "levelText0");
        _nextLevelText = UGUITools.GetComponent<Text>(_prePanel, "levelText");
        _curAttrPerText = UGUITools.GetComponent<Text>(_prePanel, "attributeText0");
        _nextAttrPerText = UGUITools.GetComponent<Text>(_prePanel, "attributeText");
        _wishText = UGUITools.GetComponent<Text>(_prePanel, "wish");

        _moneyIcon = UGUITools.GetComponent<Image>(_rightPanel, "money/moneyIcon");
        _moneyNumText = UGUITools.GetComponent<Text>(_rightPanel, "money/money");
        _equipModel = ModelManager.Get<EquipModel>();
        _bagModel = ModelManager.Get<BagModel>();
        _equipControl = ControlManager.Get<EquipControl>();
    }

    // 选群左边列表格子
    private void OnSelectEquipPart(object obj)
    {
        var item = obj as BuildSoul_EquipPartItem;
        if (item == null)
            return;

        // The static selection is set before the rows refresh their highlight. UpdateMoney also
        // reads it when no ZhuLing entry is loaded.
        _buildSoulEquipPartItem = item;
        EquipUtil.Select_Equip_BuildSoul_Part = _buildSoulEquipPartItem.EquipPartIndex;
        // UpdateView runs before UpdateMat because it loads _equipZhuLingBaseData, which UpdateMat
        // reads.
        UpdateSelect();
        UpdateView();
        UpdateMat();
    }

    private void UpdateSelect()
    {
        // Only rows the scroll view currently shows are refreshed, and every shown row is expected
        // to be a BuildSoul_EquipPartItem.
        var items = _equipPartScrollView.GetShowItemDic();
        foreach (var targetItem in items)
        {
            var part = targetItem.Value as BuildSoul_EquipPartItem;
            part.UpdateSelect();
        }
    }

    // 网络回来更新
    private void UpdateGridUpdate(object obj)
    {
        // Reuses _equipPartDatas in the order RefreshList last sorted it instead of sorting again.
        _equipPartScrollView.SetDatas(_equipPartDatas.Cast<object>().ToList(), false);
        UpdateView();
        UpdateMat();
    }

    // 刷新列表
    private void RefreshList(object obj = null)
    {
        // Rebuilds part indices 0 to 7 and sorts parts that have a ZhuLing id ahead of those
        // without, keeping index order within each group.
        _equipPartDatas.Clear();
        for (var i = 0; i < 8; ++i)
            _equipPartDatas.Add(i);

        // Ids are collapsed to 0 or 1 and compared in reverse so that 1 comes first. With ids only
        // on parts 3 and 5, the order is 3, 5, 0, 1, 2, 4, 6, 7.
        _equipPartDatas.Sort((a, b) =>
        {
            var zhuLingIdA = EquipUtil.GetZhuLingIdByEquipPart(a);
            var zhuLingIdB = EquipUtil.GetZhuLingIdByEquipPart(b);
            if (zhuLingIdA > 0) zhuLingIdA = 1;
            if (zhuLingIdB > 0) zhuLingIdB = 1;
            if (zhuLingIdA == zhuLingIdB)
                return a.CompareTo(b);
            return zhuLingIdB.CompareTo(zhuLingIdA);
        });
        _equipPartScrollView.SetDatas(_equipPartDatas.Cast<object>().ToList(), false);
        // The list is scrolled back to the top and asked to select its first row.
        _equipPartScrollView.FocusIndexToTop(0);
        _equipPartScrollView.SetSelectFirst();
    }


    private void UpdateMoney(object obj)
    {
        // Shows the player's balance of the currency in Cost[0][0] of the current entry. With no
        // entry loaded, the (1, 1) entry of the part in EquipUtil.Select_Equip_BuildSoul_Part
        // supplies the currency, so the header shows a balance before activation.
        if (_equipZhuLingBaseData != null)
        {
            var moneyType = _equipZhuLingBaseData.Cost[0][0];
            _moneyNumText.text = ModelManager.Get<BagModel>().OwnMoney(moneyType).ToString();
            MoneyUtil.GetMoneyIconSprite(_moneyIcon, moneyType);
        }
        else
        {
            var data = _equipModel.GetEquipZhuLingBaseDataBy(
                EquipUtil.Select_Equip_BuildSoul_Part, 1, 1);
            var moneyType = data.Cost[0][0];
            _moneyNumText.text = ModelManager.Get<BagModel>().OwnMoney(moneyType).ToString();
            MoneyUtil.GetMoneyIconSprite(_moneyIcon, moneyType);
        }
    }

    /// <summary>
    /// 添加监听事件
    /// </summary>
    private void AddListener()
    {
        // Both events redraw through UpdateGridUpdate. OnShow registers them before the soul tower
        // request, so its reply is handled.
        EventManager.Regist(EventEnum.EquipGridUpdate, UpdateGridUpdate);
        EventManager.Regist(EventEnum.OnGetSoulTowerInfo, UpdateGridUpdate);
    }

    /// <summary>
    /// 移除监听事件
    /// </summary>
    private void RemoveListener()
    {
        // Must mirror AddListener; OnHide calls it so events arriving while hidden no longer
        // redraw the panel.
        EventManager.UnRegist(EventEnum.EquipGridUpdate, UpdateGridUpdate);
        EventManager.UnRegist(EventEnum.OnGetSoulTowerInfo, UpdateGridUpdate);
    }

    /// <summary>
    /// 更新材料显示
    /// </summary>
    private void UpdateMat(object obj = null)
    {
        // Nothing is written when no current entry is loaded.
        if (_equipZhuLingBaseData != null)
        {
            _curLevelText.text = _equipZhuLingBaseData.Level.ToString();
            // RateClient is a fraction shown as a percentage: 0.25 becomes 25%.
            _curAttrPerText.text = (_equipZhuLingBaseData.RateClient * 100f).ToString() + "%";

            // The next entry comes from NextId. None means max level, and both next fields then
            // show dashes.
            var nextLevelData = _equipModel.GetEquipZhuLingBaseDataById(_equipZhuLingBaseData.NextId);
            if (nextLevelData != null)
            {
                _nextLevelText.text = nextLevelData.Level.ToString();
                _nextAttrPerText.text = (nextLevelData.RateClient * 100f).ToString() + "%";

                // The cost shown is the next entry's first pair: its currency icon and amount.
                MoneyUtil.GetMoneyIconSprite(_costMoneyIcon, nextLevelData.Cost[0][0]);
                _costText.text = $"{nextLevelData.Cost[0][1]}";
            }
            else
            {
                _nextLevelText.text = "--";
                _nextAttrPerText.text = "--";
            }
        }
    }

    #region 界面显示切换

    /// <summary>
    /// Kept per panel instance, so soul tower info is requested only on this panel's first OnShow.
    /// </summary>
    private bool _requestBuildSoulFlag = true;

    protected override void OnShow()
    {
        // Listeners go on before RefreshList and the request, so the OnGetSoulTowerInfo reply
        // redraws through UpdateGridUpdate.
        AddListener();
        RefreshList();
        UpdateMoney(null);

        if (_requestBuildSoulFlag)
        {
            _requestBuildSoulFlag = false;
            ModelManager.Get<IronSmithSoulTowerModel>().RequestSoulTowerInfo();
        }
    }

    // 将数据刷新到界面
    private void UpdateView()
    {
        // Loads the selected part's ZhuLing state and chooses which panels show. The next entry it
        // stores decides what the ZhuLing button does and whether it reports max level.
        if (_buildSoulEquipPartItem != null && _buildSoulEquipPartItem.GetDynamicData() != null)
        {
            var attrs = _equipModel.GetEquipZhuLingRankAttrList(_buildSoulEquipPartItem.EquipPartIndex);
            _attributeScrollView.SetDatas(attrs.Cast<object>().ToList(), false);

            _targetCell.SetSlot(_buildSoulEquipPartItem.GetDynamicData(), _buildSoulEquipPartItem.EquipPartIndex, 3);
            var strengCellData = EquipUtil.GetEquipGridInfo(_buildSoulEquipPartItem.EquipPartIndex);

            if (strengCellData != null)
            {
                // A zhuling_id of 0 means not activated. A nonzero id with no config entry also
                // takes the else branch below.
                _equipZhuLingId = (int)strengCellData.zhuling_id;
                _equipZhuLingBaseData = _equipModel.GetEquipZhuLingBaseDataById(_equipZhuLingId);
                if (_equipZhuLingBaseData != null)
                {
                    var rankMaxLevel = _equipModel.GetEquipZhuLingMaxLevelBy(_buildSoulEquipPartItem.EquipPartIndex,
                        _equipZhuLingBaseData.Rank);
                    // Fill is progress within the rank: level 3 with a rank max of 10 gives 0.3.
                    var fill = 1f * _equipZhuLingBaseData.Level / rankMaxLevel;
                    _ringImage.fillAmount = fill;
                    _ringImage.SetActive(true);
                    _rankImage.SetActive(true);
                    _levelText.text = string.Format("(Lv.{0})", _equipZhuLingBaseData.Level);
                    UGUITools.SetImageSprite(_rankImage, "ui/equip", _equipZhuLingBaseData.RankPic);
                    // Shows the levels left before rank-up and is hidden when none remain, e.g. at
                    // level 10 of 10.
                    _wishText.text = $"再升{rankMaxLevel - _equipZhuLingBaseData.Level}级后可升阶，获得额外特殊属性!";
                    _wishText.gameObject.SetActiveExt(rankMaxLevel - _equipZhuLingBaseData.Level > 0);
                    _noEquipPanel.SetActiveExt(false);
                    _attributePanel.SetActiveExt(true);
                    // Null at the final entry, which makes the ZhuLing click report max level.
                    _equipZhuLingNextData = _equipModel.GetEquipZhuLingBaseDataById(_equipZhuLingBaseData.NextId);
                }
                else
                {
                    _ringImage.SetActive(false);
                    _rankImage.SetActive(false);
                    _levelText.text = string.Empty;
                    if (_equipZhuLingId == 0)
                    {
                        _noEquipPanel.SetActiveExt(true);
                        _attributePanel.SetActiveExt(false);
                    }

                    // Without a current entry the next target is the part's (1, 1) entry, so the
                    // first click checks that entry's condition and cost.
                    _equipZhuLingNextData = _equipModel.GetEquipZhuLingBaseDataBy(_buildSoulEquipPartItem.EquipPartIndex,
                        1, 1);
                }
            }

            // The preview shows only when grid info exists and zhuling_id is nonzero.
            _prePanel.SetActiveExt(strengCellData != null && strengCellData.zhuling_id != 0);
        }
        else
        {
            // No worn equipment: the slot is drawn empty and the panel switches to the
            // no-equipment view.
            _targetCell.SetSlot(null, _buildSoulEquipPartItem.EquipPartIndex, 3);
            _levelText.text = string.Empty;
            _prePanel.SetActiveExt(false);
            _ringImage.SetActive(false);
            _rankImage.SetActive(false);
            _levelText.text = string.Empty;
            _noEquipPanel.SetActiveExt(true);
            _attributePanel.SetActiveExt(false);
        }

        // Both branches end by refreshing the buttons and the money header, which read the fields
        // set above.
        UpdateOperate();
        UpdateMoney(null);
    }


    private void UpdateOperate()
    {
        // Red dots are cleared first, so a missing selection leaves both off.
        _zhuLingRedDot.SetActiveExt(false);
        _duanHunRedDot.SetActiveExt(false);
        if (_buildSoulEquipPartItem == null)
            return;
        _zhuLingRedDot.SetActiveExt(_equipModel.IsCanBuildSoul(_buildSoulEquipPartItem.EquipPartIndex));
        _duanHunRedDot.SetActiveExt(_equipModel.IsCanRefineSoul(_buildSoulEquipPartItem.EquipPartIndex));
        // Without a current entry, rank 1 and level 1 are used. At level 10 with a rank max of 10,
        // the button gets the rank-up label instead of the ZhuLing one.
        var maxLevel = _equipModel.GetEquipZhuLingMaxLevelBy(_buildSoulEquipPartItem.EquipPartIndex,
            _equipZhuLingBaseData != null ? _equipZhuLingBaseData.Rank : 1);
        var oldText = (_equipZhuLingBaseData != null ? _equipZhuLingBaseData.Level : 1) ==
                      maxLevel
            ? "升阶"
            : "筑灵";
        _zhuLingBtnText.text = oldText;
        // Not activated or not worn: DuanHun is grayed. ZhuLing is grayed unless equipment is worn
        // and the condition for the next entry's NextId holds, and it shows the activate label
        // when worn.
        if (_equipZhuLingId == 0 || _buildSoulEquipPartItem.GetDynamicData() == null)
        {
            _zhuLingBtn.SetGray(_equipZhuLingId != 0 || _buildSoulEquipPartItem.GetDynamicData() == null ||
                                !_equipModel.IsBuildSoulAttachCondition(_equipZhuLingNextData.NextId));
            _zhuLingBtnText.text = _equipZhuLingId == 0 && _buildSoulEquipPartItem.GetDynamicData() != null
                ? "激活"
                : oldText;
            _duanHunBtn.SetGray(true);
        }
        else
        {
            _zhuLingBtnText.text = _equipZhuLingId == 0 ? "激活" : oldText;
            // Activated and worn: DuanHun is enabled. ZhuLing is grayed at max level (no next
            // entry) or when the condition for the next entry's NextId fails.
            _zhuLingBtn.SetGray(_equipZhuLingNextData == null ||
                                !_equipModel.IsBuildSoulAttachCondition(_equipZhuLingNextData.NextId));
            _duanHunBtn.SetGray(false);
        }


        var attrType = _equipModel.GetAttrTypeByEquipPart(_buildSoulEquipPartItem.EquipPartIndex);
        // Titles are parsed once from config entry 738 and cached. Each row pairs an attribute
        // type string in column 0 with a label in column 1.
        if (_duanHunTitles.Count == 0)
        {
            var duanHunConfigConstconfig = ConfigManager.GetConfig<ConfigConstconfig>(738);
            _duanHunTitles = StringUtil.FormatStr22DList(duanHunConfigConstconfig.ConstList);
        }

        // The first row whose type matches the part's attribute type sets the DuanHun label; with
        // no match, the label keeps its previous text.
        for (var i = 0; i < _duanHunTitles.Count; i++)
        {
            if (_duanHunTitles[i][0].Equals(attrType.ToString()))
            {
                _duanHunBtnText.text = _duanHunTitles[i][1];
                break;
            }
        }
    }

    /// <summary>
    /// 界面隐藏时调用
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        RemoveListener();
    }

    public override void OnDispose()
    {
        base.OnDispose();
        // Both scroll views were created in InitView and are disposed here with the panel.
        _equipPartScrollView.Dispose();
        _attributeScrollView.Dispose();
    }

    #endregion

    #region 界面变量

    private GameObject _leftPanel;
    private GameObject _equipPartScrollRoot;
    private GameObject _equipPartTemplateGo;
    private UIScrollView _equipPartScrollView;

    /// <summary>
    /// The currently selected row; null until a row is clicked.
    /// </summary>
    private BuildSoul_EquipPartItem _buildSoulEquipPartItem;

    private Button _btnInfo;

    private GameObject _rightPanel;
    private GameObject _attributePanel;

    private GameObject _noEquipPanel;
    private GameObject _attributeScrollRoot;
    private GameObject _attributeTemplateGo;
    private UIScrollView _attributeScrollView;

    private Button _zhuLingBtn;
    private Text _zhuLingBtnText;
    private GameObject _zhuLingRedDot;

    private Button _duanHunBtn;
    private Text _duanHunBtnText;
    private GameObject _duanHunRedDot;

    private GameObject _targetPanel;
    private ItemCell _targetCell;
    private Text _levelText;
    private Image _rankImage;
    private Image _ringImage;

    private GameObject _prePanel;
    private Text _costText;
    private Image _costMoneyIcon;
    private Text _curLevelText;
    private Text _nextLevelText;
    private Text _curAttrPerText;
    private Text _nextAttrPerText;
    private Text _wishText;

    private Image _moneyIcon;
    private Text _moneyNumText;

    private EquipControl _equipControl;
    private EquipModel _equipModel;
    private BagModel _bagModel;

    // 操作面板的数据
    private List<int> _equipPartDatas = new List<int>();
    /// <summary>
    /// zhuling_id from the part's grid info; 0 means not activated.
    /// </summary>
    private int _equipZhuLingId;
    /// <summary>
    /// Config entry for the current ZhuLing level, or null when none is found.
    /// </summary>
    private ConfigEquipzhuling _equipZhuLingBaseData;
    /// <summary>
    /// The entry the next ZhuLing click upgrades to; null at max level.
    /// </summary>
    private ConfigEquipzhuling _equipZhuLingNextData;

    /// <summary>
    /// Filled lazily by UpdateOperate the first time it finds the list empty.
    /// </summary>
    private List<List<string>> _duanHunTitles = new List<List<string>>();

    public EquipBuildSoulPanel(GameObject go) : base(go)
    {
    }

    #endregion
}
