/*
 * Runs the window where the player spends bag items to raise one formation's experience. Show sets
 * the formation id, and OnShow then reads that formation, fills the header, lists the usable bag
 * items and draws the progress bar. Icon clicks add an item's experience to a running total and a
 * pending-use table, and minus clicks take it back. The use button sends the pending table to the
 * formation model. Hiding clears the rows, lookups and table and drops the data-change listener.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using System.Collections;
using game_common.net_msg;
using UnityEngine.Events;
using UnityEngine.UI;

public class WndFormationLevUp : WndBase
{
    private Button _closeBtn;
    private int _selectId;
    private FormationData _selectData;
    private FormaitonStruct _selectStruct;
    private Image _selectIcon;
    private Text _selectName;
    private GameObject _itemTempleteGo;
    private GameObject _gridGo;
    private Image _progressImg;
    private Text _progressTxt;
    /// <summary>
    /// Full width of the progress bar, read once in InitUI and scaled by the fill ratio.
    /// </summary>
    private float _progressWidth;
    /// <summary>
    /// Running total: the formation's stored exp plus the experience of every picked unit.
    /// </summary>
    private int _curExp;
    /// <summary>
    /// Rows keyed by the item's templateId as text; click handlers look them up by the clicked
    /// button's name.
    /// </summary>
    private Dictionary<string, FormationLevUpItem> _itemDict = new Dictionary<string, FormationLevUpItem>();
    private List<FormationLevUpItem> _itemList = new List<FormationLevUpItem>();
    /// <summary>
    /// Pending use counts per item id.
    /// </summary>
    private Dictionary<int, FormationAddExpUseItem> _itemUseDict = new Dictionary<int, FormationAddExpUseItem>();
    private Button _useBtn;
    private GameObject _tip2;
    public override void Init()
    {
        base.Init();

    }

    public override void Dispose()
    {
        base.Dispose();
    }

    public void Show(int id)
    {
        _selectId = id;
        IsVisible = true;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(ClosePanel);

        _selectIcon = GetComponent<Image>("SelectItem/icon");
        _selectName = GetComponent<Text>("name");
        _gridGo = GetGameObject("typeScroll/grid");
        _itemTempleteGo = GetGameObject("typeScroll/grid/CommonItemCell");
        _progressImg = GetComponent<Image>("progress/huoliTiao");
        _progressTxt = GetComponent<Text>("progress/huoliText");
        _progressWidth = _progressImg.rectTransform.rect.width;
        _useBtn = GetComponent<Button>("useBtn");
        _useBtn.onClick.AddListener(UseItemBtnFunc);
        _tip2 = GetGameObject("tip2");
    }

    protected override void OnShow()
    {
        base.OnShow();
        _selectData = RoleControl.SelfData.SyncData.player.formation_data;
        // Show must have set _selectId before this runs, and picking starts from the stored
        // experience.
        _selectStruct = _selectData.formationlist.GetValue(_selectId) as FormaitonStruct;
        _curExp = _selectStruct.exp;
        InitSelectItem();
        InitFormationPacketItem();
        UpdateProgress();
        EventManager.Regist(EventEnum.OnFormationDataChange, UpdateView);
    }

    protected override void OnHide()
    {
        base.OnHide();
        _itemList.Clear();
        _itemDict.Clear();
        _itemUseDict.Clear();
        Dispose();
        EventManager.UnRegist(EventEnum.OnFormationDataChange, UpdateView);
    }

    private void UpdateView(object obj)
    {
        InitSelectItem();
        InitFormationPacketItem();
        UpdateProgress();
    }


    private void InitFormationPacketItem()
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            _itemList[i].gameObject.SetActive(false);
        }
        //获取字符串代表的道具
        int level = _selectStruct.level == 0 ? 1 : _selectStruct.level;
        // Config ids are the formation id times 1000 plus the level, with level 0 read as 1, so
        // formation 3 at level 0 uses config 3001. Each UseItems row is read as an item id
        // followed by its experience per unit.
        int id = _selectId * 1000 + level;
        ItemRoom room = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag);
        ConfigFormationattridescconfig template = ConfigManager.GetConfig<ConfigFormationattridescconfig>(id);
        string useItemString = template.UseItems;
        List<List<int>> items = StringUtil.FormatStr2Int2D(useItemString, null, ',');

        // The second tip shows when this level lists no items.
        _tip2.gameObject.SetActive(useItemString == string.Empty);

        // Rows are ordered by experience per unit, highest first.
        items.Sort(((itemA, itemB) => itemB[1].CompareTo(itemA[1])));

        int idx = 0;
        // Only items found in the bag get a row, and idx advances only for them, so the rows fill
        // the pool from the top without gaps.
        for (int i = 0; i < items.Count; i++)
        {
            List<int> curItem = items[i];
            ItemInfo curItemInfo = room.GetItemByItemID((uint)curItem[0]);
            int curExp = curItem[1];

            if (curItemInfo != null)
            {
                CreateFormationLevUpItem(idx, curItemInfo, curExp);
                idx++;
            }
        }
    }

    private void CreateFormationLevUpItem(int idx, ItemInfo info = null, int exp = 0)
    { 
        FormationLevUpItem item;
        // Past the pool's end, a row is cloned from the template and its handlers are bound once;
        // otherwise the pooled row is reused.
        if (idx >= _itemList.Count)
        {
            GameObject go = UGUITools.AddChild(_gridGo, _itemTempleteGo);
            item = new FormationLevUpItem(go);
            item.subBtnClick = SubBtnClickFunc;
            item.iconBtnClick = IconBtnClickFunc;
            _itemList.Add(item);
        }
        else
        {
            item = _itemList[idx];
            item.gameObject.SetActive(info != null);
        }
        if (info != null)
        {
            item.info = info;
            item.exp = exp;
            
            item.gameObject.name = item.info.templateId.ToString();
            if (!_itemDict.ContainsKey(item.gameObject.name))
                _itemDict.Add(item.gameObject.name, item);
            else
                _itemDict[item.gameObject.name] = item;
        }

        //处理非其他等级的升功法的道具
        if (_selectId + 11000 == item.info.templateId)
        {
            item.nameTxt.color = ColorUtil.Colors32[1];
        }
        else
        {
            item.nameTxt.color = ColorUtil.Colors32[8];
        }
    }

    private void SubBtnClickFunc(GameObject go)
    {
        if (_itemDict.ContainsKey(go.name))
        {
            FormationLevUpItem item = _itemDict[go.name];
            if (item.curNum <= 0)
                return;
            item.curNum--;
            // A total already at or below the stored exp is pinned there; otherwise the item's exp
            // is subtracted. The pending table and the bar change only while the result stays at
            // or above the stored value: stored 100, total 180 and item 50 give 130 and record -1.
            _curExp = _curExp <= _selectStruct.exp ? _selectStruct.exp: _curExp - item.exp;

            if(_curExp >= _selectStruct.exp)
            {
                AddUseItemToDict(item.info.templateId, -1);
                UpdateProgress();
            }
        }
        else
        {
            Log.LogError("错误信息 WndFormationLevUp : 行数147,不存在" + go.name);
        }
    }

    private void IconBtnClickFunc(GameObject go)
    {
        if (_itemDict.ContainsKey(go.name))
        {
            FormationLevUpItem item = _itemDict[go.name];

            // The check here stops experience from being added for items the player does not hold.
            if(item.curNum < item.sumNum)
            {
                item.curNum++;
                _curExp += item.exp;
                AddUseItemToDict(item.info.templateId, 1);
                UpdateProgress();
            }
        }
        else
        {
            Log.LogError("错误信息 WndFormationLevUp : 行数156,不存在" + go.name);
        }
    }

    private void UpdateProgress()
    {
        int level = _selectStruct.level == 0 ? 1 : _selectStruct.level;
        int id = _selectId * 1000 + level;
        ConfigFormationattridescconfig template = ConfigManager.GetConfig<ConfigFormationattridescconfig>(id);
        // When no config exists for the current level, the config for id - 1 is used instead.
        template = (template == null) ? ConfigManager.GetConfig<ConfigFormationattridescconfig>(id - 1) : template;

        int nowSumExp = 0;

        // From level 2 up, the previous level's Exp counts as already reached, so the bar shows
        // only progress inside this level: previous Exp 500, total 650 and CurExp 300 draw 150/300
        // at half width.
        if (level > 1)
        {
            ConfigFormationattridescconfig getLastLevConfig = ConfigManager.GetConfig<ConfigFormationattridescconfig>(id - 1);
            nowSumExp = (getLastLevConfig != null) ? getLastLevConfig.Exp : 0;
        }

        SetProgress(_curExp - nowSumExp, template.CurExp);//当前级别的经验 当前等级所需的经验
    }


    private void SetProgress(int current,int sum)
    { 
        // The ratio is capped at 1 while the text keeps the raw value, so an overfilled bar reads
        // 450/300 at full width.
        float per = (float)current / sum;
        if (per >= 1)
        {
            per = 1;
        }
        _progressTxt.text = current.ToString() +'/' + sum.ToString();
        UIUtil.SetWidth(_progressImg.rectTransform, _progressWidth * per);
    }

    private void InitSelectItem()
    {
        ConfigFormationconfig config = ConfigManager.GetConfig<ConfigFormationconfig>(_selectId);
        string iconName = config.Icon;
        string selectName = config.Name;
        LoadAsset("ui/skillicon", iconName, _selectIcon);
        // Level 0 is shown as level 1, matching the config lookups.
        int lv = _selectStruct.level == 0 ? 1 : _selectStruct.level;
        _selectName.text = lv.ToString() + LanguageManager.GetWord(1000285) + selectName;
    }

    private void LoadAsset(string path, string resName, Image img)
    {
        ResourceManager.LoadAsset(path, (UnityEngine.Object o, string p) =>
        {
            Sprite sp = o as Sprite;
            UGUITools.SetSprite(img, sp);
        },
resName);
    }

    private void UseItemBtnFunc()
    {
        FormationModel model = ModelManager.Get<FormationModel>();
        List<FormationAddExpUseItem> items = new List<FormationAddExpUseItem>();
        IDictionaryEnumerator it = _itemUseDict.GetEnumerator();
        while (it.MoveNext())
        {
            FormationAddExpUseItem item = it.Entry.Value as FormationAddExpUseItem;
            items.Add(item);
        }

        // With nothing picked, a tip is shown and no request is sent.
        if(items.Count <= 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000861));
            return;
        }

        //发送请求后将之前标记清零
        _itemUseDict.Clear();
        model.ReqUpgradeFormationExp(_selectId, items);
    }

    private void AddUseItemToDict(int itemId, int num)
    {
        // The first pick of an item creates an entry holding its bag slot, and later picks only
        // adjust num. The write-back keeps the change even if the entry is a struct.
        if (!_itemUseDict.ContainsKey(itemId))
        {
            ItemRoom room = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag);

            FormationAddExpUseItem item = new FormationAddExpUseItem();
            item.item_id = itemId;
            item.num = num;
            item.index = room.GetItemByItemID((uint)itemId).slot;
            _itemUseDict.Add(item.item_id, item);

        }
        else
        {
            FormationAddExpUseItem temp = _itemUseDict[itemId];
            temp.num += num;
            _itemUseDict[itemId] = temp;
        }
    }

    private void ClosePanel()
    {

        UIManager.Instance.HideWnd<WndFormationLevUp>();
    }

}
