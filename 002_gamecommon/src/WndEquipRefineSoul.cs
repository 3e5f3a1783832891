/*
 * Window for raising the refine-soul level of one equipment slot. SetParam stores the slot index.
 * OnShow registers for grid and money events and calls Refresh, which picks the title by attribute
 * type from constant config 738, then loads the current ConfigEquipduanhun row through the grid's
 * duanhun_id and the next row at ID + 1. The upgrade button checks those cached rows and the cost
 * count, then sends the request. Later EquipGridUpdate events re-run Refresh. OnHide removes the
 * listeners and the effect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class WndEquipRefineSoul : WndBase
{
    Button _closeBtn;
    Text _titleText;

    GameObject _contentPanel;
    GameObject _nextAttributePanel;
    Text _levelText;
    Text _costText;
    Image _costMoneyIcon;
    Image _moneyIcon;
    Text _moneyNumText;
    Image _typeImage;

    Button _duanHunBtn;
    EquipControl _equipControl;
    EquipModel _equipModel;
    /// <summary>
    /// Each list holds three widget wrappers (item1 to item3) built in InitUI; Refresh shows at
    /// most three attributes per level.
    /// </summary>
    List<EquipRefineSoul_AttrItem> _curAttrList = new List<EquipRefineSoul_AttrItem>();
    List<EquipRefineSoul_AttrItem> _nextAttrList = new List<EquipRefineSoul_AttrItem>();

    /// <summary>
    /// Filled lazily from constant config 738 on the first Refresh. Each entry is read as
    /// [attribute type as a string, title text].
    /// </summary>
    List<List<string>> _titleList = new List<List<string>>();
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;
        _equipControl = ControlManager.Get<EquipControl>();
        _equipModel = ModelManager.Get<EquipModel>();

    }

    protected override void InitUI()
    {
        _closeBtn = GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(() => { IsVisible = false; });
        _titleText = UGUITools.GetComponent<Text>(_go, "bg/mainBg/titleBg/titleText");

        _contentPanel = UGUITools.Find(_go, "contentPanel");
        _nextAttributePanel = UGUITools.Find(_contentPanel, "nextAttrPanel");
        _levelText = UGUITools.GetComponent<Text>(_contentPanel, "level");
        _costText = UGUITools.GetComponent<Text>(_contentPanel, "cost/money");
        _costMoneyIcon = UGUITools.GetComponent<Image>(_contentPanel, "cost/moneyIcon");
        _moneyIcon = UGUITools.GetComponent<Image>(_contentPanel, "money/moneyIcon");
        _moneyNumText = UGUITools.GetComponent<Text>(_contentPanel, "money/money");
        _typeImage = UGUITools.GetComponent<Image>(_contentPanel, "typeImg");
        for (int i = 0; i < 3; i++)
        {
            GameObject go = UGUITools.Find(_contentPanel, string.Format("curAttrPanel/item{0}", (i + 1)));
            EquipRefineSoul_AttrItem attrItem = new EquipRefineSoul_AttrItem(go);
            _curAttrList.Add(attrItem);
        }
        for (int i = 0; i < 3; i++)
        {
            GameObject go = UGUITools.Find(_contentPanel, string.Format("nextAttrPanel/item{0}", (i + 1)));
            EquipRefineSoul_AttrItem attrItem = new EquipRefineSoul_AttrItem(go);
            _nextAttrList.Add(attrItem);
        }

        _duanHunBtn = UGUITools.GetComponent<Button>(_contentPanel, "duanHuanBtn");
        _duanHunBtn.onClick.AddListener(() =>
        {
            // The guards run in order against the rows cached by the last Refresh: no current row,
            // then no next row, then an unmet unlock condition for the next row, then too little
            // of the cost item.
            if (_baseData == null)
            {
                QuickTips.ShowMsg("数据异常");
                return;
            }
            if (_nextData == null)
            {
                QuickTips.ShowMsg("已满级");
                return;
            }
            if (!_equipModel.IsRefineSoulAttachCondition(_nextData.ID))
            {
                QuickTips.ShowMsg("解锁条件不满足");
                return;
            }

            // Only the first cost entry is checked, read as [item id, amount]. For example, a cost
            // of 50 with 30 owned shows the shortage tip and sends nothing.
            int ownCount = BagModel.NumOwn(_nextData.Cost[0][0], true, 0);
            int needCount = _nextData.Cost[0][1];
            if (ownCount < needCount)
            {
                // The name shown in the shortage message comes from the item config of the cost
                // id, whichever item table (money or other) holds it.
                ConfigItemBase itemConfig = ConfigManager.GetConfig<ConfigItemBase>(_nextData.Cost[0][0]);
                QuickTips.ShowMsg(string.Format("{0}不足", itemConfig.ItemName));
                return;
            }

            // Nothing is redrawn here; the view only changes when EquipGridUpdate triggers
            // Refresh.
            _equipControl.RequestDuanHunUpgradeLvl((uint)_equipPart);
        });
    }
    /// <summary>
    /// Rebuilds the whole view from the model. It also serves as the EquipGridUpdate handler, which
    /// ignores the event argument.
    /// </summary>
    void Refresh(object obj = null)
    {
        int attrType = _equipModel.GetAttrTypeByEquipPart(_equipPart);
        if (_titleList.Count == 0)
        {
            ConfigConstconfig configTitle = ConfigManager.GetConfig<ConfigConstconfig>(738);
            _titleList = StringUtil.FormatStr22DList(configTitle.ConstList, null);
        }
        for (int i = 0; i < _titleList.Count; i++)
        {
            // The attribute type is matched as a string against the first column. If nothing
            // matches, the title keeps its previous text.
            if (_titleList[i][0].Equals(attrType.ToString()))
            {
                _titleText.text = _titleList[i][1];
                break;
            }
        }

        _equipGridInfo = EquipUtil.GetEquipGridInfo(_equipPart);
        // With no grid info, nothing below runs, and _baseData and _nextData keep their values
        // from the previous refresh.
        if (_equipGridInfo != null)
        {
            // 锻魂属性
            _baseData = _equipModel.GetEquipDuanHunBaseDataById((int)_equipGridInfo.duanhun_id);

            if (_baseData != null)
            {
                // The icon, effect and attribute rows below all come from this current-level row.
                _levelText.text = _baseData.Level.ToString();

                UGUITools.SetImageSprite(_typeImage, "ui/equip", _baseData.PicName);
                EffectUtil.ShowEffect<WndEquipRefineSoul>(ViewManager.Get<WndEquipRefineSoul>(), _baseData.Effect, "contentPanel/typeImg", Vector2.zero, (GameObject g) => { });

                // All rows are hidden first, so a level with fewer than three attributes leaves no
                // stale rows from an earlier level.
                _curAttrList.ForEach(t => { t.SetVisible(false); });
                for (int i = 0; i < _baseData.Attribute.Count; i++)
                {
                    if (i >= 3)
                        break;
                    _curAttrList[i].SetData(_baseData.Attribute[i][0], _baseData.Attribute[i][1]);
                    _curAttrList[i].SetVisible(true);
                }
                _nextAttrList.ForEach(t => { t.SetVisible(false); });
                // 下一等级
                _nextData = _equipModel.GetEquipDuanHunBaseDataById(_baseData.ID + 1);

                // A null next row is the top level. The next panel is hidden, the cost shows "--",
                // and the cost icon uses the current row's first cost item.
                if (_nextData != null)
                {
                    Util.SetActiveExt(_nextAttributePanel, true);
                    for (int i = 0; i < _nextData.Attribute.Count; i++)
                    {
                        if (i >= 3)
                            break;
                        _nextAttrList[i].SetData(_nextData.Attribute[i][0], _nextData.Attribute[i][1]);
                        _nextAttrList[i].SetVisible(true);
                    }
                    _costText.text = _nextData.Cost[0][1].ToString();
                    MoneyUtil.GetMoneyIconSprite(_costMoneyIcon, _nextData.Cost[0][0]);
                }
                else
                {
                    MoneyUtil.GetMoneyIconSprite(_costMoneyIcon, _baseData.Cost[0][0]);
                    Util.SetActiveExt(_nextAttributePanel, false);
                    _costText.text = "--"; ;
                }
            }
            else
            {
                // Without a current row, each attribute wrapper gets SetData(0, 0). Their
                // visibility is left as it was.
                for (int i = 0; i < 3; i++)
                {
                    _curAttrList[i].SetData(0, 0);
                }
                for (int i = 0; i < 3; i++)
                {
                    _nextAttrList[i].SetData(0, 0);
                }
                _costText.text = "--";
            }
        }

        // Runs even when grid info is missing. UpdateMoney itself does nothing while _baseData is
        // null or has no cost entries.
        UpdateMoney(null);
    }
    /// <summary>
    /// Slot index taken from the first SetParam argument; it is used for every model lookup and for
    /// the upgrade request.
    /// </summary>
    int _equipPart;
    game_common.net_msg.EquipGridData _equipGridInfo;

    ConfigEquipduanhun _baseData;
    ConfigEquipduanhun _nextData;
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        _equipPart = (int)paramlist[0];
    }
    /// <summary>
    /// Shows how much the player owns of the current row's first cost item. It is also the
    /// MoneyUpdate handler.
    /// </summary>
    void UpdateMoney(object obj)
    {
        if (_baseData != null && _baseData.Cost.Count > 0)
        {
            int moneyType = _baseData.Cost[0][0];
            _moneyNumText.text = ModelManager.Get<BagModel>().OwnMoney(moneyType).ToString();
            MoneyUtil.GetMoneyIconSprite(_moneyIcon, moneyType);
        }
    }
    void AddListener()
    {
        EventManager.Regist(EventEnum.EquipGridUpdate, Refresh);
        EventManager.Regist(EventEnum.MoneyUpdate, UpdateMoney);
    }
    void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.EquipGridUpdate, Refresh);
        EventManager.UnRegist(EventEnum.MoneyUpdate, UpdateMoney);
    }
    /// <summary>
    /// These registrations are paired with RemoveListener in OnHide, so handlers are only active
    /// while the window is shown.
    /// </summary>
    protected override void OnShow()
    {
        AddListener();
        Refresh(null);
    }
    protected override void OnHide()
    {
        base.OnHide();
        RemoveListener();
        EffectUtil.HideEffect<WndEquipRefineSoul>(ViewManager.Get<WndEquipRefineSoul>());
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
