/*
 * Shows a confirmation popup listing what an equipment item returns when it is broken down, then
 * sends the breakdown request for a given slot. The caller passes the equipment id and slot
 * through SetParam. OnShow then calls Refresh, which reads the compose config found for that id
 * and fills a horizontal scroll view with [itemId, count] pairs. The confirm button checks whether
 * the id is ordinary equipment or god-mark equipment and calls a different request for each,
 * passing only the slot. Hiding resets the stored id to 0, so GetEquipId returns 0 while the popup
 * is closed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

public class WndDestoryEquip : WndBase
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
        // The template row is deactivated so it does not show as a row of its own; the scroll view
        // is handed it along with the scroll root.
        _scrollView = new UIScrollView(_scrollRoot,  _templateGo, "DestoryEquip_Reward_item", 400, 106);
        _scrollView.SetDir(UIScrollViewScrollType.Horizontal);

        _cancelBtn = GetComponent<Button>("cancelBtn");
        _cancelBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });

        _sureBtn = GetComponent<Button>("sureBtn");
        _sureBtn.onClick.AddListener(() =>
        {
            // The equipment kind picks the request. Ordinary equipment goes through EquipControl
            // with the slot cast to uint, and god-mark equipment goes through GodMarkModel with
            // the int slot. Any other kind sends nothing, but the popup still closes.
            if (ItemUtil.CheckIsEquip(_equipId, ItemEnum.Equip))
            {
                _equipControl.RequestDismantilingGodEquip((uint)_slot);
            }
            else if (ItemUtil.CheckIsEquip(_equipId, ItemEnum.GodMarkEquip))
            {
                ModelManager.Get<GodMarkModel>().RequestSplitShenyin(_slot);
            }
            IsVisible = false;
        });
    }

    void OnSelectRewardItem(object obj)
    {

    }
    void Refresh()
    {
        var config = EquipComposeUtil.GetComposeBaseDataBySuccessId(_equipId);
        if (config != null)
        {
            // Each entry is a two-element list of [itemId, count]. ExtraCost rows are read at
            // indexes 0 and 1, so every row needs at least two values.
            var fragmentList = new List<List<int>>(); //先放碎片id、碎片count    神印：config.ReturnEquipList表中神印id、一枚碎片
            for (int i = 0; i < config.ExtraCost.Count; i++) //装备解构返回碎片：返回数量是返回数量
            {
                var fragement = new List<int>();
                fragement.Add(config.ExtraCost[i][0]);
                fragement.Add(config.ExtraCost[i][1]);
                fragmentList.Add(fragement);
            }

            //装备解构返回3个强化石
            if (ItemUtil.CheckIsEquip(_equipId, ItemEnum.Equip))
            {
                // Three separate entries with count 1 are added rather than one entry with count
                // 3, so the scroll view receives three entries.
                fragmentList.Add(new List<int> { 2242055, 1});
                fragmentList.Add(new List<int> { 2242055, 1 });
                fragmentList.Add(new List<int> { 2242055, 1 });
            }
            else if (ItemUtil.CheckIsEquip(_equipId,ItemEnum.GodMarkEquip))
            {
                if (config.ReturnEquipList != null)
                {
                    for (int i = 0; i < config.ReturnEquipList.Count; i++) //神印分解返回神印
                    {
                        fragmentList.Add(new List<int> { config.ReturnEquipList[i], 1});
                    }
                }
            }

            // When nothing is returned, one null entry is still passed, so the scroll view is set
            // with a single null entry instead of an empty list.
            if (fragmentList.Count > 0)
            {
                _scrollView.SetDatas(fragmentList.Cast<object>().ToList(), false,false);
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
        // paramlist[0] must be the boxed int equipment id and paramlist[1] the boxed int slot.
        // Unboxing any other type throws InvalidCastException.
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
        // Only the id is cleared; the slot keeps its last value until the next SetParam.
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
