/*
 * Builds the market's category menu. Each type in MarketModel.MarketTypeMap gets a top-level
 * button followed by its sub-type buttons, and all of them are pooled through RecyclePoolControl
 * under two pool ids. Clicking a type button shows or hides its sub-buttons and collapses the type
 * selected before. Clicking a sub-type button selects it and reports the sub-type and its type to
 * parentView. SetType calls the same two handlers from code. ClearItems returns the buttons to the
 * pools before a rebuild and on dispose.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Object = UnityEngine.Object;

public class MarketTypeBtnListView : BaseMarketView
{
    private GameObject _gridGo;

    private GameObject _typeItemGo;

    private GameObject _subTypeItemGo;

    /// <summary>
    /// Groups sub-type buttons by their parent type id. CreateSubTypeBtn fills it, and both click
    /// handlers read it.
    /// </summary>
    private Dictionary<int, List<BaseTypeBtnItem>> _subBtnsMap = new Dictionary<int, List<BaseTypeBtnItem>>();

    private Dictionary<int, MarketTypeBtn> _typeBtnMap = new Dictionary<int, MarketTypeBtn>();

    private BaseTypeBtnItem _currentSubTypeBtn;

    private MarketTypeBtn _currentTypeBtn;

    private List<int> _typeList = new List<int>();

    public MarkView parentView;

    /// <summary>
    /// Pool ids are static, so all instances share the same two pools.
    /// </summary>
    private static int TypeRecyleId = RecyclePoolControl.GetApplyId("MarketTypeBtnListView_Type");

    private static int SubTypeRecyleId = RecyclePoolControl.GetApplyId("MarketTypeBtnListView_SubType");

    protected override void InitView()
    {
        base.InitView();
        _gridGo = GetGameObject("grid");
        _typeItemGo = GetGameObject("grid/typeItem");
        _typeItemGo.SetActive(false);
        _subTypeItemGo = GetGameObject("grid/subTypeItem");
        _subTypeItemGo.SetActive(false);
        UpdateTypeBtns(null);
    }

    public void SetType(int subType, int type)
    {
        // An unknown type falls back to type 1 and an unknown sub-type to 103, and each fallback
        // is logged. Indexing _subBtnsMap requires the chosen type to have sub-buttons.
        if (!_typeBtnMap.ContainsKey(type))
        {
            Log.LogError("找不到 type = " + type);
            type = 1;
        }

        var subBtn = _subBtnsMap[type].Find(item => (int) item.data == subType);
        if (subBtn == null)
        {
            Log.LogError("找不到subtype = " + subType);
            subType = 103;
            subBtn = _subBtnsMap[type].Find(item => (int) item.data == subType);
        }

        // This is set first because OnTypeBtnClickHandler copies showChild to each sub-button's
        // visibility.
        _typeBtnMap[type].showChild = true;
        OnTypeBtnClickHandler(_typeBtnMap[type]);
        OnSubTypeBtnClickHandler(subBtn);
    }

    private void UpdateTypeBtns(object obj)
    {
        ClearItems();
        // A type gets a button only when its filtered sub-type list is not empty. Its sub-buttons
        // are created right after it.
        Dictionary<int, List<int>>.Enumerator enumerator = MarketModel.MarketTypeMap.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var subTypeList = FilterSubType(enumerator.Current.Value);
            if (subTypeList.Count != 0)
            {
                CreateTypeBtn(enumerator.Current.Key);
                for (int i = 0; i < subTypeList.Count; i++)
                {
                    CreateSubTypeBtn(enumerator.Current.Key, subTypeList[i]);
                }
            }
        }
    }

    private void CreateTypeBtn(int type)
    {
        MarketTypeBtn item = CreateItem<MarketTypeBtn>(TypeRecyleId, _gridGo, _typeItemGo);
        // For a repeated type id, the map keeps the first button, but the id is still appended to
        // _typeList.
        if (!_typeBtnMap.ContainsKey(type))
        {
            _typeBtnMap.Add(type, item);
        }
        item.clickCallBack = OnTypeBtnClickHandler;
        item.data = type;
        _typeList.Add(type);
        // Labels come from tabList in ConfigMall entry 1001. A missing config or key sets no text
        // here.
        ConfigMall marketConfigByType = ConfigManager.GetConfig<ConfigMall>(1001);
        if (marketConfigByType != null && marketConfigByType.tabList.ContainsKey(type))
            item.text = marketConfigByType.tabList[type];
    }

    public override void OnHide()
    {
        if (_currentSubTypeBtn != null)
        {
            _currentSubTypeBtn.isSelected = false;
            _currentSubTypeBtn = null;
        }

        if (_currentTypeBtn != null)
        {
            _currentTypeBtn.showChild = false;
            _currentTypeBtn.isSelected = false;
            _currentTypeBtn = null;
        }

        base.OnHide();
    }

    private void CreateSubTypeBtn(int type, int subType)
    {
        BaseTypeBtnItem item = CreateItem<BaseTypeBtnItem>(SubTypeRecyleId, _gridGo, _subTypeItemGo);
        if (!_subBtnsMap.ContainsKey(type))
        {
            _subBtnsMap.Add(type, new List<BaseTypeBtnItem>());
        }

        _subBtnsMap[type].Add(item);
        item.clickCallBack = OnSubTypeBtnClickHandler;
        item.data = subType;
        // Sub-buttons start hidden and appear only when their type is expanded.
        item.isActive = false;
        item.SetSelectColor(GlobalDefine.COLOR_BROWN, GlobalDefine.COLOR_BROWN);
        ConfigMall cm = ConfigManager.GetConfig<ConfigMall>(1001);
        if (cm != null && cm.shopNameList.ContainsKey(subType))
        {
            item.text = cm.shopNameList[subType];
        }
    }

    private List<int> FilterSubType(List<int> subTypeList)
    {
        // A null list gives an empty one, so that type gets no button. Otherwise every sub-type is
        // copied in order. Each id needs at least one entry in MarketItemIdMap, or the indexing
        // throws.
        if (subTypeList == null)
            return new List<int>();
        int cLv = ModelManager.Get<WorldLevelModel>().WorldLevel;
        List<int> list = new List<int>();
        for (int i = 0; i < subTypeList.Count; i++)
        {
            MarketItemInfo info = MarketModel.MarketItemIdMap[subTypeList[i]][0];
            list.Add(subTypeList[i]);
        }

        return list;
    }

    private void OnTypeBtnClickHandler(BaseTypeBtnItem item)
    {
        MarketTypeBtn typeBtn = item as MarketTypeBtn;
        // This runs before the same-button check, so clicking the current type still updates its
        // sub-buttons' visibility.
        List<BaseTypeBtnItem> list = _subBtnsMap[(int) typeBtn.data];
        for (int i = 0; i < list.Count; i++)
        {
            list[i].isActive = typeBtn.showChild;
        }

        if (typeBtn == _currentTypeBtn) return;
        // The previous type is deselected, its showChild is cleared and its sub-buttons are
        // hidden.
        if (_currentTypeBtn != null)
        {
            _currentTypeBtn.isSelected = false;
            _currentTypeBtn.showChild = false;
            list = _subBtnsMap[(int) _currentTypeBtn.data];
            for (int i = 0; i < list.Count; i++)
            {
                list[i].isActive = _currentTypeBtn.showChild;
            }
        }

        _currentTypeBtn = typeBtn;
        _currentTypeBtn.isSelected = true;
    }

    private void OnSubTypeBtnClickHandler(BaseTypeBtnItem item)
    {
        int subType = (int) item.data;
        if (item == _currentSubTypeBtn) return;
        if (_currentSubTypeBtn != null)
        {
            _currentSubTypeBtn.isSelected = false;
        }

        _currentSubTypeBtn = item;
        _currentSubTypeBtn.isSelected = true;
        // Reads _currentTypeBtn, so a type must already be selected. SetType makes sure of this by
        // calling the type handler first.
        if (parentView != null)
            parentView.SetType(subType, (int) _currentTypeBtn.data);
    }

    private void ClearItems()
    {
        // Sub-buttons are recycled before type buttons, each to its own pool. The selection fields
        // are not reset here; OnHide does that.
        Dictionary<int, List<BaseTypeBtnItem>>.Enumerator subBtnsEnumerator = _subBtnsMap.GetEnumerator();
        while (subBtnsEnumerator.MoveNext())
        {
            for (int i = 0; i < subBtnsEnumerator.Current.Value.Count; i++)
            {
                RecyclePoolControl.Recycle(SubTypeRecyleId, subBtnsEnumerator.Current.Value[i].gameObject, 30f, true);
            }
        }

        _subBtnsMap.Clear();
        Dictionary<int, MarketTypeBtn>.Enumerator typeBtnsEnumerator = _typeBtnMap.GetEnumerator();
        while (typeBtnsEnumerator.MoveNext())
        {
            RecyclePoolControl.Recycle(TypeRecyleId, typeBtnsEnumerator.Current.Value.gameObject, 30f, true);
        }

        _typeBtnMap.Clear();
    }

    public override void OnDispose()
    {
        ClearItems();
        base.OnDispose();
    }
}
