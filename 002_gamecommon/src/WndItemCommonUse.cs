/*
 * Shows a popup of consumable items given by template id. Each row shows the item's name,
 * description and owned count, plus a mask when none is owned. The player can use one item per
 * click, or keep using items while holding a row. ShowForTempleteId stores the ids and opens the
 * window. OnShow wires the mask to close the popup, registers for bag updates, adds a resource
 * reference for each icon and builds or refreshes one ItemCommonUseCell per id. Bag updates
 * rebuild the rows so counts and masks follow the bag. OnHide unregisters and calls Dispose, which
 * empties the id list and the cell cache.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using System.Collections.Generic;

public class WndItemCommonUse : WndBase {

    private GameObject _gridGo;
    private GameObject _itemTemplate;
    private int _curIndex = 0;
    private Button _mask;
    private ItemRoom _room;

    List<ItemCommonUseCell> _cacheList = new List<ItemCommonUseCell>();
    List<int> _itemsId = new List<int>();
    List<ItemInfo> _itemsInfo = new List<ItemInfo>();

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
    }

    public override void Dispose()
    {
        _itemsId.Clear();
        _itemsInfo.Clear();
        for (int i = 0; i < _cacheList.Count; i++)
        {
            _cacheList[i].OnDispose();
        }
        _cacheList.Clear();

        RemoveAllRefs();
        base.Dispose();
    }

    public void ShowForTempleteId(List<int> itemIdList,int startidx = 0)
    {
        _itemsId.Clear();
        _itemsId.AddRange(itemIdList);

        // Example: with 3 ids and startidx 5, the index becomes 2. An empty list gives -1.
        if(startidx >= _itemsId.Count)
        {
            startidx = _itemsId.Count - 1;
        }

        _curIndex = startidx;

        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();

        UIEventListener.Get(GetGameObject("mask").gameObject)._onClick = ClosePanel;

        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);

        AddAllRefs();
        CreateItemsWithIds();
    }

    protected override void OnHide()
    {
        _curIndex = 0;
        UIEventListener.Get(GetGameObject("mask").gameObject)._onClick = null;
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        base.OnHide();
        // Dispose clears the ids and the cell cache, so reopening the popup needs
        // ShowForTempleteId with the ids again.
        Dispose();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _gridGo = GetGameObject("scroll/grid");
        _itemTemplate = GetGameObject("scroll/grid/item");
        _room = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag);
    }

    void CreateItemsWithIds()
    {
        if(_itemsId.Count <= 0)
        {
            // When the id list is empty, an error is logged and no rows are built.
            Debug.LogError("WndItemCommonUse-CreateItemsWithIds 传入id为空");
            return;
        }

        for (int i = 0; i < _itemsId.Count; i++)
        {
            int id = _itemsId[i];
            ItemCommonUseCell cell;
            GameObject go;
            // Cells are reused by index, and new cells are cloned from the template under the
            // grid. Cached cells beyond the current id count are not touched.
            if (i >= _cacheList.Count)
            {
                go = UGUITools.AddChild(_gridGo, _itemTemplate);
                cell = new ItemCommonUseCell(go);
                _cacheList.Add(cell);
            }
            else
            {
                cell = _cacheList[i];
            }
            ConfigItemconsume _config = ConfigManager.GetConfig<ConfigItemconsume>(id);
            cell.SetInfo(_config);
        }
    }

    void AddAllRefs()
    {
        for (int i = 0; i < _itemsId.Count; i++)
        {
            int id = _itemsId[i];
            ConfigItemconsume _config = ConfigManager.GetConfig<ConfigItemconsume>(id);
            // One reference is added per id, so two ids sharing an icon add two references.
            ResourceManager.AddRef(_config.Icon, false);
        }
    }

    void RemoveAllRefs()
    {
        for (int i = 0; i < _itemsId.Count; i++)
        {
            int id = _itemsId[i];
            ConfigItemconsume _config = ConfigManager.GetConfig<ConfigItemconsume>(id);
            ResourceManager.RemoveRef(_config.Icon, true);
        }
    }

    void OnBagUpdate(object obj)
    {
        CreateItemsWithIds();
    }

    void ClosePanel(GameObject go)
    {
        IsVisible = false;
    }
}

public class ItemCommonUseCell 
{
    private ConfigItemconsume _config;

    private int _timerId = -1;

    private ItemRoom _room;
    private GameObject _go;
    private Text _name;
    private Text _desc;
    private TemplateItemCell _cell;
    private GameObject _mask;

    public ItemCommonUseCell(GameObject go)
    {
        _go = go;
        // Each cell fetches the bag room for itself, and the room is read again on every SetInfo
        // and every click.
        _room = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag);
        _name = UGUITools.GetComponent<Text>(_go, "name");
        _desc = UGUITools.GetComponent<Text>(_go, "num");
        _cell = new TemplateItemCell() { go = UGUITools.Find(_go, "item") };
        _mask = UGUITools.Find(_go, "mask");
        // Click, press and release handlers are attached to the whole row object.
        UIEventListener.Get(_go)._onClick = UseItemClick;
        UIEventListener.Get(_go)._onDown = UseItemByButtonDown;
        UIEventListener.Get(_go)._onUp = UseItemByButtonUp;
    }

    public void OnDispose()
    {
        UIEventListener.Get(_go)._onClick = null;
        UIEventListener.Get(_go)._onDown = null;
        UIEventListener.Get(_go)._onUp = null;
        // Disposing also stops any hold-to-repeat timer that is still running.
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
    }

    public void SetInfo(ConfigItemconsume config)
    {
        _config = config;
        _cell.templateId = config.ID;

        _name.text = config.ItemName;
        _desc.text = config.Descript;
        ItemInfo _item = _room.GetItemByItemID((uint)_cell.templateId);

        // An item missing from the bag shows the mask and a count of 0.
        _mask.gameObject.SetActive((_item == null ? true : false));

        _cell.count = (_item == null ? 0 : _item.count);
    }
    //使用道具按钮点击回调
    public void UseItemClick(GameObject go = null)
    {
        // The item is looked up again in the bag by template id on each use, because earlier uses
        // may have changed or removed it. If it is missing, a message from the language table is
        // shown and nothing is used.
        ItemInfo _item = _room.GetItemByItemID((uint)_cell.templateId);
        if (_item == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000265));
            return;
        }

        // Items with petItemType 1 go through the pet-item path. Both paths use one item per call.
        if (_cell.template.petItemType == 1)
        {
            ItemUseUtil.UsePetItem(_item, 1);
        }
        else
        {
            ItemUseUtil.UseItem(_item, 1, false, 0);
        }


    }
    //按钮按下时回调
    public void UseItemByButtonDown(GameObject go)
    {
        //防止服务器来不及判定
        if (_timerId != -1)
        {
            return;
        }

        //启动定时点击
        _timerId = TimerManager.Regist(0.2f, delegate(int id)
        {
            // Runs UseItemClick every 0.2 s, one item each time, with int.MaxValue repeats, until
            // the button-up handler unregisters the timer.
            UseItemClick();
        }, int.MaxValue);
    }

    //按钮抬起时回调
    public void UseItemByButtonUp(GameObject go)
    {
        // Releasing the button unregisters the timer and resets the id to -1, so the next press
        // can start a new timer.
        TimerManager.UnRegist(_timerId);
        _timerId = -1;
    }

}
