/*
 * Pops up a list of items that can be attached to one hole of a mount equipment part. SetParam
 * takes the part and the hole index, and OnShow builds the list from the model. Clicking a real
 * item sends the attach request. Clicking the placeholder shown for an empty list sends the player
 * to a window where such items are obtained, chosen by hole index. Either click closes the window,
 * and hiding it resets part and hole to 0.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;
using BRIBETEC;
using BRIBETEC.UI;
using game_common.net_msg;
/// <summary>
/// 坐骑附魔操作
/// </summary>
public class WndMountEquipEnchantingOperate : WndBase
{
    #region 变量
    Text _titleText;
    Button _closeBtn;


    GameObject _scrollRoot;
    GameObject _templateGo;
    UIScrollView _scrollView;
    #endregion

    MountEquipModel _mountEquipModel;

    /// <summary>
    /// 装备部位
    /// </summary>
    int _equipPart;
    /// <summary>
    /// 孔下标
    /// </summary>
    int _index;
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;
         
        _mountEquipModel = ModelManager.Get<MountEquipModel>();
    }


    #region 初始化 组件
    protected override void InitUI()
    {
        _titleText = GetComponent<Text>("title");
        _closeBtn = GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(() => { IsVisible = false; });


        _scrollRoot = UGUITools.Find(_go, "scroll");
        _templateGo = UGUITools.Find(_go, "scroll/item");
        _templateGo.SetActive(false);

        _scrollView = new UIScrollView(_scrollRoot, _templateGo,"MountEquipEnchantingOperate_item", 280, 315);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        _scrollView.SetItemClickCallBack(OnSelectStoneItem);

    }

    /// <summary>
    /// A cell with data sends the attach request. The placeholder cell, whose data is null, opens a
    /// source window instead.
    /// </summary>
    void OnSelectStoneItem(object obj)
    {
        MountEquipEnchantingOperate_item Item = obj as MountEquipEnchantingOperate_item;
        ItemInfo info = Item.GetDynamicData();

        if (info != null)
        {
            // The request carries only the part and the hole index, not the clicked item.
            _mountEquipModel.OnMsgRequestMountEquipAttachGhost((uint)_equipPart, _index);
            IsVisible = false;
        }
        else
        {
            // Hole index 2 leads to the draw window. Every other hole opens the world-boss window.
            if (_index != 2)
            {
                UIManager.Instance.GetWndIntance<WndWorldBoss>().Show(1, 0);
            }
            else
            {
                // Uses the level from draw config 4 as the gate. A player below it gets a message
                // naming the required level.
                ConfigDraw draw = ConfigManager.GetConfig<ConfigDraw>(4);
                int level = draw.Level;
                if (RoleControl.SelfData._level >= level)
                {
                    ViewManager.Get<WndGamble>().Show(4);
                }
                else
                {
                    QuickTips.ShowMsg(string.Format("等级不足{0}级", level));
                }
            }


            IsVisible = false;
        }

        
    }

    /// <summary>
    /// 刷新更新界面
    /// </summary>
    void Refresh()
    {
        // Expects the model to return a list, never null. An empty list gets one null entry so
        // that the view still shows a single clickable placeholder.
        List<ItemInfo> list = null;
        list = _mountEquipModel.GetPackMountEquipEnchantingList(_equipPart, _index);

        if (list.Count > 0)
        {
            _scrollView.SetDatas(list.Cast<object>().ToList());
        }
        else
        {
            list.Add(null);
            _scrollView.SetDatas(list.Cast<object>().ToList());
          
        }

        _titleText.text = "点击操作";
    }

    #endregion


    #region 生命周期方法
    /// <summary>
    /// Both values are read only when at least two parameters are given. Otherwise the part and the
    /// hole both stay 0.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        _equipPart = 0;
        _index = 0;
        if (paramlist.Length >= 2)
        {
            _equipPart = (int)paramlist[0];
            _index = (int)paramlist[1];
        }

    }


    protected override void OnShow()
    {
        Refresh();
    }

    /// <summary>
    /// The reset means GetCurEquipPart and GetHoldIndex return 0 while the window is hidden.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        _equipPart = 0;
        _index = 0;
     
    }

    public int GetCurEquipPart()
    {
        return _equipPart;
    }

    public int GetHoldIndex()
    {
        return _index;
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
    #endregion

}
