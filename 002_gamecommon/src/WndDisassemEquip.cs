/*
 * Shows a confirmation popup listing the items and equipment returned by disassembling an
 * equipment item, and sends the disassemble request when the player confirms.
 * DisassemEquip_Reward_item fills one row of the horizontal scroll view from a [templateId, count]
 * list through a TemplateItemCell. The window receives the equipment id and slot through SetParam.
 * OnShow rebuilds the row data from the disassemble config keyed by that id, and the confirm
 * button sends both values and closes. Hiding resets the id to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

public class DisassemEquip_Reward_item : UIScrollItem
{
    protected TemplateItemCell _cell;
    protected ItemInfo _dynamicData;
    protected GameObject _descGo;

    public DisassemEquip_Reward_item(GameObject go) : base(go)
    {
        // The row's item cell is found under the row root. The description text is hidden here and
        // hidden again in every SetData.
        var cell = Search(_root, "CommonItemCell");
        _cell = new TemplateItemCell();
        _cell.go = cell;

        _descGo = Search(_root, "Text");
        Util.SetActiveExt(_descGo, false);
    }

    public override void SetData(object data)
    {
        base.SetData(data);
        //data中存的是该装备可能获得的碎片列表:id、count
        var list = data as List<int>;
        // data must be a List<int> with at least two values: index 0 is the template id and index
        // 1 is the count. Opacity and the click listener are reset on each call.
        _cell.templateId = list[0];
        _cell.count = list[1];
        _cell.alpha = 1;
        Util.SetActiveExt(_descGo, false);
        _cell.listener.enable = true;
    }

    public override void Dispose()
    {
        _cell.Dispose();
    }
}

public class WndDisassemEquip : WndBase
{
    Button _closeBtn;

    GameObject _scrollRoot;
    GameObject _templateGo;
    UIScrollView _scrollView;

    Button _cancelBtn;
    Button _sureBtn;

    EquipControl _equipControl;

    int _equipId;
    int _slot;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;
        _equipControl = ControlManager.Get<EquipControl>();
    }

    protected override void InitUI()
    {
        _closeBtn = GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });

        _scrollRoot = UGUITools.Find(_go, "scroll");
        _templateGo = UGUITools.Find(_go, "scroll/item");
        _templateGo.SetActive(false);
        _scrollView = new UIScrollView(_scrollRoot,  _templateGo, "DisassemEquip_Reward_item", 400, 106);
        _scrollView.SetDir(UIScrollViewScrollType.Horizontal);

        _cancelBtn = GetComponent<Button>("cancelBtn");
        _cancelBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });

        _sureBtn = GetComponent<Button>("sureBtn");
        _sureBtn.onClick.AddListener(() =>
        {
            // Both the equipment id and the slot are sent as uint. The popup closes right after
            // sending the request, without waiting for a reply.
            _equipControl.RequestDisassEquip((uint)_equipId,(uint)_slot);
            IsVisible = false;
        });
    }

    void OnSelectRewardItem(object obj)
    {

    }
    void Refresh()
    {
        // The config is looked up directly by equipment id. If no config exists, SetDatas is not
        // called and the scroll view keeps the data it had before.
        var config = ConfigManager.GetConfig<ConfigEquipdisassemble>(_equipId);
        if (config != null)
        {
            var fragmentList = new List<List<int>>();
            for (int i = 0; i < config.ReturnItemList.Count; i++)
            {
                // Entries in ReturnItemList and ReturnEquipList are already [id, count] lists and
                // are added unchanged. Items come first and equipment second, which sets the row
                // order.
                fragmentList.Add(config.ReturnItemList[i]);
            }
            for (int i = 0; i < config.ReturnEquipList.Count; i++)
            {
                fragmentList.Add(config.ReturnEquipList[i]);
            }
            if (fragmentList.Count > 0)
            {
                _scrollView.SetDatas(fragmentList.Cast<object>().ToList(), false, false);
            }
            else
            {
                fragmentList.Add(null);
                _scrollView.SetDatas(fragmentList.Cast<object>().ToList(), false, false);
            }
        }
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        // As with the id, both values must be boxed ints, or unboxing throws InvalidCastException.
        _equipId = (int)paramlist[0];
        _slot = (int)paramlist[1];
    }

    protected override void OnShow()
    {
        Refresh();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _equipId = 0;
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    public override void Dispose()
    {
        base.Dispose();
        _scrollView.Dispose();
    }

    public int GetEquipId()
    {
        return _equipId;
    }
}
