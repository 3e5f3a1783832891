/*
 * Drives an equipment panel for the BigDipperVo list held by BigDipperModel. A vertical
 * GridScroller shows every entry, and picking one stores it as the model's CurSelectBigDipper. The
 * panel then redraws five equip slots, an attribute text, up to four skills, a battle counter, the
 * battle button and red points from that choice. Events registered while the panel is visible
 * re-run the same refresh chain, and the button handlers pass unequip, battle and expansion
 * requests to the model or open other windows. DoSelect must run before the Update methods,
 * because they read _config, _curBigDipperItem or the model's current selection, and DoSelect sets
 * all of these.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using BRIBETEC.Linq;

public class BigDipperSubEquipView : BaseSubView 
{
    private Text _addonText;

    private ButtonHelper _btnUnDressAll;
    private ButtonHelper _btnBag;
    private ButtonHelper _btnBattle;

    private GridScroller _bigDiggerScroll;
    /// <summary>
    /// Maps each scroll row transform to its wrapper, created lazily in OnScrollChange; lookups by
    /// Index only find rows that have been filled.
    /// </summary>
    private Dictionary<Transform, BigDipperItem> _showItemDic;

    private BigDipperItem _curBigDipperItem;
    /// <summary>
    /// Copied from BigDipperItem._selectedIndex in DoSelect and used by SelectCurrent to pick the
    /// same row again after a data refresh.
    /// </summary>
    private int _curSelectIndex;
    /// <summary>
    /// Info of the selected entry; UpdateAttributes does nothing while it is null.
    /// </summary>
    public ConfigStars _config;
    /// <summary>
    /// Keys are 0 to 4; key i stands for equip position i + 1 in the model's Equips and in dress
    /// event Pos values.
    /// </summary>
    private Dictionary<int, BigDipperItemCell> _equipSlotsDic;
    private Dictionary<int, IconHelper> _equipItemDic;

    private List<BigDipperSkillItem> _skillList;

    private IconHelper _curBigDipperImg;

    private ButtonHelper _btnAdd;

    private Text _battleNum;

    private Text _battleText;
    private UIEffectHelper _bgEffect;
    private UIEffectHelper _assistBattleEffect;

    private Canvas _canvas;

    public BigDipperSubEquipView(GameObject go) : base(go) { }
    protected override void InitView()
    {
        _showItemDic = new Dictionary<Transform, BigDipperItem>();
        _addonText = UnityUtils.Search<Text>(_gameObject, "addon/text");
        _btnUnDressAll = new ButtonHelper(UnityUtils.Search(_gameObject, "btnUnEquipAll"));
        _btnBag = new ButtonHelper(UnityUtils.Search(_gameObject, "btnBag"));
        _btnBattle = new ButtonHelper(UnityUtils.Search(_gameObject, "btnFight"));
        _battleText = UnityUtils.Search<Text>(_gameObject, "btnFight/Text");
        _btnAdd = new ButtonHelper(UnityUtils.Search(_gameObject, "btnAdd"));
        _battleNum = UnityUtils.Search<Text>(_gameObject, "btnHelp/text");

        _bgEffect = new UIEffectHelper();
        _assistBattleEffect = new UIEffectHelper();

        _canvas = UnityUtils.Search<Canvas>(_gameObject, "equipslot/curDipper/img");

        _btnUnDressAll.SetClickEvent (OnUnDressAllBtnClickHandler);
        _btnBag.SetClickEvent(OnBagBtnClickHandler);
        _btnBattle.SetClickEvent(OnBattleClickHandler);
        _btnAdd.SetClickEvent(OnButtonAddClickHandler);

        GameObject scrollGo = UnityUtils.Search(_gameObject, "btnScroll");
        scrollGo.RaycastEnabled();

        // The scroller is added at runtime and configured before Init, which registers
        // OnScrollChange as the callback that fills each row.
        _bigDiggerScroll = scrollGo.AddComponent<GridScroller>();
        _bigDiggerScroll.MoveType = UIPageViewScrollType.Vertical;
        _bigDiggerScroll._itemPrefab = UnityUtils.Search(scrollGo, "btnPrefab");
        _bigDiggerScroll._grid = UnityUtils.Search<RectTransform>(scrollGo, "grid");
		_bigDiggerScroll.Init (OnScrollChange, 0, default(Vector2));
        _curBigDipperImg = new IconHelper(UnityUtils.Search<Image>(_gameObject, "equipslot/curDipper/img"), true);
        _equipItemDic = new Dictionary<int, IconHelper>(5);
        _equipSlotsDic = new Dictionary<int, BigDipperItemCell>(5);
        // UI object names are 1-based while dictionary keys are 0-based, so key 2 maps to "item3"
        // and "itemCell3".
        for (int i = 0; i < 5; i++)
        {
            var itemCell = new BigDipperItemCell(UnityUtils.Search(_gameObject, string.Format("equipslot/items/item{0}", i + 1)));
            var helper = new IconHelper(UnityUtils.Search(_gameObject, string.Format("equipslot/slots/itemCell{0}", i + 1)), true);

            // All five cells share one handler, which works out the clicked cell's key by
            // comparing references.
            itemCell.OnClick = this.OnSlotButtonClickHandler;
            _equipSlotsDic.Add(i, itemCell);
            _equipItemDic.Add(i, helper);

        }
        // Runs last; UpdateSkills returns early here because nothing is selected yet.
        InitSkills();
    }

    /// <summary>
    /// Scans the slot keys for the cell that was clicked and opens the bag window with the 1-based
    /// position, so the third cell (key 2) passes 3; a cell that is not found opens nothing.
    /// </summary>
    private void OnSlotButtonClickHandler(BaseItemView itemView)
    {
        var pos = -1;
        var item = itemView as BigDipperItemCell;
        for (int i = 0; i < _equipSlotsDic.Count; i++)
        {
            BigDipperItemCell cell;
            if (_equipSlotsDic.TryGetValue(i, out cell))
            {
                if (cell == item)
                {
                    pos = i;
                    break;
                }
            }
        }
        if (pos != -1)
        {
            UIManager.Instance.ShowWnd<WndBigDipperBagView>(pos + 1);
        }
    }
        

    /// <summary>
    /// The label follows InBattle, and the button is grayed and disabled while the entry is not
    /// active.
    /// </summary>
    private void UpdateButtons()
    {
        var model = ModelManager.Get<BigDipperModel>();
        if (model == null)
            return;
        
        // Reads the model selection that DoSelect set, not _curBigDipperItem.
        var curBigDipper = model.CurSelectBigDipper;
        if (curBigDipper.InBattle)
        {
            _battleText.text = LanguageManager.GetWord(1000339);
        }
        else
        {
            _battleText.text = LanguageManager.GetWord(1000340);
        }
        bool active = curBigDipper.IsAcitive;

        _btnBattle.SetGray(!active);
        _btnBattle.SetEnabled(active);
    }


    /// <summary>
    /// Picks the first row on show: among in-battle entries, the first with RedFlag wins, and if
    /// none has it the loop leaves the last in-battle entry. With nothing in battle, the first
    /// RedFlag entry of the full list wins. A missing match falls back to index 0. Example:
    /// in-battle list [B, D], neither flagged, gives D; if D sits at position 3 of BigDipperList,
    /// index is 3.
    /// </summary>
    private void SelectDefault()
    {
        var model = ModelManager.Get<BigDipperModel>();
        if (model == null)
            return;
        BigDipperVo bigDipper = null;
        int index = 0;
        var inBattleList = model.GetInBattleBigDipperList();
        if (inBattleList.Count > 0)
        {
            for (int i = 0; i < inBattleList.Count; i++)
            {
                bigDipper = inBattleList[i];
                if (bigDipper.RedFlag)
                    break;
            }
            // Matches by reference, so the in-battle entry must be the same object as the one in
            // BigDipperList.
            index = model.Helper.BigDipperList.FindIndex(v => v == bigDipper);
        }
        else
        {
            index = model.Helper.BigDipperList.FindIndex(v => v.RedFlag);
        }
        if (index == -1)
            index = 0;
        // Positions the scroll at the index before looking up its row; if no filled row has that
        // Index, DoSelect receives null.
        _bigDiggerScroll.DisplayItemFromStartIdx(index);
        var curItem = _showItemDic.Values.FirstOrDefault(v => v.Index == index);
        DoSelect(curItem);
    }

    private void SelectCurrent()
    {
        // Rows may have been refilled by UpdateGridScroller, so the row is looked up again by the
        // stored index.
        var curItem = _showItemDic.Values.FirstOrDefault(v => v.Index == _curSelectIndex);
        DoSelect(curItem);
    }

    /// <summary>
    /// Moves the highlight from the old row to the new one and publishes the new entry as the
    /// model's current selection. With null it only clears _curBigDipperItem, leaving _config and
    /// the model selection as they were.
    /// </summary>
    private void DoSelect(BigDipperItem item)
    {
        if (_curBigDipperItem != null)
        {
            _curBigDipperItem.Selected(false);
        }
        _curBigDipperItem = item;
        if (_curBigDipperItem != null)
        {
            _curBigDipperItem.Selected(true);
            _config = _curBigDipperItem.Data.Info;
            // Selected(true) has just written this row's Index into the static field, so this
            // equals the item's Index.
            _curSelectIndex = BigDipperItem._selectedIndex;
            ModelManager.Get<BigDipperModel>().CurSelectBigDipper = _curBigDipperItem.Data;
            _curBigDipperImg.SetIcon("ui/singlesprite_" + _config.Icon);
        }
    }

    // 属性
    private void UpdateAttributes() 
    {
        // Each _config.Attribute entry is an [id, value] pair. Base values come first with their
        // equip bonus, then attributes that only the equipment gives. Example: config [1,100] with
        // equips {1:20, 5:8} yields "name1:100 +20", a blank line, then "name5:0 +8".
        if (_config == null)
            return;
        
        var builder = "";
        var equipAttributesDict = GetEquipAttributes();

        for (int i = 0; i < _config.Attribute.Count; i++)
        {
            var kv = _config.Attribute[i];
            var key = kv[0];
            var value = kv[1];
            var attrDefine = ConfigManager.GetConfig<ConfigAttributedefinenew>(key);
            if (attrDefine != null)
            {
                var addnums = 0;
                // Removing the matched id leaves only equip-only attributes for the second loop,
                // so none is listed twice.
                if (equipAttributesDict.ContainsKey(key))
                {
                    addnums = equipAttributesDict[key];
                    equipAttributesDict.Remove(key);
                }

                builder += String.Format("<color=#9d6242>{0}:</color>", attrDefine.attriName);
                builder += String.Format("<color=#63899d>{0}</color> ", value);
                // A bonus is shown only when it is positive.
                if (addnums > 0)
                    builder += String.Format("<color=#49a91e>+{0}</color> ", addnums);
                builder += "\n";
                
            }
        }
        // The blank line separates base attributes from equip-only ones and appears only when
        // equip-only ones remain.
        if (equipAttributesDict.Count > 0)
            builder += "\n";
        foreach (var item in equipAttributesDict)
        {
            var key = item.Key;
            var value = item.Value;
            var attrDefine = ConfigManager.GetConfig<ConfigAttributedefinenew>(key);
            if (attrDefine != null)
            {
                builder += String.Format("<color=#9d6242>{0}:</color>", attrDefine.attriName);
                // For a value of zero or less only the name is written; the line break below is
                // added even when the definition is missing.
                if (value > 0)
                {
                    builder += String.Format("<color=#63899d>{0}</color> ", 0);
                    builder += String.Format("<color=#49a91e>+{0}</color> ", value);
                }
            }
            builder += "\n";
        }
        _addonText.text = builder;
    }

    // 获得已装备的属性
    private Dictionary<int, int> GetEquipAttributes()
    {
        // Sums the [id, value] pairs from the base and strengthening attributes of every non-null
        // equip into id totals. Example: equips with [[1,10]] and [[1,5],[3,2]] give {1:15, 3:2}.
        var model = ModelManager.Get<BigDipperModel>();
        if (model == null)
            return null;
        
        var allAttris = new Dictionary<int, int>();
        var equipsAttrList = new List<List<int>>();
		var equips = model.CurSelectBigDipper.Equips;
		foreach(var pair in equips)
		{
			var equip = pair.Value;
            if(equip == null)continue;
			equipsAttrList.AddRange(equip.EquipConfig.BaseAttr);
            //强化 附加属性
            var extraList =  model.GetStrengthAttributes(equip.StarInfo);
			if(extraList != null)
			{
               equipsAttrList.AddRange(extraList);
            }
		}
        for (int i = 0; i < equipsAttrList.Count; i++)
        {
            // Each pair holds the attribute id at index 0 and the amount at index 1.
            var key = equipsAttrList[i][0];
            var value = equipsAttrList[i][1];
            if (allAttris.ContainsKey(key))
            {
                var nums = allAttris[key];
                allAttris[key] = nums + value;
            }
            else
            {
                allAttris[key] = value;
            }

        }
        equipsAttrList.Clear();
        equipsAttrList = null;
        return allAttris;
    }


    /// <summary>
    /// Shows current in-battle count over BattleNum. The add button grays once the count reaches
    /// GetBattleNumMaxLimite, a separate value; e.g. 3 in battle with BattleNum 4 and limit 3 shows
    /// "3/4" and grays it.
    /// </summary>
    private void UpdateBattleNum() 
    {
        var model = ModelManager.Get<BigDipperModel>();
        if (model == null)
            return;
        
        int currentNum = model.GetCurrentInBattleNum();
        int maxBattleNum = model.BattleNum;
        _battleNum.text = string.Format("<color=#63899d>{0}/{1}</color>", currentNum, maxBattleNum);
        var greay = (currentNum >= model.GetBattleNumMaxLimite());
        _btnAdd.SetGray(greay, greay);
    }

    /// <summary>
    /// Builds four skill widgets, hidden until UpdateSkills shows those that have data.
    /// </summary>
    private void InitSkills()
    {
        _skillList = new List<BigDipperSkillItem>(4);
        for (int i = 0; i < 4; i++)
        {
            var go = UnityUtils.Search(_gameObject, string.Format("skills/skillItem{0}", i + 1));
            go.SetActive(false);
            var item = new BigDipperSkillItem(go);
            _skillList.Add(item);
        }

        UpdateSkills();
    }


    // 技能
    public void UpdateSkills()
    {
        // With no selection or no skill list the widgets keep their previous state.
        if(_curBigDipperItem == null||_curBigDipperItem.Data == null)
        {
            return;
        }
        var skilllist = _curBigDipperItem.Data.SkillList;
        if(skilllist == null)
        {
            return;
        }
        // Shows the first min(count, 4) skills and hides the rest; e.g. 2 skills show widgets 0
        // and 1 and hide 2 and 3, and a fifth skill is never shown.
        for (int i = 0; i < 4; i++)
        {
            if(i < skilllist.Count)
            {
                _skillList[i].SetData(skilllist[i],i);
                _skillList[i].gameObject.SetActive(true);
            }
            else
            {
                _skillList[i].gameObject.SetActive(false);
            }
        }
    }

    //装备槽
    public void UpdateEquipments()
    {
        var model = ModelManager.Get<BigDipperModel>();
        if (model == null)
            return;
        // Takes the entry fresh from model.Helper by ID, so the slots reflect the helper's data
        // for the selected entry.
        var curBigDipperVo = model.Helper.Get(model.CurSelectBigDipper.Info.ID);
        if (curBigDipperVo == null)
            return;
        for (int i = 0; i < 5; i++)
        {
            var pos = i + 1;
            BigDipperItemVo equip;
            // Slot key i reads equip position i + 1.
            if (curBigDipperVo.Equips.TryGetValue(pos, out equip))
            {
                _equipItemDic[i].SetVisible(true);

                _equipSlotsDic[i].ShowEffect();
                _equipItemDic[i].SetQuality(equip.ItemConfig.Quality);
                _equipItemDic[i].SetIconBorderVisible(equip != null);
                _equipItemDic[i].SetStartNum(equip.EquipConfig.ExtendAttrNum);
                _equipItemDic[i].SetIcon(equip.EquipConfig.Folder, equip.EquipConfig.Icon);

                // The "+N" label appears whenever the level is positive, whatever the experience.
                if (equip.StrengthLV > 0)
                {
                    _equipItemDic[i].SetNum(string.Format("+{0}", equip.StrengthLV), 20, "ffffff", "854b25", TextAnchor.MiddleLeft);
                    _equipItemDic[i].SetNumVisible(true);
                }
                else
                {
                    _equipItemDic[i].SetNumVisible(false);
                }

                // equip is declared inside the loop body, so each slot's click closure keeps its
                // own item for the tip.
                _equipItemDic[i].SetClickEvent(delegate (GameObject go)
                {
                    System.Action action = delegate ()
                    {
                        var tip = ViewManager.Get<WndItemTip>();
                        tip.Show(equip.ItemInfom, null, -430f, 186f);
                    };
                    if (equip != null)
                        action();

                });
            }
            else
            {
                // An empty position hides the icon and turns off the slot effect.
                _equipItemDic[i].SetVisible(false);
                _equipSlotsDic[i].ShowEffect(false);
            }
        }

        // In battle, the portrait shows in color and the background effect is added as first
        // sibling so it sits behind it; otherwise the portrait is grayed and the effect hidden.
        if (curBigDipperVo.InBattle)
        {
            _curBigDipperImg.SetGray(false);
            _bgEffect.AddEffect<WndBigDipperView>("ui_tiangang_zhuzhanzhong", "equipview/equipslot/curDipper", Vector2.zero, go => go.transform.SetAsFirstSibling());
        }
        else
        {
            _curBigDipperImg.SetGray(true);
            _bgEffect.HideEffect("equipview/equipslot/curDipper");
        }
    }

    /// <summary>
    /// 更新是否有装备可以替换
    /// 背包，或者已经激活的装备
    /// </summary>
    private void UpdateRedPoint()
    {
        var model = ModelManager.Get<BigDipperModel>();
        if (model == null)
            return;
        if (_curBigDipperItem == null || _curBigDipperItem.Data==null)
            return;

        var selectedBigDipper = _curBigDipperItem.Data;

        // belowLimit means a battle place is still free; it drives both buttons below.
        var currentNum = model.GetCurrentInBattleNum();
        bool belowLimit = currentNum < model.BattleNum;
        // The battle button shows a red point only for an active entry not in battle, when a place
        // is free or when the model names this entry as better than those in battle.
        if (selectedBigDipper.IsAcitive && !selectedBigDipper.InBattle)
        {
            if (belowLimit)
            {
                _btnBattle.SetRedPointVisible(true, 0.2f, 0.4f);
            }
            else
            {
                if (model.GetBetterDipperThanInBattles() == selectedBigDipper)
                {
                    
                    _btnBattle.SetRedPointVisible(true, 0.2f, 0.4f);
                }
                else
                {
                    _btnBattle.SetRedPointVisible(false, 0.2f, 0.4f);
                }
            }
        }
        else
        {
            _btnBattle.SetRedPointVisible(false, 0.3f, 0.4f);
        }
        // The bag button has three cases: an in-battle entry with better equipment available; an
        // inactive entry with fitting equipment in the bag, which counts only if a place is free
        // or it beats those in battle; otherwise the model's BagRedFlag, and only while nothing is
        // in battle.
        if (selectedBigDipper.InBattle && model.HasBetterEquipmentThanEquiped(selectedBigDipper))
        {
            _btnBag.SetRedPointVisible(true, 0.2f, 0.4f);
        }
        else if (!selectedBigDipper.IsAcitive && model.HasFitDressConditionEquipsInBag(selectedBigDipper))
        {
            if (belowLimit)
            {
                _btnBag.SetRedPointVisible(true, 0.2f, 0.4f);
            }
            else
            {
                // Example: BattleNum 3 with 3 in battle, so the red point depends on whether this
                // entry beats the in-battle ones.
                _btnBag.SetRedPointVisible(model.IsCurrentBigDipperBetterThanInBattles(selectedBigDipper), 0.2f, 0.4f);
            }
        }
        else
        {
            if (currentNum == 0 && model.BagRedFlag == true)
                _btnBag.SetRedPointVisible(true, 0.2f, 0.4f);
            else
                _btnBag.SetRedPointVisible(false, 0.3f, 0.4f);
        }
    }

    protected override void InitEvent()
    {
        base.InitEvent();
    }
    

    #region  Event Handler

    /// <summary>
    /// Reacts only when the event's Cid matches the selected entry; Pos is 1-based, so Pos 1 lights
    /// slot key 0, and an out-of-range Pos does nothing.
    /// </summary>
    private void OnDressSucessHander(object obj)
    {
        var info = obj as BigDipperDressInfo;
        if (info == null)
            return;
        if (_curBigDipperItem == null || _curBigDipperItem.Data == null)
            return;
        if (_curBigDipperItem.Data.Info.ID != info.Cid)
            return;
        BigDipperItemCell cell;
        if(_equipSlotsDic.TryGetValue(info.Pos -1, out cell))
        {
            cell.ShowEffect();
        }
        
    }

    private void OnUnDressSucessHander(object obj)
    {
        var info = obj as BigDipperDressInfo;
        if (info == null)
            return;
        if (_curBigDipperItem == null || _curBigDipperItem.Data == null)
            return;
        if (_curBigDipperItem.Data.Info.ID != info.Cid)
            return;
        BigDipperItemCell cell;
        if (_equipSlotsDic.TryGetValue(info.Pos - 1, out cell))
        {
            cell.ShowEffect(false);
        }
    }

    private void OnBattleNumbChangedHander(object obj)
    {
        UpdateBattleNum();
    }

    /// <summary>
    /// Refreshes the grid first so rows hold new data, then selects the stored index again instead
    /// of the default, then redraws everything that depends on it.
    /// </summary>
    private void OnUpdateDipperData(object obj)
    {
        UpdateGridScroller();
        SelectCurrent();
        UpdateEquipments();
        UpdateAttributes();
        UpdateSkills();
        UpdateBattleNum();
        UpdateButtons();
        UpdateRedPoint();
    }

    private void OnBattleStateChangedHandler(object obj)
    {
        UpdateRedPoint();
    }

    /// <summary>
    /// Bag changes can alter red points and row RedFlag markers, so both are refreshed.
    /// </summary>
    private void OnUpdateBagItemHandler(object obj)
    {
        UpdateRedPoint();
        UpdateGridScroller();
    }

    #endregion

    /// <summary>
    /// Handlers are registered on each show and removed with the same delegates in OnInvisible; the
    /// two lists must stay matched or a handler would fire more than once. The selection resets to
    /// the default on every show.
    /// </summary>
    protected override void OnVisible()
    {
        base.OnVisible();
        EventManager.Regist(EventEnum.OnBigDipperChanged, OnUpdateDipperData);
        EventManager.Regist(EventEnum.OnBattleNumChanged, OnBattleNumbChangedHander); 
        EventManager.Regist(EventEnum.OnBigDipperDressSucces, OnDressSucessHander);
        EventManager.Regist(EventEnum.OnBigDipperUnDressSucces, OnUnDressSucessHander);
        EventManager.Regist(EventEnum.OnSortingOrderUpdate, ListenSortingOrderUpdate);
        EventManager.Regist(EventEnum.OnDipperBagItemUpdate, OnUpdateBagItemHandler);
        EventManager.Regist(EventEnum.OnDipperBagItemAdd, OnUpdateBagItemHandler);
        EventManager.Regist(EventEnum.OnDipperBagItemRemove, OnUpdateBagItemHandler);
        UpdateGridScroller();
        SelectDefault();

        UpdateEquipments();
        UpdateAttributes();
        UpdateSkills();
        UpdateBattleNum();
        UpdateButtons();
        UpdateRedPoint();
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();
        // Removes the effect that the battle button adds when sending an entry out.
        _assistBattleEffect.RemoveEffect("equipview/equipslot/curDipper");
        EventManager.UnRegist(EventEnum.OnBigDipperChanged, OnUpdateDipperData);
        EventManager.UnRegist(EventEnum.OnBattleNumChanged, OnBattleNumbChangedHander);
        EventManager.UnRegist(EventEnum.OnBigDipperDressSucces, OnDressSucessHander);
        EventManager.UnRegist(EventEnum.OnBigDipperUnDressSucces, OnUnDressSucessHander);
        EventManager.UnRegist(EventEnum.OnSortingOrderUpdate, ListenSortingOrderUpdate);
        EventManager.UnRegist(EventEnum.OnDipperBagItemUpdate, OnUpdateBagItemHandler);
        EventManager.UnRegist(EventEnum.OnDipperBagItemAdd, OnUpdateBagItemHandler);
        EventManager.UnRegist(EventEnum.OnDipperBagItemRemove, OnUpdateBagItemHandler);
    }

  

    #region Scroll View
    /// <summary>
    /// A wrapper is created the first time a transform is seen. An index past the list end leaves
    /// the row's old data in place, and the click handler is assigned again on every fill.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        BigDipperItem item;
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new BigDipperItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        var model = ModelManager.Get<BigDipperModel>();
        if (model == null)
            return;
        if (index >= model.Helper.BigDipperList.Count)
            return;

        var temp = _showItemDic[trans];
        temp.SetData(model.Helper.BigDipperList[index], index);
        temp.OnClick = this.OnBigDipperItemClickedHandler;
    }

    //更新所有宝物
    public void UpdateGridScroller()
    {
		var model = ModelManager.Get<BigDipperModel>();
		if (model == null)
			return;

        // Sets the row count to the list length; the rows are then filled through OnScrollChange.
        _bigDiggerScroll.UpdateItemCount(model.Helper.BigDipperList.Count,false);
		
    }

    //宝物 点击
    private void OnBigDipperItemClickedHandler(BaseItemView itemView)
    {
        // Same chain as a data update, minus the grid refresh and the battle counter, which do not
        // change with the selection.
        DoSelect(itemView as BigDipperItem);
        UpdateEquipments();
        UpdateAttributes();
        UpdateSkills();
        UpdateButtons();
        UpdateRedPoint();
    }

    private void ListenSortingOrderUpdate(object obj)
    {
    }
    #endregion

    #region Button Handler
    //全部脱掉
    private void OnUnDressAllBtnClickHandler()
    {
        var model = ModelManager.Get<BigDipperModel>();
        if (model == null)
            return;
        //出征中
        if (model.CurSelectBigDipper.InBattle)
        {
            var title = "";
            var desc = LanguageManager.GetWord(1000256);
            WndCommonConfirm.ShowConfirm(title, desc, delegate()
            {
                model.CurSelectBigDipper.Equips.Foreach(v =>
                {
                    model.RequstUnDressEquip(v.Value.EquipConfig.PartType);
                });
            }, confirmTickType: ConfirmTickType.Cancel);
        }
        else
        {
            model.CurSelectBigDipper.Equips.Foreach(v =>
            {
                model.RequstUnDressEquip(v.Value.EquipConfig.PartType);
            });
        }
    }

    private void OnButtonAddClickHandler()
    {
        // Parses constant config 1607 into rows of integers and treats the first number of the
        // last row as the top BattleNum; e.g. rows [[3],[4],[5]] with BattleNum 5 show tip 1704
        // and no popup.
        string constStr = ConfigManager.GetConfig<ConfigConstconfig>(1607).ConstList;
        var data = StringUtil.FormatStr2Int2D(constStr, null, ',');
        if (data == null)
            return;
        var index = data.Count - 1;
        if (ModelManager.Get<BigDipperModel>().BattleNum >= data[index][0])
        {
            QuickTips.ShowMsg(1704);
            return;
        }

        UIManager.Instance.ShowWnd<WndBigDipperExtendPopup>();
    }

    //进入背包
    private void OnBagBtnClickHandler()
    {
        UIManager.Instance.ShowWnd<WndBigDipperBagView>();
        // 打开背包以后，红点消失
        var model = ModelManager.Get<BigDipperModel>();
        if (model == null)
            return;
        model.BagRedFlag = false;
        UpdateRedPoint();

    }
    //休整 or 出征
    private void OnBattleClickHandler()
    {
        var model = ModelManager.Get<BigDipperModel>();
        if (model == null)
            return;
        var selectedBigDipper = model.CurSelectBigDipper;
        if (selectedBigDipper != null)
        {
            if(!selectedBigDipper.InBattle && model.GetCurrentInBattleNum() < model.BattleNum)
            {
                _assistBattleEffect.AddEffect<WndBigDipperView>("ui_tiangang_zhuzhan","equipview/equipslot/curDipper");
            }
            model.RequestAssistBattle(!selectedBigDipper.InBattle);
        }

    }

    #endregion


    /// <summary>
    /// Disposes every helper and row wrapper this view created and empties the dictionaries.
    /// </summary>
    public override void OnDispose()
    {
        base.OnDispose();
        for (int i = 0; i < _skillList.Count; i++)
        {
            _skillList[i].Dispose();
        }
        _skillList.Clear();
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();


        _equipSlotsDic.Values.ForeachDispose();
        _equipSlotsDic.Clear();

        _equipItemDic.Values.ForeachDispose();
        _equipItemDic.Clear();

        _btnUnDressAll.Dispose();
        _btnBag.Dispose();
        _btnBattle.Dispose();
        _curBigDipperImg.Dispose();
        _btnAdd.Dispose();
        _bgEffect.Dispose();
        _assistBattleEffect.Dispose();
    }

    #region Ineer Class
    /// <summary>
    /// 宝物物品
    /// </summary>
    private class BigDipperItem : BaseItemView, IDisposable
    {
        private GameObject _inBattle;
        private GameObject _redPoint;
        private Text _nameText;
        private IconHelper _icon;
        private Text _score;
        /// <summary>
        /// Shared by every row: holds the Index of the row on which Selected was last called, with
        /// either true or false. DoSelect calls it on the old row, then the new one, so it ends as
        /// the new row's Index.
        /// </summary>
        public static int _selectedIndex = -1;

		public int Index { get; set; }
		public BigDipperVo Data { get; set; }
        
		public BigDipperItem(GameObject go,ScrollRect scrollRect = null) : base(go, scrollRect)
		{
			InitView();
		}

        protected override void InitView()
        {
            base.InitView();
            _inBattle = UnityUtils.Search(_go,"inBattle");
            _redPoint = UnityUtils.Search(_go, "tipIcon");
			_nameText = UnityUtils.Search<Text>(_go, "name");
            _icon = new IconHelper(UnityUtils.Search<Image>(_go, "icon"), true);
            _score = UnityUtils.Search<Text>(_go, "number");
            _inBattle.SetActive(false);
            _redPoint.SetActive(false);
        }
		public void SetData(BigDipperVo vo, int index)
        {
			Data = vo;
			Index = index;
            _icon.SetIcon("ui/singlesprite_" + vo.Info.Icon);
            _score.text = string.Format("{0}", vo.Score);
            _nameText.text = vo.Info.Name;
            _inBattle.SetActive(vo.InBattle);
            _redPoint.SetActive(vo.RedFlag);

            // Grays the whole row when the entry is inactive, except the icon and the red point
            // objects.
            var exClude = new List<string>();
            exClude.Add("icon");
            exClude.Add("tipIcon");
            UGUITools.SetGray(_go, !vo.IsAcitive, exClude);
            exClude.Clear();
            exClude = null;
            // Rows are refilled with other indexes while scrolling, so the highlight is set again
            // by comparing with the shared selected index.
            _highLight.SetActive(Index == _selectedIndex);
        }

        public override void Selected(bool value)
        {
            base.Selected(value);
            _selectedIndex = Index;
        }

    }

    #endregion
}
