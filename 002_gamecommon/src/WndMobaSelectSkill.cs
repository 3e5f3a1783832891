/*
 * Lets the player pick skills during the match preparation phase. WndMobaSelectSkill lays out one
 * column per selectable skill subtype from MobaPrepareVo's pool. It reuses MobaSelectSkillItemView
 * cells, each wrapping a cloned prefab with a selection border and a used marker. Clicking a cell
 * selects it and shows its description. OK hands the skill to MobaPrepareVo, whose onSkill
 * callback then updates the used markers for that subtype. The window closes itself once the
 * MobaModel leaves the Prepare status.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MobaSelectSkillItemView
{
    private GameObject _go;
    private GameObject _border;
    private GameObject _goUsed;
    private Image _face;
    private Text _txtName;

    /// <summary>
    /// Called with this view when its GameObject is clicked.
    /// </summary>
    private Action<MobaSelectSkillItemView> _onclick;

    private int _skillid;
    private ConfigSkillconfig _cfg;

    public void SetGo(GameObject go, Action<MobaSelectSkillItemView> onclick)
    {
        this._go = go;
        this._onclick = onclick;
        this._border = UGUITools.Find(_go, "border");
        this._face = UGUITools.GetComponent<Image>(_go, "icon");
        this._txtName = UGUITools.GetComponent<Text>(_go, "txtName");
        _goUsed = UGUITools.Find(_go, "used");
        _goUsed.SetActive(false);
        if (_border.activeSelf)
        {
            _border.SetActive(false);
        }

        UIButton.Get(_go).onClick = OnClick;
    }

    public void SetActive(bool active)
    {
        if (null != _go)
        {
            _go.SetActive(active);
        }
    }

    public bool IsSelected
    {
        get { return null != _border && _border.activeSelf; }
        set
        {
            if (null != _border)
            {
                _border.SetActive(value);
            }
        }
    }

    public bool IsUsed
    {
        get { return null!=_goUsed && _goUsed.activeSelf; }
        set { if(null!=_goUsed)  _goUsed.SetActive(value); }
    }

    public void SetPos(Vector2 pos)
    {
        if (null != _go)
        {
            (_go.transform as RectTransform).anchoredPosition = pos;
        }
    }

    void OnClick(GameObject go)
    {
        if(null!=_onclick)
        {
            _onclick(this);
        }
    }

    /// <summary>
    /// Setting the id loads its config and shows the cell. The icon is filled even when the config
    /// is missing, but the name is set only when the config exists.
    /// </summary>
    public int SkillID
    {
        get { return _skillid; }
        set
        {
            _skillid = value;
            _cfg = ConfigManager.GetConfig<ConfigSkillconfig>(_skillid);

            if (null == _go)
                return;

            if(!_go.activeSelf)
            {
                _go.SetActive(true);
            }

            SkillIconUtil.FillImage(_face, _cfg, true);

            if (_cfg == null)
                return;

            _txtName.text = _cfg.Name;
        }
    }

    public ConfigSkillconfig CfgSkill
    {
        get { return _cfg; }
    }
}



public class WndMobaSelectSkill : WndBase
{
    private GridLayoutGroup _grid;
    private GameObject _skillprefab;

    private List<MobaSelectSkillItemView> _items = new List<MobaSelectSkillItemView>();
    /// <summary>
    /// Cells grouped by their skill's SubType. The groups are rebuilt on each Refresh and used to
    /// update the used markers.
    /// </summary>
    private Dictionary<int, List<MobaSelectSkillItemView>> _subskillDict = new Dictionary<int, List<MobaSelectSkillItemView>>();

    private MobaSelectSkillItemView _selection;

    private Text _desc;
    private UIButton _btnOK;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();

        var scroll = GetComponent<ScrollRect>("scroll");
        scroll.horizontal = false;
        scroll.vertical = true;
        _grid = GetComponent<GridLayoutGroup>("scroll/grid");
        _skillprefab = GetGameObject("skillprefab");

        
        _skillprefab.SetActive(false);

        _btnOK = UIButton.Get(GetGameObject("btnOK"));
        _btnOK.onClick = OnClickOK;
        var btnClose = GetComponent<Button>("CommonCloseBtn");
        btnClose.onClick.AddListener(OnClickClose);

        _desc = GetComponent<Text>("desc");
    }

    void OnClickClose()
    {
        IsVisible = false;
    }


    public override void Dispose()
    {
        base.Dispose();
    }

    protected override void OnShow()
    {
        base.OnShow();

        Refresh();

        OnClickSkill(null);

        // Removing the handler before adding it keeps a single subscription if OnShow runs again
        // without a hide in between.
        EventManager.Regist(EventEnum.MobaStatusUpdate, OnMobaStatusUpdate);
        MobaPrepareVo.Instance.onSkill -= OnChnangeSkill;
        MobaPrepareVo.Instance.onSkill += OnChnangeSkill;
    }

    /// <summary>
    /// Unhooks both listeners and drops the selection, so the next open starts with nothing
    /// selected.
    /// </summary>
    protected override void OnHide()
    {

        EventManager.UnRegist(EventEnum.MobaStatusUpdate, OnMobaStatusUpdate);
        MobaPrepareVo.Instance.onSkill -= OnChnangeSkill;

        if (_selection != null)
        {
            _selection.IsSelected = false;
            _selection = null;
        }

        base.OnHide();
    }

    /// <summary>
    /// Cells are taken from _items by a running index and created only when the list runs out;
    /// leftover cells are hidden. Column i is the subtype and row j the skill within it, placed at
    /// cell centres. With a 100 by 120 cell, i of 1 and j of 2 land at (150, -300).
    /// </summary>
    private void Refresh()
    {
        var skillpools = MobaPrepareVo.Instance.SkillPool;
        List<SkillSubType> subtypes = MobaPrepareVo.CanSelectSkillTypes;
        int idx = 0;
        Vector2 size = _grid.cellSize;
        _subskillDict.Clear();
        for (int i = 0; i < subtypes.Count; i++)
        {
            List<int> skills = null;
            skillpools.TryGetValue((int)subtypes[i], out skills);

            int count = null != skills ? skills.Count : 0;

            for (int j = 0; j < count; j++)
            {
                int skillid = skills[j];
                MobaSelectSkillItemView item = null;

                if (idx < _items.Count)
                {
                    item = _items[idx];
                }
                else
                {
                    item = new MobaSelectSkillItemView();
                    _items.Add(item);


                    item.SetGo(UGUITools.AddChild(_grid.gameObject, _skillprefab), OnClickSkill);
                }
                item.SkillID = skillid;
                item.IsUsed = MobaPrepareVo.Instance.HasSelectSkill(skillid);

                List<MobaSelectSkillItemView> subitems = null;
                // Grouped by the config's SubType, which is the key OnChnangeSkill receives.
                if (!_subskillDict.TryGetValue(item.CfgSkill.SubType, out subitems))
                {
                    _subskillDict[item.CfgSkill.SubType] = subitems = new List<MobaSelectSkillItemView>();
                }
                subitems.Add(item);

                item.SetPos(new Vector2((i + 0.5f) * size.x, -(j + 0.5f) * size.y));
                idx++;
            }
        }

        for (; idx < _items.Count; idx++)
        {
            _items[idx].SetActive(false);
        }
    }

    /// <summary>
    /// Closes the window as soon as the status is anything other than Prepare.
    /// </summary>
    private void OnMobaStatusUpdate(object obj)
    {
        MobaModel mod = ModelManager.Get<MobaModel>();
        if(mod.Status != MobaStatus.Prepare)
        {
            IsVisible = false;
        }
    }

    /// <summary>
    /// Nothing happens without a selection, and a player who has already confirmed the fight only
    /// gets a tip.
    /// </summary>
    void OnClickOK(GameObject go)
    {
        if (null == _selection)
            return;

        MobaModel mod = ModelManager.Get<MobaModel>();
        if(mod.SelfData!=null && mod.SelfData.comfirm_fight > 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001576));
            return;
        }

        var info = ConfigManager.GetConfig<ConfigSkillconfig>(_selection.SkillID);
        MobaPrepareVo vo = MobaPrepareVo.Instance;
        vo.SetSkill(info.SubType, _selection.SkillID);
    }

    /// <summary>
    /// Passing null clears the selection and hides both the OK button and the description; OnShow
    /// does this so the window opens with nothing selected.
    /// </summary>
    void OnClickSkill(MobaSelectSkillItemView skillitem)
    {
        if (_selection != null)
        {
            _selection.IsSelected = false;
        }

        _selection = skillitem;
        if (_selection != null)
        {
            _selection.IsSelected = true;
        }
        _btnOK.gameObject.SetActive(null != _selection);

        if (null == _selection)
        {
            _desc.enabled = false;
            return;
        }
        _desc.enabled = true;
        _desc.text = _selection.CfgSkill.Desc;
    }

    /// <summary>
    /// Re-checks every cell of the changed subtype, so each used marker follows HasSelectSkill
    /// again. A subtype with no cells on screen is ignored.
    /// </summary>
    private void OnChnangeSkill(int subskilltype, int skillid)
    {
        List<MobaSelectSkillItemView> subs = null;
        if(!_subskillDict.TryGetValue(subskilltype, out subs))
        {
            return;
        }

        MobaPrepareVo vo = MobaPrepareVo.Instance;

        for(int i = 0; i < subs.Count; i++)
        {
            subs[i].IsUsed = vo.HasSelectSkill(subs[i].SkillID);
        }
    }
}
