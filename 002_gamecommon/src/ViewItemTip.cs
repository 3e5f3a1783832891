/*
 * Fills an item tooltip for one ItemInfo: a header, a vertical stack of attribute sections laid
 * out by hand, shop sell and guild storage rows, an expiry line, and a context menu of actions.
 * Assigning info caches the item's template. UpdateDynamicInfo hands off to UpdateEquipAttr, which
 * picks sections by template type and adds each one through the AddAttr family or a suit builder.
 * Every section is placed at the negative of the shared _scrollContentHeight cursor and then moves
 * the cursor down by its own height, so the order of calls decides the vertical order on screen.
 * Line objects are kept in _attrs and destroyed on show and on hide, and ShowMenus picks menu
 * options from the item's room type and template flags.
 */
using game_common;
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tooltip for one concrete item instance (isInstance is always true). An optional second item, set
/// through otherinfo, is the comparison target for the attribute score differences computed near
/// the end of the class.
/// </summary>
public class ViewItemTip : ViewItemtipWithMenu
{
    /// <summary>
    /// Resolves child objects once, after base setup. Paths prefixed with _scrollFix live inside
    /// the scrolling content, so their rows move with the hand-computed layout cursor.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        this._noMenu = this.Find("noMenu");
        this._dressFlag = this.Find("cell/dressFlag");
        this._attrGroupTemplate = this.Find("attrGroupTemplate");
        this._attrTemplate = this.Find("attrTemplate");
        this._attrListGo = this.Find(this._scrollFix + "attrList");
        this._shopSellGo = this.Find(this._scrollFix + "shopSellGo");
        this._shopSell = base.Find<Text>(this._scrollFix + "shopSellGo/Text");
        // The sell price text colour and icon sprite are set once here, so later refreshes only
        // change the price string.
        this._shopSell.color = GlobalDefine.YELLOW_COLOR;
        this._shopSellImg = base.Find<Image>(this._scrollFix + "shopSellGo/shopSellIcon");
        MoneyUtil.GetMoneyIconSprite(this._shopSellImg, 2, false);
        this._goGuildStorePoint = this.Find(this._scrollFix + "guildStoragePoint");
        this._txtGuildStorePoint = base.Find<Text>(this._scrollFix + "guildStoragePoint/point");
        // The expiry line is a clone of a base scroll text. Overflow wrapping keeps the date on
        // one line, and its x is aligned with the use-level text so the two rows start at the same
        // column.
        this._txtTime = base.CloneScrollText(1);
        this._txtTime.supportRichText = true;
        this._txtTime.horizontalOverflow = HorizontalWrapMode.Overflow;
        UIUtil.SetX(this._txtTime.rectTransform, this._useLevel.rectTransform.anchoredPosition.x);
        this._sliderPetExp = base.Find<Slider>(this._scrollFix + "Slider");
        // The slider is optional in the prefab, and every later use checks it for null. It is made
        // non-interactable because it only shows progress.
        if (this._sliderPetExp != null)
        {
            this._sliderPetExp.interactable = false;
        }
        this._txtDynamicLevel = base.Find<Text>(this._scrollFix + "Slider/_txtProgress");
    }

    /// <summary>
    /// Destroys the previous item's attribute lines and hides the score and slider before
    /// base.OnShow runs, so nothing from the last item remains when content is rebuilt.
    /// </summary>
    protected override void OnShow()
    {
        this.ClearEquipInfos();
        base.OnShow();
    }

    /// <summary>
    /// Destroys every recorded attribute line and drops the item, comparison item and cached
    /// template, so a hidden tip holds no reference to the last item shown.
    /// </summary>
    protected override void OnHide()
    {
        if (this._attrs.Count > 0)
        {
            for (int i = 0; i < this._attrs.Count; i++)
            {
                UnityEngine.Object.Destroy(this._attrs[i]);
            }
            this._attrs.Clear();
        }
        this._item = (this._otheritem = null);
        this._template = null;
        base.OnHide();
    }

    public ItemInfo info
    {
        get
        {
            return this._item;
        }
        // Setting the item also caches its template, or null for a null item. The rest of the
        // class reads _template rather than going back to the item.
        set
        {
            this._item = value;
            this._template = ((this._item == null) ? null : this._item.template);
        }
    }

    public ItemInfo otherinfo
    {
        get
        {
            return this._otheritem;
        }
        // Any ItemInfo can be stored here, but only an ItemEquipInfo takes part in comparison,
        // through otherEquip and NeedCompare.
        set
        {
            this._otheritem = value;
        }
    }

    private ItemEquipInfo otherEquip
    {
        // Null when there is no comparison item or when it is not equipment. The three arrow-state
        // methods test this before scoring.
        get
        {
            return this._otheritem as ItemEquipInfo;
        }
    }

    public bool NeedCompare
    {
        get
        {
            return this._otheritem != null && this._otheritem is ItemEquipInfo;
        }
    }

    /// <summary>
    /// Reads the quality from the item, not the template, and dereferences _item, so info must be
    /// set before the base class asks for it.
    /// </summary>
    protected override int quality
    {
        get
        {
            return this._item.quality;
        }
    }

    public override bool isInstance
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Shows the dressed flag for room types 3, 12, 14, 19 and 21, which are also room types where
    /// ShowMenus offers UnDress (25 offers UnDress too but gets no flag). For equipment that
    /// belongs to a suit, the name is rebuilt as the suit-type prefix plus the template's item
    /// name.
    /// </summary>
    protected override void UpdateHeader()
    {
        base.UpdateHeader();
        this._dressFlag.SetActive(3 == this._item.roomType || 12 == this._item.roomType || 14 == this._item.roomType || 19 == this._item.roomType || 21 == this._item.roomType);
        // Re-applies the core cell's operate state, computed from the cell's own template.
        this._coreCell.SetOperateState(this._coreCell.GetOperateState(this._coreCell.template));
        ItemEquipInfo itemEquipInfo = this._item as ItemEquipInfo;
        if (itemEquipInfo == null)
        {
            return;
        }
        if (itemEquipInfo.IsSuit)
        {
            ConfigEquipsuit config = ConfigManager.GetConfig<ConfigEquipsuit>((int)itemEquipInfo.equipInfo.suit_id);
            this._name.text = EquipUtil.GetEquipFixNameBySuitType(config.Type, true) + this._template.ItemName;
        }
    }

    /// <summary>
    /// Destroys every line object in _attrs and empties the list, then hides the score and, when
    /// present, the pet exp slider. AddPetExp shows the slider again only for items that need it.
    /// </summary>
    private void ClearEquipInfos()
    {
        if (this._attrs.Count > 0)
        {
            for (int i = 0; i < this._attrs.Count; i++)
            {
                UnityEngine.Object.Destroy(this._attrs[i]);
            }
            this._attrs.Clear();
        }
        this._score.gameObject.SetActive(false);
        if (null != this._sliderPetExp)
        {
            this._sliderPetExp.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The base dynamic info runs first, and then UpdateEquipAttr appends its sections from the
    /// current value of _scrollContentHeight.
    /// </summary>
    protected override void UpdateDynamicInfo()
    {
        base.UpdateDynamicInfo();
        this.UpdateEquipAttr();
    }

    /// <summary>
    /// Shows the average of the non-zero buy prices, rounded up. For example, buylist [10, 0, 15]
    /// gives a sum of 25 over 2 prices, 12.5, which is shown as 13. The row is hidden when the list
    /// is null or empty, or when its first entry is 0, even if later entries are non-zero.
    /// </summary>
    private void UpdateShopSellText()
    {
        if (this._item.buylist == null || this._item.buylist.Count == 0 || this._item.buylist[0] == 0)
        {
            this._shopSellGo.SetActive(false);
            return;
        }
        this._shopSellGo.SetActive(true);
        int priceSum = 0;
        int priceCount = 0;
        for (int i = 0; i < this._item.buylist.Count; i++)
        {
            if (this._item.buylist[i] != 0)
            {
                priceSum += this._item.buylist[i];
                priceCount++;
            }
        }
        if (priceCount == 0 || priceSum == 0)
        {
            this._shopSellGo.gameObject.SetActive(false);
            return;
        }
        this._shopSell.text = LanguageManager.GetWord(16001) + "   " + Mathf.CeilToInt(priceSum / (float)priceCount);
        // The row is placed 2 units above the cursor, and the cursor then moves by the text height
        // minus 2. The next row therefore starts right under this text.
        this.SetY(this._shopSellGo.GetComponent<RectTransform>(), -this._scrollContentHeight + 2f);
        this._scrollContentHeight += this.GetTextHeight(this._shopSell) - 2f;
    }

    /// <summary>
    /// Applies only to room types 6 through 9. The cost is the template's HousePrice for equipment
    /// templates, otherwise _specialPoint. Rooms 6 and 7 always show green; rooms 8 and 9 show
    /// green only when the guild storage point covers the cost. For example, a cost of 500 against
    /// 300 points in room 8 shows red.
    /// </summary>
    private void UpdateGuildStoragePoint()
    {
        if (this.itemRoomType >= 6 && this.itemRoomType <= 9)
        {
            int storageCost = this._specialPoint;
            ConfigItemequip configItemequip = this._template as ConfigItemequip;
            if (configItemequip != null)
            {
                storageCost = configItemequip.HousePrice;
            }
            Color color = (this.itemRoomType <= 7 || ModelManager.Get<GuildModel>().StorageHelper.GuildStoragePoint >= storageCost) ? this._greenColor : this._redColor;
            this._txtGuildStorePoint.text = storageCost.ToString();
            this._txtGuildStorePoint.color = color;
            // The row sits 20 units below the cursor, and the cursor moves by the text height plus
            // the same 20.
            this.SetY(this._goGuildStorePoint.GetComponent<RectTransform>(), -this._scrollContentHeight - 20f);
            this._scrollContentHeight += this.GetTextHeight(this._txtGuildStorePoint) + 20f;
        }
        // Visibility is set after the branch, so rows outside rooms 6–9 are hidden and leave the
        // cursor untouched.
        this._goGuildStorePoint.SetActive(this.itemRoomType >= 6 && this.itemRoomType <= 9);
    }

    /// <summary>
    /// Builds every equipment attribute section. It returns without building anything for
    /// non-equipment items, for template type 36 with a non-zero subtype, and when the prefab has
    /// no attribute list. A type-specific block runs first, then common sections in a fixed order:
    /// extend, perfect, god, stones, stone refine, jade stones, expiry, pet exp and suit.
    /// </summary>
    private void UpdateEquipAttr()
    {
        ItemEquipInfo itemEquipInfo = this._item as ItemEquipInfo;
        if (itemEquipInfo == null)
        {
            return;
        }
        if (this.template.Type == 36 && this.template.SubType != 0)
        {
            return;
        }
        if (null == this._attrListGo)
        {
            return;
        }
        // The divider and list are switched on only once an equipment section is certain to be
        // built.
        this._line2.SetActive(true);
        this._attrListGo.SetActive(true);
        EquipGridData equipGridData = null;
        ConfigItemequip configItemequip = itemEquipInfo.template as ConfigItemequip;
        equipGridData = itemEquipInfo.equipGridData;
        // Falls back to the player's own grid only for an item that has no grid data, is not
        // another player's equipment, and sits in the equip-bag room. The grid index is PartType
        // minus 1, so part type 1 reads grid 0. In other cases equipGridData stays null and
        // grid-based sections are skipped.
        if (equipGridData == null && !itemEquipInfo.otherEquip && itemEquipInfo.roomType == ModelConst.Room_Type_EquipBag)
        {
            equipGridData = EquipUtil.GetEquipGridInfo(configItemequip.PartType - 1);
        }
        Dictionary<int, AttrInfo> baseAttrMap = new Dictionary<int, AttrInfo>();
        if (this.template.Type == 30)
        {
            // Star equipment (type 30) shows only its base attributes, with no extra spacing after
            // them.
            ConfigItemstarsequip configItemstarsequip = this._template as ConfigItemstarsequip;
            List<List<int>> baseAttr = configItemstarsequip.BaseAttr;
            this.AddAttr(LanguageManager.GetWord(1000270), baseAttr, this.GetBaseAttributeArrowState(), 0f);
        }
        else if (this.template.Type == 35)
        {
            // Type 35 stacks three blocks, each followed by 10 units of spacing: base attributes,
            // a second list titled with a literal string, and the holy suit block for the
            // template's star number.
            ConfigItemholyequip configItemholyequip = this._template as ConfigItemholyequip;
            List<List<int>> baseAttr = configItemholyequip.BaseAttr;
            this.AddAttr(LanguageManager.GetWord(1000270), baseAttr, this.GetBaseAttributeArrowState(), 0f);
            this._scrollContentHeight += 10f;
            baseAttr = configItemholyequip.TiandaoAttr;
            this.AddAttr("天道属性", baseAttr, this.GetBaseAttributeArrowState(), 0f);
            this._scrollContentHeight += 10f;
            this.ShowHolySuit(configItemholyequip.StarNum, this._attrs);
            this._scrollContentHeight += 10f;
        }
        else if (this.template.Type == 36 && this.template.SubType == 0)
        {
            // Type 36 with subtype 0 shows base attributes, then god attributes only when the
            // template lists some, then the god mark suit block.
            ConfigItemgodmark configItemgodmark = this._template as ConfigItemgodmark;
            List<List<int>> baseAttr = configItemgodmark.BaseAttr;
            this.AddAttr(LanguageManager.GetWord(1000270), baseAttr, this.GetBaseAttributeArrowState(), 0f);
            this._scrollContentHeight += 10f;
            if (configItemgodmark.GodEquipAttr != null && configItemgodmark.GodEquipAttr.Count > 0)
            {
                this.AddAttr(LanguageManager.GetWord(1000273), configItemgodmark.GodEquipAttr, this.GetBaseAttributeArrowState(), 0f);
            }
            this.ShowGodMarkSuit(configItemgodmark.GodMarkSuitId, this._attrs);
            this._scrollContentHeight += 10f;
        }
        else if (this.template.Type == 37 && this.template.SubType == 0)
        {
            // Pet equipment (type 37, subtype 0) shows base attributes, then extend attributes
            // parsed from a comma-separated string, then the summed ghost attributes of the pet
            // grid for this part, found by PartType minus 1.
            ConfigItempetequip configItempetequip = this._template as ConfigItempetequip;
            List<List<int>> baseAttr = configItempetequip.BaseAttr;
            this.AddAttr(LanguageManager.GetWord(1000270), baseAttr, this.GetBaseAttributeArrowState(), 0f);
            this._scrollContentHeight += 10f;
            // The parsed result goes to the list overload of AddAttr, which adds nothing when the
            // parse result is null or empty.
            List<List<int>> list = StringUtil.FormatStr2Int2D(configItempetequip.ExtendAttr, null, ',');
            this.AddAttr(LanguageManager.GetWord(1000273), list, this.GetBaseAttributeArrowState(), 0f);
            PetEquipGridData petEquipGridInfo = ModelManager.Get<PetEquipModel>().GetPetEquipGridInfo(configItempetequip.PartType - 1);
            Dictionary<int, AttrInfo> ghostAttrMap = new Dictionary<int, AttrInfo>();
            Dictionary<int, int> ghostAttrSums = new Dictionary<int, int>();
            // Sums attributes over all ghosts with a non-zero level. Each AttriList row is read as
            // [attrId, value], and values for the same id add up. For example, two ghosts giving
            // attribute 5 +10 and +15 produce a single line for attribute 5 with +25.
            foreach (PetEquipGridGhost petEquipGridGhost in petEquipGridInfo.ghostlist)
            {
                if (petEquipGridGhost.lv != 0u)
                {
                    List<List<int>> attriList = ModelManager.Get<PetEquipModel>().GetConfigPetcuilinglevel(petEquipGridGhost.item_id, petEquipGridGhost.lv).AttriList;
                    if (attriList != null && attriList.Count > 0)
                    {
                        for (int i = 0; i < attriList.Count; i++)
                        {
                            if (ghostAttrSums.ContainsKey(attriList[i][0]))
                            {
                                ghostAttrSums[attriList[i][0]] += attriList[i][1];
                            }
                            else
                            {
                                ghostAttrSums.Add(attriList[i][0], attriList[i][1]);
                            }
                        }
                    }
                }
            }
            if (ghostAttrSums.Count > 0)
            {
                // The sums are rekeyed by a running index because the dictionary overload of
                // AddAttr reads only the values, including attr_id, and never displays the keys.
                int index = 0;
                using (Dictionary<int, int>.Enumerator sumEnumerator = ghostAttrSums.GetEnumerator())
                {
                    while (sumEnumerator.MoveNext())
                    {
                        AttrInfo value = new AttrInfo
                        {
                            attr_id = sumEnumerator.Current.Key,
                            attr_value = sumEnumerator.Current.Value
                        };
                        ghostAttrMap.Add(index, value);
                        index++;
                    }
                }
                // This section is shown only when at least one ghost contributed. It uses arrow
                // state 0 and has no strength map.
                this.AddAttr("淬灵属性", ghostAttrMap, 0, 0f, null);
            }
            this._scrollContentHeight += 10f;
        }
        else if (this.template.Type == 38 && this.template.SubType == 0)
        {
            // Mount equipment (type 38, subtype 0) mirrors the pet branch, using the mount model
            // and its level config for the summed attributes, so a change to one branch usually
            // belongs in the other as well.
            ConfigItemmountequip configItemmountequip = this._template as ConfigItemmountequip;
            List<List<int>> baseAttr = configItemmountequip.BaseAttr;
            this.AddAttr(LanguageManager.GetWord(1000270), baseAttr, this.GetBaseAttributeArrowState(), 0f);
            this._scrollContentHeight += 10f;
            List<List<int>> mountExtendAttr = StringUtil.FormatStr2Int2D(configItemmountequip.ExtendAttr, null, ',');
            this.AddAttr(LanguageManager.GetWord(1000273), mountExtendAttr, this.GetBaseAttributeArrowState(), 0f);
            MountEquipGridData mountEquipGridInfo = ModelManager.Get<MountEquipModel>().GetMountEquipGridInfo(configItemmountequip.PartType - 1);
            Dictionary<int, AttrInfo> mountGhostAttrMap = new Dictionary<int, AttrInfo>();
            Dictionary<int, int> mountGhostAttrSums = new Dictionary<int, int>();
            foreach (MountEquipGridGhost mountEquipGridGhost in mountEquipGridInfo.ghostlist)
            {
                if (mountEquipGridGhost.lv != 0u)
                {
                    List<List<int>> attriList2 = ModelManager.Get<MountEquipModel>().GetConfigMountrongzhulevel(mountEquipGridGhost.item_id, mountEquipGridGhost.lv).AttriList;
                    if (attriList2 != null && attriList2.Count > 0)
                    {
                        for (int j = 0; j < attriList2.Count; j++)
                        {
                            if (mountGhostAttrSums.ContainsKey(attriList2[j][0]))
                            {
                                mountGhostAttrSums[attriList2[j][0]] += attriList2[j][1];
                            }
                            else
                            {
                                mountGhostAttrSums.Add(attriList2[j][0], attriList2[j][1]);
                            }
                        }
                    }
                }
            }
            if (mountGhostAttrSums.Count > 0)
            {
                int index = 0;
                using (Dictionary<int, int>.Enumerator mountSumEnumerator = mountGhostAttrSums.GetEnumerator())
                {
                    while (mountSumEnumerator.MoveNext())
                    {
                        AttrInfo value2 = new AttrInfo
                        {
                            attr_id = mountSumEnumerator.Current.Key,
                            attr_value = mountSumEnumerator.Current.Value
                        };
                        mountGhostAttrMap.Add(index, value2);
                        index++;
                    }
                }
                this.AddAttr("熔铸属性", mountGhostAttrMap, 0, 0f, null);
            }
            this._scrollContentHeight += 10f;
        }
        else if (configItemequip != null)
        {
            // Generic equipment shows base attributes keyed by row index. The item's
            // strengthAttrMap is passed along, so any attribute with a strength bonus uses the
            // format with the bonus instead of plain "+value". The block is skipped entirely when
            // BaseAttr is null.
            List<List<int>> baseAttr = configItemequip.BaseAttr;
            if (baseAttr != null)
            {
                for (int k = 0; k < baseAttr.Count; k++)
                {
                    AttrInfo value3 = new AttrInfo
                    {
                        attr_id = baseAttr[k][0],
                        attr_value = baseAttr[k][1]
                    };
                    baseAttrMap.Add(k, value3);
                }
                this.AddAttr(LanguageManager.GetWord(1000270), baseAttrMap, this.GetBaseAttributeArrowState(), 0f, itemEquipInfo.strengthAttrMap);
            }
        }
        else
        {
            // Template types this method does not handle are passed to a Lua hook, with the type
            // as a string.
            Util.CheckLuaFunc("ViewItemTip.UpdateEquipAttr", this.template.Type.ToString(), this);
        }
        if (itemEquipInfo.extendAttrMap != null && itemEquipInfo.extendAttrMap.Count > 0)
        {
            this.AddAttrByGridData(LanguageManager.GetWord(1000271), itemEquipInfo.extendAttrMap, this.GetExtAttributeArrowState(), 0f);
        }
        // The perfect attribute appears only when grid data has one with a non-zero id and an
        // index other than -1. Its index, quality and rand_id come from the grid data, while its
        // id and value come from the template's PerfectAttr pair.
        if (equipGridData != null && equipGridData.perfectattr != null && equipGridData.perfectattr.attr_id != 0 && equipGridData.perfectattr.attr_index != -1)
        {
            Dictionary<int, AttrInfo> perfectAttrMap = new Dictionary<int, AttrInfo>();
            AttrInfo perfectattr = equipGridData.perfectattr;
            AttrInfo value4 = new AttrInfo
            {
                attr_index = perfectattr.attr_index,
                attr_quality = perfectattr.attr_quality,
                rand_id = perfectattr.rand_id,
                attr_id = configItemequip.PerfectAttr[0],
                attr_value = configItemequip.PerfectAttr[1]
            };
            perfectAttrMap.Add(1, value4);
            this.AddAttr(LanguageManager.GetWord(1000272), perfectAttrMap, 0, 0f, null);
        }
        // Template god attributes are read as [attrId, value] rows and keyed by row index.
        if (configItemequip != null && configItemequip.GodEquipAttr != null && configItemequip.GodEquipAttr.Count > 0)
        {
            Dictionary<int, AttrInfo> godAttrMap = new Dictionary<int, AttrInfo>();
            for (int l = 0; l < configItemequip.GodEquipAttr.Count; l++)
            {
                AttrInfo value5 = new AttrInfo
                {
                    attr_id = configItemequip.GodEquipAttr[l][0],
                    attr_value = configItemequip.GodEquipAttr[l][1]
                };
                godAttrMap.Add(l, value5);
            }
            this.AddAttr(LanguageManager.GetWord(1000273), godAttrMap, 0, 0f, null);
        }
        if (EquipUtil.GetGridStoneNum(itemEquipInfo) > 0)
        {
            this.AddStoneAttr(string.Format(LanguageManager.GetWord(1000274), new object[0]), this.GetStoneAttributeArrowState());
        }
        // Needs grid data, so another player's item without grid data never shows the refine line.
        if (equipGridData != null && equipGridData.stone_refine_lvl > 0u)
        {
            this.AddStoneAttrEx(string.Format(LanguageManager.GetWord(1000275), new object[0]), 0);
        }
        if (EquipUtil.GetGridTattooStoneNum(itemEquipInfo) > 0)
        {
            this.AddTattooStoneAttr("仙玉属性", 0);
        }
        // The expiry line and the pet exp row also advance the cursor, so they appear after the
        // stone sections and before the suit block.
        this.UpdateExpiryDate();
        this.AddPetExp();
        this._scrollContentHeight += 10f;
        // The suit block comes last and only for a non-zero suit id, with 10 units of spacing
        // after it.
        if (itemEquipInfo.equipInfo != null && itemEquipInfo.equipInfo.suit_id != 0u)
        {
            this.ShowSuit((int)itemEquipInfo.equipInfo.suit_id, this._attrs);
            this._scrollContentHeight += 10f;
        }
    }

    /// <summary>
    /// Adds a titled group at the cursor and one line per map entry. Each value is scaled by
    /// additionalAttr percent and truncated; for example, 200 with 15 gives 230. A strength bonus
    /// is looked up by attr_id, not by the map key. An empty map still adds the title and
    /// contributes zero grid height.
    /// </summary>
    public void AddAttr(string title, Dictionary<int, AttrInfo> attrMap, int arrowState, float additionalAttr = 0f, Dictionary<int, AttrInfo> strengthAttrMap = null)
    {
        GameObject gameObject;
        GameObject item = gameObject = UGUITools.AddChild(this._attrListGo, this._attrGroupTemplate);
        this._attrGroups.Add(item);
        RectTransform groupRect = gameObject.GetComponent<RectTransform>();
        this.SetY(groupRect, -this._scrollContentHeight);
        Text label = UGUITools.GetComponent<Text>(gameObject, "title");
        label.color = this._titleColor;
        label.text = title;
        this._scrollContentHeight += this.GetTextHeight(label) + 2f;
        Image arrowImage = UGUITools.GetComponent<Image>(gameObject, "imgArrow");
        this.UpdateArrowImage(arrowImage, arrowState);
        GameObject gridGo = UGUITools.Find(gameObject, "grid");
        GridLayoutGroup grid = gridGo.GetComponent<GridLayoutGroup>();
        Vector2 spacing = grid.spacing;
        // Row spacing is forced to 4 before the height formula reads it, so the computed height
        // uses the same spacing the grid lays out with.
        spacing.y = 4f;
        grid.spacing = spacing;
        Dictionary<int, AttrInfo>.Enumerator enumerator = attrMap.GetEnumerator();
        while (enumerator.MoveNext())
        {
            AttrInfo attrInfo = enumerator.Current.Value;
            GameObject lineGo = UGUITools.AddChild(gridGo, this._attrTemplate);
            this._attrs.Add(lineGo);
            label = lineGo.GetComponent<Text>();
            label.color = this._contentColor;
            string attriNameById = AttriUtil.GetAttriNameById(attrInfo.attr_id);
            string attriValue = AttriUtil.GetAttriValue(attrInfo.attr_id, (int)(attrInfo.attr_value * (1f + additionalAttr / 100f)));
            if (strengthAttrMap != null && strengthAttrMap.ContainsKey(attrInfo.attr_id))
            {
                AttrInfo attrInfo2 = strengthAttrMap[attrInfo.attr_id];
                label.text = string.Format(LanguageManager.GetWord(1000276), attriNameById, attriValue, attrInfo2.attr_value);
            }
            else
            {
                label.text = string.Format("{0} +{1}", attriNameById, attriValue);
            }
        }
        // Counts one row per entry, which treats the grid as a single column. With a cell height
        // of 22 and 3 entries, the height is 22*3 + 4*2 = 74.
        int rowCount = Mathf.CeilToInt(attrMap.Count);
        float gridHeight = grid.cellSize.y * rowCount + Math.Max(0, rowCount - 1) * grid.spacing.y;
        this._scrollContentHeight += gridHeight;
    }

    /// <summary>
    /// List form of AddAttr. It adds nothing for a null or empty list. Each inner list is read as
    /// [attrId, value], and no strength bonus is shown.
    /// </summary>
    public void AddAttr(string title, List<List<int>> attrList, int arrowState, float additionalAttr = 0f)
    {
        if (attrList == null || attrList.Count < 1)
        {
            return;
        }
        GameObject gameObject;
        GameObject item = gameObject = UGUITools.AddChild(this._attrListGo, this._attrGroupTemplate);
        this._attrGroups.Add(item);
        RectTransform groupRect = gameObject.GetComponent<RectTransform>();
        this.SetY(groupRect, -this._scrollContentHeight);
        Text label = UGUITools.GetComponent<Text>(gameObject, "title");
        label.color = this._titleColor;
        label.text = title;
        this._scrollContentHeight += this.GetTextHeight(label) + 2f;
        Image arrowImage = UGUITools.GetComponent<Image>(gameObject, "imgArrow");
        this.UpdateArrowImage(arrowImage, arrowState);
        GameObject gridGo = UGUITools.Find(gameObject, "grid");
        GridLayoutGroup grid = gridGo.GetComponent<GridLayoutGroup>();
        Vector2 spacing = grid.spacing;
        spacing.y = 4f;
        grid.spacing = spacing;
        for (int i = 0; i < attrList.Count; i++)
        {
            List<int> list = attrList[i];
            GameObject lineGo = UGUITools.AddChild(gridGo, this._attrTemplate);
            this._attrs.Add(lineGo);
            label = lineGo.GetComponent<Text>();
            label.color = this._contentColor;
            int attrId = list[0];
            string attriNameById = AttriUtil.GetAttriNameById(attrId);
            string attriValue = AttriUtil.GetAttriValue(attrId, (int)(list[1] * (1f + additionalAttr / 100f)));
            label.text = string.Format("{0} +{1}", attriNameById, attriValue);
        }
        int rowCount = Mathf.CeilToInt(attrList.Count);
        float gridHeight = grid.cellSize.y * rowCount + Math.Max(0, rowCount - 1) * grid.spacing.y;
        this._scrollContentHeight += gridHeight;
    }

    /// <summary>
    /// Extend attributes: each line looks up grid data again using the same fallback rule as
    /// UpdateEquipAttr. When the grid has extend entries, the entry at attr_index gives the quality
    /// colour and a rate that raises the value toward the rand_id's upper limit. Without grid data,
    /// the raw value is shown in quality-0 colour.
    /// </summary>
    private void AddAttrByGridData(string title, Dictionary<int, AttrInfo> attrMap, int arrowState, float additionalAttr = 0f)
    {
        GameObject gameObject;
        GameObject item = gameObject = UGUITools.AddChild(this._attrListGo, this._attrGroupTemplate);
        this._attrGroups.Add(item);
        RectTransform groupRect = gameObject.GetComponent<RectTransform>();
        this.SetY(groupRect, -this._scrollContentHeight);
        Text label = UGUITools.GetComponent<Text>(gameObject, "title");
        label.color = this._titleColor;
        label.text = title;
        this._scrollContentHeight += this.GetTextHeight(label) + 2f;
        Image arrowImage = UGUITools.GetComponent<Image>(gameObject, "imgArrow");
        this.UpdateArrowImage(arrowImage, arrowState);
        GameObject gridGo = UGUITools.Find(gameObject, "grid");
        GridLayoutGroup grid = gridGo.GetComponent<GridLayoutGroup>();
        Vector2 spacing = grid.spacing;
        spacing.y = 4f;
        grid.spacing = spacing;
        Dictionary<int, AttrInfo>.Enumerator enumerator = attrMap.GetEnumerator();
        while (enumerator.MoveNext())
        {
            AttrInfo attrInfo = enumerator.Current.Value;
            GameObject lineGo = UGUITools.AddChild(gridGo, this._attrTemplate);
            this._attrs.Add(lineGo);
            label = lineGo.GetComponent<Text>();
            label.color = this._contentColor;
            ItemEquipInfo itemEquipInfo = this._item as ItemEquipInfo;
            ConfigItemequip configItemequip = itemEquipInfo.template as ConfigItemequip;
            EquipGridData equipGridData = null;
            equipGridData = itemEquipInfo.equipGridData;
            if (equipGridData == null && !itemEquipInfo.otherEquip && itemEquipInfo.roomType == ModelConst.Room_Type_EquipBag)
            {
                equipGridData = EquipUtil.GetEquipGridInfo(configItemequip.PartType - 1);
            }
            if (equipGridData != null && equipGridData.extendattrlist != null && equipGridData.extendattrlist.count > 0)
            {
                SyncMap extendattrlist = equipGridData.extendattrlist;
                object value = extendattrlist.GetValue(attrInfo.attr_index);
                if (value != null)
                {
                    EquipExtendData equipExtendData = value as EquipExtendData;
                    int upLimit = AttributeUtil.GetUpLimit(attrInfo.rand_id);
                    ConfigAttributedefinenew config = ConfigManager.GetConfig<ConfigAttributedefinenew>(attrInfo.attr_id);
                    if (config == null)
                    {
                        // For an attribute id with no definition config, the line shows a fixed
                        // word followed by the raw id.
                        label.text = LanguageManager.GetWord(1000277) + attrInfo.attr_id;
                    }
                    else
                    {
                        string text = "<color=#" + Quality.GetQualityColorStr((int)equipExtendData.quality) + ">{0}  +{1}</color>";
                        // The value moves from the base value toward upLimit by rate_value out of
                        // 10000, rounded down. For example, base 100, upLimit 300 and rate 5000
                        // give 100 + floor(200 * 0.5) = 200.
                        int extendValue = attrInfo.attr_value + Mathf.FloorToInt(1f * (upLimit - (float)attrInfo.attr_value) * equipExtendData.rate_value / 10000f);
                        string attriNameById = AttriUtil.GetAttriNameById(attrInfo.attr_id);
                        string attriValue = AttriUtil.GetAttriValue(attrInfo.attr_id, (int)(extendValue * (1f + additionalAttr / 100f)));
                        text = string.Format(text, attriNameById, attriValue);
                        label.text = text;
                    }
                }
            }
            else
            {
                string attriNameById2 = AttriUtil.GetAttriNameById(attrInfo.attr_id);
                string attriValue2 = AttriUtil.GetAttriValue(attrInfo.attr_id, (int)(attrInfo.attr_value * (1f + additionalAttr / 100f)));
                string lineFormat = "<color=#" + Quality.GetQualityColorStr(0) + ">{0}  +{1}</color>";
                label.text = string.Format(lineFormat, attriNameById2, attriValue2);
            }
        }
        int rowCount = Mathf.CeilToInt(attrMap.Count);
        float gridHeight = grid.cellSize.y * rowCount + Math.Max(0, rowCount - 1) * grid.spacing.y;
        this._scrollContentHeight += gridHeight;
    }

    /// <summary>
    /// Stone section. Another player's equipment uses its own grid data, while the player's own
    /// item reads the grid at its slot. Only entries with item_id &gt; 0 count. Each shows the
    /// stone's item name, then the attribute's tips name (or its plain name when the tips name is
    /// empty) and value.
    /// </summary>
    private void AddStoneAttr(string title, int arrowState)
    {
        GameObject gameObject;
        GameObject item = gameObject = UGUITools.AddChild(this._attrListGo, this._attrGroupTemplate);
        this._attrGroups.Add(item);
        RectTransform rectTransform = gameObject.transform as RectTransform;
        UIUtil.SetY(rectTransform, -this._scrollContentHeight);
        Text titleText = UGUITools.GetComponent<Text>(gameObject, "title");
        titleText.color = this._titleColor;
        titleText.text = title;
        this._scrollContentHeight += this.GetTextHeight(titleText) + 2f;
        Image arrowImage = UGUITools.GetComponent<Image>(gameObject, "imgArrow");
        this.UpdateArrowImage(arrowImage, arrowState);
        GameObject gridGo = UGUITools.Find(gameObject, "grid");
        GridLayoutGroup grid = gridGo.GetComponent<GridLayoutGroup>();
        Vector2 spacing = grid.spacing;
        spacing.y = 4f;
        grid.spacing = spacing;
        ItemEquipInfo itemEquipInfo = this._item as ItemEquipInfo;
        Dictionary<int, StoneInfo> stoneMap = new Dictionary<int, StoneInfo>();
        EquipGridData equipGridData = null;
        // Unlike the extend and refine sections, this looks up the grid by the item's slot, not by
        // PartType minus 1.
        if (itemEquipInfo.otherEquip)
        {
            equipGridData = itemEquipInfo.equipGridData;
        }
        else
        {
            equipGridData = EquipUtil.GetEquipGridInfo(this._item.slot);
        }
        if (equipGridData != null)
        {
            SyncMap stonelist = equipGridData.stonelist;
            Dictionary<object, object>.Enumerator mapIEnumerator = stonelist.GetMapIEnumerator();
            Dictionary<int, StoneInfo> socketedStones = new Dictionary<int, StoneInfo>();
            while (mapIEnumerator.MoveNext())
            {
                socketedStones.Add((int)mapIEnumerator.Current.Key, mapIEnumerator.Current.Value as StoneInfo);
            }
            stoneMap = socketedStones;
        }
        Dictionary<int, StoneInfo>.Enumerator enumerator = stoneMap.GetEnumerator();
        int stoneCount = 0;
        while (enumerator.MoveNext())
        {
            StoneInfo stoneInfo = enumerator.Current.Value;
            if (stoneInfo.item_id > 0)
            {
                stoneCount++;
                ConfigItemstone configItemstone = StoneUtil.StoneTemplate(stoneInfo);
                List<List<float>> attrList = configItemstone.AttrList;
                for (int i = 0; i < attrList.Count; i++)
                {
                    // Only the first attribute row of each stone is listed, which keeps the line
                    // count equal to stoneCount, the figure used for the height below.
                    if (i >= 1)
                    {
                        break;
                    }
                    ConfigAttributedefinenew config = ConfigManager.GetConfig<ConfigAttributedefinenew>((int)attrList[i][0]);
                    string text = configItemstone.ItemName + "    ";
                    string attrName = string.IsNullOrEmpty(config.attriTipsName) ? config.attriName : config.attriTipsName;
                    string attriValue = AttriUtil.GetAttriValue((int)attrList[i][0], (int)attrList[i][1]);
                    text = text + attrName + " +" + attriValue;
                    this.AddToLine(gridGo, text, null, 1);
                }
            }
        }
        float gridHeight = grid.cellSize.y * stoneCount + Math.Max(0, stoneCount - 1) * grid.spacing.y;
        this._scrollContentHeight += gridHeight;
    }

    /// <summary>
    /// One line stating the stone refine bonus as a whole percent. A factor of 1.25 formats as
    /// "25".
    /// </summary>
    private void AddStoneAttrEx(string title, int arrowState)
    {
        GameObject gameObject;
        GameObject item = gameObject = UGUITools.AddChild(this._attrListGo, this._attrGroupTemplate);
        this._attrGroups.Add(item);
        RectTransform rectTransform = gameObject.transform as RectTransform;
        UIUtil.SetY(rectTransform, -this._scrollContentHeight);
        Text titleText = UGUITools.GetComponent<Text>(gameObject, "title");
        titleText.color = this._titleColor;
        titleText.text = title;
        this._scrollContentHeight += this.GetTextHeight(titleText) + 2f;
        Image arrowImage = UGUITools.GetComponent<Image>(gameObject, "imgArrow");
        this.UpdateArrowImage(arrowImage, arrowState);
        GameObject gridGo = UGUITools.Find(gameObject, "grid");
        GridLayoutGroup grid = gridGo.GetComponent<GridLayoutGroup>();
        Vector2 spacing = grid.spacing;
        spacing.y = 4f;
        grid.spacing = spacing;
        ItemEquipInfo itemEquipInfo = this._item as ItemEquipInfo;
        EquipGridData equipGridData = null;
        ConfigItemequip configItemequip = itemEquipInfo.template as ConfigItemequip;
        equipGridData = itemEquipInfo.equipGridData;
        if (equipGridData == null && !itemEquipInfo.otherEquip && itemEquipInfo.roomType == ModelConst.Room_Type_EquipBag)
        {
            equipGridData = EquipUtil.GetEquipGridInfo(configItemequip.PartType - 1);
        }
        if (equipGridData != null)
        {
            float stoneAttributeFactorByGridData = StoneUtil.GetStoneAttributeFactorByGridData(equipGridData, 0);
            string text = string.Format(LanguageManager.GetWord(1000278), ((stoneAttributeFactorByGridData - 1f) * 100f).ToString("#0"));
            this.AddToLine(gridGo, text, null, 1);
        }
        // Always advances by one full row plus spacing, even when grid data is null and no line
        // was added.
        float rowHeight = grid.cellSize.y + grid.spacing.y;
        this._scrollContentHeight += rowHeight;
    }

    /// <summary>
    /// Same layout and counting as AddStoneAttr, but reads the grid's jadestonelist and uses a
    /// title from the caller.
    /// </summary>
    private void AddTattooStoneAttr(string title, int arrowState = 0)
    {
        GameObject gameObject;
        GameObject item = gameObject = UGUITools.AddChild(this._attrListGo, this._attrGroupTemplate);
        this._attrGroups.Add(item);
        RectTransform rectTransform = gameObject.transform as RectTransform;
        UIUtil.SetY(rectTransform, -this._scrollContentHeight);
        Text titleText = UGUITools.GetComponent<Text>(gameObject, "title");
        titleText.color = this._titleColor;
        titleText.text = title;
        this._scrollContentHeight += this.GetTextHeight(titleText) + 2f;
        Image arrowImage = UGUITools.GetComponent<Image>(gameObject, "imgArrow");
        this.UpdateArrowImage(arrowImage, arrowState);
        GameObject gridGo = UGUITools.Find(gameObject, "grid");
        GridLayoutGroup grid = gridGo.GetComponent<GridLayoutGroup>();
        Vector2 spacing = grid.spacing;
        spacing.y = 4f;
        grid.spacing = spacing;
        ItemEquipInfo itemEquipInfo = this._item as ItemEquipInfo;
        Dictionary<int, StoneInfo> stoneMap = new Dictionary<int, StoneInfo>();
        EquipGridData equipGridData = null;
        if (itemEquipInfo.otherEquip)
        {
            equipGridData = itemEquipInfo.equipGridData;
        }
        else
        {
            equipGridData = EquipUtil.GetEquipGridInfo(this._item.slot);
        }
        if (equipGridData != null)
        {
            SyncMap jadestonelist = equipGridData.jadestonelist;
            Dictionary<object, object>.Enumerator mapIEnumerator = jadestonelist.GetMapIEnumerator();
            Dictionary<int, StoneInfo> socketedStones = new Dictionary<int, StoneInfo>();
            while (mapIEnumerator.MoveNext())
            {
                socketedStones.Add((int)mapIEnumerator.Current.Key, mapIEnumerator.Current.Value as StoneInfo);
            }
            stoneMap = socketedStones;
        }
        Dictionary<int, StoneInfo>.Enumerator enumerator = stoneMap.GetEnumerator();
        int stoneCount = 0;
        while (enumerator.MoveNext())
        {
            StoneInfo stoneInfo = enumerator.Current.Value;
            if (stoneInfo.item_id > 0)
            {
                stoneCount++;
                ConfigItemstone configItemstone = StoneUtil.StoneTemplate(stoneInfo);
                List<List<float>> attrList = configItemstone.AttrList;
                for (int i = 0; i < attrList.Count; i++)
                {
                    if (i >= 1)
                    {
                        break;
                    }
                    ConfigAttributedefinenew config = ConfigManager.GetConfig<ConfigAttributedefinenew>((int)attrList[i][0]);
                    string text = configItemstone.ItemName + "    ";
                    string attrName = string.IsNullOrEmpty(config.attriTipsName) ? config.attriName : config.attriTipsName;
                    string attriValue = AttriUtil.GetAttriValue((int)attrList[i][0], (int)attrList[i][1]);
                    text = text + attrName + " +" + attriValue;
                    this.AddToLine(gridGo, text, null, 1);
                }
            }
        }
        float gridHeight = grid.cellSize.y * stoneCount + Math.Max(0, stoneCount - 1) * grid.spacing.y;
        this._scrollContentHeight += gridHeight;
    }

    /// <summary>
    /// Suit block for a non-zero suit id. The title shows the suit-type prefix and name with
    /// owned/total counts, and the lines come from AddSuitExtAttr, each coloured by whether its
    /// tier is reached. The grid is moved to x 0 with a horizontal spacing of 18.
    /// </summary>
    protected void ShowSuit(int suitId, List<GameObject> attrs)
    {
        if (suitId == 0)
        {
            return;
        }
        ConfigEquipsuit config = ConfigManager.GetConfig<ConfigEquipsuit>(suitId);
        GameObject item = null;
        GameObject gameObject = null;
        GridLayoutGroup gridLayoutGroup = null;
        Text text = null;
        Text titleText = null;
        item = UGUITools.AddChild(this._attrListGo, this._attrGroupTemplate);
        this._attrGroups.Add(item);
        RectTransform groupRect = item.GetComponent<RectTransform>();
        this.SetY(groupRect, -this._scrollContentHeight);
        text = (titleText = UGUITools.GetComponent<Text>(item, "title"));
        titleText.color = this._titleColor;
        this._scrollContentHeight += this.GetTextHeight(titleText) + 2f;
        Image arrowImage = UGUITools.GetComponent<Image>(item, "imgArrow");
        this.UpdateArrowImage(arrowImage, 0);
        gameObject = UGUITools.Find(item, "grid");
        gridLayoutGroup = gameObject.GetComponent<GridLayoutGroup>();
        UIUtil.SetX(gameObject.transform as RectTransform, 0f);
        Vector2 spacing = gridLayoutGroup.spacing;
        spacing.x = 18f;
        spacing.y = 4f;
        gridLayoutGroup.spacing = spacing;
        int totalSuitNum = EquipUtil.GetTotalSuitNum(suitId);
        // For the player's own items, the owned count is the number of suit pieces worn, as
        // counted by EquipUtil.
        int ownCount = EquipUtil.GetBodySuitNum(suitId);
        ItemEquipInfo itemEquipInfo = this._item as ItemEquipInfo;
        // For another player's equipment that has a findKey, the owned count is recomputed from
        // that player's data. It counts equip-bag grid entries with this suit id, or, when grid
        // data is absent, body equipment with this suit id. When neither source exists, the count
        // is 0.
        if (itemEquipInfo.otherEquip && !string.IsNullOrEmpty(itemEquipInfo.findKey))
        {
            int wornCount = 0;
            PlayerChatShowEquipGridAllData otherEquipDynamicData = ModelManager.Get<EquipModel>().GetOtherEquipDynamicData(itemEquipInfo.findKey);
            if (otherEquipDynamicData != null)
            {
                using (Dictionary<object, object>.Enumerator enumerator = otherEquipDynamicData.griditem.GetMapIEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        PlayerEquipGridAllData playerEquipGridAllData = enumerator.Current.Value as PlayerEquipGridAllData;
                        if (playerEquipGridAllData.equip_data != null && playerEquipGridAllData.equip_data.bag_type == ModelConst.Room_Type_EquipBag && (long)((ulong)playerEquipGridAllData.equip_data.suit_id) == suitId)
                        {
                            wornCount++;
                        }
                    }
                }
                ownCount = wornCount;
            }
            else
            {
                List<ItemEquipInfo> otherBodyEquipDynamicDatas = ModelManager.Get<EquipModel>().GetOtherBodyEquipDynamicDatas(itemEquipInfo.findKey);
                if (otherBodyEquipDynamicDatas != null && otherBodyEquipDynamicDatas.Count > 0)
                {
                    for (int i = 0; i < otherBodyEquipDynamicDatas.Count; i++)
                    {
                        ItemEquipInfo itemEquipInfo2 = otherBodyEquipDynamicDatas[i];
                        if (itemEquipInfo2 != null && (long)((ulong)itemEquipInfo2.equipInfo.suit_id) == suitId)
                        {
                            wornCount++;
                        }
                    }
                    ownCount = wornCount;
                }
                else
                {
                    ownCount = 0;
                }
            }
        }
        // The prefix comes from the suit config for the item's own suit id. UpdateEquipAttr passes
        // that same id, so config2 and config describe the same suit there.
        ConfigEquipsuit config2 = ConfigManager.GetConfig<ConfigEquipsuit>((int)itemEquipInfo.equipInfo.suit_id);
        text.text = string.Format("{0}({1}/{2})", EquipUtil.GetEquipFixNameBySuitType(config2.Type, true) + config.Name, ownCount, totalSuitNum);
        int lineCount = 0;
        lineCount += this.AddSuitExtAttr(gameObject, ownCount, config, attrs);
        float gridHeight = gridLayoutGroup.cellSize.y * lineCount + Math.Max(0, lineCount - 1) * gridLayoutGroup.spacing.y;
        this._scrollContentHeight += gridHeight;
    }

    /// <summary>
    /// Groups Attributes rows [tier, attrId, value] by tier into flat [id, value, id, value…]
    /// lists, then writes one line per pair. For example, rows [2,5,100], [2,6,50] and [4,5,200]
    /// give two lines for tier 2 and one line for tier 4, so the method returns 3. It returns 0 for
    /// a null config or a null Attributes list.
    /// </summary>
    private int AddSuitExtAttr(GameObject gridGo, int ownNum, ConfigEquipsuit cfgEquipSuit, List<GameObject> attrs)
    {
        if (cfgEquipSuit == null || cfgEquipSuit.Attributes == null)
        {
            return 0;
        }
        Dictionary<int, List<int>> tierAttrs = new Dictionary<int, List<int>>();
        List<List<float>> attributes = cfgEquipSuit.Attributes;
        for (int i = 0; i < attributes.Count; i++)
        {
            List<float> list = attributes[i];
            if (tierAttrs.ContainsKey((int)list[0]))
            {
                tierAttrs[(int)list[0]].Add((int)list[1]);
                tierAttrs[(int)list[0]].Add((int)list[2]);
            }
            else
            {
                tierAttrs.Add((int)list[0], new List<int>
                {
                    (int)list[1],
                    (int)list[2]
                });
            }
        }
        int lineCount = 0;
        string text = string.Empty;
        using (Dictionary<int, List<int>>.Enumerator enumerator = tierAttrs.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                KeyValuePair<int, List<int>> current = enumerator.Current;
                int key = current.Key;
                List<int> value = enumerator.Current.Value;
                text = string.Format(LanguageManager.GetWord(1000188), key);
                int i = 0;
                int valueIndex = 0;
                while (i < value.Count / 2)
                {
                    int id = value[valueIndex];
                    string attriNameById = AttriUtil.GetAttriNameById(id);
                    string attriValue = AttriUtil.GetAttriValue(id, value[valueIndex + 1]);
                    // The first line of a tier starts with the tier label, and later lines start
                    // with spaces so their text lines up under the first.
                    text = string.Format("{0}{1}+{2}", (i == 0) ? text : "             ", attriNameById, attriValue);
                    this.AddSuitText(text, ownNum, key, gridGo, attrs);
                    lineCount++;
                    i++;
                    valueIndex += 2;
                }
            }
            return lineCount;
        }
    }

    /// <summary>
    /// Adds one suit line, records it in attrs when given, and colours it green once the owned
    /// count reaches the tier's piece count, otherwise gray. The final colour replaces the content
    /// colour set just before.
    /// </summary>
    private void AddSuitText(string text, int ownCount, int targetCount, GameObject gridGo, List<GameObject> attrs)
    {
        GameObject gameObject = UGUITools.AddChild(gridGo, this._attrTemplate);
        if (attrs != null)
        {
            attrs.Add(gameObject);
        }
        Text lineText = gameObject.GetComponent<Text>();
        lineText.color = this._contentColor;
        lineText.text = text;
        lineText.color = ((ownCount >= targetCount) ? this._greenColor : this._grayColor);
    }

    /// <summary>
    /// Holy suit block for a star number. It returns without adding anything when the model has no
    /// suit effects for that star. The title shows the suit name with the number worn at that star
    /// out of a fixed 10.
    /// </summary>
    protected void ShowHolySuit(int starNum, List<GameObject> attrs)
    {
        Dictionary<int, int> actInfo;
        Dictionary<int, List<List<int>>> suitEffectByStarNumEx = ModelManager.Get<HolyEquipModel>().GetSuitEffectByStarNumEx(starNum, out actInfo);
        if (suitEffectByStarNumEx == null)
        {
            return;
        }
        GameObject item = null;
        GameObject gameObject = null;
        GridLayoutGroup gridLayoutGroup = null;
        Text text = null;
        Text titleText = null;
        item = UGUITools.AddChild(this._attrListGo, this._attrGroupTemplate);
        this._attrGroups.Add(item);
        RectTransform groupRect = item.GetComponent<RectTransform>();
        this.SetY(groupRect, -this._scrollContentHeight);
        text = (titleText = UGUITools.GetComponent<Text>(item, "title"));
        titleText.color = this._titleColor;
        this._scrollContentHeight += this.GetTextHeight(titleText) + 2f;
        Image arrowImage = UGUITools.GetComponent<Image>(item, "imgArrow");
        this.UpdateArrowImage(arrowImage, 0);
        gameObject = UGUITools.Find(item, "grid");
        gridLayoutGroup = gameObject.GetComponent<GridLayoutGroup>();
        UIUtil.SetX(gameObject.transform as RectTransform, 0f);
        Vector2 spacing = gridLayoutGroup.spacing;
        spacing.x = 18f;
        spacing.y = 4f;
        gridLayoutGroup.spacing = spacing;
        text.text = string.Format("{0}({1}/{2})", ModelManager.Get<HolyEquipModel>().GetSuitNameByStar(starNum), ModelManager.Get<HolyEquipModel>().GetBodyHolyEquipNumByStar(starNum), 10);
        int lineCount = 0;
        lineCount += this.AddHolyExtAttr(gameObject, suitEffectByStarNumEx, actInfo, attrs);
        float gridHeight = gridLayoutGroup.cellSize.y * lineCount + Math.Max(0, lineCount - 1) * gridLayoutGroup.spacing.y;
        this._scrollContentHeight += gridHeight;
    }

    /// <summary>
    /// One line per attribute of each tier. A line is green when the model's active list contains
    /// actInfo's value for that tier key, so every key in tempSuitAttrDic must also exist in
    /// actInfo or the lookup throws.
    /// </summary>
    private int AddHolyExtAttr(GameObject gridGo, Dictionary<int, List<List<int>>> tempSuitAttrDic, Dictionary<int, int> actInfo, List<GameObject> attrs)
    {
        int lineCount = 0;
        string text = string.Empty;
        Dictionary<int, List<List<int>>>.Enumerator enumerator = tempSuitAttrDic.GetEnumerator();
        List<int> activeAttrList = ModelManager.Get<HolyEquipModel>().GetActiveAttrList();
        while (enumerator.MoveNext())
        {
            KeyValuePair<int, List<List<int>>> current = enumerator.Current;
            int key = current.Key;
            List<List<int>> value = enumerator.Current.Value;
            string str = string.Format(LanguageManager.GetWord(1000188), key);
            for (int i = 0; i < value.Count; i++)
            {
                int id = value[i][0];
                string attriNameById = AttriUtil.GetAttriNameById(id);
                string attriValue = AttriUtil.GetAttriValue(id, value[i][1]);
                text = string.Format("{0}{1}+{2}", (i == 0) ? str : "             ", attriNameById, attriValue);
                Color color = activeAttrList.Contains(actInfo[key]) ? this._greenColor : this._grayColor;
                this.AddHolySuitText(text, color, gridGo, attrs);
                lineCount++;
            }
        }
        return lineCount;
    }

    /// <summary>
    /// Adds one holy suit line in the colour chosen by the caller, recording it in attrs when
    /// given.
    /// </summary>
    private void AddHolySuitText(string text, Color color, GameObject gridGo, List<GameObject> attrs)
    {
        GameObject gameObject = UGUITools.AddChild(gridGo, this._attrTemplate);
        if (attrs != null)
        {
            attrs.Add(gameObject);
        }
        Text lineText = gameObject.GetComponent<Text>();
        lineText.color = this._contentColor;
        lineText.text = text;
        lineText.color = color;
    }

    /// <summary>
    /// God mark suit block. It returns without adding anything when the suit id has no suit info.
    /// The title shows the suit name with the worn count out of the number of SuitMembers.
    /// </summary>
    protected void ShowGodMarkSuit(int suitId, List<GameObject> attrs)
    {
        Dictionary<int, List<List<int>>> suitInfo = ModelManager.Get<GodMarkModel>().GetSuitInfo(suitId);
        if (suitInfo == null)
        {
            return;
        }
        GameObject item = null;
        GameObject gameObject = null;
        GridLayoutGroup gridLayoutGroup = null;
        Text text = null;
        Text titleText = null;
        item = UGUITools.AddChild(this._attrListGo, this._attrGroupTemplate);
        this._attrGroups.Add(item);
        RectTransform groupRect = item.GetComponent<RectTransform>();
        this.SetY(groupRect, -this._scrollContentHeight);
        text = (titleText = UGUITools.GetComponent<Text>(item, "title"));
        titleText.color = this._titleColor;
        this._scrollContentHeight += this.GetTextHeight(titleText) + 2f;
        Image arrowImage = UGUITools.GetComponent<Image>(item, "imgArrow");
        this.UpdateArrowImage(arrowImage, 0);
        gameObject = UGUITools.Find(item, "grid");
        gridLayoutGroup = gameObject.GetComponent<GridLayoutGroup>();
        UIUtil.SetX(gameObject.transform as RectTransform, 0f);
        Vector2 spacing = gridLayoutGroup.spacing;
        spacing.x = 18f;
        spacing.y = 4f;
        gridLayoutGroup.spacing = spacing;
        ConfigGodmarksuit suitBaseDataBySuitId = ModelManager.Get<GodMarkModel>().GetSuitBaseDataBySuitId(suitId);
        text.text = string.Format("{0}({1}/{2})", suitBaseDataBySuitId.Name, ModelManager.Get<GodMarkModel>().GetBodySuitNumBySuitId(suitId), suitBaseDataBySuitId.SuitMembers.Count);
        int lineCount = 0;
        lineCount += this.AddGodMarkExtAttr(gameObject, suitId, attrs);
        float gridHeight = gridLayoutGroup.cellSize.y * lineCount + Math.Max(0, lineCount - 1) * gridLayoutGroup.spacing.y;
        this._scrollContentHeight += gridHeight;
    }

    /// <summary>
    /// Fetches the suit info again and colours each tier green once the worn count reaches the tier
    /// key, for example 3 worn pieces lighting tiers 2 and 3 but not tier 4. It returns 0 for suit
    /// id 0 or missing info.
    /// </summary>
    private int AddGodMarkExtAttr(GameObject gridGo, int suitId, List<GameObject> attrs)
    {
        int lineCount = 0;
        string text = string.Empty;
        if (suitId != 0)
        {
            Dictionary<int, List<List<int>>> suitInfo = ModelManager.Get<GodMarkModel>().GetSuitInfo(suitId);
            if (suitInfo != null)
            {
                int bodySuitNumBySuitId = ModelManager.Get<GodMarkModel>().GetBodySuitNumBySuitId(suitId);
                Dictionary<int, List<List<int>>>.Enumerator enumerator = suitInfo.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    KeyValuePair<int, List<List<int>>> current = enumerator.Current;
                    int key = current.Key;
                    List<List<int>> value = enumerator.Current.Value;
                    string str = string.Format(LanguageManager.GetWord(1000188), key);
                    for (int i = 0; i < value.Count; i++)
                    {
                        int id = value[i][0];
                        string attriNameById = AttriUtil.GetAttriNameById(id);
                        string attriValue = AttriUtil.GetAttriValue(id, value[i][1]);
                        text = string.Format("{0}{1}+{2}", (i == 0) ? str : "             ", attriNameById, attriValue);
                        Color color = (bodySuitNumBySuitId >= key) ? this._greenColor : this._grayColor;
                        this.AddGodSuitText(text, color, gridGo, attrs);
                        lineCount++;
                    }
                }
            }
        }
        return lineCount;
    }

    /// <summary>
    /// Adds one god mark suit line in the colour chosen by the caller, recording it in attrs when
    /// given.
    /// </summary>
    private void AddGodSuitText(string text, Color color, GameObject gridGo, List<GameObject> attrs)
    {
        GameObject gameObject = UGUITools.AddChild(gridGo, this._attrTemplate);
        if (attrs != null)
        {
            attrs.Add(gameObject);
        }
        Text lineText = gameObject.GetComponent<Text>();
        lineText.color = this._contentColor;
        lineText.text = text;
        lineText.color = color;
    }

    /// <summary>
    /// After the base state update, the sell row and then the guild storage row each take their
    /// place from the cursor, in that order.
    /// </summary>
    protected override void UpdateState()
    {
        base.UpdateState();
        this.UpdateShopSellText();
        this.UpdateGuildStoragePoint();
    }

    /// <summary>
    /// Hides the line when expiryDate is 0 or less. Otherwise it shows the formatted expiry time
    /// while time remains, or an expired message once Util.GetLeftTime is no longer positive.
    /// </summary>
    protected override void UpdateExpiryDate()
    {
        if (this._item.expiryDate <= 0)
        {
            this._txtTime.gameObject.SetActive(false);
            return;
        }
        this._txtTime.gameObject.SetActive(true);
        float leftTime = Util.GetLeftTime(this._item.expiryDate);
        if (leftTime > 0f)
        {
            this._txtTime.text = string.Format(LanguageManager.GetWord(1000279), ViewItemTip.ConvertUTCTimeToStringTime(this._item.expiryDate));
        }
        else
        {
            this._txtTime.text = string.Format(LanguageManager.GetWord(1000280), LanguageManager.GetWord(1000281));
        }
        // The line sits 10 units below the cursor, and the cursor moves by the text height plus
        // those 10 units.
        int topMargin = 10;
        float lineHeight = this.GetTextHeight(this._txtTime) + topMargin;
        this.SetY(this._txtTime.rectTransform, -this._scrollContentHeight - topMargin);
        this._scrollContentHeight += lineHeight;
    }

    /// <summary>
    /// Formats a UTC value through Util.ConvertDatetime as year/month/day hour:minute. Month, day,
    /// hour and minute are padded to two digits, so month 3 becomes "03" and minute 5 becomes "05".
    /// </summary>
    public static string ConvertUTCTimeToStringTime(int utc)
    {
        DateTime dateTime = Util.ConvertDatetime(utc);
        string year = dateTime.Year.ToString();
        string month = (dateTime.Month >= 10) ? dateTime.Month.ToString() : ("0" + dateTime.Month);
        string day = (dateTime.Day >= 10) ? dateTime.Day.ToString() : ("0" + dateTime.Day);
        string hour = (dateTime.Hour >= 10) ? dateTime.Hour.ToString() : ("0" + dateTime.Hour);
        string minute = (dateTime.Minute >= 10) ? dateTime.Minute.ToString() : ("0" + dateTime.Minute);
        return string.Format("{0}/{1}/{2} {3}:{4}", new object[]
        {
            year,
            month,
            day,
            hour,
            minute
        });
    }

    /// <summary>
    /// Hides the no-menu hint if it is showing. ShowMenus turns it back on only for a bag item that
    /// cannot be deposited while a warehouse is open.
    /// </summary>
    protected override void UpdateMenus()
    {
        base.UpdateMenus();
        if (this._noMenu.activeSelf)
        {
            this._noMenu.SetActive(false);
        }
    }

    /// <summary>
    /// Every menu button is bound to the current item and its type, and OnMenu handles the click.
    /// </summary>
    protected override void ConfigMenu(ItemMenu menu, ItemMenuType type)
    {
        menu.Config(this.info, type, new Action<ItemMenu>(this.OnMenu));
    }

    /// <summary>
    /// Picks options by room type. Rooms 3 and 2/4/5 return early. Room 1, the bag, gets the widest
    /// set. The later room checks each add their own options, and a Lua hook runs last with the
    /// room type as a string. Nothing is added when menuOption is None.
    /// </summary>
    protected override void ShowMenus()
    {
        if (this.menuOption == ItemMenuType.None)
        {
            return;
        }
        BagModel bagModel = ModelManager.Get<BagModel>();
        // Room 3 always offers UnDress. Slots below 8 also offer Inlay, and slot 14 offers
        // PutMoneyToFairy.
        if (3 == this._item.roomType)
        {
            this.AddMenuOption(ItemMenuType.UnDress);
            if (this._item.slot < 8)
            {
                this.AddMenuOption(ItemMenuType.Inlay);
            }
            else if (this._item.slot == 14)
            {
                this.AddMenuOption(ItemMenuType.PutMoneyToFairy);
            }
            return;
        }
        // Rooms 2, 4 and 5 offer only moving the item to the bag, and only while the bag pack is
        // open.
        if (2 == this._item.roomType || 4 == this._item.roomType || 5 == this._item.roomType)
        {
            if (bagModel.Pack.IsOpen)
            {
                this.AddMenuOption(ItemMenuType.WarehouseToBag);
            }
            return;
        }
        if (1 == this._item.roomType)
        {
            // While a warehouse or home warehouse is open, a bag item offers only deposit. An item
            // whose template forbids deposit shows the no-menu hint instead.
            if (bagModel.Warehouse.IsOpen || bagModel.HomeWarehouse.IsOpen)
            {
                if (this._item.template.CanPutDep)
                {
                    this.AddMenuOption(ItemMenuType.BagToWarehouse);
                    return;
                }
                this._noMenu.SetActive(true);
                return;
            }
            if (ViewManager.Get<WndBag>().IsTabVisible(BagTab.Compose))
            {
                this.AddMenuOption(ItemMenuType.PutToComposeGrid);
            }
            if (this._item.template.gainWays != null && this._item.template.gainWays.Count > 0)
            {
                this.AddMenuOption(ItemMenuType.GainWay);
            }
            if (this._item.canSell)
            {
                this.AddMenuOption(ItemMenuType.Sell);
            }
            if (this._item.canBreak)
            {
                this.AddMenuOption(ItemMenuType.Break);
            }
            ConfigItemconsume configItemconsume = this._item.template as ConfigItemconsume;
            if (configItemconsume != null && configItemconsume.CanBeResolved != string.Empty)
            {
                this.AddMenuOption(ItemMenuType.Resolved);
            }
            if (this._item is ItemEquipInfo)
            {
                ItemEquipInfo itemEquipInfo = this._item as ItemEquipInfo;
                if (itemEquipInfo.template.Type == 2)
                {
                    ConfigItemequip configItemequip = itemEquipInfo.template as ConfigItemequip;
                    // Part type 15 with an expiry date always offers PutMoneyToFairy and adds
                    // Dress only while time remains. Any other type-2 equipment gets Dress.
                    if (configItemequip.PartType == 15 && this._item.expiryDate > 0)
                    {
                        float leftTime = Util.GetLeftTime(this._item.expiryDate);
                        if (leftTime <= 0f)
                        {
                            this.AddMenuOption(ItemMenuType.PutMoneyToFairy);
                        }
                        else
                        {
                            this.AddMenuOption(ItemMenuType.PutMoneyToFairy);
                            this.AddMenuOption(ItemMenuType.Dress);
                        }
                    }
                    else
                    {
                        this.AddMenuOption(ItemMenuType.Dress);
                    }
                    if (EquipUtil.IsCanBreakArtifactEquip(configItemequip))
                    {
                        this.AddMenuOption(ItemMenuType.BreakArtifactEquip);
                    }
                    if (ModelManager.Get<EquipModel>().IsCanDiassem(itemEquipInfo.templateId))
                    {
                        this.AddMenuOption(ItemMenuType.DisassemEquip);
                    }
                    ConfigChangeitemsex config = ConfigManager.GetConfig<ConfigChangeitemsex>(itemEquipInfo.templateId);
                    if (config != null && ItemUtil.IsChangeSexRankOk(itemEquipInfo.templateId))
                    {
                        this.AddMenuOption(ItemMenuType.EquipChangeSex);
                    }
                }
            }
            else if (this._item.template.CanUse)
            {
                // Batch use needs a batch-capable template, more than one item, and anything other
                // than type 6 subtype 3. Otherwise a single Use is offered.
                if (this._item.template.CanBatchUse && this._item.count > 1 && (this._item.template.Type != 6 || this._item.template.SubType != 3))
                {
                    this.AddMenuOption(ItemMenuType.BatchUse);
                }
                else
                {
                    this.AddMenuOption(ItemMenuType.Use);
                }
            }
            if (this._item.template.Type == 1 && (this._item.template.SubType == 9 || this._item.template.SubType == 10))
            {
                this.AddMenuOption(ItemMenuType.Convert);
            }
            // Presenting needs a presentable template and either an unbound item or a present
            // config marked as a gift.
            if (this._item.template.CanPresent && (!this._item.isBind || this._item.template.cfgPresent.IsGift > 0))
            {
                this.AddMenuOption(ItemMenuType.Present);
            }
            if (!this._item.isBind && ModelManager.Get<StallNewModel>().GetStallItemIsCanSell(this._item))
            {
                this.AddMenuOption(ItemMenuType.Baitan);
            }
            // Sending to a partner needs an eligible template, an unbound item, a married player
            // and enough intimacy, as reported by MarryModel.
            if (ItemUtil.IsCanSendLover(this._item.templateId) && !this._item.isBind && ModelManager.Get<MarryModel>().HasMarryed() && ModelManager.Get<MarryModel>().IsQinMiDuEnough())
            {
                this.AddMenuOption(ItemMenuType.PresentEx);
            }
            if (this._item.template.CanCompose)
            {
                this.AddMenuOption(ItemMenuType.FragmentCompose);
            }
        }
        // The storage rooms 6–9 map to Donate, Destory, Destory plus Exchange, and Exchange
        // respectively.
        if (6 == this._item.roomType)
        {
            this.AddMenuOption(ItemMenuType.Donate);
        }
        else if (7 == this._item.roomType)
        {
            this.AddMenuOption(ItemMenuType.Destory);
        }
        else if (8 == this._item.roomType)
        {
            this.AddMenuOption(ItemMenuType.Destory);
            this.AddMenuOption(ItemMenuType.Exchange);
        }
        else if (9 == this._item.roomType)
        {
            this.AddMenuOption(ItemMenuType.Exchange);
        }
        if (10 == this._item.roomType)
        {
            this.AddMenuOption(ItemMenuType.GambleStorageToBag);
        }
        if (11 == this._item.roomType && this._item.template.Type == 30)
        {
            this.AddMenuOption(ItemMenuType.Dress);
        }
        if (12 == this._item.roomType)
        {
            // Room 12 always offers UnDress, and offers Strength only when BigDipperModel reports
            // the item as in battle.
            BigDipperModel bigDipperModel = ModelManager.Get<BigDipperModel>();
            if (bigDipperModel != null && bigDipperModel.IsInBattle(this._item.uid))
            {
                this.AddMenuOption(ItemMenuType.Strength);
            }
            this.AddMenuOption(ItemMenuType.UnDress);
        }
        if (24 == this._item.roomType)
        {
            // In room 24, Dress needs type 36 subtype 0. Quality below 6 allows disposal, subtype
            // 0 at quality 5 allows composing, and breaking is decided by EquipUtil.
            if (this._item.template.Type == 36 && this._item.template.SubType == 0)
            {
                this.AddMenuOption(ItemMenuType.Dress);
            }
            if (this._item.template.Quality < 6)
            {
                this.AddMenuOption(ItemMenuType.DisposeGodMark);
            }
            if (24 == this._item.roomType && this._item.template.SubType == 0 && this._item.template.Quality == 5)
            {
                this.AddMenuOption(ItemMenuType.ComposeEquip);
            }
            ConfigItemgodmark configItemgodmark = this._item.template as ConfigItemgodmark;
            if (EquipUtil.IsCanBreakGodMarkEquip(configItemgodmark))
            {
                this.AddMenuOption(ItemMenuType.BreakArtifactEquip);
            }
        }
        if (13 == this._item.roomType)
        {
            // Room 13 repeats most of the bag options, without the warehouse, compose-grid,
            // resolve and partner checks. For type 35 equipment it offers Dress and, when the Jump
            // list has exactly 4 entries, ComposeEquip.
            if (this._item.template.gainWays != null && this._item.template.gainWays.Count > 0)
            {
                this.AddMenuOption(ItemMenuType.GainWay);
            }
            if (this._item.canSell)
            {
                this.AddMenuOption(ItemMenuType.Sell);
            }
            if (this._item.canBreak)
            {
                this.AddMenuOption(ItemMenuType.Break);
            }
            if (this._item is ItemEquipInfo)
            {
                ItemEquipInfo itemEquipInfo2 = this._item as ItemEquipInfo;
                if (itemEquipInfo2.template.Type == 35)
                {
                    this.AddMenuOption(ItemMenuType.Dress);
                    ConfigItemholyequip configItemholyequip = itemEquipInfo2.template as ConfigItemholyequip;
                    if (configItemholyequip.Jump != null && configItemholyequip.Jump.Count == 4)
                    {
                        this.AddMenuOption(ItemMenuType.ComposeEquip);
                    }
                }
            }
            else if (this._item.template.CanUse)
            {
                if (this._item.template.CanBatchUse && this._item.count > 1 && (this._item.template.Type != 6 || this._item.template.SubType != 3))
                {
                    this.AddMenuOption(ItemMenuType.BatchUse);
                }
                else
                {
                    this.AddMenuOption(ItemMenuType.Use);
                }
            }
            if (this._item.template.Type == 1 && (this._item.template.SubType == 9 || this._item.template.SubType == 10))
            {
                this.AddMenuOption(ItemMenuType.Convert);
            }
            if (this._item.template.CanPresent && (!this._item.isBind || this._item.template.cfgPresent.IsGift > 0))
            {
                this.AddMenuOption(ItemMenuType.Present);
            }
            if (!this._item.isBind && ModelManager.Get<StallNewModel>().GetStallItemIsCanSell(this._item))
            {
                this.AddMenuOption(ItemMenuType.Baitan);
            }
            if (this._item.template.CanCompose)
            {
                this.AddMenuOption(ItemMenuType.FragmentCompose);
            }
        }
        if (14 == this._item.roomType)
        {
            this.AddMenuOption(ItemMenuType.UnDress);
        }
        if (25 == this._item.roomType)
        {
            this.AddMenuOption(ItemMenuType.UnDress);
        }
        if (18 == this._item.roomType)
        {
            // Room 18 (pet equipment) offers Dress for type 37 subtype 0, ComposeEquip for subtype
            // 0 below quality 6, and stall selling for unbound sellable items.
            if (this._item.template.Type == 37 && this._item.template.SubType == 0)
            {
                this.AddMenuOption(ItemMenuType.Dress);
            }
            if (this._item.template.SubType == 0 && this._item.template.Quality != 6)
            {
                this.AddMenuOption(ItemMenuType.ComposeEquip);
            }
            if (!this._item.isBind && ModelManager.Get<StallNewModel>().GetStallItemIsCanSell(this._item))
            {
                this.AddMenuOption(ItemMenuType.Baitan);
            }
        }
        if (19 == this._item.roomType)
        {
            this.AddMenuOption(ItemMenuType.UnDress);
        }
        if (20 == this._item.roomType)
        {
            // Room 20 applies the same rules as room 18 for type 38 mount equipment.
            if (this._item.template.Type == 38 && this._item.template.SubType == 0)
            {
                this.AddMenuOption(ItemMenuType.Dress);
            }
            if (this._item.template.SubType == 0 && this._item.template.Quality != 6)
            {
                this.AddMenuOption(ItemMenuType.ComposeEquip);
            }
            if (!this._item.isBind && ModelManager.Get<StallNewModel>().GetStallItemIsCanSell(this._item))
            {
                this.AddMenuOption(ItemMenuType.Baitan);
            }
        }
        if (21 == this._item.roomType)
        {
            this.AddMenuOption(ItemMenuType.UnDress);
        }
        // Runs after all built-in options so the Lua side can add its own for this room type.
        Util.CheckLuaFunc("ViewItemTip.ShowMenused", this._item.roomType.ToString(), this._item);
    }

    /// <summary>
    /// Returns the base score of the shown item minus that of the comparison equipment, which is
    /// positive when the shown item scores higher, for example 520 − 480 = 40. It returns 0 without
    /// a comparison equipment or when the shown item is not equipment. The extend and stone
    /// variants below use the same rule with their own scores.
    /// </summary>
    private int GetBaseAttributeArrowState()
    {
        ItemEquipInfo itemEquipInfo = this.otherEquip;
        ItemEquipInfo itemEquipInfo2 = this._item as ItemEquipInfo;
        if (this.otherEquip == null || itemEquipInfo2 == null)
        {
            return 0;
        }
        return AtrributeScoreUtil.GetEquipBaseScore(itemEquipInfo2) - AtrributeScoreUtil.GetEquipBaseScore(itemEquipInfo);
    }

    private int GetExtAttributeArrowState()
    {
        ItemEquipInfo itemEquipInfo = this.otherEquip;
        ItemEquipInfo itemEquipInfo2 = this._item as ItemEquipInfo;
        if (this.otherEquip == null || itemEquipInfo2 == null)
        {
            return 0;
        }
        return AtrributeScoreUtil.GetEquipExtendScore(itemEquipInfo2) - AtrributeScoreUtil.GetEquipExtendScore(itemEquipInfo);
    }

    private int GetStoneAttributeArrowState()
    {
        ItemEquipInfo itemEquipInfo = this.otherEquip;
        ItemEquipInfo itemEquipInfo2 = this._item as ItemEquipInfo;
        if (this.otherEquip == null || itemEquipInfo2 == null)
        {
            return 0;
        }
        return AtrributeScoreUtil.GetStoneScore(itemEquipInfo2) - AtrributeScoreUtil.GetStoneScore(itemEquipInfo);
    }

    private void UpdateArrowImage(Image img, int state)
    {
        state = 0;
        if (null != img)
        {
            if (state == 0)
            {
                img.gameObject.SetActive(false);
                return;
            }
            img.gameObject.SetActive(true);
            IconUtil.FillImage(img, "ui/common", (state <= 0) ? "jiantou-1" : "jiantou", true);
        }
    }

    /// <summary>
    /// Adds a pet exp group only for equipment whose NeedShowExp is set and only when the slider
    /// exists. The slider is placed at the same cursor as the group, and the cursor moves down by
    /// the slider's height.
    /// </summary>
    private void AddPetExp()
    {
        ItemEquipInfo itemEquipInfo = this._item as ItemEquipInfo;
        if (itemEquipInfo == null || null == this._sliderPetExp || !itemEquipInfo.NeedShowExp)
        {
            return;
        }
        GameObject item = UGUITools.AddChild(this._attrListGo, this._attrGroupTemplate);
        this._attrGroups.Add(item);
        RectTransform rt = item.GetComponent<RectTransform>();
        this.SetY(rt, -this._scrollContentHeight);
        Text titleText = UGUITools.GetComponent<Text>(item, "title");
        titleText.color = ColorUtil.Colors[15];
        this._sliderPetExp.gameObject.SetActive(true);
        RectTransform rectTransform = this._sliderPetExp.transform as RectTransform;
        this.SetY(rectTransform, -this._scrollContentHeight);
        this._scrollContentHeight += rectTransform.sizeDelta.y;
    }

    private void AddArtifactEffect()
    {
    }

    /// <summary>
    /// Every attribute and suit line created for the current item. ClearEquipInfos and OnHide
    /// destroy each one and empty the list.
    /// </summary>
    private List<GameObject> _attrs = new List<GameObject>();

    private ItemInfo _item;

    private ItemInfo _otheritem;

    private GameObject _dressFlag;

    private GameObject _noMenu;

    private GameObject _shopSellGo;

    private GameObject _goGuildStorePoint;

    private Text _txtGuildStorePoint;

    private Image _shopSellImg;

    private Text _shopSell;

    /// <summary>
    /// Expiry line cloned in OnInit and positioned again by every UpdateExpiryDate call.
    /// </summary>
    private Text _txtTime;

    /// <summary>
    /// Read once at construction from a constant config entry. It is the guild storage cost for
    /// items whose template is not ConfigItemequip.
    /// </summary>
    private readonly int _specialPoint = (int)ConfigManager.GetConfig<ConfigConstconfig>(1213).ConstValue;

    /// <summary>
    /// Optional pet exp slider; null when the prefab lacks it, and every use checks for that.
    /// </summary>
    private Slider _sliderPetExp;

    private Text _txtDynamicLevel;
}
