/*
 * Shows a shop panel of medicines drawn from stall data under key 3. Three toggles pick a high,
 * normal or low tier, and a side list shows the attribute bonuses from the main role's current
 * buffs. OnShow registers stall, money and buff listeners first; Open then clears every row and
 * either requests stall data or redraws the item grid, and server replies come back through the
 * events into UpdateItems. GetItems groups stall entries by the configured big-type ids and picks
 * at most one entry per group for the chosen tier. A repeating timer keeps the refresh button's
 * gold cost in step with model.leftRefreshSecs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
public class MobaBuyMedicineView : BaseSubView
{
    private StallModel model;

    //药
    private MobaMedicineType CurType = MobaMedicineType.HIGH;
    //物品面板
    private GameObject temp_goodItem;
    private GameObject grid_goodItem;
    //属性面板
    private GameObject temp_property;
    private GameObject grid_property;
    
    private GameObject refresh_money;
    private RectTransform rt_grid_goodItem;
    private RectTransform rt_grid_property;
    private RectTransform rt_refresh_word;
    // 物品list
    private List<MobaMedicineItem> itemList;
    // 属性list
    private List<MobaEntranceBuffAddedProperty> propertyList;

    private Toggle tgl_btn1;
    private Toggle tgl_btn2;
    private Toggle tgl_btn3;
    private Text title;
    private Text money;
    private Text tip;
    private Image jinbi1, jinbi2;

    /// <summary>
    /// Medicine groups in output order: GetItems emits at most one pick per group, following this
    /// list.
    /// </summary>
    private static List<int> MedicineBigType = new List<int>() { 494021, 491021, 495021, 493023, 492021, 493021, 492023 };
    /// <summary>
    /// Only buff ops in this list count as bonuses; filterBuffList drops all others, and
    /// UpdateAddedProperty lists rows in this order.
    /// </summary>
    private static List<int> AttriType = new List<int>() { 1105, 1107, 1110, 1111, 1315, 1317, 1106, 1108, 1115, 1114, 1104 };

    public MobaBuyMedicineView(GameObject go) : base(go)
    { }

    protected override void InitView()
    {
        model = ModelManager.Get<StallModel>();

        tgl_btn1 = GetComponent<Toggle>("Buy/ToggleGroup/Toggle1");
        tgl_btn2 = GetComponent<Toggle>("Buy/ToggleGroup/Toggle2");
        tgl_btn3 = GetComponent<Toggle>("Buy/ToggleGroup/Toggle3");
        tgl_btn1.onValueChanged.AddListener(this.ClickTgl1);
        tgl_btn2.onValueChanged.AddListener(this.ClickTgl2);
        tgl_btn3.onValueChanged.AddListener(this.ClickTgl3);

        UIButton.Get(GetGameObject("Buy/enter"))._onClick = ClickEnter;
        UIButton.Get(GetGameObject("Buy/buyAll"))._onClick = ClickBuyAll;
        UIButton.Get(GetGameObject("Buy/Refresh"))._onClick = ClickRefresh;
        UIButton.Get(GetGameObject("Buy/tips"))._onClick = ClickTips;

        title = GetComponent<Text>("Buy/words/title1");
        money = GetComponent<Text>("Buy/words/money");
        tip = GetComponent<Text>("Buy/words/tip");
        tip.text = LanguageManager.GetWord(808);
        jinbi1 = GetComponent<Image>("Buy/Bg/yinbi");
        jinbi2 = GetComponent<Image>("Buy/Refresh/gold");

        temp_goodItem = GetGameObject("Buy/Items/Grids/CommonItemCell");
        grid_goodItem = GetGameObject("Buy/Items/Grids");
        rt_grid_goodItem = grid_goodItem.GetComponent<RectTransform>();
        itemList = new List<MobaMedicineItem>();
        // The template cell becomes the first row, so itemList starts with one entry and only
        // grows as UpdateItems appends extra cells.
        MobaMedicineItem itemView = new MobaMedicineItem(temp_goodItem);
        itemList.Add(itemView);

        temp_property = GetGameObject("Buy/words/property/grid/txt");
        grid_property = GetGameObject("Buy/words/property/grid");
        refresh_money = GetGameObject("Buy/Refresh/gold");
        rt_grid_property = grid_property.GetComponent<RectTransform>();
        rt_refresh_word = GetGameObject("Buy/Refresh/Text").GetComponent<RectTransform>();
        propertyList = new List<MobaEntranceBuffAddedProperty>();
        MobaEntranceBuffAddedProperty propertyView = new MobaEntranceBuffAddedProperty(temp_property);
        propertyList.Add(propertyView);
    }

    public override bool isActive
    {
        get { return base.isActive; }
        // OnShow or OnHide runs before the base flag is updated, so each open or close of the
        // panel registers or drops its listeners.
        set
        {
            if (value)
            {
                OnShow();
            }
            else
            {
                OnHide();
            }
            base.isActive = value;
        }
    }
    public void Open(bool isOpen)
    {
        isActive = isOpen;
    }
    private void ClickEnter(GameObject go)
    {
        ViewManager.Get<WndMobaEntrance>().IsVisible = false;
        ModelManager.Get<MobaModel>().ReqEnterMobaMap();
    }
    /// <summary>
    /// Only rows holding an entry have a purchase callback, because hidden rows were cleared by
    /// Update(null); this sends one request per visible medicine.
    /// </summary>
    private void ClickBuyAll(GameObject go)
    {
        for (int i = 0, len = itemList.Count; i < len; i++)
        {
            MobaMedicineItem itemView = itemList[i];
            if (itemView.Active)
            {
                itemView.Buy();
            }
        }
    }

    private void ClickTips(GameObject go)
    {
        WndTip wnd = ViewManager.Get<WndTip>();
        wnd.Show(LanguageManager.GetWord(807));
    }

    private void ClickRefresh(GameObject go)
    {
        // Once leftRefreshSecs has run down, the refresh is requested with first argument 0 and no
        // prompt; otherwise a confirmation dialog names the cost, and the paid request uses 1.
        if (model.leftRefreshSecs <= 0)
        {
            model.ReqStallRefresh(0, 3);
        }
        else
        {
            // Constant config 9003 supplies the cost item id in ConstValue and the required count
            // in ConstValueEx; res_name joins that count with the item name for the dialog text.
            ConfigConstconfig re_cfg = ConfigManager.GetConfig<ConfigConstconfig>(9003);
            int itemid = (int)re_cfg.ConstValue;
            ConfigItemBase CostItem = ConfigManager.GetConfig<ConfigItemBase>(itemid);
            string res_name = re_cfg.ConstValueEx + CostItem.ItemName;

            WndAlert wnd = ViewManager.Get<WndAlert>();
            Action<object> onok = (object comm) =>
            {
                // The bag is checked only when the player confirms, so the count reflects the
                // moment of the click; a shortfall shows a tip and sends nothing.
                int ownCount = BagModel.NumOwn((int)re_cfg.ConstValue);
                if (ownCount < re_cfg.ConstValueEx)
                {
                    QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigItemBase>((int)re_cfg.ConstValue).ItemName + LanguageManager.GetWord(1000152));
                }
                else
                {
                    model.ReqStallRefresh(1, 3);
                }
            };
            wnd.Show(LanguageManager.GetWord(16019, res_name), LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041), null, onok);
        }
    }

    private void OnShow()
    {
        // Listeners go in before Open so that replies to any requests Open sends are not missed.
        RegistEvent();
        // Turning the first toggle on fires ClickTgl1 only if it was off, and that handler redraws
        // only when CurType changes; Open below decides whether the grid is redrawn.
        tgl_btn1.isOn = true;
        tgl_btn2.isOn = false;
        tgl_btn3.isOn = false;
        Open();
        CheckUpdateRefreshBtn();
        IniTimer();
        UGUITools.SetImageSprite(jinbi1, "ui/itemicon_yinbi");
        UGUITools.SetImageSprite(jinbi2, "ui/itemicon_jinbi");
    }
    /// <summary>
    /// -1 means that no timer is registered.
    /// </summary>
    private int _timerId = -1;
    /// <summary>
    /// Records the state CheckUpdateRefreshBtn last applied, so the coin and label move only on a
    /// transition. Because it starts false, a free refresh at the first show leaves both in their
    /// prefab state.
    /// </summary>
    private bool hasShowGold = false;

    private void IniTimer()
    {
        // A timer left from an earlier show is removed first, so showing the panel twice does not
        // stack two callbacks.
        DelTimer();
        // A repeat count of int.MaxValue keeps the timer running until DelTimer unregisters it.
        _timerId = TimerManager.Regist(1, delegate (int id)
        {
            CheckUpdateRefreshBtn();
        }, int.MaxValue);
    }
    private void CheckUpdateRefreshBtn()
    {
        if (model.leftRefreshSecs > 0)
        {
            if (!hasShowGold)
            {
                hasShowGold = true;
                if (!refresh_money.activeSelf)
                {
                    refresh_money.SetActive(true);
                }
                // While a refresh costs gold, the label shifts to x 44 to make room for the coin;
                // x 0 puts it back once a free refresh is available.
                UIUtil.SetX(rt_refresh_word, 44);
            }
        }
        else
        {
            if (hasShowGold)
            {
                hasShowGold = false;
                if (refresh_money.activeSelf)
                {
                    refresh_money.SetActive(false);
                }
                UIUtil.SetX(rt_refresh_word, 0);
            }
        }
    }
    private void DelTimer()
    {
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
    }

    private void Open()
    {
        // Every row is hidden first, so stale entries from a previous show are not seen while new
        // data is requested.
        for (int i = 0, len = itemList.Count; i < len; i++)
        {
            MobaMedicineItem itemView = itemList[i];
            itemView.Update(null);
        }
        for (int i = 0, len = propertyList.Count; i < len; i++)
        {
            MobaEntranceBuffAddedProperty property = propertyList[i];
            property.Update("", 0);
        }
        // With no data for key 3, this asks for the list and the remaining refresh time; a later
        // stall event reaches UpdateView and redraws the grid.
        if (!model.allStallItemMap.ContainsKey(3))
        {
            model.ReqStallList(3);
            model.ReqStallRemainTime();
        }
        else
        {
            // Cached data whose refresh time has run out triggers a free refresh instead of
            // drawing outdated entries.
            if (model.leftRefreshSecs <= 0)
            {
                model.ReqStallRefresh(0, 3);
            }
            else
            {
                UpdateItems();
            }
        }
        UpdateAddedProperty();
        UpdateMoney();
    }
    private void OnHide()
    {
        UnRegistEvent();
    }
    private void RegistEvent()
    {
        EventManager.Regist(EventEnum.OnStallSellItemsUpdate, this.UpdateView);
        EventManager.Regist(EventEnum.OnStallSellItemsRefresh, this.UpdateView);
        EventManager.Regist(EventEnum.MoneyUpdate, this.MoneyUpdate);
        // Buff callbacks attach only when SelfData exists, and add, delete and update all lead to
        // UpdateAddedProperty.
        if (RoleControl.SelfData != null)
        {
            RoleControl.SelfData.SyncData.sync_buff_data.buffs.AddOnAddCallBack(this.OnSelfBuffUpdate);
            RoleControl.SelfData.SyncData.sync_buff_data.buffs.AddOnDelCallBack(this.OnSelfBuffUpdate);
            RoleControl.SelfData.SyncData.sync_buff_data.buffs.AddOnUpdateCallBack(this.OnSelfBuffUpdate);
        }
    }
    private void UnRegistEvent()
    {
        // Must pass the same methods as RegistEvent, because delegate removal matches by target
        // and method.
        EventManager.UnRegist(EventEnum.OnStallSellItemsUpdate, this.UpdateView);
        EventManager.UnRegist(EventEnum.OnStallSellItemsRefresh, this.UpdateView);
        EventManager.UnRegist(EventEnum.MoneyUpdate, this.MoneyUpdate);
        if (RoleControl.SelfData != null)
        {
            RoleControl.SelfData.SyncData.sync_buff_data.buffs.RemoveOnAddCallBack(this.OnSelfBuffUpdate);
            RoleControl.SelfData.SyncData.sync_buff_data.buffs.RemoveOnDelCallBack(this.OnSelfBuffUpdate);
            RoleControl.SelfData.SyncData.sync_buff_data.buffs.RemoveOnUpdateCallBack(this.OnSelfBuffUpdate);
        }
    }

    /// <summary>
    /// The key and value from the buff collection are ignored, and the whole bonus list is rebuilt.
    /// </summary>
    private void OnSelfBuffUpdate(object key, object value)
    {
        UpdateAddedProperty();
    }

    /// <summary>
    /// Both stall events land here; the argument is unused, and the grid is rebuilt from model
    /// data.
    /// </summary>
    private void UpdateView(object obj)
    {
        UpdateItems();
    }
    private void MoneyUpdate(object obj)
    {
        UpdateMoney();
    }
    private void UpdateMoney()
    {
        int money = BagModel.NumOwn(MoneyType.SILVER);
        this.money.text = money.ToString();
        // The width follows the text's preferred width so the number fits whatever its digit
        // count.
        UIUtil.SetWidth(this.money.rectTransform, this.money.preferredWidth);
    }

    // 刷新药水的属性值。
    private void UpdateAddedProperty()
    {
        // Without a main role there are no buffs to read, so the existing rows are left as they
        // are.
        if (RoleControl.MainRole == null)
        {
            return;
        }
        Dictionary<int, MobaEntrancePropertyData> dic = filterBuffList();
        // With no qualifying buffs, every row is hidden and the tip text is shown instead.
        if (dic.Count <= 0)
        {
            for (int i = 0, len = propertyList.Count; i < len; i++)
            {
                MobaEntranceBuffAddedProperty property = propertyList[i];
                property.Update("", 0);
            }
            tip.gameObject.SetActive(true);
            return;
        }
        tip.gameObject.SetActive(false);
        // Makes the grid hold dic.Count cells; any cells it returns are wrapped and appended so
        // propertyList keeps pace with the grid.
        List<GameObject> items = UGUITools.CheckCreateItems(dic.Count, grid_property, temp_property);
        if (items.Count > 0)
        {
            for (int i = 0, len = items.Count; i < len; i++)
            {
                propertyList.Add(new MobaEntranceBuffAddedProperty(items[i]));
            }
        }

        // index walks AttriType and skips ops missing from dic, so row i shows the i-th present op
        // in AttriType order. Example: if dic holds 1107 and 1106, row 0 stops at index 1 (1107)
        // and row 1 moves on to index 6 (1106).
        int index = -1;
        for (int i = 0, len = propertyList.Count; i < len; i++)
        {
            if (i < dic.Count)
            {
                index++;
                if (index >= AttriType.Count)
                {
                    break;
                }
                int op = AttriType[index];
                while (!dic.ContainsKey(op))
                {
                    index++;
                    if (index >= AttriType.Count)
                    {
                        break;
                    }
                    op = AttriType[index];
                }
                if (dic.ContainsKey(op))
                {
                    MobaEntrancePropertyData data = dic[op];
                    string propertyName = AttriUtil.GetAttriNameByBuffOp(data.type);
                    propertyList[i].Update(propertyName, data.value);
                }
            }
            else
            {
                propertyList[i].Update("", 0);
            }
        }

        // Each row is 40 units tall, so two bonuses give a grid height of 80.
        UIUtil.SetHeight(rt_grid_property, 40 * dic.Count);
    }

    /// <summary>
    /// Sums buff_value per op over the main role's buffs, keeping only ops listed in AttriType.
    /// baseValue comes from the first buff seen for that op: the second number of its first
    /// property list, or 0 when that list has fewer than four entries. Example: two buffs of op
    /// 1105 with values 30 and 20 give one entry with value 50.
    /// </summary>
    private Dictionary<int, MobaEntrancePropertyData> filterBuffList()
    {
        Dictionary<int, MobaEntrancePropertyData> properties = new Dictionary<int, MobaEntrancePropertyData>();
        Dictionary<int, BuffSync>.Enumerator buffs = RoleControl.MainRole.GetBuffEnumerator();
        while (buffs.MoveNext())
        {
            BuffSync buff = buffs.Current.Value;
            ConfigBuffconfig buffCfg = ConfigManager.GetConfig<ConfigBuffconfig>(buff.buff_id);
            int op = StringUtil.GetMedicineAddBuffOp(buffCfg.EffectCallbackList);
            if (op != 0 && AttriType.Contains(op))
            {
                List<List<int>> list = StringUtil.GetMedicinePropertyList(buffCfg.EffectCallbackList);
                int baseValue = 0;
                if (list.Count > 0 && list[0].Count >= 4)
                {
                    baseValue = list[0][1];
                }
                MobaEntrancePropertyData data = null;
                if(!properties.TryGetValue(op,out data))
                {
                    data = new MobaEntrancePropertyData();
                    data.type = op;
                    data.baseValue = baseValue;
                    properties.Add(op, data);
                }
                data.value += buff.buff_value;
            }
        }
        return properties;
    }
    /// <summary>
    /// A toggle also fires with false when another one is picked; only the selecting call acts, and
    /// only when the tier actually changes.
    /// </summary>
    private void ClickTgl1(bool isSelect)
    {
        if (isSelect)
        {
            if (CurType != MobaMedicineType.HIGH)
            {
                CurType = MobaMedicineType.HIGH;
                UpdateItems();
            }
        }
    }
    private void ClickTgl2(bool isSelect)
    {
        if (isSelect)
        {
            if (CurType != MobaMedicineType.NORMAL)
            {
                CurType = MobaMedicineType.NORMAL;
                UpdateItems();
            }
        }
    }
    private void ClickTgl3(bool isSelect)
    {
        if (isSelect)
        {
            if (CurType != MobaMedicineType.LOW)
            {
                CurType = MobaMedicineType.LOW;
                UpdateItems();
            }
        }
    }

    /// <summary>
    /// Sets the tier title, then fills rows with GetItems's picks in order; rows beyond the pick
    /// count are hidden with Update(null).
    /// </summary>
    private void UpdateItems()
    {
        if (CurType == MobaMedicineType.HIGH)
        {
            title.text = LanguageManager.GetWord(1001202);
        }
        else if (CurType == MobaMedicineType.NORMAL)
        {
            title.text = LanguageManager.GetWord(1001203);
        }
        else if (CurType == MobaMedicineType.LOW)
        {
            title.text = LanguageManager.GetWord(1001204);
        }
        List<StallItemSyncObj> items = GetItems(CurType);
        // When stall data is missing (null) or there are no picks, every row is hidden while the
        // new title stays.
        if (items == null || items.Count <= 0)
        {
            for (int i = 0, len = itemList.Count; i < len; i++)
            {
                MobaMedicineItem itemView = itemList[i];
                itemView.Update(null);
            }
            return;
        }
        // 这里每次都要过滤，是因为商店物品成功购买后，属性发生变化
        Dictionary<int, MobaEntrancePropertyData> dic = filterBuffList();
        // Uses the same growth scheme as the property grid: returned cells are wrapped and
        // appended so itemList can cover items.Count.
        List<GameObject> cells = UGUITools.CheckCreateItems(items.Count, grid_goodItem, temp_goodItem);
        if (cells.Count > 0)
        {
            for (int i = 0, len = cells.Count; i < len; i++)
            {
                MobaMedicineItem medicineItem = new MobaMedicineItem(cells[i]);
                itemList.Add(medicineItem);
            }
        }
        for (int i = 0, len = itemList.Count; i < len; i++)
        {
            if (i < items.Count)
            {
                itemList[i].Update(items[i], dic);
            }
            else
            {
                itemList[i].Update(null);
            }
        }
    }

    private List<StallItemSyncObj> GetItems(MobaMedicineType type)
    {
        if (!model.allStallItemMap.ContainsKey(3))
        {
            return null;
        }
        StallSubTypeItemsData itemsData = model.allStallItemMap[3];
        List<StallItemSyncObj> data = new List<StallItemSyncObj>();
        Dictionary<int, List<StallItemSyncObj>> dataList = new Dictionary<int, List<StallItemSyncObj>>();
        Dictionary<int, List<StallItemSyncObj>>.Enumerator pages = itemsData.pageItems.GetEnumerator();
        while (pages.MoveNext())
        {
            List<StallItemSyncObj> items = pages.Current.Value;
            for (int i = 0, len = items.Count; i < len; i++)
            {
                // Entries with num 0 or less are skipped. An entry whose item id appears in
                // several big types is added to each of those groups.
                if (items[i].num > 0)
                {
                    for (int j = 0, len2 = MedicineBigType.Count; j < len2; j++)
                    {
                        ConfigBigtypeitem item = ConfigManager.GetConfig<ConfigBigtypeitem>(MedicineBigType[j]);
                        int itemId = item.ID;
                        if (item.ItemList.Contains(items[i].itemid))
                        {
                            if (!dataList.ContainsKey(itemId))
                            {
                                dataList.Add(itemId, new List<StallItemSyncObj>());
                            }
                            dataList[itemId].Add(items[i]);
                        }
                    }
                }
            }
        }

        // Groups are visited in MedicineBigType order, so the result is ordered by group, not by
        // stall page.
        for (int i = 0, len = MedicineBigType.Count; i < len; i++)
        {
            if (dataList.ContainsKey(MedicineBigType[i]))
            {
                List<StallItemSyncObj> typeList = dataList[MedicineBigType[i]];
                int count = typeList.Count;
                if (count > 0)
                {
                    // After sorting, index 0 is the highest level and, within that level, the
                    // cheapest entry.
                    typeList.Sort(Sort);
                    // Groups of more than 10 pick by proportion: HIGH takes index 0, NORMAL
                    // round(count*0.2) and LOW round(count*0.8). With 15 entries that gives 0, 3
                    // and 12.
                    if (count > 10)
                    {
                        int index = -1;
                        if (type == MobaMedicineType.HIGH)
                        {
                            index = 0;
                        }
                        else if (type == MobaMedicineType.NORMAL)
                        {
                            index = Mathf.RoundToInt(count * 0.2f);
                        }
                        else if (type == MobaMedicineType.LOW)
                        {
                            index = Mathf.RoundToInt(count * 0.8f);
                        }
                        if (index != -1)
                        {
                            data.Add(typeList[index]);
                        }
                    }
                    else
                    {
                        // Smaller groups use fixed positions, each only if the group is long
                        // enough. With 5 entries HIGH gets index 0, NORMAL gets index 2 and LOW
                        // gets nothing, since it needs at least 9.
                        int index = -1;
                        if (count > 0 && type == MobaMedicineType.HIGH)
                        {
                            index = 0;
                        }
                        else if (count > 2 && type == MobaMedicineType.NORMAL)
                        {
                            index = 2;
                        }
                        else if (count > 8 && type == MobaMedicineType.LOW)
                        {
                            index = 8;
                        }
                        if (index != -1)
                        {
                            data.Add(typeList[index]);
                        }
                    }
                }
            }
        }

        return data;
    }

    /// <summary>
    /// Orders by config Level descending, then by price ascending; both items need a
    /// ConfigItemconsume entry for Level to be read.
    /// </summary>
    private int Sort(StallItemSyncObj a, StallItemSyncObj b)
    {
        ConfigItemconsume a1 = ConfigManager.GetConfig<ConfigItemconsume>(a.itemid);
        ConfigItemconsume b1 = ConfigManager.GetConfig<ConfigItemconsume>(b.itemid);
        if (a1.Level != b1.Level)
        {
            return b1.Level.CompareTo(a1.Level);
        }
        return a.price.CompareTo(b.price);
    }
}
/// <summary>
/// One shop cell: it shows the icon, price and buff range of a stall entry, and sends a one-unit
/// purchase for it when clicked or when Buy is called.
/// </summary>
public class MobaMedicineItem : BaseItemView
{
    private Image icon;
    private Image yinbi;
    private Text txt_property;
    private Text txt_price;

    private Action clickCallBack;
    private GameObject go_up;
    private RectTransform rt_up;

    public MobaMedicineItem(GameObject go)
        : base(go, null)
    {
        InitView();
    }
    protected override void InitView()
    {
        go_up = GetGameObject("icon2");
        rt_up = go_up.GetComponent<RectTransform>();

        // The up-arrow bobs ping-pong between y -6 and y 10 around its base position, taking 0.5
        // per leg with ease in and out.
        Vector2 targetPos = new Vector2(49.7f, 2);
        rt_up.anchoredPosition = targetPos + new Vector2(0, -8);
        TweenUIPosition ten = TweenUIPosition.Begin(go_up, 0.5f, targetPos + new Vector2(0, 8));
        ten.method = Tweener.Method.EaseInOut;
        ten.style = Tweener.Style.PingPong;

        icon = GetComponent<Image>("icon");
        yinbi = GetComponent<Image>("yinbi");
        txt_property = GetComponent<Text>("property");
        txt_price = GetComponent<Text>("price");

        UIButton.Get(gameObject)._onClick = OnClick;
    }

    private void OnClick(GameObject go)
    {
        Buy();
    }

    /// <summary>
    /// Does nothing for a hidden row, because Update(null) clears the callback.
    /// </summary>
    public void Buy()
    {
        if (clickCallBack != null)
        {
            clickCallBack();
        }
    }

    public void Update(StallItemSyncObj data, Dictionary<int, MobaEntrancePropertyData> dic = null)
    {
        if (data == null)
        {
            clickCallBack = null;
            if (Active)
            {
                Active = false;
            }
        }
        else
        {
            if (!Active)
            {
                Active = true;
            }
            SetIcon(data.itemid);
            UpdateProperty(data.itemid, dic);
            UpdatePrice(data.price);
            // The closure captures this entry's key and price, so a later Buy requests exactly the
            // item shown, with quantity 1 and the same stall key 3 that GetItems reads.
            clickCallBack = () =>
            {
                ModelManager.Get<StallModel>().ReqBuyStallItem(data.key, 1, 3, data.price);
            };
        }
    }
    private void SetIcon(int id)
    {
        ConfigItemconsume item = ConfigManager.GetConfig<ConfigItemconsume>(id);
        UGUITools.SetImageSprite(icon, item.Icon);
        UGUITools.SetImageSprite(yinbi, "ui/itemicon_yinbi", "");
    }
    private void UpdateProperty(int id, Dictionary<int, MobaEntrancePropertyData> dic)
    {
        ConfigItemconsume item = ConfigManager.GetConfig<ConfigItemconsume>(id);
        if (item == null)
        {
            Log.LogError("ConfigItemconsume表不存在id:" + id + "的数据");
            return;
        }
        // Follows the chain from item to buff id to buff op. A missing link logs an error or
        // returns early, and the previous text stays in place.
        int buffId = StringUtil.GetItemAddBuff(item.UseItemFunc);
        ConfigBuffconfig buff = ConfigManager.GetConfig<ConfigBuffconfig>(buffId);
        if (buff == null)
        {
            Log.LogError("ConfigBuffconfig表不存在id:" + buffId + "的数据");
            return;
        }
        int op = StringUtil.GetMedicineAddBuffOp(buff.EffectCallbackList);
        if (op == 0) {
            return;
        }
        string name = AttriUtil.GetAttriNameByBuffOp(op);
        List<List<int>> list = StringUtil.GetMedicinePropertyList(buff.EffectCallbackList);
        if (list.Count > 0)
        {
            if (list[0].Count >= 4)
            {
                // The range is base minus and plus float: a base of 100 and a float of 20 show
                // "+Name80~120".
                int baseValue = list[0][1];
                int floatValue = list[0][3];
                int min = baseValue - floatValue;
                int max = baseValue + floatValue;
                string value = string.Format("+{0}{1}~{2}", name, min, max);
                txt_property.text = value;
                UIUtil.SetWidth(txt_property.rectTransform, txt_property.preferredWidth);

                // The arrow marks an upgrade. It shows when the role has no buff of this op or its
                // current base is lower than this item's, and it always shows when no dic is
                // given.
                if (dic != null)
                {
                    MobaEntrancePropertyData data = GetBuffPropertyData(dic, op);
                    if (data == null || data.baseValue < baseValue)
                    {
                        if (!go_up.activeSelf)
                        {
                            go_up.SetActive(true);
                        }
                    }
                    else
                    {
                        if (go_up.activeSelf)
                        {
                            go_up.SetActive(false);
                        }
                    }
                }
                else
                {
                    if (!go_up.activeSelf)
                    {
                        go_up.SetActive(true);
                    }
                }
            }
            else
            {
                Log.LogError("ConfigBuffconfig表ID:" + buffId + "的数据 EffectCallbackList 字段数据有误");
            }
        }
        else
        {
            Log.LogError("ConfigBuffconfig表ID:" + buffId + "的数据 EffectCallbackList 字段数据有误");
        }
    }

    /// <summary>
    /// Scans linearly by type; since filterBuffList keys each entry by its own type, this returns
    /// the same entry that a key lookup would.
    /// </summary>
    private MobaEntrancePropertyData GetBuffPropertyData(Dictionary<int, MobaEntrancePropertyData> dic, int op)
    {
        Dictionary<int, MobaEntrancePropertyData>.Enumerator pros = dic.GetEnumerator();
        while (pros.MoveNext())
        {
            KeyValuePair<int, MobaEntrancePropertyData> kv = pros.Current;
            if (kv.Value.type == op)
            {
                return pros.Current.Value;
            }
        }
        return null;
    }

    private void UpdatePrice(int price)
    {
        txt_price.text = price.ToString();
        UIUtil.SetWidth(txt_price.rectTransform, txt_price.preferredWidth);
    }
}
/// <summary>
/// Filled by filterBuffList: type is the buff op, value the summed buff_value and baseValue the
/// first buff's configured base.
/// </summary>
public class MobaEntrancePropertyData
{
    public int type;
    public int value;
    public int baseValue;
    public MobaEntrancePropertyData()
    {
    }
}
public class MobaEntranceBuffAddedProperty : BaseItemView
{
    private Text txt;

    public MobaEntranceBuffAddedProperty(GameObject go)
    : base(go, null)
    {
        InitView();
    }
    protected override void InitView()
    {
        txt = gameObject.GetComponent<Text>();
    }

    /// <summary>
    /// An empty name hides the row.
    /// </summary>
    public void Update(string propertyName, int value)
    {
        if (string.IsNullOrEmpty(propertyName))
        {
            if (Active)
            {
                Active = false;
            }
        }
        else
        {
            if (!Active)
            {
                Active = true;
            }
            // Names of length 2 or 3 get padding so the green bonus value lines up in a column;
            // any other length produces empty text while the row stays visible.
            int len = propertyName.Length;
            string typeWord = "";
            if (len == 2)
            {
                typeWord = string.Format("    {0}             <color=#0d7a0b>+{1}</color>", propertyName, value);
            }
            else if (len == 3)
            {
                typeWord = string.Format("    {0}         <color=#0d7a0b>+{1}</color>", propertyName, value);
            }
            txt.text = typeWord;
        }
    }
}
