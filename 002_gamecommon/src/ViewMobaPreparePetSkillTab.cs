/*
 * Lets the player pick a pet skill tab before a Moba match. Refresh reuses or creates one cell per
 * id in MobaPlayUtil.PetSkillTabPool, resizes the grid, hides leftover cells and selects the first
 * cell through OnClickSkill. Once the local player has confirmed the fight, a click is refused
 * with a tip. Otherwise the click moves the highlight, shows the description, records the id in
 * MobaPrepareVo and sends the tab list through MobaModel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ViewMobaPreparePetSkillTab : UIViewBase
{
    GridLayoutGroup _grid;
    GameObject _itemprefab;
    Text _desc;

    MobaPreparePetSkillTabItemView _curSkillItem;
    List<MobaPreparePetSkillTabItemView> _items = new List<MobaPreparePetSkillTabItemView>();

    public ViewMobaPreparePetSkillTab()
        : base(true)
    { }

    protected override void OnInit()
    {
        base.OnInit();
        _grid = Find<GridLayoutGroup>("scroll/grid");
        _itemprefab = Find("skillprefab");
        _itemprefab.SetActive(false);
        _desc = this.Find<Text>("desc");
    }
	
    protected override void OnShow()
    {
        base.OnShow();

        Refresh();
    }

    protected override void OnHide()
    {
        if (_curSkillItem != null)
        {
            // The highlight is dropped on hide, and the next show selects the first cell again in
            // Refresh.
            _curSkillItem.IsSelected = false;
            _curSkillItem = null;
        }
        base.OnHide();
    }

    void Refresh()
    {
        int i = 0;
        List<int> skilllist = MobaPlayUtil.PetSkillTabPool;
        for (i = 0; i < skilllist.Count; i++)
        {
            MobaPreparePetSkillTabItemView item = null;
            if (i < _items.Count)
            {
                item = _items[i];
            }
            else
            {
                item = new MobaPreparePetSkillTabItemView();
                _items.Add(item);
                item.SetGo(UGUITools.AddChild(_grid.gameObject, _itemprefab), OnClickSkill);
            }
            item.SetSkill(skilllist[i]);
        }

        if (i > 0)
        {
            // Selecting the first tab automatically also sends a request through MobaModel, unless
            // OnClickSkill refuses it.
            OnClickSkill(_items[0]);
        }

        float resultw, resulth;

        // The grid size treats constraintCount as cells per row. With 5 cells and 4 per row,
        // lineCount is 2, so the height is 2 cell heights plus 1 spacing, and the width is 4 cell
        // widths plus 3 spacings.
        int lineCount = (int)System.Math.Ceiling(i / (float)(_grid.constraintCount));
        //高度
        resulth = lineCount * _grid.cellSize.y + Mathf.Max(1, lineCount - 1) * _grid.spacing.y;
        //宽度
        lineCount = System.Math.Min(i, _grid.constraintCount);
        resultw = lineCount * _grid.cellSize.x + Mathf.Max(1, lineCount - 1) * _grid.spacing.x;

        UIUtil.SetWH(_grid.transform as RectTransform, resultw, resulth);


        // At this point i equals the pool size, so cells left over from a larger earlier pool are
        // hidden.
        for (; i < _items.Count; i++)
        {
            _items[i].SetActive(false);
        }
    }

    void OnClickSkill(MobaPreparePetSkillTabItemView skillitem)
    {
        MobaModel mod = ModelManager.Get<MobaModel>();
        if (mod.SelfData == null || mod.SelfData.comfirm_fight > 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001552));
            return;
        }

        if (_curSkillItem != null)
        {
            _curSkillItem.IsSelected = false;
        }
        _curSkillItem = skillitem;
        _curSkillItem.IsSelected = true;
        ConfigSkillconfig cfgskill = ConfigManager.GetConfig<ConfigSkillconfig>(skillitem.SkillID);
        // A fixed text is used when the id has no config entry.
        _desc.text = null == cfgskill ? "unknow abil" : cfgskill.Desc;

        MobaPrepareVo vo = MobaPrepareVo.Instance;
        vo.SetPetSkillTab(_curSkillItem.SkillID);

        mod.ReqSetPetSkillTabs(vo.SelectPetSkillTabs);
    }
}
