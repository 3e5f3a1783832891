/*
 * Runs the equipment refine tab: a left list of 8 part indices sorted by refine level requirement,
 * and a right panel with five attribute rows, a perfect attribute row, total score, material cost
 * and the refine button. Selecting a part writes EquipUtil.Select_Equip_Refine_Part, which the
 * rows and every cost calculation read; lock state, attributes and materials are then reloaded in
 * that order. Lock events from the rows update _lockList, the current lock list and the per-part
 * saved list. Each locked row raises the cost, either in material or in money depending on the
 * part's money flag. OnShow registers the event handlers; OnHide removes them and resets the
 * selected part to 0.
 */
using UnityEngine;
using System;
using System.Linq;
using UnityEngine.UI;
using game_common.net_msg;
using System.Collections.Generic;

public class EquipRefinePanel : EquipSubView
{
    #region ui definition
    private GameObject _leftPanel;
    private GameObject _equipPartScrollRoot;
    private GameObject _equipPartTemplateGo;
    private UIScrollView _equipPartScrollView;
    private GameObject _rightPanel;
    private GameObject _attributePanel;
    private GameObject _noEquipPanel;
    private GameObject _matPanel;
    private GameObject _operatePanel;
    private Button _infoBtn;
    private Text _totalScoreText;
    private Button _refineBtn;
    private Button _useMoneyBtn;
    private GameObject _useMoneySelectGo;
    private Text _useMoneyText;
    private EquipMatCell _matCell;
    private Refine_EquipPartItem _refineEquipPartItem;
    /// <summary>
    /// Item in the selected part; null switches to the no-equipment panel and makes the refine
    /// button show a tip.
    /// </summary>
    private ItemEquipInfo _curEquipInfo;
    /// <summary>
    /// The sixth row. It is filled only through SetDataEx and never gets an attribute index.
    /// </summary>
    private EquipRefineAttrItem _perfectAttri;
    private List<EquipRefineAttrItem> _attributeList = new List<EquipRefineAttrItem>();
    /// <summary>
    /// Locked row indices of the selected part. ResetLockState replaces it with the saved list, and
    /// lock events add to or remove from it.
    /// </summary>
    private List<int> _lockList = new List<int>();
    /// <summary>
    /// Part indices 0 to 7 in display order, fed to the scroll view.
    /// </summary>
    private List<int> _equipPartDatas;
    private BagModel _bagModel;
    private EquipModel _equipModel;
    private EquipControl _equipControl;
    #endregion

    public EquipRefinePanel(GameObject go) : base(go)
    {
    }

    protected override void InitView()
    {
        _bagModel = ModelManager.Get<BagModel>();
        _equipModel = ModelManager.Get<EquipModel>();
        _equipControl = ControlManager.Get<EquipControl>();

        _leftPanel = UGUITools.Find(_gameObject, "leftPanel");
        _equipPartScrollRoot = UGUITools.Find(_leftPanel, "scroll");
        _equipPartTemplateGo = UGUITools.Find(_leftPanel, "scroll/item");
        _equipPartTemplateGo.SetActive(false);
        _equipPartScrollView = new UIScrollView(_equipPartScrollRoot, _equipPartTemplateGo, "Refine_EquipPartItem", 281, 500);
        _equipPartScrollView.SetSpacing(0, 8);
        _equipPartScrollView.SetDir(UIScrollViewScrollType.Vertical);
        // Clicking a part item in the list runs OnSelectEquipPart.
        _equipPartScrollView.SetItemClickCallBack(OnSelectEquipPart);
        _rightPanel = UGUITools.Find(_gameObject, "rightPanel");
        _attributePanel = UGUITools.Find(_rightPanel, "attributePanel");
        // Rows item1 to item5 get indices 0 to 4, which matches the index+1 node names that the
        // row effects are placed under.
        for (int i = 0; i < 5; i++)
        {
            GameObject go = UGUITools.Find(_attributePanel, string.Format("item{0}", i + 1));
            EquipRefineAttrItem equipRefineAttrItem = new EquipRefineAttrItem(go);
            equipRefineAttrItem.SetAttrIndex(i);
            _attributeList.Add(equipRefineAttrItem);
        }
        GameObject perfectGo = UGUITools.Find(_attributePanel, "item6");
        _perfectAttri = new EquipRefineAttrItem(perfectGo);
        _noEquipPanel = UGUITools.Find(_gameObject, "noEquipPanel");
        Util.SetActiveExt(_noEquipPanel, false);
        _matPanel = UGUITools.Find(_rightPanel, "matPanel");
        GameObject matGo = UGUITools.Find(_matPanel, "item0");
        _matCell = new EquipMatCell(matGo);
        _operatePanel = UGUITools.Find(_rightPanel, "operPanel");
        _refineBtn = UGUITools.GetComponent<Button>(_operatePanel, "btnOK");
        // Checks run in order. A part and its item must be selected, and the role level must reach
        // that part's refine level. In money mode, the money for the current lock count must be
        // owned, and then the materials must be enough. On passing, the request asks for
        // confirmation first when the part has a high-level attribute, and is otherwise sent
        // directly.
        _refineBtn.onClick.AddListener(() =>
        {
            if (_curEquipInfo == null || _refineEquipPartItem == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000665));
                return;
            }
            int level = RoleControl.SelfData._level;
            int equipPartRefineLevelLimit = EquipUtil.GetEquipPartRefineLevelLimit(_refineEquipPartItem.EquipPartIndex);
            if (level < equipPartRefineLevelLimit)
            {
                string str = string.Format(LanguageManager.GetWord(1000263), equipPartRefineLevelLimit);
                QuickTips.ShowMsg(str);
            }
            else
            {
                int useMoneyRefine = EquipUtil.GetUseMoneyRefine(EquipUtil.Select_Equip_Refine_Part);
                if (useMoneyRefine == 1)
                {
                    int refineLockMoneyNum = EquipUtil.GetRefineLockMoneyNum(EquipUtil.GetCurRefineLockIndexList().Count);
                    int ownMoney = BagModel.NumOwn(1, true, 0);
                    // In money mode the lock cost is checked against BagModel.NumOwn(1, true, 0),
                    // and no extra material is added below.
                    if (ownMoney < refineLockMoneyNum)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1000036));
                        return;
                    }
                }
                ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(718);
                string constList = config.ConstList;
                // Braces turn config 718's list into a nested list; matList[0] is the same id,
                // count pair that UpdateMats reads flat. Example: count 5 with a lock material
                // cost of 2 requires 7.
                constList = string.Format("{0}{1}{2}", "{", constList, "}");
                List<List<int>> matList = StringUtil.FormatStr2Int2D(constList, null, ',');
                int lockMatNum = 0;
                if (useMoneyRefine == 0)
                {
                    lockMatNum = EquipUtil.GetRefineLockMatNum(EquipUtil.GetCurRefineLockIndexList().Count);
                }
                matList[0][1] += lockMatNum;
                List<int> lackList = _equipModel.CheckMatEngouch(matList);
                if (lackList.Count > 0)
                {
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000562), _equipModel.JoinItemNames(lackList)));
                }
                else if (_equipModel.HasHightLevelAttribute(_refineEquipPartItem.EquipPartIndex))
                {
                    string word = LanguageManager.GetWord(422);
                    ViewManager.Get<WndAlert>().Show(word, LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041), null, delegate(object obj)
                    {
                        // The confirm callback sends the money flag captured when the button was
                        // clicked.
                        _equipControl.ReqRefine(_curEquipInfo, useMoneyRefine);
                    }, true, null, false, 0, false, true, "equipRefine");
                }
                else
                {
                    _equipControl.ReqRefine(_curEquipInfo, useMoneyRefine);
                }
            }
        });
        _useMoneyBtn = UGUITools.GetComponent<Button>(_operatePanel, "useMoney");
        // Flips the selected part's money flag between 0 and 1, updates the tick, and redraws the
        // cost because the lock cost switches between material and money.
        _useMoneyBtn.onClick.AddListener(delegate
        {
            int useMoney = EquipUtil.GetUseMoneyRefine(EquipUtil.Select_Equip_Refine_Part);
            if (useMoney == 0)
            {
                useMoney = 1;
            }
            else
            {
                useMoney = 0;
            }
            Util.SetActiveExt(_useMoneySelectGo, useMoney == 1);
            EquipUtil.SetUseMoneyRefine(EquipUtil.Select_Equip_Refine_Part, useMoney);
            UpdateMats();
        });
        _useMoneySelectGo = UGUITools.Find(_useMoneyBtn.gameObject, "select");
        _useMoneyText = UGUITools.GetComponent<Text>(_useMoneyBtn.gameObject, "Text");
        _totalScoreText = UGUITools.GetComponent<Text>(_rightPanel, "curScore");
        _infoBtn = UGUITools.GetComponent<Button>(_rightPanel, "btnInfo");
        _infoBtn.onClick.AddListener(delegate
        {
            ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(401), 360f, TextAnchor.MiddleLeft);
        });
        _equipPartDatas = new List<int>();
    }

    /// <summary>
    /// Redraws attributes and feeds the list its current order again, without re-sorting or
    /// re-selecting.
    /// </summary>
    private void UpdateGridUpdate(object obj)
    {
        UpdateAttribute();
        _equipPartScrollView.SetDatas(_equipPartDatas.Cast<object>().ToList<object>(), false, false);
    }

    private void OnHandleRefineEffect(object obj)
    {
        // The payload must be a boxed uint; any other type makes this cast throw.
        uint index = (uint)obj;
        string parent = string.Format("ViewForge/refinePanel/leftPanel/scroll/scrollGrid/item{0}/bg1", index + 1u);
        EffectUtil.ShowEffect<WndEquip>(ViewManager.Get<WndEquip>(), "sfx/prefabs/ui_shengqi_shengji_01", parent, Vector2.zero, null);
    }

    private void AddListener()
    {
        EventManager.Regist(EventEnum.OnLockEquipRefineItem, new Action<object>(OnLockRefineItem));
        EventManager.Regist(EventEnum.OnUnLockEquipRefineItem, new Action<object>(OnUnLockRefineItem));
        EventManager.Regist(EventEnum.EquipGridUpdate, new Action<object>(UpdateGridUpdate));
        EventManager.Regist(EventEnum.bagUpdate, new Action<object>(OnBagUpdate));
        EventManager.Regist(EventEnum.OnEquipRefreshed, new Action<object>(OnHandleRefineEffect));
    }

    /// <summary>
    /// Must mirror AddListener; each handler is created again from the same method on this
    /// instance.
    /// </summary>
    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.OnLockEquipRefineItem, new Action<object>(OnLockRefineItem));
        EventManager.UnRegist(EventEnum.OnUnLockEquipRefineItem, new Action<object>(OnUnLockRefineItem));
        EventManager.UnRegist(EventEnum.EquipGridUpdate, new Action<object>(UpdateGridUpdate));
        EventManager.UnRegist(EventEnum.bagUpdate, new Action<object>(OnBagUpdate));
        EventManager.UnRegist(EventEnum.OnEquipRefreshed, new Action<object>(OnHandleRefineEffect));
    }

    /// <summary>
    /// Loads the selected part's saved lock list into _lockList and into the current lock list,
    /// syncs the money tick, and resets every row's lock icon. It must run after
    /// Select_Equip_Refine_Part changes.
    /// </summary>
    private void ResetLockState()
    {
        int useMoneyRefine = EquipUtil.GetUseMoneyRefine(EquipUtil.Select_Equip_Refine_Part);
        Util.SetActiveExt(_useMoneySelectGo, useMoneyRefine == 1);
        _lockList = EquipUtil.GetRefineLockIndexListByEquipPart(EquipUtil.Select_Equip_Refine_Part);
        EquipUtil.SetCurRefineLockIndexList(_lockList);
        for (int i = 0; i < _attributeList.Count; i++)
        {
            _attributeList[i].Reset();
        }
    }

    protected override void OnShow()
    {
        AddListener();
        // At this point the selected part is still the 0 left by OnHide, so part 0's lock state is
        // loaded first.
        ResetLockState();
        RefreshList(null);
        UpdateMats();
    }

    protected override void OnHide()
    {
        base.OnHide();
        RemoveListener();
        _refineEquipPartItem = null;
        // Resetting to 0 means the next OnShow starts from part 0's saved state.
        EquipUtil.Select_Equip_Refine_Part = 0;
        EffectUtil.HideEffect<WndEquip>(ViewManager.Get<WndEquip>());
    }

    private void OnBagUpdate(object obj)
    {
        UpdateMats();
    }

    /// <summary>
    /// Lists parts 0 to 7 in ascending order of refine level limit, then scrolls to the top and
    /// selects the first item. Example: limits 10, 1 and 5 for parts 0, 1 and 2 give the order 1,
    /// 2, 0. List.Sort is not stable, so parts with equal limits may appear in either order.
    /// </summary>
    private void RefreshList(object obj = null)
    {
        _equipPartDatas.Clear();
        for (int i = 0; i < 8; i++)
        {
            _equipPartDatas.Add(i);
        }
        _equipPartDatas.Sort(delegate(int a, int b)
        {
            int equipPartRefineLevelLimit = EquipUtil.GetEquipPartRefineLevelLimit(a);
            int equipPartRefineLevelLimit2 = EquipUtil.GetEquipPartRefineLevelLimit(b);
            return equipPartRefineLevelLimit.CompareTo(equipPartRefineLevelLimit2);
        });
        _equipPartScrollView.SetDatas(_equipPartDatas.Cast<object>().ToList<object>(), false, false);
        _equipPartScrollView.FocusIndexToTop(0);
        _equipPartScrollView.SetSelectFirst();
    }

    private void UpdateAttribute()
    {
        if (_curEquipInfo != null)
        {
            Util.SetActiveExt(_rightPanel, true);
            Util.SetActiveExt(_noEquipPanel, false);
            // Entries fill the rows in dictionary enumeration order, and the map must hold at most
            // five entries, one per row; the rows after the last entry get placeholders.
            Dictionary<int, AttrInfo> extendAttrMap = _curEquipInfo.extendAttrMap;
            Dictionary<int, AttrInfo>.Enumerator enumerator = extendAttrMap.GetEnumerator();
            int count = 0;
            while (enumerator.MoveNext())
            {
                AttrInfo value = enumerator.Current.Value;
                _attributeList[count].SetData(value);
                count++;
            }
            for (int i = count; i < _attributeList.Count; i++)
            {
                _attributeList[i].SetDefualtValue(i);
            }
        }
        else
        {
            Util.SetActiveExt(_rightPanel, false);
            Util.SetActiveExt(_noEquipPanel, true);
        }
        // The perfect row and the total score depend only on grid info, so they update even when
        // no item is equipped.
        EquipGridData equipGridInfo = EquipUtil.GetEquipGridInfo(EquipUtil.Select_Equip_Refine_Part);
        if (equipGridInfo != null)
        {
            _perfectAttri.SetDataEx(equipGridInfo.perfectattr);
            uint totalScore = 0u;
            SyncMap extendattrlist = equipGridInfo.extendattrlist;
            if (extendattrlist != null)
            {
                Dictionary<object, object>.Enumerator mapIEnumerator = extendattrlist.GetMapIEnumerator();
                while (mapIEnumerator.MoveNext())
                {
                    object extendValue = mapIEnumerator.Current.Value;
                    if (extendValue != null)
                    {
                        EquipExtendData equipExtendData = extendValue as EquipExtendData;
                        // Score is the sum of rate_value over all extended entries, e.g. 3000 +
                        // 5000 = 8000.
                        totalScore += equipExtendData.rate_value;
                    }
                }
            }
            _totalScoreText.text = totalScore.ToString();
        }
    }

    /// <summary>
    /// The part is written before anything else because UpdateSelect, ResetLockState, the rows and
    /// UpdateMats all read it. Effects left from the previous part are hidden first.
    /// </summary>
    private void OnSelectEquipPart(object obj)
    {
        Refine_EquipPartItem refine_EquipPartItem = obj as Refine_EquipPartItem;
        if (refine_EquipPartItem == null)
        {
            return;
        }
        _refineEquipPartItem = refine_EquipPartItem;
        EquipUtil.Select_Equip_Refine_Part = _refineEquipPartItem.EquipPartIndex;
        EffectUtil.HideEffect<WndEquip>(ViewManager.Get<WndEquip>());
        UpdateSelect();
        ResetLockState();
        _curEquipInfo = _refineEquipPartItem.GetDynamicData();
        UpdateAttribute();
        UpdateMats();
    }

    /// <summary>
    /// Only the items the scroll view currently shows are refreshed.
    /// </summary>
    private void UpdateSelect()
    {
        Dictionary<Transform, UIScrollItem> showItemDic = _equipPartScrollView.GetShowItemDic();
        Dictionary<Transform, UIScrollItem>.Enumerator enumerator = showItemDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            Refine_EquipPartItem refine_EquipPartItem = enumerator.Current.Value as Refine_EquipPartItem;
            refine_EquipPartItem.UpdateSelect();
        }
    }

    /// <summary>
    /// The payload is the row's int index. The current list gets a copy, while the per-part store
    /// is given _lockList itself.
    /// </summary>
    private void OnLockRefineItem(object obj)
    {
        int item = (int)obj;
        _lockList.Add(item);
        EquipUtil.SetCurRefineLockIndexList(_lockList.ToList<int>());
        EquipUtil.SetRefineLockIndexListByEquipPart(EquipUtil.Select_Equip_Refine_Part, _lockList);
        UpdateMats();
    }

    private void OnUnLockRefineItem(object obj)
    {
        int item = (int)obj;
        _lockList.Remove(item);
        EquipUtil.SetCurRefineLockIndexList(_lockList.ToList<int>());
        EquipUtil.SetRefineLockIndexListByEquipPart(EquipUtil.Select_Equip_Refine_Part, _lockList);
        UpdateMats();
    }

    /// <summary>
    /// Reads config 718 as material id and count. In material mode it adds the lock material cost
    /// for the current lock count; example: count 5 with 2 locks costing 3 shows 8. The money label
    /// always shows the money cost for that count, whichever mode is on.
    /// </summary>
    private void UpdateMats()
    {
        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(718);
        string constList = config.ConstList;
        List<int> list = StringUtil.FormatStr2IntList(constList, ',');
        int useMoneyRefine = EquipUtil.GetUseMoneyRefine(EquipUtil.Select_Equip_Refine_Part);
        int needNum = 0;
        if (useMoneyRefine == 0)
        {
            needNum = EquipUtil.GetRefineLockMatNum(EquipUtil.GetCurRefineLockIndexList().Count);
        }
        _matCell.SetMat(list[0], list[1] + needNum, true);
        int refineLockMoneyNum = EquipUtil.GetRefineLockMoneyNum(EquipUtil.GetCurRefineLockIndexList().Count);
        _useMoneyText.text = string.Format(LanguageManager.GetWord(1000666), refineLockMoneyNum);
    }

    private void OnEquipMaterialPriceUpdate(object obj)
    {
        UpdateMats();
    }

    /// <summary>
    /// Releases the scroll view, the material cell and the five rows' quality histories.
    /// </summary>
    public override void OnDispose()
    {
        _equipPartScrollView.Dispose();
        _matCell.Dispose();
        _refineEquipPartItem = null;
        for (int i = 0; i < _attributeList.Count; i++)
        {
            _attributeList[i].Dispose();
        }
        _attributeList.Clear();
        base.OnDispose();
    }
}
