/*
 * Runs a material picker for equipment composition. EquipOperate_item rows show ItemEquipInfo
 * entries and EquipOperate_itemEx rows show RuneItemInfo entries, each in its own scroll view.
 * SetParam stores the mode and either a compose config or an id list. OnShow calls Refresh, which
 * fills one scroll view with candidates that have not been selected yet. Clicking a row records
 * the choice in EquipComposeUtil, sends a selection event and closes the window, so Refresh must
 * use the same uid-or-slot key as the click handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

public class EquipOperate_item : UIScrollItem
{
    private ItemCell             _cell;
    private Text                 _nameText;
    private ItemEquipInfo        _dynamicInfo;
    public EquipOperate_item(GameObject go) : base(go)
    {
        // Binds the item cell and name label found under the row root.
        GameObject cellGo = Search(_root, "CommonItemCell");
        _cell = new ItemCell();
        _cell.go = cellGo;
        _nameText = this.Search<Text>(_root, "name");
    }

    public override void SetData(object data)
    {
        base.SetData(data);
        // Data must be an ItemEquipInfo, since its template and slot are read next.
        _dynamicInfo = data as ItemEquipInfo;
        _nameText.text = _dynamicInfo.template.ItemName;
        // Star equipment uses the STAR_MAT cell size; everything else uses the BAG size.
        if (_dynamicInfo.starEquipInfo != null)
            _cell.SetSlot(_dynamicInfo, _dynamicInfo.slot, (int)ITEM_SIZE_TYPE.STAR_MAT, true);
        else
            _cell.SetSlot(_dynamicInfo, _dynamicInfo.slot, (int)ITEM_SIZE_TYPE.BAG, true);
    }

    public ItemEquipInfo GetDynamicData()
    {
        return _dynamicInfo;
    }

    public override void Dispose()
    {
        
    }

}

public class EquipOperate_itemEx : UIScrollItem
{
    /// <summary>
    /// Rune rows show the item by template id through TemplateItemCell, not by an owned instance.
    /// </summary>
    private TemplateItemCell    _cell;
    private Text                _nameText;
    private RuneItemInfo        _dynamicInfo;
    public EquipOperate_itemEx(GameObject go) : base(go)
    {
        GameObject cellGo = Search(_root, "CommonItemCell");
        _cell = new TemplateItemCell();
        _cell.go = cellGo;
        _nameText = this.Search<Text>(_root, "name");
    }

    public override void SetData(object data)
    {
        base.SetData(data);
        _dynamicInfo = data as RuneItemInfo;
        _nameText.text = _dynamicInfo.runeCfg.Name;
        _cell.templateId = _dynamicInfo.runeCfg.ItemId;
    }

    public RuneItemInfo GetDynamicData()
    {
        return _dynamicInfo;
    }

    public override void Dispose()
    {

    }

}

//装备合成二级界面 --材料选择
public class WndEquipOperate : WndBase
{
    /// <summary>
    /// Id list used in Extra mode; SetParam replaces it.
    /// </summary>
    private List<int>           _equipList = new List<int>();
    private Button              _closeBtn;

    private GameObject          _scrollRoot;
    private GameObject          _templateGo;
    /// <summary>
    /// The equipment-row list. Refresh leaves either this view or _scrollView2 visible, never both.
    /// </summary>
    private UIScrollView        _scrollView;

    private GameObject          _scrollRoot2;
    private GameObject          _templateGo2;
    /// <summary>
    /// The rune-row list, shown only for CharmsCompose in Main mode.
    /// </summary>
    private UIScrollView        _scrollView2;

    private GameObject          _tipGo;
    private EquipControl        _equipControl;

    private int                 _dataType;// 1装备合成 2辅料选择
    /// <summary>
    /// Read only in Main mode. Its Type chooses both the source query in Refresh and the
    /// uid-or-slot key used on click.
    /// </summary>
    private ConfigEquipcompose  _equipComposeBaseData = null;  // 合成界面数据

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;
        _equipControl = ControlManager.Get<EquipControl>();
    }

    protected override void InitUI()
    {
        _closeBtn = this.GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });
        _scrollRoot = UGUITools.Find(_go, "scroll");
        _templateGo = UGUITools.Find(_go, "scroll/item");
        _templateGo.SetActive(false);
        // The row class is passed by type name. The click callback receives the row object, and
        // the handlers cast it back.
        _scrollView = new UIScrollView(_scrollRoot, _templateGo, typeof(EquipOperate_item).ToString(), 280, 315);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        _scrollView.SetItemClickCallBack(OnSelectEquipItem);

        _scrollRoot2 = UGUITools.Find(_go, "scroll2");
        _templateGo2 = UGUITools.Find(_go, "scroll2/item");
        _scrollView2 = new UIScrollView(_scrollRoot2, _templateGo2, typeof(EquipOperate_itemEx).ToString(), 280, 315);
        _scrollView2.SetDir(UIScrollViewScrollType.Vertical);
        _scrollView2.SetItemClickCallBack(OnSelectEquipItemEx);

        _tipGo = UGUITools.Find(_go, "tip");
        // The empty-list tip stays hidden until Refresh finds no candidates.
        Util.SetActiveExt(_tipGo, false);
    }

    // 辅料选择
    private void OnSelectEquipItem(object obj)
    {
        EquipOperate_item item = obj as EquipOperate_item;
        ItemEquipInfo info = item.GetDynamicData();
        if (_dataType == (int)ComposeMaterialParam.Main)
        {
            // The key must match the one Refresh filters on for the same type: uid for BigDipper,
            // slot for the rest. With any other key, chosen items would keep showing as
            // candidates.
            if(_equipComposeBaseData != null && _equipComposeBaseData.Type == EquipComposeUtil.ComposeType_BigDipper)
            {
                // 北斗的装备材料和子材料必须以uid为标识，以slot的话会导致底下选中的材料重复
                EquipComposeUtil.SelectEquipMat(info.uid);
            }
            else if (_equipComposeBaseData != null && _equipComposeBaseData.Type == EquipComposeUtil.ComposeType_HolyEquip)
            {
                EquipComposeUtil.SelectEquipMat(info.slot);
            }
            else
            {
                EquipComposeUtil.SelectEquipMat(info.slot);
            }
            // Listeners are told with a null payload. The window closes after any click, whatever
            // the mode.
            EventManager.Send(EventEnum.OnEquipComposeSelectEquipMat, null);
        }
        else if (_dataType == (int)ComposeMaterialParam.Extra)
        {
            // Extra choices are keyed by slot, matching the Extra filter in Refresh.
            EquipComposeUtil.SelectExtraEquipMat(info.slot);
            EventManager.Send(EventEnum.OnEquipComposeSelectExtraEquipMat, null);
        }

        IsVisible = false;
    }

    private void OnSelectEquipItemEx(object obj)
    {
        EquipOperate_itemEx item = obj as EquipOperate_itemEx;
        RuneItemInfo info = item.GetDynamicData();
        if (_dataType == (int)ComposeMaterialParam.Main)
        {
            // In Main mode a rune is recorded by uid only for CharmsCompose. For other types the
            // event is sent with nothing recorded.
            if (_equipComposeBaseData != null && _equipComposeBaseData.Type == EquipComposeUtil.ComposeType_CharmsCompose)
            {
                EquipComposeUtil.SelectEquipMat(info.uid);
            }
            EventManager.Send(EventEnum.OnEquipComposeSelectEquipMat, null);
        }
        else if (_dataType == (int)ComposeMaterialParam.Extra)
        {
            EquipComposeUtil.SelectExtraEquipMat(info.uid);
            EventManager.Send(EventEnum.OnEquipComposeSelectExtraEquipMat, null);
        }

        IsVisible = false;
    }

    private void Refresh()
    {
        #region 界面赋值

        // 装备合成
        Util.SetActiveExt(_scrollRoot, true);
        // By default the equipment list is shown and the rune list hidden; the CharmsCompose
        // branch swaps them before returning.
        Util.SetActiveExt(_scrollRoot2, false);
        if (_dataType == (int)ComposeMaterialParam.Main && _equipComposeBaseData != null)
        {
            if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_CharmsCompose)
            {
                List<RuneItemInfo> itemList = EquipComposeUtil.GetCharmsEquipsBy(_equipComposeBaseData.Quality, _equipComposeBaseData.MaterialPart);
                // Excludes uids already chosen. For example, candidates 11, 12 and 13 with 12
                // selected show 11 and 13; if all three are selected, the tip appears.
                List<RuneItemInfo> list = itemList.FindAll(T => !EquipComposeUtil.GetCurSelectEquipMatList().Contains(T.uid));
                _scrollView2.SetDatas(list.Cast<object>().ToList<object>());
                Util.SetActiveExt(_tipGo, list.Count <= 0);

                Util.SetActiveExt(_scrollRoot, false);
                Util.SetActiveExt(_scrollRoot2, true);
                return;
            }
            List<ItemEquipInfo> equipList = null;
            List<ItemEquipInfo> filterList = null;
            if(_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_BigDipper)
            {
                // Each compose type has its own query. Only the fallback GetPackEquipsBy also
                // filters by Rank.
                equipList = EquipComposeUtil.GetStarsEquipsBy(_equipComposeBaseData.Career, _equipComposeBaseData.Sex, _equipComposeBaseData.Star,
                                                                _equipComposeBaseData.Quality, _equipComposeBaseData.MaterialPart, _equipComposeBaseData.Bind);
                filterList = equipList.FindAll(T => !EquipComposeUtil.GetCurSelectEquipMatList().Contains(T.uid));
            }
            else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_HolyEquip)
            {
                equipList = EquipComposeUtil.GetHolyEquipsBy(_equipComposeBaseData.Career, _equipComposeBaseData.Sex, _equipComposeBaseData.Star,
                                                                _equipComposeBaseData.Quality, _equipComposeBaseData.MaterialPart, _equipComposeBaseData.Bind);
                filterList = equipList.FindAll(T => !EquipComposeUtil.GetCurSelectEquipMatList().Contains(T.slot));
            }
            else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_GodMarkCompose)
            {
                equipList = EquipComposeUtil.GetGodMarkEquipsBy(_equipComposeBaseData.Career, _equipComposeBaseData.Sex, _equipComposeBaseData.Star,
                                                                _equipComposeBaseData.Quality, _equipComposeBaseData.MaterialPart, _equipComposeBaseData.Bind);
                filterList = equipList.FindAll(T => !EquipComposeUtil.GetCurSelectEquipMatList().Contains(T.slot));
            }
            else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_PetEquip)
            {
                equipList = EquipComposeUtil.GetPetEquipsBy(_equipComposeBaseData.Career, _equipComposeBaseData.Sex, _equipComposeBaseData.Star,
                                                                _equipComposeBaseData.Quality, _equipComposeBaseData.MaterialPart, _equipComposeBaseData.Bind);
                filterList = equipList.FindAll(T => !EquipComposeUtil.GetCurSelectEquipMatList().Contains(T.slot));
            }
            else if (_equipComposeBaseData.Type == EquipComposeUtil.ComposeType_MountEquip)
            {
                equipList = EquipComposeUtil.GetMountEquipsBy(_equipComposeBaseData.Career, _equipComposeBaseData.Sex, _equipComposeBaseData.Star,
                                                                _equipComposeBaseData.Quality, _equipComposeBaseData.MaterialPart, _equipComposeBaseData.Bind);
                filterList = equipList.FindAll(T => !EquipComposeUtil.GetCurSelectEquipMatList().Contains(T.slot));
            }
            else
            {
                // Fallback for any other compose type.
                equipList = EquipComposeUtil.GetPackEquipsBy(_equipComposeBaseData.Career, _equipComposeBaseData.Sex, _equipComposeBaseData.Rank, _equipComposeBaseData.Star,
                                                                _equipComposeBaseData.Quality, _equipComposeBaseData.MaterialPart, _equipComposeBaseData.Bind);
                filterList = equipList.FindAll(T => !EquipComposeUtil.GetCurSelectEquipMatList().Contains(T.slot));
            }
            if (equipList == null)
            {
                return;
            }
            _scrollView.SetDatas(filterList.Cast<object>().ToList<object>());
            Util.SetActiveExt(_tipGo, filterList.Count <= 0);
        }
        else
        {
            // Reached in Extra mode and also in Main mode without a config. Candidates come from
            // _equipList and are filtered against the Extra selection by slot.
            List<ItemEquipInfo> equipList = EquipComposeUtil.GetPackEquipsBy(_equipList);
            List<ItemEquipInfo> filterList = equipList.FindAll(T => !EquipComposeUtil.GetCurSelectExtraEquipMatList().Contains(T.slot));
            _scrollView.SetDatas(filterList.Cast<object>().ToList<object>());
            Util.SetActiveExt(_tipGo, filterList.Count <= 0);
        }

        #endregion
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        // paramlist[0] must be a boxed int, and the meaning of paramlist[1] depends on the mode.
        _dataType = (int)paramlist[0];

        if (_dataType == (int)ComposeMaterialParam.Main)
        {
            _equipComposeBaseData = (ConfigEquipcompose)paramlist[1];
        }
        else if (_dataType == (int)ComposeMaterialParam.Extra)
        {
            // An argument that is not a List<int> becomes null here.
            _equipList = paramlist[1] as List<int>;
        }
    }

    protected override void OnShow()
    {
        // Rebuilds the lists on every show so they reflect the current selections.
        Refresh();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    public override void Dispose()
    {
        base.Dispose();
        // Both scroll views are disposed after the base teardown.
        _scrollView.Dispose();
        _scrollView2.Dispose();
    }
}
