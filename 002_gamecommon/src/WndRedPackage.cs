/*
 * Window that hosts the red packet screen. InitUI wires the close button and creates the guild
 * faction panel as its only sub view. OnShow activates that panel unless the player is in a cross
 * server. OnHide and Dispose pass deactivation and disposal down to each sub view.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndRedPackage : WndBase
{
    private List<BaseSubView> _subList = new List<BaseSubView>();

    private Button _closeBtn;
    private int    _tabIndex;
    private int    _subTabIndex;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose  = false;
        wndType                 = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        _closeBtn = _go.GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(()=>
        {
            IsVisible = false;
        });

        GameObject factionObj     = _go.Find("faction");
        RedPackageFactionPanel factionPanel = new RedPackageFactionPanel(factionObj);

        _subList.Add(factionPanel);
    }
    
    /// <summary>
    /// Always returns 0, so IsOpen is true for any player level of 0 or more.
    /// </summary>
    private int GetTabLevelLimit(int index)
    {
        int level = 0;
        return level;
    }

    private bool IsOpen(int index)
    {
        bool open = false;
        int levelLimit = GetTabLevelLimit(index);
        if(levelLimit <= RoleControl.SelfData._level)
        {
            open = true;
        }

        return open;
    }

    private void AddListener()
    {
        
    }

    private void RemoveListener()
    {

    }

    /// <summary>
    /// Both tab indices fall back to 0 and are read from the first two parameters, which must be
    /// boxed ints for the casts to succeed.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);

        _tabIndex = 0;
        _subTabIndex = 0;

        if (paramlist.Length >= 1)
        {
            _tabIndex = (int)paramlist[0];
        }

        if (paramlist.Length >= 2)
        {
            _subTabIndex = (int)paramlist[1];
        }
    }

    protected override void OnShow()
    {
        // In a cross server, the window shows word 1000005 and closes itself before the sub view
        // is activated.
        if (RoleControl.SelfData != null && RoleControl.SelfData.isInCrossServer)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000005));
            IsVisible = false;
            return;
        }
        _subList[0].isActive = true;
        AddListener();
    }

    protected override void OnHide()
    {
        RemoveListener();
        base.OnHide();
        for (int i = 0; i < _subList.Count; i++)
        {
            _subList[i].isActive = false;
        }
        // Reset to -1 on hide; SetParam sets it back to 0 or to the passed value.
        _tabIndex = -1;
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        
    }

    /// <summary>
    /// Each sub view's OnDispose removes its event handlers before the list is cleared.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        for(int i = 0; i < _subList.Count; i ++)
        {
            _subList[i].OnDispose();
        }
        _subList.Clear();
        
    }
}
