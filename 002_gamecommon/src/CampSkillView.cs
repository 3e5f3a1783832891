/*
 * Lists the player's skills grouped by SkillViewType, with one CampSkillItemView per enum value
 * kept in the static _skillItemDic, and forwards the clicked icon's SkillLevelInfo to the
 * CampSkillInfoView set through infoView. The last selected skill id is kept in
 * gdb._openViewCacheDic[0]: OnSkillIconClick writes it, and OnShow and OnChangeSkillConfigOperate
 * read it back to choose the icon to select. InitView registers three events that OnDispose
 * removes. One of them, onSelectConfigSkill, is sent by ConfigSkillView when a priority slot is
 * picked. infoView must be set before OnShow, which calls _infoView.OnShow without a null check.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

//天赋技能界面
public class CampSkillView : BaseSkillSubView
{
    /// <summary>
    /// Static, so every instance shares it. InitSkillItemList uses Add, which throws on a duplicate
    /// key, so OnDispose's Clear must run before another instance initialises.
    /// </summary>
    public static Dictionary<SkillViewType, CampSkillItemView> _skillItemDic = new Dictionary<SkillViewType, CampSkillItemView>();
    CampSkillInfoView _infoView;
    /// <summary>
    /// Icon currently highlighted; _selectIcon below is the default picked in OnShow.
    /// </summary>
    CampSkillIconView _currnetIcon;
    CampSkillIconView _talentSkillIcon;

    public SkillViewType _selectedType;
    CampSkillIconView _selectIcon;
    List<PassiveSkillIcon> _passiveSkillIconList = new List<PassiveSkillIcon>();

    public CampSkillInfoView infoView
    {
        set { _infoView = value; }
    }

    public CampSkillView(GameObject go = null) : base(go)
    {
    }
    protected override void InitView()
    {
		base.InitView();
        InitSkillItemList();

        EventManager.Regist(EventEnum.OnShowSkillUpgradeEff, OnShowEff);
        EventManager.Regist(EventEnum.onChangeSkillConfigOperate, OnChangeSkillConfigOperate);
        EventManager.Regist(EventEnum.onSelectConfigSkill, OnSelectConfigSkill);
    }

    public override void OnShow()
    {
        base.OnShow();

		// Picks the default from the cache, then clicks it so the highlight, the info view and the
		// cache agree.
		GetDefaultSelectedIcon();
        if (_selectIcon != null)
        {
            OnSkillIconClick(_selectIcon);
        }

        // Sets the toggle at the end of the frame, as the coroutine's own comment explains.
        Main.Instance.StartCoroutine(ResetCurrentIcon());

        _infoView.OnShow();
    }

    void OnShowEff(object obj)
    {
        if (obj != null)
        {
            // obj is a skill id. Unknown ids are ignored, and the icon is searched only in the
            // group matching the skill's sub type.
            if (gdb._skillLevelInfoMap.ContainsKey((int)obj))
            {
                SkillLevelInfo skillInfo = gdb._skillLevelInfoMap[(int)obj];
                CampSkillIconView item = _skillItemDic[SkillLearnUtil.GetSkillViewType((SkillSubType)skillInfo.skillTemplate.SubType)].skillIconList.Find(i => i.templateInfo.skillId == skillInfo.skillId);
                if (item != null)
                {
                    item.ShowEff();
                }
            }

        }
    }
    public override void OnHide()
    {
        base.OnHide();
    }

    /// <summary>
    /// 因为隐藏gameobject 会把toggle 设置成初始值
    /// 需要在动画结束后设置toggle的值
    /// </summary>
    IEnumerator ResetCurrentIcon()
    {
        yield return new WaitForEndOfFrame();

        if (_selectIcon != null)
        {
            _selectIcon._selectedToggle.isOn = true;
        }
    }

	void GetDefaultSelectedIcon()
	{
        // A cached id of 0 or one missing from the map falls back to the first icon of the
        // SkillNormal group.
        int selectId = gdb._openViewCacheDic[0];
        if (!gdb._skillLevelInfoMap.ContainsKey(selectId))
        {
            selectId = 0;
            _selectedType = SkillViewType.SkillNormal;
        }
        else
        {
            ConfigSkillconfig ss = ConfigManager.GetConfig<ConfigSkillconfig>(selectId);
            // Only sub types from SkillNormal to SkillState, plus arousal, rush and passive, map
            // to a group; any other sub type falls back to SkillNormal.
            if((ss.SubType <= (int)SkillSubType.SkillState && ss.SubType >= (int)SkillSubType.SkillNormal) || ss.SubType == (int)SkillSubType.ArousalSkill || ss.SubType == (int)SkillSubType.RushSkill || ss.SubType == (int)SkillSubType.SkillPassive)
            {
                _selectedType = SkillLearnUtil.GetSkillViewType((SkillSubType)ss.SubType);
            }
            else
            {
                selectId = 0;
                _selectedType = SkillViewType.SkillNormal;
            }
        }

        if(selectId == 0)
        {
            _selectIcon = _skillItemDic[SkillViewType.SkillNormal].skillIconList[0];
        }
        else
        {
            // If the group has no icon with this id, _selectIcon keeps whatever it held from an
            // earlier show.
            CampSkillIconView itemView = _skillItemDic[_selectedType].skillIconList.Find(i => i.templateInfo.skillId == selectId);
            if (itemView != null)
            {
                _selectIcon = itemView;
            }
        }
    }

    private void InitSkillItemList()
    {
        CampSkillItemView itemView;

        // Each enum value needs a child with its name, for example SkillNormal at
        // scrollView/grid/SkillNormal.
        foreach (object stype in Enum.GetValues(typeof(SkillViewType)))
        {
            GameObject item = GetGameObject("scrollView/grid/" + stype.ToString());
            item.SetActive(true);

            itemView = new CampSkillItemView(OnSkillIconClick, item);
            itemView.type = (SkillViewType)stype;

            _skillItemDic.Add((SkillViewType)stype, itemView);
        }

        //序列技能
        for (int i = 1; i <= 6; i++)
        {
            // Six passive slots, skillCell1 to skillCell6, each filled from
            // gdb.GetPassiveSkillByPlace with the same 1-based index.
            GameObject item = GetGameObject("scrollView/grid/SkillPassive/grid/skillCell" + i);
            var templeIcon = new PassiveSkillIcon(item, i);
            _passiveSkillIconList.Add(templeIcon);

            templeIcon.SetInfo(gdb.GetPassiveSkillByPlace(i));
        }
    }

    public void UpdateAllSkillInfos()
    {
        foreach (var kv in _skillItemDic)
        {
            kv.Value.UpdateSkillItemInfo();
        }
    }

    /// <summary>
    /// 点击icon
    /// </summary>
    void OnSkillIconClick(CampSkillIconView item)
    {
        // Clicking the highlighted icon again, or an icon without skill data, changes nothing,
        // including the cache.
        if (item == _currnetIcon)
        {
            return;
        }

        if(item.templateInfo == null)
        {
            return;
        }

        if (_currnetIcon != null && _currnetIcon.isSelected)
        {
            _currnetIcon.isSelected = false;
        }
        _currnetIcon = item;
        _currnetIcon.isSelected = true;

        // The info view is optional here; the cache slot below is written either way, and
        // GetDefaultSelectedIcon reads it on the next show.
        if (_infoView != null)
        {
            _infoView.SetInfo(item.templateInfo);
        }

        //缓存值
        gdb._openViewCacheDic[0] = item.templateInfo.skillId;
    }

    private void OnChangeSkillConfigOperate(object obj)
    {
        // In config mode, the selection moves to the main-group skill in use when the cached skill
        // is a normal skill, is not in use, or is unknown. An in-use non-normal skill stays
        // selected.
        if (gdb.skillOpreateType == SkillOperateType.Config)
        {
            //初始化选中主动技
            Boolean isMain = false;
            int skillId = gdb._openViewCacheDic[0];
            if (gdb._skillLevelInfoMap.ContainsKey(skillId))
            {
                SkillLevelInfo info = gdb._skillLevelInfoMap[skillId];
                if(info.subType == SkillSubType.SkillNormal)
                {
                    isMain = true;
                }
                else if(!info.isUsing)
                {
                    isMain = true;
                }
            }
            else
            {
                isMain = true;
            }

            if (isMain)
            {
                List<CampSkillIconView> iconList = _skillItemDic[SkillViewType.SkillMain].skillIconList;
                // If no main-group skill is in use, the current selection is left as it is.
                CampSkillIconView curItem = iconList.Find(campSkillIconView => campSkillIconView.templateInfo.isUsing);
                if (curItem != null)
                {
                    if (_currnetIcon != null)
                    {
                        _currnetIcon.isSelected = false;
                        _currnetIcon.SetToggleIsOn(false);
                    }


                    OnSkillIconClick(curItem);
                    curItem.SetToggleIsOn(true);
                }
            }
        }
    }


    /// <summary>
    /// 选中配置技能
    /// </summary>
    private void OnSelectConfigSkill(object obj)
    {
        if (obj == null)
        {
            return;
        }

        // The cast throws if a sender passes anything other than a SkillLevelInfo; ConfigSkillView
        // sends its icon's info.
        SkillLevelInfo selectInfo = (SkillLevelInfo)obj;

        _infoView.SetInfo(selectInfo);
    }

    public override void OnDispose()
    {
        base.OnDispose();

        EventManager.UnRegist(EventEnum.OnShowSkillUpgradeEff, OnShowEff);
        EventManager.UnRegist(EventEnum.onChangeSkillConfigOperate, OnChangeSkillConfigOperate);
        EventManager.UnRegist(EventEnum.onSelectConfigSkill, OnSelectConfigSkill);

        // Disposes every group, then empties the shared dictionary so a later instance can add its
        // groups again.
        foreach (var kv in _skillItemDic)
        {
            kv.Value.OnDispose();
        }
        _skillItemDic.Clear();
        for (int i = 0; i < _passiveSkillIconList.Count; i++)
        {
            _passiveSkillIconList[i].Dispose();
        }
    }
}
