/*
 * Builds and sizes an item tooltip panel from the item config in _template. OnInit caches the
 * widgets under the "info" node and clones two bottom text rows. OnShow destroys the previous
 * attribute groups, hides the optional rows and calls UpdateView, which stacks sections top to
 * bottom by keeping running heights: _scrollContentHeight for rows inside the scrolling area and
 * _height for the whole panel. Each section method puts its widget at the negative of the current
 * running height and then adds its own height, so the sections must run in UpdateView's order.
 * Subclasses add rows through the virtual hooks, and one optional effect is loaded by path with a
 * held resource reference that HideEffect releases.
 */
using System;
using System.Collections.Generic;
using game_common;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Base for item tooltips. _template is never assigned in this class, so a subclass must set it
/// before the view is shown, because UpdateHeader and the rest of UpdateView read it with no null
/// check.
/// </summary>
public abstract class ViewItemTipBase : UIViewBase
{
    /// <summary>
    /// Height limit for the visible scroll window. UpdateView clamps the window to this value and
    /// turns the ScrollRect on only when the content is taller, so changing it at runtime takes
    /// effect on the next UpdateView.
    /// </summary>
    public float _scrollContentHeightMax = 400f;

    /// <summary>
    /// 内容区域最大高度
    /// </summary>
    public const float HeightMax = 400f;

    /// <summary>
    /// 内容区域物体
    /// </summary>
    protected GameObject _contentRoot;

    /// <summary>
    /// 内容区域矩形
    /// </summary>
    protected RectTransform _contentRecttransform;

    /// <summary>
    /// 内容区域可滚动的区域容器矩形
    /// </summary>
    protected RectTransform _scrollContentRecttransform;

    /// <summary>
    /// 内容区域可显示的矩形
    /// </summary>
    protected RectTransform _scrollRootRecttransform;

    /// <summary>
    /// 物品详情控制器
    /// </summary>
    protected ScrollRect _contentScrollRect;

    /// <summary>
    /// 详情物品模板
    /// </summary>
    protected ConfigItemBase _template;

    /// <summary>
    /// 以区域左上角为原点，相对于父节点的x坐标
    /// </summary>
    protected float _x;

    /// <summary>
    /// 以区域左上角为原点，相对于父节点的y坐标
    /// </summary>
    protected float _y;

    /// <summary>
    /// 内容高度
    /// </summary>
    protected float _height;
    /// <summary>
    /// 区域宽度
    /// </summary>
    protected float _width;

    /// <summary>
    /// 内容区域可显示的高度
    /// </summary>
    protected float _scrollRootHeight;

    /// <summary>
    /// 内容区域物体高度
    /// </summary>
    protected float _scrollContentHeight;

    /// <summary>
    /// 是否显示基础属性
    /// </summary>
    public bool showEquipAttr = false;
    /// <summary>
    /// 区分详情数据
    /// </summary>
    private List<GameObject> _baseAttrs = new List<GameObject>();

    /// <summary>
    /// Every attribute group cloned by AddTemplateAttr, AddTemplateSuitAttr, AddRequirements or
    /// UpdateMoneyInfo is recorded here, so that the next OnShow can destroy them before
    /// rebuilding.
    /// </summary>
    protected List<GameObject> _attrGroups = new List<GameObject>();

    /// <summary>
    /// 底部文本模板
    /// </summary>
    protected Text _bottomTextTemplate;

    /// <summary>
    /// 内容区域可滚动的文本模板
    /// </summary>
    protected Text _scrollTextTemplate;

    /// <summary>
    /// 物品单元
    /// </summary>
    protected TemplateItemCell _coreCell;

    /// <summary>
    /// 物品名称
    /// </summary>
    protected Text _name;

    /// <summary>
    /// 物品类型
    /// </summary>
    protected Text _type;

    /// <summary>
    /// 物品等级
    /// </summary>
    protected Text _dynamicText;

    /// <summary>
    /// 物品描述
    /// </summary>
    protected Text _descript;

    /// <summary>
    /// 使用条件-职业
    /// </summary>
    protected Text _guild;

    /// <summary>
    /// 使用等级
    /// </summary>
    protected Text _useLevel;
    /// <summary>
    /// 评分
    /// </summary>
    protected Text _score;
    /// <summary>
    /// 装备穿戴条件
    /// </summary>
    protected Text _equipDressConditionState;
    /// <summary>
    /// _mask
    /// </summary>
    protected GameObject _mask;
    /// <summary>
    /// _line
    /// </summary>
    protected GameObject _line;
    /// <summary>
    /// _line2
    /// </summary>
    protected GameObject _line2;






    /// <summary>
    /// 属性列表
    /// </summary>
    protected GameObject _attrListGo;

    /// <summary>
    /// When this is zero or more it replaces the template quality in the quality property that
    /// colours the name. OnShow sets it back to -1 after UpdateView, so a value set before showing
    /// lasts for that one show.
    /// </summary>
    public int fakeQuality = -1;
    /// <summary>
    /// 单个属性模板
    /// </summary>
    protected GameObject _attrTemplate;

    /// <summary>
    /// 属性组模板
    /// </summary>
    protected GameObject _attrGroupTemplate;

    /// <summary>
    /// 内容区域的键的颜色
    /// </summary>
    protected Color _titleColor = ColorUtil.HtmlColorToUnityColor("f5c592");

    /// <summary>
    /// 内容区域的值的颜色
    /// </summary>
    protected Color _contentColor = ColorUtil.HtmlColorToUnityColor("f2e1cf");

    /// <summary>
    /// Status colours. In the bottom rows green means a wear check passed and red means it failed,
    /// and red is also the colour given to the bottom text template.
    /// </summary>
    protected Color _greenColor = ColorUtil.HtmlColorToUnityColor("75bb29");
    protected Color _redColor = ColorUtil.HtmlColorToUnityColor("f35d40");
    protected Color _grayColor = ColorUtil.HtmlColorToUnityColor("5a7892");

    /// <summary>
    /// Prefix for widgets inside the scrolling area. The overridden Find resolves paths from
    /// _contentRoot, so a full path such as "scrollContent/content/descript" is found under info.
    /// </summary>
    protected string _scrollFix = "scrollContent/content/";

    protected ViewItemTipBase() : base(true)
    {
    }

    protected override void OnInit()
    {
        // The starting anchored position becomes the default top-left coordinates, which UpdatePos
        // applies again at the end of every UpdateView.
        var pos = CachedTramsform.anchoredPosition;
        _x = pos.x;
        _y = pos.y;

        // This lookup must come before every other Find call below, because the overridden Find
        // methods resolve paths relative to _contentRoot and would dereference null without it.
        _contentRoot = UGUITools.Find(CachedGo, "info");
        _contentRecttransform = _contentRoot.transform as RectTransform;
        _scrollRootRecttransform = _contentRoot.transform.Find("scrollContent") as RectTransform;
        _scrollContentRecttransform = _contentRoot.transform.Find("scrollContent/content") as RectTransform;
        _contentScrollRect = Find<ScrollRect>("scrollContent");

        // The pivot becomes the top-left corner (0,1), so that _x/_y describe the top-left point
        // as the field docs state and heights grow downward from it.
        CachedTramsform.pivot = Vector2.up;
        // Base width taken from the root's sizeDelta. The public width property adds
        // GlobalDefine.UI_TIP_OFFSET_X to it.
        _width = (CachedGo.transform as RectTransform).sizeDelta.x;
        _mask = Find("mask");
        // UGUI draws later siblings on top, so moving the mask to the first sibling keeps it
        // behind every other child.
        _mask.transform.SetAsFirstSibling();

        // The item cell ignores input: the click callback is cleared and its listener is off.
        // UpdateHeader later gives it the template id to display.
        _coreCell = new TemplateItemCell();
        _coreCell.go = Find("cell");
        _coreCell._onClick = null;
        _coreCell.listener.enable = false;
        _name = Find<Text>("name");
        _type = Find<Text>("type");
        // The type line may run past its width. The description overflows vertically, so
        // preferredHeight measures the full text, and UpdateDescrition then sizes the rect to that
        // height.
        _type.horizontalOverflow = HorizontalWrapMode.Overflow;
        _dynamicText = Find<Text>("dynamicText");
        _descript = Find<Text>(_scrollFix + "descript");

        _descript.verticalOverflow = VerticalWrapMode.Overflow;
        _descript.color = _contentColor;

        _guild = Find<Text>(_scrollFix + "guild");
        _useLevel = Find<Text>(_scrollFix + "useLevel");
        _line = Find("line");
        _line2 = Find(_scrollFix + "line2");

        _attrGroupTemplate = Find("attrGroupTemplate");
        _attrTemplate = Find("attrTemplate");
        _attrListGo = Find(_scrollFix + "attrList");

        // Bottom row template. Its text is a placeholder, and it is hidden at the end of OnInit
        // after the score and wear-condition rows have been cloned from it.
        _bottomTextTemplate = Find<Text>("bind");
        _bottomTextTemplate.text = "ignore";
        _bottomTextTemplate.color = _redColor;
        // Template for rows inside the scrolling area, used by CloneScrollText. It is also hidden
        // at the end of OnInit.
        _scrollTextTemplate = Find<Text>(_scrollFix + "score");
        _scrollTextTemplate.text = "ignore";

        // The score row goes one sibling after the bottom template and the wear-condition row two
        // siblings after it. Both copy the template's x position.
        _score = CloneBottomText(1);
        _equipDressConditionState = CloneBottomText(2);

        // 基础属性相邻与间距配置
        GridLayoutGroup glgEquipAttr = UGUITools.GetComponent<GridLayoutGroup>(_attrGroupTemplate, "grid");
        // The cell width of the group template's grid is set to 140 here, before any group is
        // cloned from it, so groups created later start with that width.
        var cellSize = glgEquipAttr.cellSize;
        cellSize.x = 140;
        glgEquipAttr.cellSize = cellSize;

        _bottomTextTemplate.gameObject.SetActive(false);
        _scrollTextTemplate.gameObject.SetActive(false);
    }

    /// <summary>
    /// Paths are resolved from the "info" child instead of the view root. A missing path returns
    /// null rather than throwing, so callers in OnInit assume the prefab has each node.
    /// </summary>
    protected override GameObject Find(string path)
    {
        Transform transform = _contentRoot.transform.FindChild(path);
        if (null == transform)
        {
            return null;
        }
        return transform.gameObject;
    }

    /// <summary>
    /// A null or empty path returns the component on _contentRoot itself. A path that is not found
    /// gives default(T), which is null for component types.
    /// </summary>
    protected override T Find<T>(string path)
    {
        Transform transform = string.IsNullOrEmpty(path)
            ? _contentRoot.transform
            : _contentRoot.transform.FindChild(path);
        if (transform == null)
        {
            return default(T);
        }
        return transform.GetComponent<T>();
    }
    /// <summary>
    /// X
    /// </summary>
    public float x
    {
        get { return _x; }
    }

    /// <summary>
    /// Y
    /// </summary>
    public float y
    {
        get { return _y; }
    }

    /// <summary>
    /// Width
    /// </summary>
    public float width
    {
        // Width reported to callers: the width read in OnInit plus the global tooltip horizontal
        // offset. For example, a base width of 300 is reported as 300 + UI_TIP_OFFSET_X.
        get { return _width + GlobalDefine.UI_TIP_OFFSET_X; }
    }

    /// <summary>
    /// Height
    /// </summary>
    public float height
    {
        // Full panel height worked out by the last UpdateView. It stays 0 until the first show.
        get { return _height; }
    }

    /// <summary>
    /// isInstance
    /// </summary>
    public virtual bool isInstance
    {
        // The base tooltip reports false here. Subclasses can override this property.
        get { return false; }
    }

    public ConfigItemBase template
    {
        get { return _template; }
    }

    public ItemMenuType menuOption { get; set; }

    public int itemRoomType { get; set; }

    protected override void OnShow()
    {
        // Groups left from the previous show are destroyed and the list container is hidden. Any
        // Add* call during UpdateView shows the container again. If _attrListGo is missing this is
        // skipped, so recorded groups are not destroyed here.
        if (null != _attrListGo)
        {
            _attrListGo.SetActive(false);
            ClearAttrGos();
        }

        // The separator and the career and level rows start hidden. UpdateDynamicInfo decides
        // again whether each one appears.
        _line2.SetActive(false);
        _guild.gameObject.SetActive(false);
        _useLevel.gameObject.SetActive(false);
        // Any effect from the previous show is destroyed and its resource reference released
        // before the layout is rebuilt.
        HideEffect();

        UpdateView();
        // The reset comes after UpdateView, so a fakeQuality set before showing still colours this
        // show's name.
        fakeQuality = -1;
    }

    protected override void OnHide()
    {
        // Tears down the effect instance and releases its resource reference. Attribute groups
        // stay until the next OnShow.
        HideEffect();
    }

    /// <summary>
    /// 清理属性列表容器
    /// </summary>
    private void ClearAttrGos()
    {
        // Destroys every recorded group, then empties the list so they are not destroyed twice. A
        // null or empty list does nothing.
        if (_attrGroups != null && _attrGroups.Count > 0)
        {
            for (int i = 0; i < _attrGroups.Count; i++)
            {
                GameObject.Destroy(_attrGroups[i]);
            }

            _attrGroups.Clear();
        }
    }

    /// <summary>
    /// Runs the section methods in their vertical order. Each scroll section reads and advances
    /// _scrollContentHeight, and each bottom section reads and advances _height, so reordering
    /// these calls changes where each widget lands.
    /// </summary>
    protected void UpdateView()
    {
        UpdateHeader();
        //刷新分割线距离头部高度

        RectTransform line1Rect = _line.transform as RectTransform;
        // The separator's anchored y is negative below the top, so -y plus its height is the
        // distance from the panel top to the bottom of the line. For example, y = -78 with height
        // 2 gives a header height of 80.
        _height = -line1Rect.anchoredPosition.y + line1Rect.sizeDelta.y;

        // 区域滑动物件的最大高度
        _scrollContentHeight = 0;

        UpdateDynamicInfo();

        #region 行三 更新LINE2所在的位置
        // UpdateDynamicInfo turns the separator on only when requirement rows or career/level rows
        // exist. It is placed after those rows and attribute groups, and reserves 8 more units.
        if (_line2.activeSelf)
        {
            SetY(_line2.transform as RectTransform, -_scrollContentHeight);
            _scrollContentHeight += 8;
        }
        #endregion

        // The coin-holdings block, the description and the subclass state rows follow in this
        // order, each one starting where the previous one ended.
        UpdateMoneyInfo();

        UpdateDescrition();

        #region 行六、行七
        UpdateState();
        #endregion


        // 计算描述滑动区域内容实际最大高度
        _scrollRootHeight = Mathf.Min(_scrollContentHeight, _scrollContentHeightMax);
        SetHeight(_scrollRootRecttransform, _scrollRootHeight);
        SetHeight(_scrollContentRecttransform, _scrollContentHeight);
        _height += _scrollRootHeight;
        // Bottom rows run after _height already includes the scroll window, so the score line sits
        // under it. Subclass menus come after the bottom rows.
        UpdateBottom();
        UpdateMenus();

        // The content rect is sized last, so its height covers the header, the scroll window, the
        // bottom rows and anything UpdateMenus added.
        SetHeight(_contentRecttransform, _height);

        // Scrolling is needed only when the content is taller than the clamp. Otherwise the
        // content fits the window exactly.
        _contentScrollRect.enabled = _scrollContentHeight > _scrollContentHeightMax;
        UpdatePos();
    }

    /// <summary>
    /// Applies the stored top-left coordinates to the root's anchored position. This matches the
    /// top-left pivot set in OnInit.
    /// </summary>
    public void UpdatePos()
    {
        RectTransform rt = CachedGo.transform as RectTransform;
        UIUtil.SetXY(rt, _x, _y);
    }

    /// <summary>
    /// Always stores the new position. It is applied at once only when the view is visible and its
    /// object exists; otherwise the next UpdateView applies it.
    /// </summary>
    public void SetPos(float x, float y)
    {
        _x = x;
        _y = y;
        if (IsVisible && null != CachedGo)
        {
            UpdatePos();
        }
    }

    /// <summary>
    /// Returns the local rect's y, which is the rect's lower edge relative to its pivot. This is
    /// not the anchored position that SetY writes.
    /// </summary>
    protected float GetY(Component com)
    {
        RectTransform rt = com.GetComponent<RectTransform>();
        return rt.rect.y;
    }

    protected void SetY(RectTransform rt, float y)
    {
        var pos = rt.anchoredPosition;
        pos.y = y;
        rt.anchoredPosition = pos;
    }

    /// <summary>
    /// The height the text needs at its current width and settings. The section methods use it to
    /// advance the running heights.
    /// </summary>
    protected float GetTextHeight(Text t)
    {
        return (float)t.preferredHeight;
    }

    /// <summary>
    /// Returns the computed rect height. SetHeight writes sizeDelta.y, which matches that height
    /// only when the rect's anchors do not stretch vertically.
    /// </summary>
    protected float GetHeight(Component com)
    {
        RectTransform rt = com.GetComponent<RectTransform>();
        return rt.rect.height;
    }
    protected void SetHeight(RectTransform rt, float height)
    {
        var sizeDelta = rt.sizeDelta;
        sizeDelta.y = height;
        rt.sizeDelta = sizeDelta;
    }

    /// <summary>
    /// 克隆区域底部的文本容器（评分）
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    protected Text CloneBottomText(int index)
    {
        // The copy goes under the template's parent, copies the template's x, and is placed at the
        // template's sibling index plus index. For example, with the template at 3 and index 2 it
        // goes to 5.
        Text ret =
            UGUITools.AddChild(_bottomTextTemplate.transform.parent.gameObject, _bottomTextTemplate.gameObject).
                GetComponent<Text>();
        UIUtil.SetX(ret.rectTransform, _bottomTextTemplate.rectTransform.anchoredPosition.x);
        ret.transform.SetSiblingIndex(_bottomTextTemplate.transform.GetSiblingIndex() + index);

        return ret;
    }

    /// <summary>
    /// 克隆区域底部的文本容器（使用条件）
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    protected Text CloneScrollText(int index)
    {
        // Same cloning as CloneBottomText but from the scroll-area template. The new row starts
        // hidden.
        Text ret =
            UGUITools.AddChild(_scrollTextTemplate.transform.parent.gameObject, _scrollTextTemplate.gameObject).
                GetComponent<Text>();
        UIUtil.SetX(ret.rectTransform, _scrollTextTemplate.rectTransform.anchoredPosition.x);
        ret.transform.SetSiblingIndex(_scrollTextTemplate.transform.GetSiblingIndex() + index);
        Util.SetActiveExt(ret.gameObject, false);
        return ret;
    }

    protected virtual void UpdateHeader()
    {
        #region 行头标题
        // The name is coloured by the virtual quality property, so fakeQuality or a subclass
        // override applies. GodMarkEquip items then use the template's own quality and set the
        // cell's fakeQulity to 0.
        _name.color = Quality.GetQualityColor(quality);

        _name.text = _template.ItemName;

        if (_template.Type == (int)ItemEnum.GodMarkEquip)
        {
            _coreCell.fakeQulity = 0;
            _name.color = Quality.GetQualityColor(_template.Quality);
        }

        _coreCell.templateId = _template.ID;

        // The type line is language word 1000262 followed by the template's type name. It and the
        // dynamic line default to the title colour.
        _type.text = LanguageManager.GetWord(1000262) + _template.TypeName;
        _type.color = _titleColor;
        _dynamicText.color = _titleColor;

        // For equipment and holy equipment, the type line turns red when ItemUtil.IsSexOK fails
        // and the career line turns red when IsCareerOK fails. The early return skips the level
        // text.
        if (_template is ConfigItemequip || _template is ConfigItemholyequip)
        {
            _type.color = ItemUtil.IsSexOK(_template) ? _titleColor : _redColor;
            _dynamicText.color = ItemUtil.IsCareerOK(_template) ? _titleColor : _redColor;
            _dynamicText.text = LanguageManager.GetWord(1000282) + GetCareerName();
            return;
        }
        // PetGem items return here and leave _dynamicText with whatever text it already held.
        if (_template.Type == (int)ItemEnum.PetGem)
        {
            return;
        }
        // Pet cards of level 4 or lower look up PetNewDefine.numberToString by level, between
        // words 1000284 and 1000285. Every other item shows word 1000284 followed by the numeric
        // level.
        if (_template.petItemType == (int)GameUtil.PetCardType.EPetCard && _template.Level <= 4)
        {
            _dynamicText.text = LanguageManager.GetWord(1000284) + PetNewDefine.numberToString[_template.Level] + LanguageManager.GetWord(1000285);
        }
        else
        {
            _dynamicText.text = LanguageManager.GetWord(1000284) + _template.Level;
        }
        #endregion
    }

    protected virtual int quality
    {
        get
        {
            // Any non-negative fakeQuality wins, including 0. Only values below zero fall through
            // to the template's own quality.
            if (fakeQuality >= 0)
            {
                return fakeQuality;
            }

            return _template.Quality;
        }
    }

    protected string GetCareerName()
    {
        // A career of zero or less gives word 1000286. A career id with no ConfigCareerinstroduce
        // entry falls back to word 1000201.
        if (_template.Career <= 0)
        {
            return LanguageManager.GetWord(1000286);
        }

        var item = ConfigManager.GetConfig<ConfigCareerinstroduce>(_template.Career);
        if (item != null)
        {
            return item.career;
        }
        else
        {
            return LanguageManager.GetWord(1000201);
        }
    }

    // 动态显示的三行  
    protected virtual void UpdateDynamicInfo()
    {
        // Both rows are shown first and given the title colour. The branches below hide them again
        // or fill them in.
        _guild.gameObject.SetActive(true);
        _useLevel.gameObject.SetActive(true);
        _guild.color = _useLevel.color = _titleColor;

        // The requirements group is added first so it sits at the top of the scroll content. It
        // returns true only if it actually added a group.
        bool has1 = AddRequirements();

        ItemEnum itemType = (ItemEnum)_template.Type;
        // has3 starts true for every item type except treasure maps and the equipment kinds
        // listed.
        bool has3 = itemType != ItemEnum.TreasureMap
            && itemType != ItemEnum.Equip
            && itemType != ItemEnum.HolyEquip
            && itemType != ItemEnum.PetEquip && itemType != ItemEnum.MountEquip && itemType != ItemEnum.GodMarkEquip;

        bool has2 = false;

        // When requirement rows exist, or the item is one of the listed kinds, the career and
        // use-level rows stay hidden.
        if (has1 || !has3)
        {
            _guild.gameObject.SetActive(false);
            _useLevel.gameObject.SetActive(false);
        }
        else
        {
            // Example: with _scrollContentHeight at 0 the career row goes to y = 0. Its
            // preferredHeight of, say, 24 moves the next row to -24.
            if (_template.Career > 0)
            {
                _guild.gameObject.SetActive(true);
                _guild.text = LanguageManager.GetWord(1000287) + GetCareerName();
                UIUtil.SetY(_guild.rectTransform, -_scrollContentHeight);
                _scrollContentHeight += _guild.preferredHeight;
            }
            else
            {
                _guild.gameObject.SetActive(false);
            }
            // A use level of 1 or less shows no row. With UseLevelMax above 0 the format gets both
            // bounds; otherwise the level is wrapped in words 1000289 and 1000290.
            if (_template.UseLevel > 1)
            {
                _useLevel.gameObject.SetActive(true);
                if (_template.UseLevelMax > 0)
                {
                    _useLevel.text = string.Format(LanguageManager.GetWord(1000288), _template.UseLevel,
                        _template.UseLevelMax);
                }
                else
                {
                    _useLevel.text = LanguageManager.GetWord(1000289) + _template.UseLevel + LanguageManager.GetWord(1000290);
                }
                UIUtil.SetY(_useLevel.rectTransform, -_scrollContentHeight);
                _scrollContentHeight += _useLevel.preferredHeight;
            }
            else
            {
                _useLevel.gameObject.SetActive(false);
            }
            // From here on has3 means at least one of the two rows is visible.
            has3 = _useLevel.gameObject.activeSelf || _guild.gameObject.activeSelf;
        }

        // The config tables hold int pairs. Each inner list is copied into a float list because
        // AddTemplateAttr takes floats and reads [0] as the attribute id and [1] as the value.
        if (_template is ConfigItemequip && showEquipAttr)
        {
            var tmpl = (_template as ConfigItemequip);

            List<List<int>> raw = tmpl.BaseAttr;
            List<List<float>> attrList = new List<List<float>>();
            for (int i = 0; i < raw.Count; i++)
            {
                List<float> item = new List<float>();
                for (int j = 0; j < raw[i].Count; j++)
                {
                    item.Add(raw[i][j]);
                }
                attrList.Add(item);
            }

            AddTemplateAttr(LanguageManager.GetWord(1000291), attrList);

            // Each group is followed by a fixed 12-unit gap before the next section.
            _scrollContentHeight += 12;

            // 绝世神器模板
            if (tmpl.GodEquipAttr != null && tmpl.GodEquipAttr.Count > 0)
            {
                // The list is cleared and reused. AddTemplateAttr reads it only during the call,
                // so the previous group's rows are already built.
                attrList.Clear();
                for (int i = 0; i < tmpl.GodEquipAttr.Count; i++)
                {
                    List<float> item = new List<float>();
                    for (int j = 0; j < tmpl.GodEquipAttr[i].Count; j++)
                    {
                        item.Add(tmpl.GodEquipAttr[i][j]);
                    }
                    attrList.Add(item);
                }

                AddTemplateAttr(LanguageManager.GetWord(1000292), attrList);

                _scrollContentHeight += 12;
            }
        }
        else if (_template is ConfigItemstarsequip && showEquipAttr)
        {
            var tmpl = (_template as ConfigItemstarsequip);

            List<List<int>> raw = tmpl.BaseAttr;
            List<List<float>> attrList = new List<List<float>>();
            for (int i = 0; i < raw.Count; i++)
            {
                List<float> item = new List<float>();
                for (int j = 0; j < raw[i].Count; j++)
                {
                    item.Add(raw[i][j]);
                }
                attrList.Add(item);
            }

            AddTemplateAttr(LanguageManager.GetWord(1000291), attrList);

            _scrollContentHeight += 12;
        }
        else if (_template is ConfigItemholyequip && showEquipAttr)
        {
            var tmpl = (_template as ConfigItemholyequip);

            List<List<int>> raw = tmpl.BaseAttr;
            List<List<float>> attrList = new List<List<float>>();
            // Holy equipment checks BaseAttr and TiandaoAttr for null separately. Either group is
            // skipped when its table is absent.
            if (raw != null)
            {
                for (int i = 0; i < raw.Count; i++)
                {
                    List<float> item = new List<float>();
                    for (int j = 0; j < raw[i].Count; j++)
                    {
                        item.Add(raw[i][j]);
                    }
                    attrList.Add(item);
                }

                AddTemplateAttr(LanguageManager.GetWord(1000291), attrList);

                _scrollContentHeight += 12;
            }

            raw = tmpl.TiandaoAttr;
            attrList.Clear();
            if (raw != null)
            {
                for (int i = 0; i < raw.Count; i++)
                {
                    List<float> item = new List<float>();
                    for (int j = 0; j < raw[i].Count; j++)
                    {
                        item.Add(raw[i][j]);
                    }
                    attrList.Add(item);
                }

                AddTemplateAttr("天道属性", attrList);

                _scrollContentHeight += 12;
            }

            // 套装属性
            Dictionary<int, int> suitEffDict;
            // The suit table is looked up in HolyEquipModel by the item's star number. The title
            // comes from the same model, and the group is added only when a table is returned.
            var suitAttrDict = ModelManager.Get<HolyEquipModel>().GetSuitEffectByStarNumEx(tmpl.StarNum, out suitEffDict);
            if (suitAttrDict != null)
            {
                string title = ModelManager.Get<HolyEquipModel>().GetSuitNameByStar(tmpl.StarNum);
                AddTemplateSuitAttr(title, suitAttrDict);

                _scrollContentHeight += 12;
            }
        }
        else if (_template is ConfigItemgodmark && _template.SubType == (int) EquipPart.Necklace && showEquipAttr)
        {
            var tmpl = (_template as ConfigItemgodmark);

            List<List<int>> raw = tmpl.BaseAttr;
            List<List<float>> attrList = new List<List<float>>();
            if (raw != null)
            {
                for (int i = 0; i < raw.Count; i++)
                {
                    List<float> item = new List<float>();
                    for (int j = 0; j < raw[i].Count; j++)
                    {
                        item.Add(raw[i][j]);
                    }
                    attrList.Add(item);
                }

                AddTemplateAttr(LanguageManager.GetWord(1000291), attrList);

                _scrollContentHeight += 12;
            }

            // 绝世神器模板
            if (tmpl.GodEquipAttr != null && tmpl.GodEquipAttr.Count > 0)
            {
                attrList.Clear();
                for (int i = 0; i < tmpl.GodEquipAttr.Count; i++)
                {
                    List<float> item = new List<float>();
                    for (int j = 0; j < tmpl.GodEquipAttr[i].Count; j++)
                    {
                        item.Add(tmpl.GodEquipAttr[i][j]);
                    }
                    attrList.Add(item);
                }

                AddTemplateAttr(LanguageManager.GetWord(1000292), attrList);

                _scrollContentHeight += 12;
            }

            // A suit id of 0 skips the suit group. Otherwise the GodMarkModel table maps piece
            // counts to their attribute rows.
            if (tmpl.GodMarkSuitId != 0)
            {
                Dictionary<int, List<List<int>>> suitAttrDict = ModelManager.Get<GodMarkModel>().GetSuitInfo(tmpl.GodMarkSuitId);

                if (suitAttrDict != null)
                {
                    String title = ModelManager.Get<GodMarkModel>().GetSuitNameBySuitId(tmpl.GodMarkSuitId);
                    AddTemplateSuitAttr(title, suitAttrDict);

                    _scrollContentHeight += 12;
                }
            }
        } // 宠物装备类
        else if (_template.Type == (int)ItemEnum.PetEquip && _template.SubType == 0 && showEquipAttr) // 宠物装备
        {
            // Pet equipment shows attributes only for SubType 0, and the template is then treated
            // as a ConfigItempetequip.
            ConfigItempetequip tmpl = _template as ConfigItempetequip;
            List<List<int>> raw = tmpl.BaseAttr;
            List<List<float>> attrList = new List<List<float>>();
            if (raw != null)
            {
                for (int i = 0; i < raw.Count; i++)
                {
                    List<float> item = new List<float>();
                    for (int j = 0; j < raw[i].Count; j++)
                    {
                        item.Add(raw[i][j]);
                    }
                    attrList.Add(item);
                }

                AddTemplateAttr(LanguageManager.GetWord(1000270), attrList);

                _scrollContentHeight += 12;
            }

            // ExtendAttr is a string that StringUtil.FormatStr2Int2D parses into [id, value] rows.
            // A null or empty result adds no group.
            List<List<int>> extraWord = StringUtil.FormatStr2Int2D(tmpl.ExtendAttr);   // 一个词条是需要传入解析的  
            if (extraWord != null && extraWord.Count > 0)
            {
                attrList.Clear();
                for (int i = 0; i < extraWord.Count; i++)
                {
                    List<float> item = new List<float>();
                    for (int j = 0; j < extraWord[i].Count; j++)
                    {
                        item.Add(extraWord[i][j]);
                    }
                    attrList.Add(item);
                }

                AddTemplateAttr(LanguageManager.GetWord(1000273), attrList);
                _scrollContentHeight += 12;
            }

            // 淬灵属性
            PetEquipGridData gridData =
                ModelManager.Get<PetEquipModel>().GetPetEquipGridInfo(tmpl.PartType - 1);   // 种类服务器从1开始，客户端0开始
            // Values are summed per attribute id across all grid entries with a non-zero level.
            // For example, [5,10] and [5,7] become one row [5,17].
            Dictionary<int, int> attrPair = new Dictionary<int, int>();
            foreach (PetEquipGridGhost petEquipGridGhost in gridData.ghostlist)
            {
                if (petEquipGridGhost.lv != 0)
                {
                    List<List<int>> att =
                        ModelManager.Get<PetEquipModel>()
                            .GetConfigPetcuilinglevel(petEquipGridGhost.item_id, petEquipGridGhost.lv)
                            .AttriList;

                    if (att != null && att.Count > 0)
                    {
                        for (int i = 0; i < att.Count; i++)
                        {
                            if (attrPair.ContainsKey(att[i][0]))
                            {
                                attrPair[att[i][0]] += att[i][1];
                            }
                            else
                            {
                                attrPair.Add(att[i][0], att[i][1]);
                            }
                        }
                    }
                }
            }

            if (attrPair.Count > 0)
            {
                attrList.Clear();

                // Rows follow the dictionary's enumeration order, not the order of the grid
                // entries.
                foreach (KeyValuePair<int, int> attr in attrPair)
                {
                    attrList.Add(new List<float> { attr.Key, attr.Value });
                }

                AddTemplateAttr("淬灵属性", attrList);
                _scrollContentHeight += 12;
            }
        }
        else if (_template.Type == (int)ItemEnum.MountEquip && _template.SubType == 0 && showEquipAttr) // 坐骑装备
        {
            // Mount equipment follows the same steps as pet equipment, with MountEquipModel
            // supplying the grid entries and level configs.
            ConfigItemmountequip tmpl = _template as ConfigItemmountequip;
            List<List<int>> raw = tmpl.BaseAttr;
            List<List<float>> attrList = new List<List<float>>();
            if (raw != null)
            {
                for (int i = 0; i < raw.Count; i++)
                {
                    List<float> item = new List<float>();
                    for (int j = 0; j < raw[i].Count; j++)
                    {
                        item.Add(raw[i][j]);
                    }
                    attrList.Add(item);
                }

                AddTemplateAttr(LanguageManager.GetWord(1000270), attrList);

                _scrollContentHeight += 12;
            }

            List<List<int>> extraWord = StringUtil.FormatStr2Int2D(tmpl.ExtendAttr);   // 一个词条是需要传入解析的  
            if (extraWord != null && extraWord.Count > 0)
            {
                attrList.Clear();
                for (int i = 0; i < extraWord.Count; i++)
                {
                    List<float> item = new List<float>();
                    for (int j = 0; j < extraWord[i].Count; j++)
                    {
                        item.Add(extraWord[i][j]);
                    }
                    attrList.Add(item);
                }

                AddTemplateAttr(LanguageManager.GetWord(1000273), attrList);
                _scrollContentHeight += 12;
            }

            // 熔铸属性
            MountEquipGridData gridData =
                ModelManager.Get<MountEquipModel>().GetMountEquipGridInfo(tmpl.PartType - 1);   // 种类服务器从1开始，客户端0开始
            // Summed per attribute id in the same way as the pet branch. Entries at level 0 add
            // nothing.
            Dictionary<int, int> attrPair = new Dictionary<int, int>();
            foreach (MountEquipGridGhost mountEquipGridGhost in gridData.ghostlist)
            {
                if (mountEquipGridGhost.lv != 0)
                {
                    List<List<int>> att =
                        ModelManager.Get<MountEquipModel>()
                            .GetConfigMountrongzhulevel(mountEquipGridGhost.item_id, mountEquipGridGhost.lv)
                            .AttriList;

                    if (att != null && att.Count > 0)
                    {
                        for (int i = 0; i < att.Count; i++)
                        {
                            if (attrPair.ContainsKey(att[i][0]))
                            {
                                attrPair[att[i][0]] += att[i][1];
                            }
                            else
                            {
                                attrPair.Add(att[i][0], att[i][1]);
                            }
                        }
                    }
                }
            }

            if (attrPair.Count > 0)
            {
                attrList.Clear();

                foreach (KeyValuePair<int, int> attr in attrPair)
                {
                    attrList.Add(new List<float> { attr.Key, attr.Value });
                }

                AddTemplateAttr("熔铸属性", attrList);
                _scrollContentHeight += 12;
            }
        }
        else if (_template is ConfigItemstone)
        {
            // Stones pass their AttrList straight through, and no 12-unit gap is added after the
            // group.
            AddTemplateAttr(LanguageManager.GetWord(1000293), (_template as ConfigItemstone).AttrList);
        }

        // The Lua function gets the item type as a string and this view. It runs after the
        // built-in groups and before the separator decision.
        Util.CheckLuaFunc("ViewItemTipBase.UpdateDynamicInfoed", template.Type.ToString(), this);

        // The separator appears only when requirement rows or career/level rows were shown.
        // Attribute groups alone do not turn it on.
        if (has3 || has1 || has2)
        {
            _line2.SetActive(true);
            _scrollContentHeight += 12;
        }
        else
        {
            _line2.SetActive(false);
        }
    }

    /// <summary>
    /// Returns false and adds nothing when the list container is missing. Otherwise it clones a
    /// group at -_scrollContentHeight, adds the title height plus 2, and fills one grid cell per
    /// entry.
    /// </summary>
    public bool AddTemplateAttr(string title, List<List<float>> attrList)
    {
        if (null == _attrListGo)
        {
            return false;
        }

        _attrListGo.SetActive(true);

        GameObject group = UGUITools.AddChild(_attrListGo, _attrGroupTemplate);
        _attrGroups.Add(group);
        RectTransform rt = group.GetComponent<RectTransform>();
        SetY(rt, -_scrollContentHeight);
        Text attrText = UGUITools.GetComponent<Text>(group, "title");
        attrText.color = _titleColor;
        attrText.text = title;
        _scrollContentHeight += GetTextHeight(attrText) + 2;
        GameObject grid = UGUITools.Find(group, "grid");
        GridLayoutGroup glgEquipAttr = grid.GetComponent<GridLayoutGroup>();
        // 间距
        var spacing = glgEquipAttr.spacing;
        spacing.y = 4;
        glgEquipAttr.spacing = spacing;

        for (int i = 0; i < attrList.Count; i++)
        {
            // The float entries are cast back to int. [0] is looked up as the attribute name and
            // [1] is formatted as that attribute's value.
            string key = AttriUtil.GetAttriNameById((int)attrList[i][0]);
            string value = AttriUtil.GetAttriValue((int)attrList[i][0], (int)attrList[i][1]);

            GameObject wordObj = UGUITools.AddChild(grid, _attrTemplate);
            _baseAttrs.Add(wordObj);
            attrText = wordObj.GetComponent<Text>();
            attrText.color = _contentColor;
            attrText.text = string.Format("{0} +{1}", key, value);
        }

        // One row per entry. Example: 3 entries with cellSize.y 22 and spacing 4 give 22*3 + 2*4 =
        // 74.
        int row = Mathf.CeilToInt(attrList.Count * 1f);
        float oneLine = glgEquipAttr.cellSize.y * row + Math.Max(0, row - 1) * glgEquipAttr.spacing.y;
        _scrollContentHeight += oneLine;

        return true;
    }

    /// <summary>
    /// Each dictionary key is a suit piece count and its value is the list of [attrId, value] rows.
    /// The height counts all rows across all keys.
    /// </summary>
    protected bool AddTemplateSuitAttr(string title, Dictionary<int, List<List<int>>> attrDir)
    {
        if (null == _attrListGo)
        {
            return false;
        }

        _attrListGo.SetActive(true);

        GameObject group = UGUITools.AddChild(_attrListGo, _attrGroupTemplate);
        _attrGroups.Add(group);
        RectTransform rt = group.GetComponent<RectTransform>();
        SetY(rt, -_scrollContentHeight);
        Text attrText = UGUITools.GetComponent<Text>(group, "title");
        attrText.color = _titleColor;
        attrText.text = title;
        _scrollContentHeight += GetTextHeight(attrText) + 2;
        GameObject grid = UGUITools.Find(group, "grid");
        GridLayoutGroup glgEquipAttr = grid.GetComponent<GridLayoutGroup>();
        // 间距
        var spacing = glgEquipAttr.spacing;
        spacing.y = 4;
        glgEquipAttr.spacing = spacing;

        int attrRowCnt = 0;
        var keys = attrDir.Keys;
        foreach (var key in keys)
        {
            int nSuitCnt = key;     // 套装数量
            List<List<int>> arrSingleAttrList = attrDir[key];    // 单件套装词条
            attrRowCnt += arrSingleAttrList.Count;  // 套装词条行数
            for (int i = 0; i < arrSingleAttrList.Count; i++)
            {
                string attrName = AttriUtil.GetAttriNameById(arrSingleAttrList[i][0]);
                string attrValue = AttriUtil.GetAttriValue(arrSingleAttrList[i][0], arrSingleAttrList[i][1]);

                GameObject wordObj = UGUITools.AddChild(grid, _attrTemplate);
                _baseAttrs.Add(wordObj);
                attrText = wordObj.GetComponent<Text>();
                // Suit rows use the colour of quality 8. Only the first row of each piece count
                // carries the bracketed count; the rest are padded with spaces.
                attrText.color = Quality.GetQualityColor(8);
                attrText.text = string.Format("{0}{1} +{2}",
                    i == 0 ? string.Format("【{0}件】", nSuitCnt) : "              ", attrName, attrValue);
            }
        }

        int row = Mathf.CeilToInt(attrRowCnt * 1f);
        float oneLine = glgEquipAttr.cellSize.y * row + Math.Max(0, row - 1) * glgEquipAttr.spacing.y;
        _scrollContentHeight += oneLine;

        return true;
    }

    //判定是否存在神武的词条替换
    protected bool NeedSpecialUseRequirement
    {
        // True when the template lists any use requirements. This is the same test that
        // AddRequirements makes before building its group.
        get
        {
            List<List<int>> requirements = template.Requirements;
            return requirements != null && requirements.Count > 0;
        }
    }

    // 使用条件  
    private bool AddRequirements()
    {
        // With no requirements or no list container it returns false and leaves the layout
        // untouched. UpdateDynamicInfo then falls back to the career and use-level rows.
        List<List<int>> requirements = template.Requirements;

        if (null == requirements || requirements.Count <= 0)
        {
            return false;
        }

        if (null == _attrListGo)
        {
            return false;
        }

        string title = LanguageManager.GetWord(1000295);
        _attrListGo.SetActive(true);

        GameObject group = UGUITools.AddChild(_attrListGo, _attrGroupTemplate);
        _attrGroups.Add(group);
        RectTransform rt = group.transform as RectTransform;
        Text attrText = UGUITools.GetComponent<Text>(group, "title");
        GameObject grid = UGUITools.Find(group, "grid");
        GridLayoutGroup glgEquipAttr = grid.GetComponent<GridLayoutGroup>();
        // 间距
        var spacing = glgEquipAttr.spacing;
        spacing.y = 4;
        glgEquipAttr.spacing = spacing;
        // A single-column grid, so each requirement gets its own row and the height formula below
        // counts one row per valid entry.
        glgEquipAttr.constraintCount = 1;

        attrText.color = _titleColor;
        attrText.text = title;
        // With an empty title the group is raised by the title's height, so the first row takes
        // the title's place. Otherwise the title is placed normally and its height plus 2 is
        // added.
        if (string.IsNullOrEmpty(title))
        {
            UIUtil.SetY(rt, -_scrollContentHeight + GetTextHeight(attrText));
        }
        else
        {
            UIUtil.SetY(rt, -_scrollContentHeight);
            _scrollContentHeight += GetTextHeight(attrText) + 2;
        }

        int requirementCount = requirements.Count;
        int validNum = 0;
        // Entries whose description is empty are skipped and not counted. Example: 3 entries with
        // one unknown kind leave validNum = 2, giving 2*cellSize.y plus one spacing.
        for (int i = 0; i < requirementCount; i++)
        {
            string text = GetRequireDesc(requirements[i]);
            if (string.IsNullOrEmpty(text))
            {
                continue;
            }

            AddToLine(grid, text, null);
            validNum++;
        }

        float linesHeight = glgEquipAttr.cellSize.y * validNum + Math.Max(0, validNum - 1) * glgEquipAttr.spacing.y;
        _scrollContentHeight += linesHeight;
        return true;
    }

    //从行列到字符拼接    (1001501,3000) 需要等级 3000
    private static string GetRequireDesc(List<int> args)
    {
        // Each entry is [kind, threshold]. Entries with fewer than two values, or an unrecognised
        // kind, produce an empty string, which the caller skips.
        string word = string.Empty;
        if (args.Count < 2)
        {
            return word;
        }

        // Each format gets the player's current value first and the required threshold second.
        // Guild contribution counts as 0 when GuildModel has no member data for the player.
        switch (args[0])
        {
            case 1:  // 等级限制
                word = string.Format(LanguageManager.GetWord(1000296), RoleControl.SelfData.SyncData.player.level, args[1]);
                break;
            case 2:  // 帮贡限制
                GuildMemberData data = ModelManager.Get<GuildModel>().GetMemberDataById(RoleControl.SelfPlayerID);
                word = string.Format(LanguageManager.GetWord(1000297), data == null ? 0 : data.total_contribution, args[1]);
                break;
            case 3:  // 灵界经验限制
                word = string.Format(LanguageManager.GetWord(1000298), ModelManager.Get<RankModel>().GetSoulRuleTotalExp(), args[1]);
                break;
        }

        return word;
    }

    /// <summary>
    /// Adds t1 as one grid cell. With numCol of 2 or more a second cell is always created; an empty
    /// t2 disables its Text but keeps the cell as a placeholder.
    /// </summary>
    protected void AddToLine(GameObject grid, string t1, string t2, int numCol = 1)
    {
        GameObject wordObj = UGUITools.AddChild(grid, _attrTemplate);
        Text word = wordObj.GetComponent<Text>();
        word.color = _contentColor;
        word.text = t1;

        if (numCol >= 2)
        {
            wordObj = UGUITools.AddChild(grid, _attrTemplate);
            word = wordObj.GetComponent<Text>();
            if (string.IsNullOrEmpty(t2))
            {
                word.enabled = false;
                return;
            }

            word.color = _contentColor;
            word.text = t2;
        }
    }

    protected virtual void UpdateExpiryDate()
    {
    }

    /// <summary>
    /// 彩绣球详情  
    /// </summary>
    /// <returns></returns>
    private bool IsExpBall()
    {
        // True only for consumable configs whose type equals eExpBall.
        if (_template is ConfigItemconsume && _template.Type == (int)GameUtil.ConfigItemConsumeType.eExpBall) //33是彩蛋
        {
            return true;
        }
        return false;
    }

    ConfigConstconfig _expBallConfig;
    List<List<int>> _expBallList;

    private int GetExpBallArg(int itemId)
    {
        // The constant config is loaded and parsed once, then cached in the fields for later
        // calls.
        if (_expBallConfig == null)
        {
            _expBallConfig = ConfigManager.GetConfig<ConfigConstconfig>(405);
            _expBallList = StringUtil.FormatStr2Int2D(_expBallConfig.ConstList);
        }

        // Linear search of the [itemId, rate] pairs. The first match wins, and 0 is returned when
        // the item is not listed.
        int ret = 0; //经验加成比率
        for (int i = 0; i < _expBallList.Count; i++)
        {
            if (_expBallList[i][0] == itemId)
            {
                ret = _expBallList[i][1];
                break;
            }
        }

        return ret;
    }

    private void UpdateDescrition()
    {
        #region 行五 物品描述

        RectTransform descriptRect = _descript.rectTransform;
        // The description starts where the previous scroll section ended. Its rect is resized to
        // fit the text further down.
        SetY(descriptRect, -_scrollContentHeight);

        _descript.text = _template.Descript;
        //在感叹号++经验 的文本上追加提示
        if (IsExpBall() && GetExpBallArg(_template.ID) > 0)
        {
            var level = RoleControl.SelfData._level;
            // The reward grows with the square of the player level. Example: level 10 and rate 5
            // give (100 + 10*10) * 5 = 1000, which BagModel turns into a display string inside a
            // rich-text colour tag.
            var totalExpAwards = (100 + level * level) * GetExpBallArg(_template.ID);
            var size = ModelManager.Get<BagModel>().ConvertCountToStringDesc(totalExpAwards);
            var _itemCountColor =
                "<color=#" + Quality.GetQualityColorStr((int)QualityState.GREEN) + ">" + size + "</color>";
            _descript.text = string.Format("{0}\n(当前可获得:{1})", _template.Descript, _itemCountColor);
        }

        // The rect and the running height both use preferredHeight, which the vertical overflow
        // set in OnInit lets cover all of the text.
        float txtHeight = _descript.preferredHeight;
        SetHeight(_descript.rectTransform, txtHeight);
        _scrollContentHeight += txtHeight;
        #endregion
    }

    private void UpdateEquipScore()
    {
        // The config class is picked by item type: HolyEquip is read as ConfigItemstarsequip and
        // StarHolyEquip as ConfigItemholyequip. If the cast gives null, the score row is hidden
        // and no height is added.
        if (template.Type == (int)ItemEnum.HolyEquip)
        {
            ConfigItemstarsequip conf = _template as ConfigItemstarsequip;
            _score.gameObject.SetActive(conf != null);
            if (conf != null)
            {
                _score.color = _titleColor;
                _score.text = LanguageManager.GetWord(1000299) + conf.EquipScore;

                // The score sits at the current panel bottom, and _height grows by one
                // bottom-template text height.
                SetY(_score.rectTransform, -_height);

                _height += GetTextHeight(_bottomTextTemplate);
            }
        }
        else if (template.Type == (int)ItemEnum.StarHolyEquip)
        {
            ConfigItemholyequip conf = _template as ConfigItemholyequip;
            _score.gameObject.SetActive(conf != null);
            if (conf != null)
            {
                _score.color = _titleColor;
                _score.text = LanguageManager.GetWord(1000299) + conf.EquipScore;

                SetY(_score.rectTransform, -_height);

                _height += GetTextHeight(_bottomTextTemplate);
            }
        }
        else if (template.Type == (int)ItemEnum.PetEquip) // 宠物装备增加分数
        {
            ConfigItempetequip conf = _template as ConfigItempetequip;
            _score.gameObject.SetActive(conf != null);
            if (conf != null)
            {
                _score.color = _titleColor;
                _score.text = LanguageManager.GetWord(1000299) + conf.EquipScore;

                SetY(_score.rectTransform, -_height);

                _height += GetTextHeight(_bottomTextTemplate);
            }
        }
        else if (template.Type == (int)ItemEnum.MountEquip) // 坐骑装备增加分数
        {
            ConfigItemmountequip conf = _template as ConfigItemmountequip;
            _score.gameObject.SetActive(conf != null);
            if (conf != null)
            {
                _score.color = _titleColor;
                _score.text = LanguageManager.GetWord(1000299) + conf.EquipScore;

                SetY(_score.rectTransform, -_height);

                _height += GetTextHeight(_bottomTextTemplate);
            }
        }
        else if (template.Type == (int)ItemEnum.GodMarkEquip && template.SubType == (int)EquipPart.Necklace) // 神纹装备增加分数
        {
            ConfigItemgodmark conf = _template as ConfigItemgodmark;
            _score.gameObject.SetActive(conf != null);
            if (conf != null)
            {
                _score.color = _titleColor;
                _score.text = LanguageManager.GetWord(1000299) + conf.EquipScore;

                SetY(_score.rectTransform, -_height);

                _height += GetTextHeight(_bottomTextTemplate);
            }
        }
        else
        {
            // Any other item type shows a score only if its template is a ConfigItemequip;
            // otherwise the row is hidden.
            ConfigItemequip conf = _template as ConfigItemequip;
            _score.gameObject.SetActive(conf != null);
            if (conf != null)
            {
                _score.color = _titleColor;
                _score.text = LanguageManager.GetWord(1000299) + conf.EquipScore;

                SetY(_score.rectTransform, -_height);

                _height += GetTextHeight(_bottomTextTemplate);
            }
        }
    }


    private void UpdateEquipDressCondition()
    {
        // The condition text is placed one bottom-text height above the current _height and at x
        // 210. After a score row this is the score's own y, so the two share a line. Example:
        // score at -500, _height 524, condition at -524 + 24 = -500.
        if (template.Type == (int)ItemEnum.Equip)
        {
            ConfigItemequip conf = _template as ConfigItemequip;
            _equipDressConditionState.gameObject.SetActive(conf != null);
            if (conf != null)
            {
                _equipDressConditionState.text = string.Format(LanguageManager.GetWord(1000300), conf.UseLevel);
                _equipDressConditionState.color = ItemUtil.IsLevelOK(_template) ? _greenColor : _redColor;
                SetY(_equipDressConditionState.rectTransform, -_height + GetTextHeight(_bottomTextTemplate));
                UIUtil.SetX(_equipDressConditionState.rectTransform, 210);
            }
        }
        else if (template.Type == (int)ItemEnum.StarHolyEquip)
        {
            ConfigItemholyequip conf = _template as ConfigItemholyequip;
            _equipDressConditionState.gameObject.SetActive(conf != null);
            if (conf != null)
            {
                _equipDressConditionState.text = string.Format(LanguageManager.GetWord(1000300), conf.UseLevel);
                _equipDressConditionState.color = ItemUtil.IsLevelOK(_template) ? _greenColor : _redColor;
                SetY(_equipDressConditionState.rectTransform, -_height + GetTextHeight(_bottomTextTemplate));
                UIUtil.SetX(_equipDressConditionState.rectTransform, 210);
            }
        }
        else if (template.Type == (int)ItemEnum.PetEquip) // 宠物装备穿戴条件
        {
            ConfigItempetequip conf = _template as ConfigItempetequip;
            _equipDressConditionState.gameObject.SetActive(conf != null);
            if (conf != null)
            {
                // Pet and mount equipment show the first two DressCondition values. The colour
                // comes from ItemUtil.IsSectionStarOk instead of the level check.
                _equipDressConditionState.text = string.Format("{0}阶{1}星可穿", conf.DressCondition[0],
                    conf.DressCondition[1]);
                _equipDressConditionState.color = ItemUtil.IsSectionStarOk(conf) ? _greenColor : _redColor;
                SetY(_equipDressConditionState.rectTransform, -_height + GetTextHeight(_bottomTextTemplate));
                UIUtil.SetX(_equipDressConditionState.rectTransform, 210);
            }
        }
        else if (template.Type == (int)ItemEnum.MountEquip) // 坐骑装备穿戴条件
        {
            ConfigItemmountequip conf = _template as ConfigItemmountequip;
            _equipDressConditionState.gameObject.SetActive(conf != null);
            if (conf != null)
            {
                _equipDressConditionState.text = string.Format("{0}阶{1}星可穿", conf.DressCondition[0],
                    conf.DressCondition[1]);
                _equipDressConditionState.color = ItemUtil.IsSectionStarOk(conf) ? _greenColor : _redColor;
                SetY(_equipDressConditionState.rectTransform, -_height + GetTextHeight(_bottomTextTemplate));
                UIUtil.SetX(_equipDressConditionState.rectTransform, 210);
            }
        }
        else if (template.Type == (int)ItemEnum.GodMarkEquip && template.SubType == (int)EquipPart.Necklace) // 神纹装备穿戴条件
        {
            ConfigItemgodmark conf = _template as ConfigItemgodmark;
            _equipDressConditionState.gameObject.SetActive(conf != null);
            if (conf != null)
            {
                _equipDressConditionState.text = string.Format(LanguageManager.GetWord(1000300), conf.UseLevel);
                _equipDressConditionState.color = ItemUtil.IsLevelOK(_template) ? _greenColor : _redColor;
                SetY(_equipDressConditionState.rectTransform, -_height + GetTextHeight(_bottomTextTemplate));
                UIUtil.SetX(_equipDressConditionState.rectTransform, 210);
            }
        }
        else
        {
            // Every other item type hides the wear-condition row.
            _equipDressConditionState.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Hook for subclasses to add scroll rows after the description. It must advance
    /// _scrollContentHeight for its rows to be counted in the window size.
    /// </summary>
    protected virtual void UpdateState()
    {
    }

    protected virtual void UpdateBottom()
    {
        // The score must run first, because the wear-condition row takes its y from the _height
        // that the score row has just advanced.
        UpdateEquipScore();
        UpdateEquipDressCondition();
    }

    /// <summary>
    /// Hook that runs after the bottom rows and before the content rect is sized. Any height it
    /// adds to _height is included in that size.
    /// </summary>
    protected virtual void UpdateMenus()
    {
    }

    protected void UpdateBaseAttribute()
    {
    }

    private void UpdateMoneyInfo()
    {
        // Items with no coin effects add nothing. Each entry's [0] is an item id whose owned count
        // is listed in a row.
        if (_template.CoinEffects == null || _template.CoinEffects.Count <= 0)
        {
            return;
        }

        String title = String.Empty;

        // This group is parented to the view root rather than the attribute list, with a top-left
        // anchor and pivot. It is still recorded for ClearAttrGos and placed at x 5 using the
        // scroll running height.
        GameObject group = UGUITools.AddChild(CachedGo, _attrGroupTemplate);
        _attrGroups.Add(group);
        RectTransform rt = group.transform as RectTransform;
        rt.pivot = Vector2.up;
        rt.anchorMax = Vector2.up;
        rt.anchorMin = Vector2.up;
        Text attrText = UGUITools.GetComponent<Text>(group, "title");
        GameObject grid = UGUITools.Find(group, "grid");
        GridLayoutGroup glgEquipAttr = grid.GetComponent<GridLayoutGroup>();
        // 间距
        var spacing = glgEquipAttr.spacing;
        spacing.y = 4;
        glgEquipAttr.spacing = spacing;
        glgEquipAttr.constraintCount = 1;

        attrText.color = _titleColor;
        attrText.text = title;
        // The title is always empty here, so the first branch runs. It adds 2 and raises the group
        // by the title height so the first row takes the title's slot.
        _scrollContentHeight += 2;
        if (String.IsNullOrEmpty(title))
        {
            UIUtil.SetXY(rt, 5, -(_scrollContentHeight - GetTextHeight(attrText)));
        }
        else
        {
            UIUtil.SetXY(rt, 5, -_scrollContentHeight);
            _scrollContentHeight += GetTextHeight(attrText) + 2;
        }

        int validnum = 0;
        var coinEffectsTemp = _template.CoinEffects;
        for (int i = 0; i < coinEffectsTemp.Count; i++)
        {
            // Ids with no ConfigItemBase entry are skipped and not counted. Each valid row shows
            // the item name and BagModel.NumOwn for that id.
            ConfigItemBase itemTemp = ConfigManager.GetConfig<ConfigItemBase>(coinEffectsTemp[i][0]);
            if (itemTemp != null)
            {
                AddToLine(grid, String.Format("{0}:{1}", itemTemp.ItemName, BagModel.NumOwn(itemTemp.ID)), null);
                validnum++;
            }
        }

        // 7.5 extra units follow the rows. Example: two valid rows, cellSize.y 22 and spacing 4
        // give 44 + 4 + 7.5 = 55.5.
        float oneLine = glgEquipAttr.cellSize.y * validnum + Math.Max(0, validnum - 1) * glgEquipAttr.spacing.y + 7.5f;
        _scrollContentHeight += oneLine;
    }

    /// <summary>
    /// The single effect instance shown on this view, and the path whose resource reference this
    /// view holds.
    /// </summary>
    protected GameObject _goEffect;
    protected string _effectPath;

    /// <summary>
    /// Destroys the previous instance and swaps the held reference to the new path before loading.
    /// At most one reference is held at a time, and a load that is still pending cannot hold on to
    /// the old path.
    /// </summary>
    public void ShowEffect(string path, Vector2 pos, Action<GameObject> callback = null)
    {
        if (null != _goEffect)
        {
            UnityEngine.Object.Destroy(_goEffect);
            _goEffect = null;
        }

        if (_effectPath != null)
        {
            ResourceManager.RemoveRef(_effectPath);
        }

        _effectPath = path;
        ResourceManager.AddRef(_effectPath);
        ResourceManager.LoadAsset(_effectPath, (o, p) =>
        {
            // A null asset only logs an error. The callback is not invoked, and the reference
            // taken for this path remains held until HideEffect or the next ShowEffect.
            if (null == o)
            {
                Log.LogError("null == o");
                return;
            }

            // The view may have been destroyed, or another ShowEffect or HideEffect may have
            // replaced _effectPath, before the load finished.
            if (null == CachedGo || _effectPath != path)
            {
                return;
            }

            // Only the latest request should win: a load for an older path bails out above, and
            // any instance already shown is destroyed before the new one replaces it.
            if (null != _goEffect)
            {
                UnityEngine.Object.Destroy(_goEffect);
            }
            _goEffect = GameObject.Instantiate(o) as GameObject;
            if (null != _goEffect)
            {
                var parent = CachedTramsform;
                _goEffect.transform.SetParent(parent, false);

                _goEffect.SetActive(true);

                // The effect is parented without keeping world position, placed by anchored
                // position, and given a SortingOrderRenderer before all sorting orders are
                // rebuilt.
                var rt = UGUITools.AddMissingComponent<RectTransform>(_goEffect);
                rt.anchoredPosition = pos;

                //特效显示模式
                UGUITools.AddMissingComponent<SortingOrderRenderer>(_goEffect);
            }

            // The callback runs even when instantiation gave null, so it may receive null.
            if (callback != null)
            {
                callback(_goEffect);
            }

            SortingOrderRenderer.RebuildAll();
        });
    }

    public void HideEffect()
    {
        // Destroys the instance and releases the held reference. Because _effectPath becomes null,
        // a load that is still pending finds the path changed and does nothing.
        if (null != _goEffect)
        {
            UnityEngine.Object.Destroy(_goEffect);
            _goEffect = null;
        }

        if (_effectPath != null)
        {
            ResourceManager.RemoveRef(_effectPath);
            _effectPath = null;
        }
    }

    protected void UpdateArrowImage(Image img, int state)
    {
        if (null != img)
        {
            // State 0 hides the arrow. A positive state shows the "jiantou" sprite and a negative
            // one shows "jiantou-1", both from "ui/common". A null image is ignored.
            if (0 == state)
            {
                img.gameObject.SetActive(false);
            }
            else
            {
                img.gameObject.SetActive(true);
                IconUtil.FillImage(img, "ui/common", state > 0 ? "jiantou" : "jiantou-1");
            }
        }
    }
}
