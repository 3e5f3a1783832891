/*
 * Daily gift tab with three fixed rows, item1 to item3, each a DailyGiftItem that pairs a pay
 * daily-gift config with the player's purchase record from PayModel. Refresh passes the first
 * three configs to the rows when the tab activates, and again on every pay event while it stays
 * active. Each row shows two description lines, a title and an icon. Its button either explains
 * why the gift can't be bought or starts an SDK payment for the product mapped from the config ID.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

/// <summary>
/// 每日礼包项
/// </summary>
public class DailyGiftItem : UIHelper
{
    /// <summary>根节点</summary>
    private GameObject _root;
    /// <summary>图标</summary>
    private IconHelper _icon;
    /// <summary>介绍1</summary>
    private Text _descText;
    /// <summary>介绍2</summary>
    private Text _descText2;
    /// <summary>标题</summary>
    private Text _titleText;
    /// <summary>按钮</summary>
    private UIButton _btn;
    /// <summary>按钮文本</summary>
    private Text _btnText;
    /// <summary>静态数据</summary>
    private ConfigPaydailygiftpack _data;
    /// <summary>充值模块</summary>
    private PayModel _payModel;
    /// <summary>动态数据</summary>
    private DailyGiftData _dynamicData;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="go"></param>
    public DailyGiftItem(GameObject go)
    {
        _payModel = ModelManager.Get<PayModel>();
        _root = go;
        _icon = new IconHelper(Search<Image>(_root, "icon"), true);
        _icon.SetClickEvent((GameObject g) =>
        {
            // Clicking the icon opens an item tip for the first reward's template id; before any
            // data is set, nothing is shown.
            WndTemplateItemTip wn = ViewManager.Get<WndTemplateItemTip>();
            if (_data != null)
            {
                List<List<int>> reward = StringUtil.FormatStr2Int2D(_data.ItemList);
                wn.fakeQuality = -1;
                wn.Show(reward[0][0], ItemMenuType.GainWay, TipCloseOptions.Out);
            }
        });
        _descText = Search<Text>(_root, "desc");
        _descText2 = Search<Text>(_root, "desc2");
        _titleText = Search<Text>(_root, "name");
        _btn = UIButton.Get(UGUITools.Find(_root, "btn"));
        _btnText = Search<Text>(_root, "btn", "Text");
        _btn._onClick = (GameObject t) =>
        {
            // A missing purchase record and an already-bought record both stop with a message.
            // Only a record with buy false leads to payment.
            if (_dynamicData == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001803));
                return;
            }
            if (_dynamicData.buy)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001804));
                return;
            }
            // The product id is looked up under PayEventType.VIP with the gift config ID, then one
            // unit is paid through the SDK.
            int prodid = _payModel.GetProductId(PayEventType.VIP, _data.ID);
            _payModel.SDK_Pay(prodid, 1);
        };
    }

    private void SetState()
    {
        // A missing record keeps the button active with the same label as an unbought gift, so the
        // two cases differ only when clicked.
        if (_dynamicData == null)
        {
            _btnText.text = LanguageManager.GetWord(1001805);
            _btn.SetGray(false);
            return;
        }
        if (_dynamicData.buy)
        {
            _btnText.text = LanguageManager.GetWord(1001806);
            _btn.SetGray(true);
            return;
        }
        _btnText.text = LanguageManager.GetWord(1001805);
        _btn.SetGray(false);
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="data"></param>
    public void SetData(ConfigPaydailygiftpack data)
    {
        _data = data;
        // Desc must split on '|' into at least two parts; the first two fill the two description
        // texts and any further parts are ignored.
        string[] desc = data.Desc.Split('|');
        _descText.text = desc[0];
        _descText2.text = desc[1];
        _titleText.text = data.Title;
        // The purchase record is looked up again on every SetData, so each Refresh picks up new
        // purchases.
        _dynamicData = _payModel.GetDailyGiftById(_data.ID);
        SetState();
        _icon.SetIcon("ui/reward", _data.Icon, false, null);
    }

    public void Dispose()
    {
        _icon.Dispose();
    }
}

/// <summary>
/// 每日礼包界面
/// </summary>
public class ViewDailyGift : ToggleView
{
    /// <summary>
    /// 项列表
    /// </summary>
    private List<DailyGiftItem> _itemList = new List<DailyGiftItem>();
    /// <summary>
    /// 显示文本
    /// </summary>
    private Text _descText;
    /// <summary>根节点</summary>
    private GameObject _content;

    protected override void InitView()
    {
        base.InitView();
        _content = GetGameObject("content");
        // Exactly three rows are bound, matching the nodes item1 to item3.
        for (int i = 0; i < 3; i++)
        {
            GameObject itemGo = GetGameObject(string.Format("content/items/item{0}", i + 1));
            DailyGiftItem item = new DailyGiftItem(itemGo);
            _itemList.Add(item);
        }
        _descText = GetComponent<Text>("_txtDesc");
        ConfigLanguage desc = ConfigManager.GetConfig<ConfigLanguage>(280001);
        _descText.text = desc.Descript;
    }

    private void AddListener()
    {
        EventManager.Regist(EventEnum.OnPayEventChange, OnPayEventChange);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.OnPayEventChange, OnPayEventChange);
    }

    private void OnPayEventChange(object obj)
    {
        Refresh();
    }

    protected override void OnActive()
    {
        AddListener();
        Refresh();
    }

    protected override void OnDeactive()
    {
        RemoveListener();
    }

    public override void OnDispose()
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            _itemList[i].Dispose();
        }
        _itemList.Clear();
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    private void Refresh()
    {
        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigPaydailygiftpack>();
        // Configs are taken in the order GetConfigs returns them. Fewer than three configs throws,
        // and any beyond the third are not shown.
        for (int i = 0; i < 3; i++)
        {
            _itemList[i].SetData(configs[i] as ConfigPaydailygiftpack);
        }
    }
}
