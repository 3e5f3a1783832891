/*
 * Two compose-view cells built on item cells. BagComposeItem shows an owned item in the bag's
 * compose list. SetData fills its slot, reads the item's compose config and shows the tip marker
 * when composing is possible. A click selects it in the compose view and opens an item tip, and a
 * double click calls the compose view's alternate select. BagComposeMatItem shows a material slot
 * by template id, and SetIsCanRemove decides whether clicking it unselects the slot at its stored
 * index or opens a gain-way tip.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class BagComposeItem : UIScrollItem
{
    /// <summary>
    /// Wraps the same root object the base class received, so slot display and clicks go through
    /// this cell.
    /// </summary>
    private ItemCell _coreCell;
    ItemInfo _data;
    ConfigCompose _cfgData;

    GameObject _selectGo;
    GameObject _maskGo;       //判断是否可以合成的遮罩
    GameObject _tipGo;        //判断能否合成的提示物体

    public BagComposeItem(GameObject go) : base(go)
    {
        _coreCell = new ItemCell();
        _coreCell.go = _root;

        _selectGo = Search(_root, "select");
        _maskGo = Search(_root, "mask");
        _tipGo = Search(_root, "tip");

        SetSelect(false);
        SetGray(false);
        // Empty cells ignore clicks; otherwise the compose view is told about the selection first,
        // then the tip opens with the put-to-compose-grid menu.
        _coreCell._onClick = (t) =>
        {
            if (_data == null)
            {
                return;
            }
            ViewManager.Get<WndBag>().GetBagComposeView().OnSelectItem(this);
            WndItemTip wnd = ViewManager.Get<WndItemTip>();
            wnd.Show(_data, null, TipCloseOptions.Out, ItemMenuType.PutToComposeGrid);
        };

        _coreCell.listener._onDoubleClick = (t) =>
        {
            if (_data == null)
            {
                return;
            }
            ViewManager.Get<WndBag>().GetBagComposeView().OnSelectItemEx(this);
        };
        _coreCell.listener.DOUBLE_CLICK_TIME_DELTA = 0.4f;
    }

    public override void SetData(object data)
    {
        base.SetData(data);
        // Null data resets the cell: text and slot are cleared and both mask and tip are hidden,
        // which makes IsEmpty true.
        if (data == null)
        {
            _data = null;
            _coreCell.SetText("");
            _coreCell.SetSlot(null);
            SetActive(_maskGo, false);
            SetActive(_tipGo, false);
            return;
        }

        _data = data as ItemInfo;
        _coreCell.SetSlot(_data);
        _cfgData = ConfigManager.GetConfig<ConfigCompose>(_data.templateId);

        ConfigCompose cfg = _cfgData;
        int curTotalNum = BagModel.NumOwn(_data.templateId);
        // Cost is parsed so that index 0 is an extra item id and index 1 its required count.
        // Composing needs ShowCanCompose equal to 1, at least Num of this item owned, and enough
        // of that extra item. Example: Num 3 with 5 owned, and a cost of 2 of an item with 10
        // owned, shows the tip.
        List<int> needCost = StringUtil.FormatStr2IntList(cfg.Cost);
        bool canCompose = cfg.ShowCanCompose == 1 &&(curTotalNum >= cfg.Num && BagModel.NumOwn(needCost[0]) >= needCost[1]);
        SetActive(_tipGo, canCompose);
    }

    public void SetSelect(bool selected)
    {
        SetActive(_selectGo, selected);
    }

    public void SetGray(bool gray)
    {
        // An empty cell never shows the mask, whatever gray is asked for; the constructor's
        // SetGray(false) runs before any data and takes this path.
        if (this.IsEmpty())
        {
            SetActive(_maskGo, false);
            return;
        }

        SetActive(_maskGo, gray);
    }

    public ConfigCompose GetComposeData()
    {
        return _cfgData;
    }

    public ItemInfo GetDynamicData()
    {
        return _data;
    }

    public bool IsEmpty()
    {
        return _data == null;
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}

public class BagComposeMatItem : UIHelper
{
    GameObject _root;
    TemplateItemCell _coreCell;
    Text _itemNameText;
    int _itemId;
    Button _reductBtn;
    int _index;
    GameObject _bindGo;
    private bool _isCanRemove = true;

    public BagComposeMatItem(GameObject go)
    {
        _root = go;
        _coreCell = new TemplateItemCell();
        _coreCell.go = _root;
        _itemNameText = this.Search<Text>(_root, "name");
        _bindGo = Search(_root, "bind");

        // With removal allowed the compose view unselects the slot at _index, so SetIndex must be
        // called first. Otherwise the template tip opens with the gain-way menu and the template's
        // quality passed as fakeQuality.
        _coreCell._onClick = t =>
        {
            if (_isCanRemove)
            {
                ViewManager.Get<WndBag>().GetBagComposeView().OnUnSelectItemEx(this._index);
            }
            else
            {
                WndTemplateItemTip wnd = ViewManager.Get<WndTemplateItemTip>();
                wnd.fakeQuality = _coreCell.template.Quality;
                wnd.Show(_coreCell.template, ItemMenuType.GainWay, TipCloseOptions.Out);
            }
        };

        SetBind(false);
    }

    public void SetData(int id)
    {
        _itemId = id;
        _coreCell.templateId = _itemId;
        // Id 0 marks an empty slot: the template is read only for a nonzero id, and the name is
        // cleared otherwise. The bind marker is reset on every call.
        if (_itemId != 0)
        {
            _itemNameText.text = _coreCell.template.ItemName;
        }
        else
        {
            _itemNameText.text = "";
        }

        SetBind(false);
    }

    public void SetIndex(int index)
    {
        _index = index;
    }

    public void SetIsCanRemove(bool canRemove)
    {
        _isCanRemove = canRemove;
    }

    public void SetText(string txt)
    {
        _coreCell.SetText(txt);
    }

    public void SetTextColor(Color color)
    {
        _coreCell.SetTextColor(color);
    }

    public void Dispose()
    {
        _coreCell.Dispose();
    }

    public void SetVisible(bool visible)
    {
        SetActive(_root, visible);
    }

    public void SetBind(bool isBind)
    {
        this.SetActive(_bindGo, isBind);
    }
}
