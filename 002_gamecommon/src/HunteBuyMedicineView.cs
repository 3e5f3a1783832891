/*
 * Shows a medicine stall panel. It reads the stall listing stored under key 3 in StallModel, picks
 * at most one offer per medicine big type for the tier chosen by the toggles, and draws them in a
 * growing pool of MobaMedicineItem cells. Next to them it shows the player's silver and the
 * attribute bonuses that medicine buffs currently give. OnVisible registers event and buff
 * callbacks, resets the toggles, and calls Open to request or draw data. It also starts a timer
 * that keeps the refresh button's cost icon in step with the model's countdown. Server replies
 * come back through the stall events into UpdateItems, while money and buff changes redraw only
 * their own parts.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class HunteBuyMedicineView:BaseSubView
{
    private StallModel model;

    /// <summary>
    /// Medicine big-type config ids. Their order here is the order in which the chosen offers
    /// appear in the grid.
    /// </summary>
    private static List<int> MedicineBigType = new List<int>() {494021, 491021, 495021, 493023, 492021, 493021, 492023};

    /// <summary>
    /// Buff attribute ops that count as medicine bonuses. filterBuffList keeps only these ops, and
    /// UpdateAddedProperty lists them in this order.
    /// </summary>
    private static List<int> AttriType = new List<int>() {1105,
        1107, 1110, 1111,
        1315,
        1317,
        1106, 1108, 
        1115,1114,1104
    };

    /// <summary>
    /// Tier picked by the three toggles; it decides which position of each sorted big-type list
    /// GetItems takes.
    /// </summary>
    private MobaMedicineType CurType = MobaMedicineType.HIGH;
    private GameObject temp_goodItem;
    private GameObject grid_goodItem;
    private GameObject temp_property;
    private GameObject grid_property;
    private GameObject refresh_money;

    private RectTransform rt_grid_goodItem;
    private RectTransform rt_grid_property;
    private RectTransform rt_refresh_word;

    /// <summary>
    /// Cell wrappers for the goods grid. Index 0 wraps the template object itself, and later
    /// entries are appended as UpdateItems creates more grid children, so the list only grows.
    /// </summary>
    private List<MobaMedicineItem> itemList;
    /// <summary>
    /// Same growing-pool scheme as itemList, used for the bonus text rows.
    /// </summary>
    private List<MobaEntranceBuffAddedProperty> propertyList;

    private Toggle tgl_btn1;
    private Toggle tgl_btn2;
    private Toggle tgl_btn3;
    private Text title;
    private Text money;
    private Text tip;
    private Image jinbi1;
    private Image jinbi2;
    /// <summary>
    /// Remembers whether the refresh cost icon is shown, so the timer callback changes the layout
    /// only when the countdown crosses zero rather than on every firing.
    /// </summary>
    private bool hasShowGold;
    /// <summary>
    /// Timer handle; -1 means no timer is registered.
    /// </summary>
    private int _timerId = -1;

    public HunteBuyMedicineView(GameObject go):base(go)
    {
        
    }

    /// <summary>
    /// Caches the model, wires the toggles and buttons, and finds every widget by path under the
    /// Buy node; OnVisible and the handlers use these fields without null checks.
    /// </summary>
    protected override void InitView()
    {
        model = ModelManager.Get<StallModel>();

        tgl_btn1 = GetComponent<Toggle>("Buy/ToggleGroup/Toggle1");
        tgl_btn2 = GetComponent<Toggle>("Buy/ToggleGroup/Toggle2");
        tgl_btn3 = GetComponent<Toggle>("Buy/ToggleGroup/Toggle3");
        tgl_btn1.onValueChanged.AddListener(ClickTgl1);
        tgl_btn2.onValueChanged.AddListener(ClickTgl2);
        tgl_btn3.onValueChanged.AddListener(ClickTgl3);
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

        // The template cell is itself the first visible cell, not a hidden prototype.
        itemList.Add(new MobaMedicineItem(temp_goodItem));


        temp_property = GetGameObject("Buy/words/property/grid/txt");
        grid_property = GetGameObject("Buy/words/property/grid");

        refresh_money = GetGameObject("Buy/Refresh/gold");

        rt_grid_property = grid_property.GetComponent<RectTransform>();
        rt_refresh_word = GetGameObject("Buy/Refresh/Text").GetComponent<RectTransform>();

        propertyList = new List<MobaEntranceBuffAddedProperty>();
        propertyList.Add(new MobaEntranceBuffAddedProperty(temp_property));
    }

    /// <summary>
    /// Only sets the visibility flag; the parameterless Open below is what loads data.
    /// </summary>
    public void Open(bool isOpen)
    {
        isActive = isOpen;
    }

    //点击立刻开始
    private void ClickEnter(GameObject go)
    {
        ViewManager.Get<WndMobaEntrance>().IsVisible = false;
        ModelManager.Get<MobaModel>().ReqEnterMobaMap();
    }

    //购买全部
    private void ClickBuyAll(GameObject go)
    {
        // Goes over every pooled cell and buys only from those reporting Active; each purchase is
        // issued by the cell itself.
        for (int i = 0, len = itemList.Count; i < len; i++)
        {
            //只买符合条件的item
            if (itemList[i].Active)
            {
                itemList[i].Buy();
            }
        }
    }

    private void ClickTips(GameObject go)
    {
        WndTip tip = ViewManager.Get<WndTip>();
        tip.Show(LanguageManager.GetWord(807));
    }

    //点击刷新
    private void ClickRefresh(GameObject go)
    {
        //刷新商品
        if (model.leftRefreshSecs <= 0)
        {
            // When the countdown has run out, the refresh is requested with 0 as the first
            // argument and no prompt; otherwise a paid refresh with 1 as the first argument goes
            // through a confirmation dialog.
            model.ReqStallRefresh(0, 3);
        }
        else
        {
            // Const config 9003 gives the refresh cost: ConstValue is the item id and ConstValueEx
            // the amount. The prompt text is the amount followed by the item name, so an amount of
            // 2 gives "2" and then the name.
            ConfigConstconfig cfg= ConfigManager.GetConfig<ConfigConstconfig>(9003);
            string name = cfg.ConstValueEx + ConfigManager.GetConfig<ConfigItemBase>((int) cfg.ConstValue).ItemName;
            ViewManager.Get<WndAlert>().Show(LanguageManager.GetWord(16019, name), LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041), null, delegate(object obj)
            {
                // The bag count is checked only after the player confirms. If they hold fewer than
                // ConstValueEx of the cost item, a toast names the item and no request is sent.
                if (BagModel.NumOwn((int) cfg.ConstValue, true,0) < cfg.ConstValueEx)
                {
                    QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigItemBase>((int) cfg.ConstValue).ItemName + LanguageManager.GetWord(1000152));//{0}不足
                }
                else
                {
                    //只刷新药物
                    model.ReqStallRefresh(1, 3);
                }
            });
        }
    }

    protected override void OnVisible()
    {
        // Callbacks are registered before Open, so replies to any requests Open sends are not
        // missed.
        RegistEvent();
        // Forcing toggle 1 on selects the high tier. If CurType was another tier, its handler
        // redraws before Open; if it was already HIGH, the handler does nothing and Open does the
        // drawing.
        tgl_btn1.isOn = true;
        tgl_btn2.isOn = false;
        tgl_btn3.isOn = false;
        Open();
        CheckUpdateRefreshBtn();
        // IniTimer removes any earlier timer first, so showing the panel again does not stack
        // timers.
        IniTimer();
        UGUITools.SetImageSprite(jinbi1, "ui/itemicon_yinbi");//储备币
        UGUITools.SetImageSprite(jinbi2, "ui/itemicon_jinbi");//金币
    }

    private void IniTimer()
    {
        DelTimer();
        _timerId = TimerManager.Regist(1, delegate(int id)
        {
            CheckUpdateRefreshBtn();
        },int.MaxValue);
    }

    private void CheckUpdateRefreshBtn()//检查是否需要刷新
    {
        // While a countdown runs, the cost icon is shown and the refresh label moves to x 44 to
        // make room for it; once the countdown reaches zero, the icon is hidden and the label
        // returns to x 0.
        if (model.leftRefreshSecs > 0)
        {
            if (!hasShowGold)
            {
                hasShowGold = true;
                if (!refresh_money.activeSelf)
                {
                    refresh_money.SetActive(true);
                }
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
    /// <summary>
    /// 请求商店数据
    /// </summary>
    private void Open()
    {
        // Every pooled cell and row is blanked first, so data from a previous showing is not
        // visible while requests are pending.
        for (int i = 0, len = itemList.Count; i < len; i++)
        {
            itemList[i].Update(null, null);
        }

        for (int i = 0, len = propertyList.Count ; i < len; i++)
        {
            propertyList[i].Update("", 0);
        }


        // There are three cases. With no listing cached for key 3, the list and remaining time are
        // requested and drawing waits for the stall events. With a cached listing whose countdown
        // has expired, a free refresh is requested. Otherwise the cached listing is drawn at once.
        if (!model.allStallItemMap.ContainsKey(3))
        {
            model.ReqStallList(3);
            model.ReqStallRemainTime();
        }
        else
        {
            if (model.leftRefreshSecs <= 0)
            {
                model.ReqStallRefresh(0, 3);
            }
            else
            {
                UpdateItems();
            }
        }

        // Bonuses and money do not depend on the stall data, so they are drawn in every case.
        UpdateAddedProperty();

        UpdateMoney();
    }

    protected override void OnInvisible()
    {
        UnRegistEvent();
    }

    /// <summary>
    /// Must stay paired with UnRegistEvent. The buff callbacks are attached only when SelfData
    /// exists at show time, and they are detached under the same check.
    /// </summary>
    private void RegistEvent()
    {
        EventManager.Regist(EventEnum.OnStallSellItemsUpdate, UpdateView);
        EventManager.Regist(EventEnum.OnStallSellItemsRefresh, UpdateView);
        EventManager.Regist(EventEnum.MoneyUpdate, MoneyUpdate);
        if (RoleControl.SelfData != null)
        {
            RoleControl.SelfData.SyncData.sync_buff_data.buffs.AddOnAddCallBack(OnSelfBuffUpdate);
            RoleControl.SelfData.SyncData.sync_buff_data.buffs.AddOnDelCallBack(OnSelfBuffUpdate);
            RoleControl.SelfData.SyncData.sync_buff_data.buffs.AddOnUpdateCallBack(OnSelfBuffUpdate);
        }
    }

    private void UnRegistEvent()
    {
        EventManager.UnRegist(EventEnum.OnStallSellItemsUpdate, UpdateView);
        EventManager.UnRegist(EventEnum.OnStallSellItemsRefresh, UpdateView);
        EventManager.UnRegist(EventEnum.MoneyUpdate, MoneyUpdate);
        if (RoleControl.SelfData != null)
        {
            RoleControl.SelfData.SyncData.sync_buff_data.buffs.RemoveOnAddCallBack(OnSelfBuffUpdate);
            RoleControl.SelfData.SyncData.sync_buff_data.buffs.RemoveOnDelCallBack(OnSelfBuffUpdate);
            RoleControl.SelfData.SyncData.sync_buff_data.buffs.RemoveOnUpdateCallBack(OnSelfBuffUpdate);
        }
    }

    /// <summary>
    /// Any add, delete or update of the player's buffs rebuilds the whole bonus list; key and value
    /// are ignored.
    /// </summary>
    private void OnSelfBuffUpdate(object key, object value)
    {
        UpdateAddedProperty();
    }


    //面板刷新回调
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
        int silver = BagModel.NumOwn(MoneyType.SILVER, true,0);
        money.text = silver.ToString();
        // The text box is resized to its preferred width so it fits the number just drawn.
        UIUtil.SetWidth(money.rectTransform,money.preferredWidth);
    }

    private void UpdateAddedProperty()
    {
        // While there is no main role, nothing is touched and the rows keep what they showed.
        if (RoleControl.MainRole != null)
        {
            Dictionary<int, MobaEntrancePropertyData> dic = filterBuffList();

            // With no medicine bonuses, all rows are blanked and the tip text is shown in their
            // place.
            if (dic.Count <= 0)
            {
                for (int i = 0, len = propertyList.Count; i < len; i++)
                {
                    propertyList[i].Update("", 0);
                }
                tip.gameObject.SetActive(true);
                return;
            }
            else
            {
                tip.gameObject.SetActive(false);
            }


            // Grid children are made available for dic.Count rows, and any objects the call
            // returns are wrapped and appended to the pool.
            List<GameObject> lst = UGUITools.CheckCreateItems(dic.Count, grid_property, temp_property);
            if (lst.Count > 0)
            {
                for (int i = 0,len=lst.Count; i < len; i++)
                {
                    propertyList.Add(new MobaEntranceBuffAddedProperty(lst[i]));
                }
            }

            // index walks AttriType in order, and each filled row advances it to the next op
            // present in dic, so rows follow AttriType order. With ops 1110 and 1106 present, row
            // 0 gets 1110 (position 2) and row 1 gets 1106 (position 6).
            int index = -1;
            for (int i = 0,len=propertyList.Count; i < len; i++)
            {
                
                // Rows past dic.Count are blanked.
                if (i < dic.Count)
                {
                    index++;

                    if (index >= AttriType.Count)
                    {
                        break;
                    }

                    int key = AttriType[index];

                    while (!dic.ContainsKey(key))
                    {
                        index++;

                        if (index >= AttriType.Count)
                        {
                            break;
                        }

                        key = AttriType[index];
                    }

                    // This check covers the case where the walk ran past the end of AttriType
                    // without finding a key.
                    if (dic.ContainsKey(key))
                    {
                        MobaEntrancePropertyData data = dic[key];

                        string text = AttriUtil.GetAttriNameByBuffOp(data.type);

                        propertyList[i].Update(text, data.value);
                    }
                }
                else
                {
                    propertyList[i].Update("", 0);
                }
            }

            // Each row is 40 units tall, so two bonuses give a grid height of 80.
            UIUtil.SetHeight(rt_grid_property, 40*dic.Count);

        }
    }

    /// <summary>
    /// Groups the main role's buffs by attribute op, keeping only ops listed in AttriType. Values
    /// of buffs that share an op are summed, so buffs with buff_value 30 and 20 on op 1105 give one
    /// entry with value 50.
    /// </summary>
    private Dictionary<int, MobaEntrancePropertyData> filterBuffList()
    {
        Dictionary<int, MobaEntrancePropertyData> dic = new Dictionary<int, MobaEntrancePropertyData>();
        //遍历当前的buff列表,然后看哪些是药物相关的buff,需要的时候解析那个buff
        var enumerator = RoleControl.MainRole.GetBuffEnumerator();

        while (enumerator.MoveNext())
        {
            BuffSync buff = enumerator.Current.Value;
            ConfigBuffconfig config = ConfigManager.GetConfig<ConfigBuffconfig>(buff.buff_id);

            if (config != null)
            {
                // An op of 0 means the buff's effect callbacks carry no medicine attribute op.
                int op = StringUtil.GetMedicineAddBuffOp(config.EffectCallbackList);
                if (op != 0 && AttriType.Contains(op))
                {
                    //药物增加的buff
                    List<List<int>> list = StringUtil.GetMedicinePropertyList(config.EffectCallbackList);
                    int basevalue = 0;

                    // baseValue is the second number of the first effect entry, taken only when
                    // that entry holds at least four numbers. It is fixed by the first buff seen
                    // for the op; later buffs only add to value.
                    if (list.Count > 0 && list[0].Count >= 4)
                    {
                        basevalue = list[0][1];
                    }

                    MobaEntrancePropertyData monsterdata = null;
                    if (!dic.TryGetValue(op, out monsterdata))
                    {
                        monsterdata = new MobaEntrancePropertyData();
                        monsterdata.type = op;
                        monsterdata.baseValue = basevalue;
                        dic.Add(op, monsterdata);
                    }

                    monsterdata.value += buff.buff_value;
                }
            }
        }

        return dic;
    }

    /// <summary>
    /// onValueChanged fires both for the toggle turned on and for the one turned off. Only the one
    /// turned on acts, and it redraws only when the tier actually changes.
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

        // GetItems returns null when no listing is cached and an empty list when nothing fits the
        // tier; in both cases every cell is blanked.
        List<StallItemSyncObj> lst = GetItems(CurType);

        if (lst == null || lst.Count <= 0)
        {
            for (int i = 0, len = itemList.Count; i < len; i++)
            {
                itemList[i].Update(null, null);
            }

            return;
        }

        // The current medicine bonuses are handed to each cell along with its offer.
        Dictionary<int, MobaEntrancePropertyData> dic = filterBuffList();

        // The pool is grown to cover lst.Count cells; cells past lst.Count are cleared with nulls.
        List<GameObject> create = UGUITools.CheckCreateItems(lst.Count, grid_goodItem, temp_goodItem);

        if (create.Count > 0)
        {
            for (int i = 0, len = create.Count; i < len; i++)
            {
                itemList.Add(new MobaMedicineItem(create[i]));
            }
        }

        for (int i = 0, len = itemList.Count; i < len; i++)
        {
            if (i < lst.Count)
            {
                itemList[i].Update(lst[i], dic);
            }
            else
            {
                itemList[i].Update(null, null);

            }

        }
    }

    private List<StallItemSyncObj> GetItems(MobaMedicineType type)
    {
        // Builds one list per big type from every page of the key-3 listing, then takes at most
        // one offer per type for the requested tier.
        List<StallItemSyncObj> lstTarget = new List<StallItemSyncObj>();

        Dictionary<int, List<StallItemSyncObj>> dic = new Dictionary<int, List<StallItemSyncObj>>();

        if (!model.allStallItemMap.ContainsKey(3))
        {
            return null;
        }

        StallSubTypeItemsData data = model.allStallItemMap[3];
        var enumerator = data.pageItems.GetEnumerator();

        //遍历 每页数据
        while (enumerator.MoveNext())
        {
            List<StallItemSyncObj> lst = enumerator.Current.Value;
            //遍历 每个item数据
            for (int i = 0, len = lst.Count; i < len; i++)
            {
                //数量大于0
                if (lst[i].num > 0)// 售出之后商店里面的item可能会没了
                {
                    int medicineType = 0;
                    //遍历 bigType列表
                    for (int j = 0,len2= MedicineBigType.Count; j < len2; j++)
                    {
                        // Each offer with stock is checked against every big type's ItemList, so
                        // an item found in two types lands in both lists; the list key is the
                        // config's ID.
                        ConfigBigtypeitem bigTypeitem = ConfigManager.GetConfig<ConfigBigtypeitem>(MedicineBigType[j]);
                        medicineType = bigTypeitem.ID;
                        //这个大类有对应的itemId
                        if (bigTypeitem.ItemList.Contains(lst[i].itemid))
                        {
                            if (!dic.ContainsKey(medicineType))
                            {
                                dic.Add(medicineType, new List<StallItemSyncObj>());
                            }                         
                            dic[medicineType].Add(lst[i]);
                        }
                    }
                }
            }
        }

        //遍历 大类列表,取出每种大类中我们需要的数据
        for (int i = 0,len= MedicineBigType.Count; i < len; i++)
        {
            // Each type's list is sorted best first (see Sort), and one position is taken
            // according to the tier.
            if (dic.ContainsKey(MedicineBigType[i]))
            {
                List<StallItemSyncObj> lst = dic[MedicineBigType[i]];
                int count = lst.Count;
                if (count > 0)//可能存在数量为0的情况
                {
                    lst.Sort(Sort);
                    // With more than 10 offers, HIGH takes 0, NORMAL takes RoundToInt(count*0.2)
                    // and LOW takes RoundToInt(count*0.8): 15 offers give 0, 3 and 12, and 11 give
                    // 0, 2 and 9. With 10 or fewer, NORMAL takes 2 only if there are more than 2,
                    // and LOW takes 8 only if there are more than 8, so 6 offers give nothing for
                    // LOW.
                    if (count > 10)
                    {
                        int index = -1;
                        if (type == MobaMedicineType.HIGH)
                        {
                            index = 0;
                        }
                        else if (type == MobaMedicineType.NORMAL)
                        {
                            index = Mathf.RoundToInt(count*0.2f);
                        }
                        else if (type == MobaMedicineType.LOW)
                        {
                            index = Mathf.RoundToInt(count * 0.8f);
                        }

                        if (index != -1)
                        {
                            lstTarget.Add(lst[index]);
                        }
                    }
                    else
                    {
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
                            lstTarget.Add(lst[index]);
                        }
                    }
                }
            }
        }
        //遍历取出每种大类中我们需要的数据  end
        return lstTarget;
    }

    //根据药物的等级和价格两项排序
    private int Sort(StallItemSyncObj a, StallItemSyncObj b)
    {
        // Higher consume Level comes first, and within a level the lower price comes first. Level
        // 3 at 100 precedes level 2 at 50, and level 3 at 80 precedes level 3 at 100.
        ConfigItemconsume cfgA = ConfigManager.GetConfig<ConfigItemconsume>(a.itemid);
        ConfigItemconsume cfgB = ConfigManager.GetConfig<ConfigItemconsume>(b.itemid);

        if (cfgA.Level != cfgB.Level)
        {
            return cfgB.Level.CompareTo(cfgA.Level);
        }
        else
        {
            return a.price.CompareTo(b.price);
        }
    }
}
