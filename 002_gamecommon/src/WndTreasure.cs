/*
 * Runs the treasure-map reward wheel. Show picks the server's award from the drop list, fills
 * eleven other slots with random display items from the map's drop config, and inserts the award
 * at a random slot among twelve. OnShow binds these entries to TreasureCell instances and starts
 * Update, which steps a highlight frame around twelve background positions; after thirty steps, or
 * at once when the confirm button is pressed, HandlerSlowly lengthens each step and counts down
 * the slots left to the award. When that count reaches zero the frame stops on the award, and
 * after a 1f timer CloseHandler shows the reward tip, may post a chat system message, and hides
 * the window. The step counters are shared fields that OnHide resets.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using ProtoBuf;
using UnityEngine.Events;

public class WndTreasure : WndBase
{
    /// <summary>
    /// Number of wheel slots; also the number of dikuang positions read in InitUI and the size of
    /// the display list once the award is inserted.
    /// </summary>
    private const int TOTAL_ITEM = 12;
    private Button _closeBtn;
    private Image _kuangImg;
    /// <summary>
    /// Local positions of bgGroup/dikuang0 to dikuang11 in index order; the highlight frame moves
    /// to these positions, not to the item cells.
    /// </summary>
    private List<Vector3> _postionList = new List<Vector3>();
    private List<TreasureCell> _cellList = new List<TreasureCell>();
    private GameObject _gridGo;
    private GameObject _itemGo;
    private GameObject _sureBtnGo;
    private GridLayoutGroup _gridLayout;
    /// <summary>
    /// Set by OnShow and cleared when the countdown reaches zero or on hide; Update does nothing
    /// while it is false.
    /// </summary>
    private bool _beginAnimation;
    /// <summary>
    /// After exactly thirty steps starting from index 0, the lit slot is 29 mod 12 = 5, which is
    /// why OnShow measures the first distance from this slot.
    /// </summary>
    private int _fixedPlace = 5;//设置固定停止的位置
    private int slowSpeed =1;
    private string awardTips = "";
    /// <summary>
    /// Slot index 0 to 11 where the award was inserted; the frame must come to rest here.
    /// </summary>
    private int _awardItemplace;
    private List<SDropItemInfo> displayItemInfoList = new List<SDropItemInfo>();
    /// <summary>
    /// Steps still to take before the frame lights _awardItemplace, counted down by HandlerSlowly;
    /// a value of 0 stops the wheel.
    /// </summary>
    private int delat;
    private int speedDelat;//根据决定delt 来设定减速速度
    /// <summary>
    /// Frames between two steps; starts at 5 and grows during the slowdown.
    /// </summary>
    private int speed = 5;
    private int additionalSlowly = 3;//加点减速速度
    private SDropItemInfo _dropItemInfo;
    private TaskModel _taskModel;
    public override void Init()
    {
        base.Init();
        // The list is rebuilt on every Init from constants 5016 to 5020.
        TreasureMapUtil.TreasureMap_ItemID_List = new List<int>();
        TreasureMapUtil.TreasureMap_ItemID_List.Add((int)ConfigManager.GetConfig<ConfigConstconfig>(5016).ConstValue);
        TreasureMapUtil.TreasureMap_ItemID_List.Add((int)ConfigManager.GetConfig<ConfigConstconfig>(5017).ConstValue);
        TreasureMapUtil.TreasureMap_ItemID_List.Add((int)ConfigManager.GetConfig<ConfigConstconfig>(5018).ConstValue);
        TreasureMapUtil.TreasureMap_ItemID_List.Add((int)ConfigManager.GetConfig<ConfigConstconfig>(5019).ConstValue);
        TreasureMapUtil.TreasureMap_ItemID_List.Add((int) ConfigManager.GetConfig<ConfigConstconfig>(5020).ConstValue);
        EventManager.Regist(EventEnum.OnReturnTreasure, OnTreasureReturn);
        _taskModel = ModelManager.Get<TaskModel>();

    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(() => { CloseHandler(); });
        _gridGo = GetGameObject("itemGroup");
        _gridLayout = _gridGo.GetComponent<GridLayoutGroup>();
        _itemGo = GetGameObject("itemGroup/Item");
        _kuangImg = GetComponent<Image>("bgGroup/xuanzhongKuang");
        _sureBtnGo = GetGameObject("sureBtn");
        UIButton.Get(_sureBtnGo)._onClick = SureBtnClikHandler;
        for (int i = 0; i < TOTAL_ITEM; i++)
        {
            var pos = GetComponent<Image>("bgGroup/dikuang" + i).rectTransform.localPosition;
            _postionList.Add(pos);
        }
    }

    void SureBtnClikHandler(GameObject go)
    {
        UGUITools.SetGray(_sureBtnGo,true);
        UIButton.Get(_sureBtnGo).enable = false;
        // Setting fixedCount to 29 makes the next step reach 30, so the slowdown begins on that
        // step instead of after the full thirty.
        fixedCount = 29;
        // posIndex is the next slot to be lit, so the distance is counted from it. When the award
        // is at or behind it, the count wraps: award 3 and posIndex 7 give 12 - 7 + 3 = 8, the
        // frame lights 7, 8, and so on, and ends on 3. An award equal to posIndex gives a full lap
        // of 12.
        if (_awardItemplace > posIndex)
        {
            delat = _awardItemplace - posIndex;
        }
        else
        {
            delat = TOTAL_ITEM - posIndex + _awardItemplace;
        }
        // slowSpeed is 1, so speedDelat is 13 minus the distance; a long remaining distance gives
        // a small per-step increase, which HandlerSlowly clamps to at least 1.
        speedDelat = ((13 - delat) * slowSpeed);

    }
    /// <summary>
    /// 展示藏宝图
    /// </summary>
    public void Show(List<SDropItemInfo> dropInfoList=null)
    {
        displayItemInfoList.Clear();

        // The award defaults to the first entry. With more than one entry, the last entry whose
        // item_id is at least 1000 wins, and if the pick still has item_id 4, the second entry is
        // used instead.
        SDropItemInfo srerverSure = dropInfoList[0];
        if (dropInfoList.Count>1)
        {
            for (int i=0;i<dropInfoList.Count;i++)
            {
                if (dropInfoList[i].item_id>=1000)
                {
                    srerverSure = dropInfoList[i];
                }
            }

            if (srerverSure.item_id==4)
            {
                srerverSure = dropInfoList[1];
            }
        }
        // Kept for CloseHandler, which reads its id and count for the chat message.
        _dropItemInfo = srerverSure;
         var itempTemp = ConfigManager.GetConfig<ConfigItemBase>(srerverSure.item_id);
         if (itempTemp != null)
         {
             // If the item has no config, awardTips keeps its earlier text unless one of the two
             // special ids below replaces it.
             awardTips = SuccessCodeManager.GetSuccessCode(2009, itempTemp.ItemName, srerverSure.item_num);
         }
        // Constants 5015 and 5023 hold item ids that get fixed language words instead of the
        // generic reward text; when 5023 is absent, its id stays 0.
        var congratulationItem = (int) ConfigManager.GetConfig<ConfigConstconfig>(5015).ConstValue;
        var setShieldItempId = ConfigManager.GetConfig<ConfigConstconfig>(5023);
        var shieldItempId = 0;
        if (setShieldItempId !=null)
        {
            shieldItempId = (int) ConfigManager.GetConfig<ConfigConstconfig>(5023).ConstValue;
        }
        if (srerverSure.item_id==congratulationItem)
        {
            awardTips = LanguageManager.GetWord(2013);
        }
        else if(srerverSure.item_id == shieldItempId)
        {
            awardTips = LanguageManager.GetWord(2018);
        }

        // The drop config id comes from constant 5012, or from 5021 when the last used map's
        // template is 9112; any other template, or none, keeps 5012.
        int constValue = 5012;
        if (TreasureMapUtil.lastUseTreasureMapItemInfo !=null)
        {
            if (TreasureMapUtil.lastUseTreasureMapItemInfo.templateId == 9104)//map_id --5012
            {
                constValue = 5012;
            }
            else if (TreasureMapUtil.lastUseTreasureMapItemInfo.templateId == 9112)//super_treasure_map_id
            {
                constValue = 5021;
            }
        }

        var mapIdConst = ConfigManager.GetConfig<ConfigConstconfig>(constValue);
        var mapId = (int) mapIdConst.ConstValue;
        var dropConfig = ConfigManager.GetConfig<ConfigDropitem>(mapId);
        if (dropConfig !=null)
        {
            // Each row of both parsed lists becomes one display entry, with its first value as the
            // item id and its second as the count (see CreateDropItmeInfo).
            List<List<int>> rareList = StringUtil.FormatStr2Int2D(dropConfig.DisplayRareDropList);
            List<List<int>> notRareList = StringUtil.FormatStr2Int2D(dropConfig.DisplayNotRareDropList);
            if (rareList.Count==0||notRareList.Count==0)
            {
                // If either list is empty, Show returns before the award is placed and without
                // making the window visible.
                return;
            }
            var constNum = ConfigManager.GetConfig<ConfigConstconfig>(5011);
            // Constant 5011 is multiplied by the twelve slots and rounded up to get the rare
            // count; eleven slots are filled here and the award takes the twelfth. With a value of
            // 0.25, for example, this gives ceil(3.0) = 3 rare rows and 8 other rows.
            var rareCountFloat = TOTAL_ITEM * (float) constNum.ConstValue; 
            var rareCount = Mathf.CeilToInt(rareCountFloat);
            var notRareCount = 11 - rareCount;
            // notLisyIndex holds rareCount distinct row indices into rareList, and rareRandomIndex
            // holds notRareCount indices into notRareList, so each list needs at least that many
            // rows for RandomUtil to finish.
            var notLisyIndex = RandomUtil(0, rareList.Count, rareCount);
            var rareRandomIndex = RandomUtil(0, notRareList.Count, notRareCount);
            for (int i = 0; i < notLisyIndex.Count; i++)
            {
                var info = CreateDropItmeInfo(rareList[notLisyIndex[i]]);
                displayItemInfoList.Add(info);
            }
            for (int i=0;i<rareRandomIndex.Count;i++)
            {
                var info = CreateDropItmeInfo(notRareList[rareRandomIndex[i]]);
                displayItemInfoList.Add(info);
            }
        }
        // The entries pass through Util.GetRandomList before the award is inserted at a random
        // index from 0 to 11 (Unity's integer Random.Range excludes the maximum), which shifts
        // later entries one place to the right.
        displayItemInfoList = Util.GetRandomList(displayItemInfoList);

        _awardItemplace = Random.Range(0, TOTAL_ITEM);
        displayItemInfoList.Insert(_awardItemplace, srerverSure);
        if (!IsVisible)
        {
            IsVisible = true;
        }
        
    }

    
    private SDropItemInfo CreateDropItmeInfo(List<int> itemInfos)
    {
        var info = new game_common.net_msg.SDropItemInfo();
        info.item_id = itemInfos[0];
        info.item_num = itemInfos[1];
        return info;
    }

    /// <summary>
    /// Draws values in [start, end) and rejects repeats until count distinct ones are collected,
    /// keeping draw order. It finishes only when count is at most end - start, and with a count of
    /// 0 it still returns one value, because the check runs after the first draw.
    /// </summary>
    List<int> RandomUtil(int start, int end, int count)
    {
        // 这里生成不重复的随机数
        List<int> nums = new List<int>();
        do
        {
            int randomNum = Random.Range(start, end);
            if (!nums.Contains(randomNum))
            {
                nums.Add(randomNum);
            }  
        } while (nums.Count < count);

        return nums;
    }
    protected override void OnShow()
    {
        
        base.OnShow();
        // Existing cells are reused and reassigned in order, and missing ones are cloned from the
        // template item; cells beyond the list length keep their earlier content.
        for (int i = 0; i < displayItemInfoList.Count; i++)
        {
            TreasureCell cell;
            if (i >= _cellList.Count)
            {
                cell = CreateCell(displayItemInfoList[i]);
            }
            else
            {
                cell = _cellList[i];
                cell.Info = displayItemInfoList[i];
            }
        }
        // The confirm button is re-enabled for each run, because SureBtnClikHandler and
        // HandlerSlowly gray it out.
        UGUITools.SetGray(_sureBtnGo,false);
        UIButton.Get(_sureBtnGo).enable = true;
        _beginAnimation = true;
        // The first distance is measured from _fixedPlace because thirty unhindered steps end with
        // slot 5 lit. For example, award 8 gives 3, award 2 gives 12 - 5 + 2 = 9, and award 5
        // gives a full lap of 12.
        if (_awardItemplace>_fixedPlace)
        {
            delat = _awardItemplace - _fixedPlace;
        }
        else
        {
            delat = TOTAL_ITEM - _fixedPlace + _awardItemplace;
        }
        speedDelat = ((13 - delat) * slowSpeed);
    }


    private TreasureCell CreateCell(SDropItemInfo dropInfo)
    {
        // Clones the template item under the grid; the new cell is appended, so _cellList order
        // matches display order.
        GameObject go = UGUITools.AddChild(_gridGo,_itemGo);
        var cell = new TreasureCell(go);
        cell.Info = dropInfo;
        _cellList.Add(cell);
        return cell;
    }


    private void CloseHandler()
    {
        // Runs both when the wheel stops and directly from OnTreasureReturn, and shows awardTips
        // as last set by either path.
        QuickTips.ShowMsg(awardTips);
        var itemInfo = ConfigManager.GetConfig<ConfigItemBase>(_dropItemInfo.item_id);
        if (_dropItemInfo !=null&& itemInfo !=null)
        {
            var resp = new ChatResponseInfo();
            var shieldConfig = ConfigManager.GetConfig<ConfigConstconfig>(5023);
            var shieldItemId = shieldConfig != null ? (int)shieldConfig.ConstValue : 0;
            // Only items other than the two special ids from constants 5015 and 5023 produce a
            // chat system message, with the item name and count as parameters; the response is
            // stored in ChatModel's list and also broadcast.
            if (_dropItemInfo.item_id != (int)ConfigManager.GetConfig<ConfigConstconfig>(5015).ConstValue&&_dropItemInfo.item_id!= shieldItemId)
            {
                resp.paramList[0] = itemInfo.ItemName;
                resp.paramList[1] = _dropItemInfo.item_num;
                resp.msgId = 2006;
                resp.messageProtocalType = 1;
                ModelManager.Get<ChatModel>().chatSystemReponseInfoList.Add(resp);
                EventManager.Send(EventEnum.OnPushSystemResponse, resp);
            }
        }
        if (IsVisible)
        {
            IsVisible = false;
        }
        ConfigConstconfig iscommunity = ConfigManager.GetConfig<ConfigConstconfig>(5014);
        if (iscommunity != null)
        {
            List<ItemInfo> itemInfoList = ModelManager.Get<BagModel>().Pack.GetItemInfoListByType(ItemEnum.TreasureMap);
            ItemInfo info = null;
            for (int i = 0; i < itemInfoList.Count; i++)
            {
                var itemInfo1 = itemInfoList[i];
                if (TreasureMapUtil.lastUseTreasureMapItemInfo!= null && itemInfo1.templateId == TreasureMapUtil.lastUseTreasureMapItemInfo.templateId)
                {
                    info = itemInfo1;
                    break;
                }
            }
            if (info != null)
            {
                if (info.templateId == 9104)
                {
                    KeyDataSync onTreasureMapId =
                        CommonDataManager.Get(CommonDataEnum.OnTreasureMapId);
                    int reiceiveMapTimes = onTreasureMapId.int_value;
                }
                else if(info.templateId==9112)
                {
                    KeyDataSync onSuperTreasureMapId =
                        CommonDataManager.Get(CommonDataEnum.OnSuperTreasureMapId);
                    int reiceiveMapTimes = onSuperTreasureMapId.int_value;
                }
            }
        }
        


    }
    protected override void OnHide()
    {
        base.OnHide();
        // Resets every counter the wheel uses, so the next OnShow starts from slot 0 with the base
        // step length of 5 frames, and moves the frame image back to the first position.
        _beginAnimation = false;
        posIndex = 0;
        curFrame = 0;
        fixedCount = 0;
        delat = 0;
        speed = 5;
        speedDelat = slowSpeed;
        firstEnterSlowly = 0;
        _kuangImg.transform.localPosition = _postionList[0];
        EventManager.Send (EventEnum.OnEndTreasureMap);
    }

    int posIndex = 0;
    int curFrame = 0;
    int fixedCount = 0;
    int firstEnterSlowly = 0;
    public override void Update()
    {
        base.Update();
        if (_beginAnimation)
        {
            // curFrame counts frames since the last step; when it reaches a multiple of speed, the
            // frame moves to posIndex, which wraps from 12 to 0 before use.
            curFrame ++;
            if (curFrame % speed == 0)
            {
                if (posIndex >= TOTAL_ITEM)
                {
                    posIndex = 0;
                }
                _kuangImg.transform.localPosition = _postionList[posIndex];
                posIndex++;
                fixedCount++;
                // From the thirtieth step on, every step goes through HandlerSlowly.
                if (fixedCount >= 30)
                {
                    HandlerSlowly();
                }
                curFrame =0;
            }
            
        }
    }
    
    /// <summary>
    /// 减缓停止  设置
    /// </summary>
    void HandlerSlowly()
    {
        // The confirm button is disabled and grayed only on the first slowdown step.
        if (firstEnterSlowly==0)
        {
            UIButton.Get(_sureBtnGo).enable = false;
            UGUITools.SetGray(_sureBtnGo,true);
        }
        // delat is checked before it is decremented, so the wheel stops on the step taken when
        // delat is already 0, and that step lights the award slot. With a distance of 3, for
        // example, steps light 5, 6 and 7 while counting down to 0, and the wheel stops on 8.
        if (delat == 0)
        {
            _beginAnimation = false;
            // The timer callback unregisters itself before closing the window.
            TimerManager.Regist(1f, (index =>
            {
                TimerManager.UnRegist(index);
                CloseHandler();
            }), 1);
        }
        // Each slowdown step adds speedDelat - 3 frames to the step length, with a minimum of 1.
        // With a distance of 3, speedDelat is 10, so each step grows by 7 frames: 5, 12, 19, 26.
        var dertaSpeed = speedDelat - additionalSlowly;
        if (dertaSpeed <=0)
        {
            dertaSpeed = 1;
        }
        speed += dertaSpeed;
        firstEnterSlowly++;
        delat--;
    }
    private void OnTreasureReturn(object obj)
    {
        List<SDropItemInfo> dropInfoList = (List<SDropItemInfo>)obj;
        // An empty list shows a message and nothing else happens.
        if (dropInfoList.Count == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002110));
            return;
        }

        if (dropInfoList.Count > 0)
        {
            WndPrograss wndPrograss = UIManager.Instance.GetWndIntance<WndPrograss>();
            string str = LanguageManager.GetWord(1000383);
            // The progress window runs first; its callback repeats Show's award choice and tip
            // text, then closes the window without spinning the wheel.
            wndPrograss.Show(str, (data =>
            {
                var srerverSure = dropInfoList[0];
                if (dropInfoList.Count > 1)
                {
                    for (int i = 0; i < dropInfoList.Count; i++)
                    {
                        if (dropInfoList[i].item_id >= 1000)
                        {
                            srerverSure = dropInfoList[i];
                        }
                    }

                    if (srerverSure.item_id == 4)
                    {
                        srerverSure = dropInfoList[1];
                    }
                }

                _dropItemInfo =  srerverSure;
                var itempTemp = ConfigManager.GetConfig<ConfigItemBase>(srerverSure.item_id);
                if (itempTemp != null)
                {
                    awardTips = SuccessCodeManager.GetSuccessCode(2009, itempTemp.ItemName, srerverSure.item_num);
                }

                var congratulationItem = (int) ConfigManager.GetConfig<ConfigConstconfig>(5015).ConstValue;
                var setShieldItempId = ConfigManager.GetConfig<ConfigConstconfig>(5023);
                var shieldItempId = 0;
                if (setShieldItempId != null)
                {
                    shieldItempId = (int) ConfigManager.GetConfig<ConfigConstconfig>(5023).ConstValue;
                }

                if (srerverSure.item_id == congratulationItem)
                {
                    awardTips = LanguageManager.GetWord(2013);
                }
                else if (srerverSure.item_id == shieldItempId)
                {
                    awardTips = LanguageManager.GetWord(2018);
                }

                UIManager.Instance.HideWnd<WndPrograss>();
                // For the Task use type, CloseHandler runs only while task 2625 exists and is not
                // finished; otherwise the award tip and chat message are skipped.
                if (GotoDoSomethingUtil.useTreasureType==UseTreasureType.Task)
                {
                    if (_taskModel.taskItemInfoList.tasks.ContainsKey(2625))
                    {
                        var taskInfo = _taskModel.taskItemInfoList.tasks[2625];
                        if (taskInfo !=null&&(!taskInfo.IsFinish))
                        {
                            CloseHandler();
                        }
                    }
                }
                else
                {
                    CloseHandler();
                }
            }), 2f);
        }
    }
    /// <summary>
    /// Takes an item id as an object and acts only when it equals constant 5013. At level 30 or
    /// above, it adds one button whose click requests buying one super treasure map when
    /// TreasureMapItemExchangeCount is at least 1, or else lists the names from ShortItemList in a
    /// message. Below level 30, the empty button list is still passed and the dialog text is set to
    /// word 2009.
    /// </summary>
    void NeedCreateTreasureBtn(object data)
    {
        var talkDataList = new List<TalkData>();
        var needOpenSuperTreasureMapItemId = (int) data;
        var constTreasureMapItemSuperId =ConfigManager.GetConfig<ConfigConstconfig>(5013);
        if (constTreasureMapItemSuperId!=null&&needOpenSuperTreasureMapItemId== (int)constTreasureMapItemSuperId.ConstValue)
        {
            if (RoleControl.MainRole.RoleBaseData.SyncData.player.level>=30)
            {
                var talkData = new TalkData();
                talkData.name = LanguageManager.GetWord(1002248);
                talkData.clickCallBack = () =>
                {
                    int sum = TreasureMapUtil.TreasureMapItemExchangeCount();
                    if (sum >= 1)
                    {
                        ModelManager.Get<TaskModel>().OnMsgRequestBuySuperTreasureMap(1);
                    }
                    else
                    {
                        List<ConfigItemBase> itemList = TreasureMapUtil.ShortItemList();
                        var items = "";
                        for (int i = 0; i < itemList.Count; i++)
                        {
                            items += itemList[i].ItemName + "  ";
                        }
                        QuickTips.ShowMsg(LanguageManager.GetWord(1002249) + items);
                    }
                };
                talkDataList.Add(talkData);  
            }
            UIManager.Instance.GetWndIntance<WndNpcTalk>().AddDynamicBtnInfo(talkDataList);
            if (RoleControl.MainRole.RoleBaseData.SyncData.player.level<30)
            {
                UIManager.Instance.GetWndIntance<WndNpcTalk>().SetDialogText(LanguageManager.GetWord(2009));
            }
        }
    }
}
