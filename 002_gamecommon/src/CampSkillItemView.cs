/*
 * Shows one skill category as a row of three CampSkillIconView slots that all share this view's
 * GameObject. Setting type updates the label and calls UpdateSkillItemInfo, which reads that
 * category's skills from gdb._allSkillInfoDic and puts each skill into the slot named by the first
 * entry of its template's OpenCondition. OnChangeSkillConfigOperate locks or unlocks the slots
 * when config mode changes, and SetSkillInfo updates a single slot and keeps track of which icon
 * is marked as used.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using System;

public class CampSkillItemView : BaseSkillSubView
{
    /// <summary>
    /// Number of slots. Each OpenCondition[0] from the config must be between 0 and 2, or the index
    /// into skillIconList throws.
    /// </summary>
    private const int SUB_SKILL_NUM = 3;
    #region 成员变量
    private Text _typeTxt;

    private SkillViewType _type;
    /// <summary>
    /// 当前类型
    /// </summary>
    public SkillViewType type
    {
        get { return _type; }
        set
        {
            _type = value;
            _typeTxt.text = SkillLearnUtil.GetSkillSubTypeName(_type);
            UpdateSkillItemInfo();
        }
    }


    /// <summary>
    /// 一系技能列表
    /// </summary>
    public List<CampSkillIconView> skillIconList = new List<CampSkillIconView>();

    /// <summary>
    /// 当前使用的技能
    /// </summary>
    private CampSkillIconView _currentUseIcon;

    /// <summary>
    /// 技能图标点击回调
    /// </summary>
    private Action<CampSkillIconView> _clickCallback;

    #endregion 成员变量

    #region 初始化

    public CampSkillItemView(Action<CampSkillIconView> callback, GameObject go = null)
        : base(go)
    {
        _clickCallback = callback;
        InitSkillList();
    }

    protected override void InitView()
    {
        base.InitView();

        _typeTxt = GetComponent<Text>("type");
    }

    protected override void InitEvent()
    {
        EventManager.Regist(EventEnum.onChangeSkillConfigOperate, OnChangeSkillConfigOperate);
    }

    public override void OnDispose()
    {
        base.OnDispose();
        EventManager.UnRegist(EventEnum.onChangeSkillConfigOperate, OnChangeSkillConfigOperate);
        // Each icon is disposed so that its own event subscriptions are released too.
        for (int i = 0; i < skillIconList.Count; i++)
        {
            skillIconList[i].OnDispose();
        }
    }

    private void InitSkillList()
    {
        for (int i = 0; i < SUB_SKILL_NUM; i++)
        {
            var icon = new CampSkillIconView(i);
            // All icons point at this same GameObject. The index given to each icon's constructor
            // keeps their child lookups apart, and every icon reports selection through the
            // constructor's callback.
            icon.gameObject = this.gameObject;
            icon.selectCallBack = _clickCallback;
            skillIconList.Add(icon);
        }
    }

    #endregion 初始化

    #region 帮助函数

    /// <summary>
    /// 根据技能类型获取技能数据列表
    /// </summary>
    /// <param name="skillType"></param>
    /// <returns></returns>
    private List<SkillLevelInfo> GetSkillListByType(SkillSubType skillType)
    {
        List<SkillLevelInfo> result = new List<SkillLevelInfo>();

        // If the category is missing, the result is an empty list and the slots keep their current
        // data.
        if (!gdb._allSkillInfoDic.ContainsKey((int)skillType))
        {
            return result;
        }
        var temp = gdb._allSkillInfoDic[(int)skillType];

        foreach (var item in temp)
        {
            result.Add(item.Value);
        }

        return result;
    }

    private List<SkillLevelInfo> GetSkillListBySkillViewType(SkillViewType skillView)
    {
        List<SkillLevelInfo> result = new List<SkillLevelInfo>();
        // Any view type not listed below gives an empty list.
        switch (skillView)
        {
            case SkillViewType.SkillNormal:
                result = GetSkillListByType(SkillSubType.SkillNormal);
                break;
            case SkillViewType.SkillMain:
                result = GetSkillListByType(SkillSubType.SkillMain);
                break;
            case SkillViewType.SkillSuper:
                result = GetSkillListByType(SkillSubType.SkillSuper);
                break;
            case SkillViewType.SkillSupport:
                result = GetSkillListByType(SkillSubType.SkillSupport);
                break;
        }

        return result;
    }

    /// <summary>
    /// 更新界面数据
    /// </summary>
    public void UpdateSkillItemInfo()
    {
        List<SkillLevelInfo> list = GetSkillListBySkillViewType(_type);
        for (int i = 0; i < list.Count; i++)
        {
            // Skills without an OpenCondition have no slot and are skipped. A skill with
            // OpenCondition {1, ...} goes into slot 1.
            if (ReferenceEquals(null, list[i].skillTemplate.OpenCondition) || list[i].skillTemplate.OpenCondition.Count == 0) continue;
            skillIconList[list[i].skillTemplate.OpenCondition[0]].SetInfo(list[i]);
        }
    }

    void OnChangeSkillConfigOperate(object obj)
    {
        List<SkillLevelInfo> list = GetSkillListBySkillViewType(_type);
        // In config mode, slots whose current skill is not in use, and normal-type slots, get the
        // full config lock. Slots holding an in-use skill of another type stay visible but cannot
        // be clicked. tInfo is the info the slot currently shows, which SetInfo's in-use guard can
        // make different from list[i].
        if (gdb.skillOpreateType == SkillOperateType.Config)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (ReferenceEquals(null, list[i].skillTemplate.OpenCondition) || list[i].skillTemplate.OpenCondition.Count == 0) continue;
                var iconView = skillIconList[list[i].skillTemplate.OpenCondition[0]];
                var tInfo = iconView.templateInfo;
                if (!tInfo.isUsing || tInfo.subType == SkillSubType.SkillNormal)
                {
                    iconView.SetConfigSkillLockState(true);
                }
                else
                {
                    iconView.SetClickEnable(false);
                }
            }
        }
        else
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (ReferenceEquals(null, list[i].skillTemplate.OpenCondition) || list[i].skillTemplate.OpenCondition.Count == 0) continue;
                var iconView = skillIconList[list[i].skillTemplate.OpenCondition[0]];
                var tInfo = iconView.templateInfo;
                if (!tInfo.isUsing || tInfo.subType == SkillSubType.SkillNormal)
                {
                    // Slots that were config-locked are unlocked through
                    // SetConfigSkillLockState(false), which also turns clicks back on, so the loop
                    // continues past the line below. Every other slot just gets clicks back.
                    if (iconView.isSetConfigSkillLock)
                    {
                        iconView.SetConfigSkillLockState(false);
                        continue;
                    }
                }
                iconView.SetClickEnable(true);
            }
        }
    }

    public void SetSkillInfo(SkillLevelInfo info)
    {
        // Unlike the loops above, nothing guards OpenCondition here, so the info must have a
        // non-empty OpenCondition.
        var iconView = skillIconList[info.skillTemplate.OpenCondition[0]];
        iconView.SetInfo(info);
        if (info.isUsing)
        {
            // When an in-use skill lands in a different slot, the icon tracked before loses its
            // used mark and this slot becomes the tracked one.
            if (_currentUseIcon != iconView)
            {
                if (_currentUseIcon != null)
                {
                    _currentUseIcon.isUsed = false;
                }
                _currentUseIcon = iconView;
            }
        }
    }

    /// <summary>
    /// Linear search over the three slots. Returns null when no slot holds the skill id.
    /// </summary>
    public CampSkillIconView GetCampSkillIconById(int skillId)
    {
        foreach (var item in skillIconList)
        {
            if (item.templateInfo != null && item.templateInfo.skillId == skillId)
            {
                return item;
            }
        }
        return null;
    }
    #endregion 帮助函数
}
