/*
 * Single-challenge window: lists every level from ConfigSinglechallengelevel as a
 * SingleChallengeItem, keeps one item selected and shows its rewards in a horizontal GridScroller.
 * OnShow builds or reuses the items, selects the first on first show, asks the server for
 * challenge info and fills the description, player combat and sweep label; UpdateView later
 * applies the server's remaining times and boss name and icon. The remaining count in
 * _challengeCount is shared by the sweep button and the VIP buy response. The fight button checks
 * scene transfer first; the sweep button checks the player's combat against a level-based
 * requirement scaled by the level's HardNum.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using UnityEngine.UI;

public class WndSingleChallenge : WndBase
{
    VIPModel _vipModel;
    private Text _title;
    private Text _name;
    private Text _desc;
    private Text _myFight;
    private Image _icon;
    private Text _txtClear;
    private Button _btnClear;

    #region out box

    private Text _challengeCountTxt;
    /// <summary>
    /// Local copy of the remaining challenge times: set from server info and raised by one on each
    /// VIP purchase response.
    /// </summary>
    private int _challengeCount;

    #endregion


    #region box

    private GameObject _grid;
    private GameObject _item;

    private List<SingleChallengeItem> _cacheList = new List<SingleChallengeItem>();

    #endregion

    #region scroll

    private ConfigSinglechallenge _currentConfig;

    private SingleChallengeItem _selectItem;
    private GridScroller _rewardScroller;
    /// <summary>
    /// Maps each scroller row Transform to its TemplateItemCell, so rows recycled by the scroller
    /// reuse their cell object.
    /// </summary>
    Dictionary<Transform, TemplateItemCell> _showItems;

    #endregion

    /// <summary>
    /// Releases what the window holds: the close handler, the boss icon reference and each cached
    /// item's own cleanup, in that order before the base dispose.
    /// </summary>
    public override void Dispose()
    {
        UIButton.Get(GetGameObject("closeBtn"))._onClick = null;

        ResourceManager.RemoveRef("ui/bossicon", true);

        for (var i = 0; i < _cacheList.Count; i++)
        {
            _cacheList[i].OnDispose();
        }
        _cacheList.Clear();

        _showItems.Clear();
        
        base.Dispose();
    }

    public override void Init()
    {
        base.Init();

        _vipModel = ModelManager.Get<VIPModel>();
    }

    public void UpdateView(game_common.net_msg.MsgSingleChallengeInfo msg)
    {
        // Server info arriving while the window is hidden is dropped; the next show requests it
        // again.
        if (!IsVisible) return;

        _challengeCountTxt.text = msg.times.ToString();
        _challengeCount = msg.times;

        var raidConfig = ConfigManager.GetConfig<ConfigSinglechallenge>(msg.type);

        if (raidConfig != null)
        {
            _name.text = raidConfig.Name;
            // The boss icon loads asynchronously from the bossicon bundle by the config's Icon
            // name and is applied when the load completes.
            ResourceManager.LoadAsset("ui/bossicon", (obj, path) => 
            {
                UGUITools.SetSprite(_icon, obj as Sprite);
            }, raidConfig.Icon);
        }
    }

    protected override void InitUI()
    {
        base.InitUI();

        _title = this.GetComponent<Text>("title");
        _name = this.GetComponent<Text>("name");
        _icon = this.GetComponent<Image>("pet/icon");
        _desc = this.GetComponent<Text>("desc2");
        _myFight = this.GetComponent<Text>("myPower");



        _grid = GetGameObject("scroll/grid");
        _item = GetGameObject("scroll/grid/item");
        _challengeCountTxt = this.GetComponent<Text>("count");

        // Must exist before the scroller is initialized, because the scroller calls
        // OnRewardScrollChanged for its rows.
        _showItems = new Dictionary<Transform, TemplateItemCell>();

        GameObject sGo = _go.Search("itemScroll");
        _rewardScroller = sGo.AddComponent<GridScroller>();
        _rewardScroller.MoveType = UIPageViewScrollType.Horizontal;
        _rewardScroller._itemPrefab = sGo.SearchIncludeChildren("CommonItemCell");
        _rewardScroller._grid = sGo.Search<RectTransform>("grid");

        // The scroller starts with no rows; SetUpAwardItems later sets the row count.
        _rewardScroller.Init(OnRewardScrollChanged, 0, default(Vector2));

        GetGameObject("closeBtn").SetActive(false);

        GameObject add = GetGameObject("imgAdd");
        UIButton.Get(add)._onClick = AddTimesBtnClickHandler;

        UIButton.Get(GetGameObject("sureBtn"))._onClick = SureBtnClicked;

        _btnClear = this.GetComponent<Button>("clearBtn");
        _btnClear.onClick.AddListener(OnClickClear);

        _txtClear = _btnClear.Search<Text>("Text");
    }


    protected override void OnShow()
    {
        base.OnShow();

        // One item per level config row, in config order. Items are created only when the cache is
        // shorter than the config list, and existing ones are refilled with SetInfo on each show.
        List<ConfigBase> raidCfg = ConfigManager.GetConfigs<ConfigSinglechallengelevel>();
        for (int i = 0; i < raidCfg.Count; i++)
        {
            ConfigSinglechallengelevel itemCfg = raidCfg[i] as ConfigSinglechallengelevel;

            SingleChallengeItem item;
            GameObject go;
            if (i >= _cacheList.Count)
            {
                go = UGUITools.AddChild(_grid, _item);
                item = new SingleChallengeItem(go);
                item.ClickItemCallBack = ClickItemCallBack;
                _cacheList.Add(item);
            }
            else
            {
                item = _cacheList[i];
            }

            item.SetInfo(itemCfg);
        }

        // Only on the first show does the first level get selected; later shows keep the earlier
        // selection.
        if (_selectItem == null)
        {
            ClickItemCallBack(_cacheList[0]);
            SetUpAwardItems();
        }

        UIButton.Get(GetGameObject("closeBtn"))._onClick = OnClosePanel;
        
        // The reply reaches UpdateView, which fills the remaining times and the boss display.
        ModelManager.Get<SingleChallengeModel>().MsgReqSingleChallengeInfo();
        
        _desc.text = ConfigManager.GetConfig<ConfigDungeoncopy>(61).description;
        _myFight.text = string.Format(LanguageManager.GetWord(250002), ModelManager.Get<RoleModel>().SelfScenePlayer.player.combat);

        ConfigCleardungeon config = ConfigManager.GetConfig<ConfigCleardungeon>(17);

        string tex = "";
        // The sweep label switches to the first text once the player's level reaches FreeCleanOut
        // in sweep config 17, otherwise the second text is used.
        if (RoleControl.SelfData._level >= config.FreeCleanOut) tex = "免费扫荡"; else tex = "扫荡";
        _txtClear.text = tex;

        EventManager.Regist(EventEnum.OnBuyVipPrivligeRespose, OnBuyVipPrivligeRespose);
        EventManager.Regist(EventEnum.RaidInfoUpdate, OnRaidInfoUpdate);

        ResourceManager.AddRef("ui/bossicon", false);
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();

        // Takes the copy window's sorting order, so this window draws at the same layer.
        sortingOrder = ViewManager.Get<WndCopy>().sortingOrder;
    }

    protected override void OnHide()
    {
        EventManager.UnRegist(EventEnum.OnBuyVipPrivligeRespose, OnBuyVipPrivligeRespose);
        EventManager.UnRegist(EventEnum.RaidInfoUpdate, OnRaidInfoUpdate);

        base.OnHide();
    }

    #region 

    private void AddTimesBtnClickHandler(GameObject go)
    {
        var cfg = _vipModel.GetVipBuyTimesCfg(61);
        UIManager.Instance.GetWndIntance<WndVipBuyActiveCount>().Show(cfg);
    }

    private void OnBuyVipPrivligeRespose(object obj)
    {
        ConfigVipbuytimes vipBuyTimesCfg = _vipModel.GetVipBuyTimesCfg(61);
        int times = _vipModel.GetVipPrivilegesTimesByType(vipBuyTimesCfg.ID);
        // Each purchase response adds one time locally without waiting for new server info.
        _challengeCount++;
        _challengeCountTxt.text = _challengeCount.ToString();
        
    }

    private void OnRaidInfoUpdate(object obj)
    {
        _btnClear.SetGray(ModelManager.Get<DungeonModel>().IsDungeonCopyCanClear(DungeonType.SingleChallenge));
         
    }

    /// <summary>
    /// Only one selection marker is active: the previous item's marker is turned off before the new
    /// one is turned on, then the reward list is rebuilt.
    /// </summary>
    private void ClickItemCallBack(SingleChallengeItem item)
    {
        if (_selectItem != null)
        {
            _selectItem.selectGo.SetActive(false);
        }
        _selectItem = item;
        _selectItem.selectGo.SetActive(true);
       
        SetUpAwardItems();
    }

    private void SetUpAwardItems()
    {
        if (_selectItem == null) return;

        string itemIdList = _selectItem.itemConfig.ItemList;

        List<List<int>> list = ModelManager.Get<SingleChallengeModel>().GetRewardByLevel(itemIdList);
        // Only the row count is passed; the scroller then fills each visible row through
        // OnRewardScrollChanged.
        _rewardScroller.UpdateItemCount(list.Count, false, false);
    }
    private void OnRewardScrollChanged(Transform trans, int index)
    {
        if (!_showItems.ContainsKey(trans))
        {
            TemplateItemCell item = new TemplateItemCell();
            item.go = trans.gameObject;
            _showItems.Add(trans, item);
        }

        // The reward list is parsed again for each row from the selected item's ItemList. A null
        // list or an index past its end leaves the row's cell unchanged.
        string itemIdList = _selectItem.itemConfig.ItemList;

        List<List<int>> list = ModelManager.Get<SingleChallengeModel>().GetRewardByLevel(itemIdList);
        if (list == null) return;

        if (index >= list.Count) return;

        TemplateItemCell curCell = _showItems[trans];
        curCell.templateId = list[index][0];
        curCell.count = list[index][1];
    }

    #endregion

    private void SureBtnClicked(GameObject go)
    {
        // The transfer check comes first, so without it no fight request is sent even with a
        // selection.
        if (!SceneControl.CanTransfer())
        {
            QuickTips.ShowErrorMsg(1018);
            return;
        }

        if (_selectItem == null)
        {
            return;
        }

        var cfg = _selectItem.itemConfig;
        ModelManager.Get<SingleChallengeModel>().MsgSingleChallengeFight(cfg.ID);
        
    }

    private void OnClickClear()
    {
        if (_selectItem == null)
        {
            return;
        }

        int combat = ModelManager.Get<RoleModel>().SelfScenePlayer.player.combat;
        int level = ModelManager.Get<RoleModel>().SelfScenePlayer.player.level;

        // Required combat is 23·level² − 3000·level + 192000, scaled by HardNum. At level 50 this
        // is 57500 − 150000 + 192000 = 99500; with HardNum 2 it becomes 199000, and the comparison
        // uses the value truncated to int.
        double needFight = 23 * Math.Pow(level, 2) - 3000 * level + 192000;
        needFight *= _selectItem.itemConfig.HardNum;

        if (combat < (int)needFight)
        {
            QuickTips.ShowErrorMsg(660001);
            return;
        }

        // The sweep uses every remaining time at once, passing _challengeCount; with zero left
        // only a message is shown.
        if (_challengeCount > 0)
        {
            ModelManager.Get<DungeonModel>().SendToClearHandle(DungeonType.SingleChallenge, _selectItem.itemConfig.ID, 0, _challengeCount);
        }
        else
        {
            QuickTips.ShowMsg(428);
        }
    }

    private void OnClosePanel(GameObject go)
    {
        IsVisible = false;
    }
}

/// <summary>
/// One level row in the challenge list. It holds the level config, shows the level label and the
/// required combat on both its normal and selected texts, and passes clicks to the window through
/// ClickItemCallBack.
/// </summary>
public class SingleChallengeItem
{
    public Action<SingleChallengeItem> ClickItemCallBack;
    public ConfigSinglechallengelevel itemConfig;
    public GameObject selectGo;

    private GameObject _go;
    private Image _image;
    private Text _name;
    private Text _textFight;
    private Text _textFight1;
    private int _level;

    private const string _path = "ui/singlechallenge";

    public SingleChallengeItem(GameObject go)
    {
        _go = go;
        _image = UGUITools.GetComponent<Image>(_go, "image");
        _name = UGUITools.GetComponent<Text>(_go, "name");
        _textFight = UGUITools.GetComponent<Text>(_image.gameObject, "Text");
        selectGo = UGUITools.Find(_go, "selectGo");
        _textFight1 = UGUITools.GetComponent<Text>(selectGo, "Text");
    }

    public void OnDispose()
    {
        UIButton.Get(_go)._onClick = null;

        ResourceManager.RemoveRef(_path, true);
    }
        
    /// <summary>
    /// The level label and the value stored in _level both come from the config ID; the click
    /// listener is set again on each SetInfo call.
    /// </summary>
    public void SetInfo(ConfigSinglechallengelevel config )
    {
        _level = config.ID;
        _name.text = LanguageManager.GetWord(1001986) + _level;
        itemConfig = config;

        UIEventListener.Get(_go)._onClick = OnEnterCopyBtnClicked;

        UpdateNeedFight();
    }

    private void UpdateNeedFight()
    {
        int level = ModelManager.Get<RoleModel>().SelfScenePlayer.player.level;
        // Same requirement formula as the window's sweep check, so the shown number matches the
        // value that check compares against.
        double needFight = 23 * Math.Pow(level, 2) - 3000 * level + 192000;
        needFight *= itemConfig.HardNum;

        _textFight.text = string.Format(LanguageManager.GetWord(661001), (int)needFight);
        _textFight1.text = string.Format(LanguageManager.GetWord(661001), (int)needFight);
    }

    /// <summary>
    /// Without a callback set the click is ignored; the window sets it when it creates the item.
    /// </summary>
    private void OnEnterCopyBtnClicked(GameObject go)
    {
        if (ClickItemCallBack != null)
        {
            ClickItemCallBack(this);
        }
    }
}
