/*
 * Lays out the inner-skill icon grid and keeps it in step with the synced skill map. Each map key
 * gets a fixed slot in arrival order, tracked in _skillMap, and each slot's config is looked up
 * from the synced id and level. Clicking a slot marks it selected, pushes its data into the linked
 * info view and caches its id, so the next open restores it. Map and training-id callbacks, plus a
 * reconnect event, refresh the slots, the in-use marks and the info view.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using game_common.net_msg;
using ProtoBuf.Net;
using System;
/// <summary>
/// 心法列表
/// </summary>
public class SoulSkillListView : BaseSkillSubView
{

    private List<SoulRuleIcon> _soulSkillList = new List<SoulRuleIcon>();                           //心法列表
    /// <summary>
    /// Maps each sync map key to the icon slot it was given. Entries are only ever added, so a slot
    /// is never reassigned.
    /// </summary>
    private Dictionary<int, SoulRuleIcon> _skillMap = new Dictionary<int, SoulRuleIcon>();      //心法器对应配置
    private SoulRuleIcon _currentIcon;      //当前心法器
    private ScrollRect _scroll;
    private GameObject _gridGo;         //滚动条的grid
    private GameObject _itemGo;         //复制生成的模板
    public SoulRuleInfoView _infoView;

    public SoulSkillListView(GameObject go = null)
        : base(go)
    {
    }
    protected override void InitView()
    {
        base.InitView();
        _scroll = GetComponent<ScrollRect>("scroll");
        _gridGo = GetGameObject("scroll/grid");
        _itemGo = GetGameObject("scroll/grid/item");
        _itemGo.SetActive(false);
        // Slots are built before a selection is made, so UpdateSelectedIcon has at least the ten
        // padded slots to choose from.
        UpdateSkillList();
        UpdateSelectedIcon();

        OnUseSoulSkillUpdate();
    }

    private void UpdateSelectedIcon()
    {
        // Restores the skill id cached by the last click. If no slot holds that id, the first slot
        // is selected.
        var selectType = gdb._openViewCacheDic[2];
        var selectIndex = _soulSkillList.FindIndex(icon => icon.template != null && icon.template.NeiGongId == selectType);
        if (selectIndex == -1)
            selectIndex = 0;
        OnIconClickHandler(_soulSkillList[selectIndex]);
    }

    #region
    protected override void InitEvent()
    {
        base.InitEvent();
        EventManager.Regist(EventEnum.selfPlayerCreated, OnReConnecttion);
        // If the map is not present yet, its callbacks are not registered here. OnReConnecttion
        // registers them when selfPlayerCreated fires.
        if (RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap == null)return;
        RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap.AddOnUpdateCallBack(OnSoulSkillUpdate);
        RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.RegisterFieldUpdateCallBack("trainning_nei_gong_id", OnUseSoulSkillUpdate);
    }

    public override void OnShow()
    {
        base.OnShow();
    }
    public override void OnDispose()
    {
        base.OnDispose();

        RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap?.RemoveOnUpdateCallBack(OnSoulSkillUpdate);
        RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.RemoveFieldUpdateCallBack("trainning_nei_gong_id", OnUseSoulSkillUpdate);

        EventManager.UnRegist(EventEnum.selfPlayerCreated, OnReConnecttion);

        for (int i = 0; i < _soulSkillList.Count; i++)
        {
            _soulSkillList[i].OnDispose();
        }
    }

    #region

    //当前选择的心法被更新了
    private void OnSoulSkillUpdate(object key, object value)
    {
        // The slot is refreshed first. Only the selected slot also plays the level-up effect,
        // redraws the info view and shows the success tip.
        UpdateSingleLifeSkill((int)key, value);
        if (_currentIcon == _skillMap[(int)key])
        {
            if (_infoView != null && _currentIcon.template != null)
            {
                _infoView.UpdateLv();
                _infoView.SetInfo(_currentIcon.template, _currentIcon.desTemplate, _currentIcon.exp, _currentIcon.isUse);
            }
            QuickTips.ShowMsg(SuccessCodeManager.GetSuccessCode(3003));
        }
    }

    private void OnReConnecttion(object obj)
    {
        UpdateSkillList();
        OnUseSoulSkillUpdate();
        if (_infoView != null && _currentIcon.template != null)
        {
            _infoView.SetInfo(_currentIcon.template, _currentIcon.desTemplate, _currentIcon.exp, _currentIcon.isUse);
        }
        // Callbacks are registered again after the rebuild, on whatever sync data exists at that
        // point.
        RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap?.AddOnUpdateCallBack(OnSoulSkillUpdate);
        RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.RegisterFieldUpdateCallBack("trainning_nei_gong_id", OnUseSoulSkillUpdate);
    }

    //心法修改
    private void OnUseSoulSkillUpdate()
    {
        int id = RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.trainning_nei_gong_id;

        _soulSkillList.ForEach(item => {
            if (item.template == null)
            {
                return;
            }
            // Only the icon whose skill id equals the training id is marked. Empty slots keep
            // their current flag.
            item.isUse = (item.template.NeiGongId == id);
        });

        // The shown skill's own id is passed, so the info view only updates its selected mark.
        if (_infoView != null && _currentIcon != null && _currentIcon.template != null)
        {
            _infoView.SetUse(_currentIcon.template.NeiGongId, _currentIcon.isUse);
        }
    }
    #endregion

    #endregion

    //更新功法列表
    private void UpdateSkillList()
    {

        UpdateListCount();

        // Without sync data, the padded empty slots stay as they are.
        if (RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data == null ||
            RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap == null)
        {
            return;
        }

        //显示的列表
        var iter = RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap.GetMapIEnumerator();
        while (iter.MoveNext())
        {
            var pair = iter.Current;
            int key = (int)pair.Key;
            object value = pair.Value;
            UpdateSingleLifeSkill(key, value);
        }
    }

    private void UpdateListCount()
    {
        int count;
        if (RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap != null)
        {
            count = RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap.count;

        }
        else
        {
            // With no map yet, the grid is still padded to ten empty slots.
            count = 10;
        }


        // Up to ten entries fit without scrolling. For example, 11 skills enable the scroll and
        // create an 11th slot.
        if (count <= 10)
        {
            count = 10;
            _scroll.enabled = false;
        }
        else
        {
            _scroll.enabled = true;
        }

        // Icons are only added, never removed: only the ones missing from the count are created.
        if (count == _soulSkillList.Count) return;

        //创建技能图标
        for (int i = _soulSkillList.Count; i < count; i++)
        {
            SoulRuleIcon icon = this.CreateItem<SoulRuleIcon>(-1, _gridGo, _itemGo);
            icon.SetInfo(null);
            icon.exp = 0;
            icon.callback = OnIconClickHandler;
            _soulSkillList.Add(icon);
        }
        GridLayoutGroup gridLayout = _gridGo.GetComponent<GridLayoutGroup>();
        // The height covers count/2 rounded up rows of cell height plus spacing. 10 slots give 5
        // rows, and 11 give 6.
        UIUtil.SetHeight(
            _gridGo.GetComponent<RectTransform>(),
            (Mathf.CeilToInt(count / 2f) * (gridLayout.cellSize.y + gridLayout.spacing.y)));        //只有1页了
    }

    /// <summary>
    /// New keys take the next free slot in arrival order; the slots are first made up to the skill
    /// count, so a skill past the last slot gets one of its own.
    /// </summary>
    private void UpdateSingleLifeSkill(int key, object value)
    {
        if (!_skillMap.ContainsKey(key))
        {
            UpdateListCount();
            // The next free slot index is the number of keys mapped so far. For example, the third
            // new key gets slot 2.
            int index = _skillMap.Count;
            _skillMap.Add(key, _soulSkillList[index]);
        }
        NeiGongSync syncData = value as NeiGongSync;

        // The config key is id * 1000 + level, so id 3 at level 12 reads row 3012.
        ConfigNeigongconfig template = ConfigManager.GetConfig<ConfigNeigongconfig>(syncData.nei_gong_id * 1000 + syncData.nei_gong_level);
        if (template != null)
        {
            _skillMap[key].SetInfo(template);
            _skillMap[key].exp = syncData.nei_gong_exp;
        }
        else
        {
            // Without a config, the slot keeps its earlier data and only an error is logged.
            Log.LogError("未找到心法  id = " + syncData.nei_gong_id);
        }
    }

    //点击功法icon
    private void OnIconClickHandler(SoulRuleIcon icon)
    {
        // A repeated click on the same icon does nothing.
        if (icon == _currentIcon) return;
        if (_currentIcon != null)
        {
            _currentIcon.IsSelect = false;
        }
        _currentIcon = icon;
        _currentIcon.IsSelect = true;

        // An empty slot can be selected, but it does not fill the info view or change the cached
        // id.
        if (_infoView != null && _currentIcon.template != null)
        {

            _infoView.SetInfo(_currentIcon.template, _currentIcon.desTemplate, _currentIcon.exp, _currentIcon.isUse);
        }
        if (_currentIcon.template != null)
            gdb._openViewCacheDic[2] = _currentIcon.template.NeiGongId;
    }
}
