/*
 * Builds and drives a two-level list of market category buttons, with type buttons and their
 * subtype buttons in one grid. InitView creates them from pooled template items: one type button
 * per key of the supplied map and one subtype button per listed value, each checked against the
 * mall config. Clicking a type shows or hides its subtypes, deselects the previous type, renumbers
 * the visible buttons and reports the type to parentView. Clicking a subtype selects it and
 * reports both subtype and type. OnHide clears the selection, and OnDispose returns every button
 * to the pools.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;

public class StallNewTypeBtnListView : BaseStallNewView
{
    /// <summary>
    /// Receives SetRootType and SetType calls on clicks. When it is null, clicks change only the
    /// list itself.
    /// </summary>
    public BaseStallNewView parentView;
    /// <summary>
    /// Subtype buttons per type key, in ascending subtype order. A type gets an entry only once one
    /// of its subtypes passes the checks in CreateSubTypeBtn.
    /// </summary>
    protected Dictionary<int, List<BaseTypeBtnItem>> _subBtnsMap = new Dictionary<int, List<BaseTypeBtnItem>>();
    /// <summary>
    /// One type button per type key that has a tab name in the mall config.
    /// </summary>
    protected Dictionary<int, MarketTypeBtn> _typeBtnMap = new Dictionary<int, MarketTypeBtn>();
    /// <summary>
    /// Types in creation order. SetIndexFromActiveItem reads this list by position to number the
    /// buttons.
    /// </summary>
    protected List<int> _typeList = new List<int>();
    /// <summary>
    /// The highlighted subtype button. The first subtype button created becomes the default.
    /// </summary>
    protected BaseTypeBtnItem _currentSubTypeBtn;
    protected MarketTypeBtn _currentTypeBtn;

    private ScrollRect _scrollRect;
    private GameObject _gridGo;
    private GameObject _typeItemGo;
    private GameObject _subTypeItemGo;

    private int _mallConfigId;
    private Dictionary<int, List<int>> _typeMap;

    /// <summary>
    /// Separate pool ids, so type and subtype button objects are each reused only for their own
    /// kind.
    /// </summary>
    private static int TypeRecyleId = RecyclePoolControl.GetApplyId("StallNewTypeBtnListView_Type");
    private static int SubTypeRecyleId = RecyclePoolControl.GetApplyId("StallNewTypeBtnListView_SubType");

    public StallNewTypeBtnListView(int mallConfigId
        , Dictionary<int, List<int>> typeMap)
        : base(null)
    {
        this._mallConfigId = mallConfigId;
        this._typeMap = typeMap;
    }

    public override void OnDispose()
    {
        // Buttons go back to the pools before the base resets the tab info.
        ClearItems();
        base.OnDispose();
    }

    public override void OnHide()
    {
        // Clears both selections and collapses the open type, so the next show starts with nothing
        // selected.
        if(_currentSubTypeBtn != null)
        {
            _currentSubTypeBtn.isSelected = false;
            _currentSubTypeBtn = null;
        }

        if(_currentTypeBtn != null)
        {
            _currentTypeBtn.showChild = false;
            _currentTypeBtn.isSelected = false;
            _currentTypeBtn = null;
        }
        base.OnHide();
    }
    /// <summary>
    /// Expands and selects a type as if it had been clicked. An unknown type is logged and replaced
    /// by 1, which is then looked up the same way.
    /// </summary>
    public void ShowType(int type)
    {
        if(_typeBtnMap.ContainsKey(type) == false)
        {
            Log.LogError("找不到 type = " + type);
            type = 1;
        }
        _typeBtnMap[type].showChild = true;

        OnTypeBtnClickHandler(_typeBtnMap[type]);
    }
    /// <summary>
    /// Expands a type, then selects one of its subtypes. An unknown type falls back to 1. An
    /// unknown subtype is logged and retried as 101; if that is also absent, subItem stays null and
    /// OnSubTypeBtnClickHandler returns without changing the subtype selection.
    /// </summary>
    public void SetType(int type , int subType)
    {
        if(_typeBtnMap.ContainsKey(type) == false)
        {
            Log.LogError("找不到 type = " + type);
            type = 1;
        }
        // A type whose subtypes were all filtered out has no subtype list and finds no subtype.
        List<BaseTypeBtnItem> subItems = GetSubBtns(type);
        BaseTypeBtnItem subItem = subItems.Find(item => { return (int)item.data == subType; });
        if (subItem == null)
        {
            Log.LogError("找不到subtype = " + subType);
            subType = 101;
            subItem = subItems.Find(item => { return (int)item.data == subType; });
        }
        // The type is clicked first so that _currentTypeBtn is set when OnSubTypeBtnClickHandler
        // passes its data to parentView.
        _typeBtnMap[type].showChild = true;
        OnTypeBtnClickHandler(_typeBtnMap[type]);
        OnSubTypeBtnClickHandler(subItem);

    }
    protected override void InitView()
    {
        base.InitView();

        // The empty path takes the ScrollRect from this view's own object.
        _scrollRect = GetComponent<ScrollRect>("");

        _gridGo = GetGameObject("grid");

        _typeItemGo = GetGameObject("grid/typeItem");
        // The templates stay hidden, so only the buttons created from them show in the grid.
        _typeItemGo.SetActive(false);

        _subTypeItemGo = GetGameObject("grid/subTypeItem");
        _subTypeItemGo.SetActive(false);

        // The buttons are built from the map given to the constructor.
        UpdateTypeBtns(null);
    }



    /// <summary>
    /// A type whose subtypes were all filtered out has no subtype list and gets an empty one.
    /// </summary>
    private List<BaseTypeBtnItem> GetSubBtns(int type)
    {
        // The empty list is new on each call, so adding to it does not create a map entry.
        return _subBtnsMap.ContainsKey(type) ? _subBtnsMap[type] : new List<BaseTypeBtnItem>();
    }

    /// <summary>
    /// The clicked type's subtypes take on its showChild state. ShowType and SetType set showChild
    /// to true beforehand, so they always expand the type.
    /// </summary>
    protected virtual void OnTypeBtnClickHandler(BaseTypeBtnItem item)
    {
        MarketTypeBtn typeItem = item as MarketTypeBtn;
        List<BaseTypeBtnItem> subItems = GetSubBtns((int)typeItem.data);
        int i;

        for (int j = subItems.Count - 1; j >= 0; j--)
        {
            subItems[j].isActive = typeItem.showChild;
        }


        // Clicking the already selected type only refreshes visibility and numbering; parentView
        // is not told again.
        if (typeItem == _currentTypeBtn)
        {
            SetIndexFromActiveItem();
            return;
        }


        // The previous type collapses: showChild becomes false and its subtype buttons are hidden
        // from that value.
        if (_currentTypeBtn != null)
        {
            _currentTypeBtn.isSelected = false;
            _currentTypeBtn.showChild = false;
            subItems = GetSubBtns((int)_currentTypeBtn.data);
            for (i = 0; i < subItems.Count; i++)
            {
                subItems[i].isActive = _currentTypeBtn.showChild;
            }
        }
        _currentTypeBtn = typeItem;
        _currentTypeBtn.isSelected = true;
        // Numbering runs after the visibility changes, so buttons just hidden are skipped.
        SetIndexFromActiveItem();
        if(parentView != null)
        {
            parentView.SetRootType((int)_currentTypeBtn.data);
        }
    }

    protected virtual void OnSubTypeBtnClickHandler(BaseTypeBtnItem item)
    {
        if(item == null)
        {
            return;
        }
        int type = (int)item.data;
        if (_currentSubTypeBtn != null)
        {
            _currentSubTypeBtn.isSelected = false;
        }
        _currentSubTypeBtn = item;
        _currentSubTypeBtn.isSelected = true;

        // Selecting the holy equip subtype clears its red point and tells StallNewModel that it
        // was clicked.
        if (type == (int)SubTypeCommon.TYPE_HOLY_EQUIP)
        {
            _currentSubTypeBtn.SetRedPoint(false);
            ModelManager.Get<StallNewModel>().SetClickHolyEquipItem();
        }

        if (parentView != null)
        {
            // The owning type's data goes as the object argument. This needs _currentTypeBtn to be
            // set, which SetType ensures by clicking the type first.
            parentView.SetType(type, _currentTypeBtn.data);
        }
    }

    /// <summary>
    /// Returns every subtype and type button object to its own pool and empties both maps.
    /// </summary>
    private void ClearItems()
    {
        Dictionary<int, List<BaseTypeBtnItem>>.Enumerator subbtnmapenum = _subBtnsMap.GetEnumerator();
        while (subbtnmapenum.MoveNext())
        {
            for (int i = 0; i < subbtnmapenum.Current.Value.Count; i++)
            {
                RecyclePoolControl.Recycle(SubTypeRecyleId, subbtnmapenum.Current.Value[i].gameObject, 30);
            }
        }
        _subBtnsMap.Clear();

        Dictionary<int, MarketTypeBtn>.Enumerator typebtnmapenum = _typeBtnMap.GetEnumerator();
        while (typebtnmapenum.MoveNext())
        {
            RecyclePoolControl.Recycle(TypeRecyleId, typebtnmapenum.Current.Value.gameObject, 30);
        }
        _typeBtnMap.Clear();
    }
    /// <summary>
    /// Types with an empty subtype list get no buttons. Each remaining list is sorted in place, so
    /// the caller's map is reordered too; for example, {2: [105, 102]} becomes [102, 105], and the
    /// buttons are created in that order.
    /// </summary>
    private void UpdateTypeBtns(object obj)
    {
        ClearItems();

        Dictionary< int, List<int> > typeSubTypeMap = _typeMap;
        Dictionary<int,List<int>>.Enumerator typeSubTypeEnum = typeSubTypeMap.GetEnumerator();
        List<int> subTypeList;
        while (typeSubTypeEnum.MoveNext())
        {
            subTypeList = typeSubTypeEnum.Current.Value;
            if(subTypeList.Count == 0)
            {
                continue;
            }
            // The type button is created before its subtypes, so its subtype buttons come after
            // it.
            CreateTypeBtn(typeSubTypeEnum.Current.Key);
            subTypeList.Sort((int a, int b) => { return a.CompareTo(b); });

            for (int j = 0; j < subTypeList.Count; j++)
            {
                CreateSubTypeBtn(typeSubTypeEnum.Current.Key, subTypeList[j]);
            }
        }
    }

    /// <summary>
    /// A type needs a tab name in the mall config, or no button is made. UpdateTypeBtns still
    /// creates that type's subtype buttons under the same key.
    /// </summary>
    private void CreateTypeBtn(int type)
    {
        ConfigMall mallConfig = ConfigManager.GetConfig<ConfigMall>(_mallConfigId);
        if (mallConfig == null || !mallConfig.tabList.ContainsKey(type))
        {
            return;
        }
        if (!mallConfig.tabList.ContainsKey(type))
        {
            return;
        }
        // The button is taken from the type pool, with _typeItemGo as the template and _gridGo as
        // the container.
        MarketTypeBtn typeBtn = CreateItem<MarketTypeBtn>(TypeRecyleId, _gridGo, _typeItemGo);
        typeBtn.gameObject.name = "typeItem";
        if (_typeBtnMap.ContainsKey(type) == false)
        {
            _typeBtnMap.Add(type, typeBtn);
        }

        typeBtn.clickCallBack = OnTypeBtnClickHandler;
        typeBtn.data = type;
        _typeList.Add(type);
        typeBtn.text = mallConfig.tabList[type];
        typeBtn.gameObject.SetActive(true);
    }

    /// <summary>
    /// A subtype is skipped when the config is missing, when it has no shop name, or when it is the
    /// holy equip subtype while HolyEquipModel reports that feature as closed.
    /// </summary>
    private void CreateSubTypeBtn(int type, int subType1)
    {
        ConfigMall mallConfig = ConfigManager.GetConfig<ConfigMall>(_mallConfigId);
        if (mallConfig == null)
        {
            return;
        }
        if (!mallConfig.shopNameList.ContainsKey(subType1))
        {
            return;
        }
        if (subType1 == (int)SubTypeCommon.TYPE_HOLY_EQUIP && ModelManager.Get<HolyEquipModel>().IsHolyEquipOpen() == false)
        {
            return;
        }
        BaseTypeBtnItem subTypeBtn = CreateItem<BaseTypeBtnItem>(SubTypeRecyleId, _gridGo, _subTypeItemGo);
        subTypeBtn.gameObject.name = "subTypeItem";
        if (_subBtnsMap.ContainsKey(type) == false)
        {
            _subBtnsMap.Add(type, new List<BaseTypeBtnItem>());
        }
        _subBtnsMap[type].Add(subTypeBtn);

        subTypeBtn.clickCallBack = OnSubTypeBtnClickHandler;
        subTypeBtn.data = subType1;
        // Subtypes start hidden until their type is expanded.
        subTypeBtn.isActive = false;
        // The same colour is passed for both arguments of SetSelectColor.
        subTypeBtn.SetSelectColor(GlobalDefine.COLOR_BROWN, GlobalDefine.COLOR_BROWN);
        subTypeBtn.text = mallConfig.shopNameList[subType1];
 
        if ((int)subTypeBtn.data == (int)SubTypeCommon.TYPE_HOLY_EQUIP)
        {
            // The holy equip button's red point follows StallNewModel's open tip when the button
            // is built.
            subTypeBtn.SetRedPoint(ModelManager.Get<StallNewModel>().IsShowHolyEquipOpenTip());
        }

        // The first subtype created across all types becomes the default selection, unless one is
        // already selected.
        if (_currentSubTypeBtn == null)
        {
            _currentSubTypeBtn = subTypeBtn;
            _currentSubTypeBtn.isSelected = true;
        }
    }

    private List<int> FilterSubType(List<int> subTypeList)
    {
        if(subTypeList == null)
        {
            return new List<int>();
        }
        int worldLevel = ModelManager.Get<WorldLevelModel>().WorldLevel;
        List<int> filterSubType = new List<int>();
 
        for (int i = 0; i < subTypeList.Count; i++)
        {
           var equipData = MarketModel.MarketItemIdMap[subTypeList[i]][0];
        }
        return filterSubType;
    }

    /// <summary>
    /// Renames each visible button to its running position, counting types and subtypes together.
    /// For example, open type A with two visible subtypes, followed by closed type B, gives A=0,
    /// its subtypes 1 and 2, and B=3. Hidden buttons get no number.
    /// </summary>
    private void SetIndexFromActiveItem()
    {
        int index = 0;
        for (int i = 0; i < _typeBtnMap.Count; i++)
        {
            int type = _typeList[i];
            // A type listed in _typeList but missing from the map is skipped.
            if (_typeBtnMap.ContainsKey(type) == false)
            {
                continue;
            }
            MarketTypeBtn typeBtn = _typeBtnMap[type];
            if (typeBtn.gameObject.activeSelf == false)
            {
                continue;
            }

            typeBtn.gameObject.name = index.ToString();
            index++;
            // A type with no subtype entry adds only its own number.
            if(_subBtnsMap.ContainsKey(type) == false)
            {
                continue;
            }
            List<BaseTypeBtnItem> subBtnList = _subBtnsMap[type];
            for (int j = 0; j < subBtnList.Count; j++)
            {
                BaseTypeBtnItem subTypeBtn = subBtnList[j];
                if (subTypeBtn.gameObject.activeSelf == false)
                {
                    continue;
                }
                subTypeBtn.gameObject.name = index.ToString();
                index++;
            }
        }

    }
}
