/*
 * Window listing the stones, or tattoo items depending on system type, that can go into one hole
 * of an equipment slot. SetParam supplies the system type, equip part, hole index and an optional
 * operation type. OnShow calls Refresh, which lists pack stones for the part (operation 1) or
 * higher-level stones of the same kind as the stone already in the hole (operation 2). An empty
 * list gets a single null entry, which StoneOperate_item draws as an obtain row. Clicking a row
 * either sends an inlay request or opens a source window, then closes.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class WndStoneOperate : WndBase
{
    Text _titleText;

    Button _closeBtn;

    GameObject _scrollRoot;

    GameObject _templateGo;

    UIScrollView _scrollView;

    /// <summary>
    /// Rows read this and _equipPart back through GetCurSystemType and GetCurEquipPart while they
    /// are bound.
    /// </summary>
    int _systemType = StoneUtil.Stone;

    EquipControl _equipControl;
    int _equipPart;
    int _holdIndex;

    /// <summary>
    /// 1 lists stones from the pack; 2 lists higher-level stones for the hole that is already
    /// filled.
    /// </summary>
    int _operType = 1;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;
        _equipControl = ControlManager.Get<EquipControl>();


    }

    protected override void InitUI()
    {
        _titleText = GetComponent<Text>("title");
        _closeBtn = GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(() => { IsVisible = false; });

        _scrollRoot = UGUITools.Find(_go, "scroll");
        _templateGo = UGUITools.Find(_go, "scroll/item");
        _templateGo.SetActive(false);
        // Rows are created from the hidden template object as StoneOperate_item, looked up by type
        // name.
        _scrollView = new UIScrollView(_scrollRoot, _templateGo, typeof(StoneOperate_item).Name, 280, 315);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        _scrollView.SetItemClickCallBack(OnSelectStoneItem);
    }

    void OnSelectStoneItem(object obj)
    {
        StoneOperate_item item = obj as StoneOperate_item;
        ItemInfo info = item.GetDynamicData();
        // A null info is the placeholder row added by Refresh when no stones are listed.
        if (info != null)
        {
            if (_systemType == StoneUtil.Stone)
            {
                // The Stone system inlays through ReqInlayStone; every other system type uses
                // RequestJadeStoneInlay.
                _equipControl.ReqInlayStone(_equipPart, _holdIndex, info.templateId);
            }
            else
            {
                _equipControl.RequestJadeStoneInlay(_equipPart, _holdIndex, info.templateId);
            }
            IsVisible = false;
        }
        else // 前往玩法
        {
            if (_systemType == StoneUtil.Stone)
            {
                UIManager.Instance.ShowWnd<WndStore>();
            }
            else if (_systemType == StoneUtil.Tattoo)
            {
                WndWorldBoss wndWorldBoss = UIManager.Instance.GetWndIntance<WndWorldBoss>();
                wndWorldBoss.Show(1, 0);
            }
            IsVisible = false;
        }
    }

    void Refresh()
    {
        List<ItemInfo> stoneItems = null;
        if (_operType == 1)
        {
            stoneItems = EquipUtil.GetPackStoneList(_equipPart, _systemType);
        }
        else if (_operType == 2)
        {
            
            if (_systemType == StoneUtil.Stone)
            {
                Dictionary<int, game_common.net_msg.StoneInfo> stoneInfos = ModelManager.Get<BagModel>().Equip.GetGridStones(_equipPart);
               
                game_common.net_msg.StoneInfo stoneInfo = null;
                // The stone already in the hole supplies both the stone type and the item id for
                // the search for higher-level stones.
                stoneInfos.TryGetValue(_holdIndex, out stoneInfo);
                stoneItems = EquipUtil.GetPackHightLevelStoneListBySubType(StoneUtil.StoneType(stoneInfo), stoneInfo.item_id);
            }
            else if (_systemType == StoneUtil.Tattoo)
            {
                Dictionary<int, game_common.net_msg.StoneInfo> stoneInfos = ModelManager.Get<BagModel>().Equip.GetGridTattooStones(_equipPart);

                game_common.net_msg.StoneInfo stoneInfo = null;
                stoneInfos.TryGetValue(_holdIndex, out stoneInfo);
                stoneItems = EquipUtil.GetPackHightLevelStoneListBySubType(StoneUtil.StoneType(stoneInfo), stoneInfo.item_id);
            }
        }
        if (stoneItems.Count > 0)
        {
            _scrollView.SetDatas(stoneItems.Cast<object>().ToList(), false, false);
        }
        else
        {
            // Adds a placeholder so the list always shows one row; StoneOperate_item draws a null
            // entry as the obtain panel.
            stoneItems.Add(null);
            _scrollView.SetDatas(stoneItems.Cast<object>().ToList(), false, false);
        }
        _titleText.text = _systemType == StoneUtil.Stone ? "点击操作宝石" : "点击操作仙玉";
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);

        // Defaults are restored first, so with fewer than three parameters the window uses the
        // Stone system, part 0, hole 0 and operation 1.
        _systemType = StoneUtil.Stone;
        _equipPart = 0;
        _holdIndex = 0;
        _operType = 1;
        if (paramlist.Length >= 3)
        {
            _systemType = (int)paramlist[0];
            _equipPart = (int)paramlist[1];
            _holdIndex = (int)paramlist[2];
            // Only exactly four parameters set the operation type; with three, it stays 1.
            if (paramlist.Length == 4)
            {
                _operType = (int)paramlist[3];
            }
            else
            {
                _operType = 1;
            }
        }
    }
    protected override void OnShow()
    {
        Refresh();
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Part, hole and operation are reset here, but _systemType keeps its last value until the
        // next SetParam.
        _equipPart = 0;
        _holdIndex = 0;
        _operType = 1;  
    }


    public int GetCurEquipPart()
    {
        return _equipPart;
    }

    public int GetCurSystemType()
    {
        return _systemType;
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
}
