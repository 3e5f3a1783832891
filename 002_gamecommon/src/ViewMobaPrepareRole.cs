/*
 * Shows the local player's 3D model, name, career icon and chosen skills on the Moba prepare
 * screen. OnShow creates the model display once, reloads the model, rebuilds one skill slot per
 * selectable subtype and subscribes to MobaPrepareVo.onSkill. OnHide clears the highlight,
 * disposes the model and unsubscribes. Skills are changed in WndMobaSelectSkill, which the change
 * button opens, and each change comes back through onSkill to update just the matching slot.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ViewMobaPrepareRole : UIViewBase
{
    DyeRoleDisplay _figure;

    MobaPrepareRoleSkillItemView _curSkillItem;
    List<MobaPrepareRoleSkillItemView> _items = new List<MobaPrepareRoleSkillItemView>();
    Dictionary<int, MobaPrepareRoleSkillItemView> _skillDict = new Dictionary<int, MobaPrepareRoleSkillItemView>();

    GridLayoutGroup _grid;
    GameObject _skillprefab;
    Text _textName;
    Image _careericon;

    public ViewMobaPrepareRole()
        : base(true)
    {
    }

    protected override void OnInit()
    {
        _grid = Find<GridLayoutGroup>("scroll/grid");
        _skillprefab = Find("skillprefab");
        _skillprefab.SetActive(false);
        UIButton.Get(Find("btnchange"))._onClick = OnClickSelectSkill;
        _textName = Find<Text>("textName");
        _careericon = Find<Image>("careericon");
        UIButton.Get(Find("btnChat"))._onClick = OnClickChat;
    }
    protected override void OnShow()
    {
        base.OnShow();

        if (null == _figure)
        {
            // The display object is created on the first show and then kept; later shows reuse it,
            // and UpdateDye reloads the model into it.
            _figure = new DyeRoleDisplay(Find("model"));
        }
        UpdateDye();
        RefreshSkills();

        MobaPrepareVo.Instance.onSkill -= OnChnangeSkill;
        // Removing the handler before adding it keeps a single subscription if OnShow runs again
        // without OnHide in between.
        MobaPrepareVo.Instance.onSkill += OnChnangeSkill;
    }

    protected override void OnHide()
    {
        if (_curSkillItem != null)
        {
            _curSkillItem.IsSelected = false;
            _curSkillItem = null;
        }
        if (_figure != null)
        {
            _figure.Dispose();
        }
        MobaPrepareVo.Instance.onSkill -= OnChnangeSkill;
        base.OnHide();
    }

    void UpdateDye()
    {
        if (null == _figure)
        {
            return;
        }
        RoleSelfData roleSelfData = RoleControl.SelfData;
        if (roleSelfData == null || roleSelfData.SyncData == null ||
            roleSelfData.SyncData.cur_dye == null)
        {
            return;
        }
        // The old model is disposed before loading; nothing is loaded when the player data or its
        // cur_dye is missing.
        _figure.Dispose();
        _figure.LoadSelfModel (null, 640, 480, new Vector3(0f, -50f, 0f));
    }

    void RefreshSkills()
    {
        // The name and the career icon are both guarded against missing SyncData.
        _textName.text = RoleControl.SelfData.SyncData == null ? string.Empty : RoleControl.SelfData.SyncData.name;
        if (RoleControl.SelfData.SyncData != null)
        {
            CareerUtil.GetCareerIconSprite(_careericon, RoleControl.SelfData.SyncData.player.career, "", false);
        }
        // The map is rebuilt on every refresh, so it holds only the subtypes currently offered.
        _skillDict.Clear();
        int i = 0;
        MobaPrepareVo vo = MobaPrepareVo.Instance;
        List<SkillSubType> skilltypes = MobaPrepareVo.CanSelectSkillTypes;
        int skillTypeCount = skilltypes.Count;
        for (i = 0; i < skillTypeCount; i++)
        {
            MobaPrepareRoleSkillItemView item = null;
            if (i < _items.Count)
            {
                item = _items[i];
            }
            else
            {
                item = new MobaPrepareRoleSkillItemView();
                _items.Add(item);
                item.SetGo(UGUITools.AddChild(_grid.gameObject, _skillprefab), OnClickSkill);
            }

            int subtype = (int)skilltypes[i];
            _skillDict[subtype] = item;
            // Each slot shows the skill that MobaPrepareVo has recorded for its subtype.
            item.SetSkill(vo.GetSelectSkill(subtype));
        }

        float resultw, resulth;

        // The sizing matches the pet skill tab. With 3 slots and constraintCount 4, tempnum is 1
        // for the height (1 cell height plus 1 spacing) and 3 for the width (3 cell widths plus 2
        // spacings).
        int tempnum = (int)System.Math.Ceiling(i / (float)(this._grid.constraintCount));
        //高度
        resulth = tempnum * this._grid.cellSize.y + Mathf.Max(1, tempnum - 1) * this._grid.spacing.y;
        //宽度
        tempnum = System.Math.Min(i, this._grid.constraintCount);
        resultw = tempnum * this._grid.cellSize.x + Mathf.Max(1, tempnum - 1) * this._grid.spacing.x;

        UIUtil.SetWH(this._grid.transform as RectTransform, resultw, resulth);

        // Slots beyond the current subtype count are hidden, not destroyed, so they can be reused.
        for (; i < _items.Count; i++)
        {
            _items[i].SetActive(false);
        }
    }
    void OnClickSkill(MobaPrepareRoleSkillItemView skillitem)
    {
    }

    void OnChnangeSkill(int subskilltype, int skillid)
    {
        MobaPrepareRoleSkillItemView item = null;
        // A change for a subtype that has no slot on screen is ignored.
        if (_skillDict.TryGetValue(subskilltype, out item))
        {
            item.SetSkill(skillid);
        }
    }

    void OnClickSelectSkill(GameObject go)
    {
        ViewManager.Get<WndMobaSelectSkill>().IsVisible = true;
    }

    void OnClickChat(GameObject go)
    {
        WndChat wndChat = ViewManager.Get<WndChat>();
        // Visibility is set to false first, so the setter always goes from false to true, even
        // when chat is already open.
        wndChat.IsVisible = false;
        wndChat.IsVisible = true;
    }
}
