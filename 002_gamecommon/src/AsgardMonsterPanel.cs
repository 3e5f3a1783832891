/*
 * Shows the reward list for the current Asgard floor, the count of held keys against the floor's
 * required Point, and three buttons. Init finds the child widgets and adds a horizontal
 * GridScroller; OnShow calls RefreshUI. RefreshUI loads the floor config into _config, sets the
 * reward count on the scroller and updates the key text and button labels. The scroller then calls
 * OnScrollChange for each slot, which reuses one TemplateItemCell per transform and has DoScroll
 * fill it from _config. The two tip buttons move the player to a point with auto-fight paused, and
 * the next button requests the floor reward.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class AsgardMonsterPanel : PanelBase
{

    #region 变量

    private ButtonHelper _button1;
    private ButtonHelper _button2;

    private Text _conditionText;

    private GridScroller _rewardScroller;

    private ButtonHelper _btnEnterNextLevel;

    private Text _btn1Text;

    private Text _btn2Text;

    private Text _nextFloorText;

    /// <summary>
    /// Maps each recycled scroller item transform to its TemplateItemCell. A cell is created once
    /// per transform and afterwards only given new values.
    /// </summary>
    private Dictionary<Transform, TemplateItemCell> _showItemDic;

    /// <summary>
    /// Config row for the model's CurrentFloor. RefreshUI and UpdateKeyNum reload it, and DoScroll
    /// reads it, so it must be set before the scroller asks for any cell.
    /// </summary>
    private ConfigAsgardconfig _config;

    #endregion

    #region 构造方法

    public AsgardMonsterPanel(GameObject go)
        : base(go)
    {
    }
    #endregion

    #region 实现父类的成员和方法

    protected override void Init()
    {
        base.Init();
        _showItemDic = new Dictionary<Transform, TemplateItemCell>();
        _button1 = new ButtonHelper(UnityUtils.Search(_basePanel, new string[] { "btnTip1" }));
        _button1.SetClickEvent(OnBtn1ClickHandler);
        _button2 = new ButtonHelper(UnityUtils.Search(_basePanel, new string[] { "btnTip2" }));
        _button2.SetClickEvent(OnBtn2ClickHandler);
        _btn1Text = UnityUtils.Search<Text>(_basePanel, new string[] { "btnTip1/Text" });
        _btn2Text = UnityUtils.Search<Text>(_basePanel, new string[] { "btnTip2/Text" });
        _conditionText = UnityUtils.Search<Text>(_basePanel, new string[] { "text3" });
        _btnEnterNextLevel = new ButtonHelper(UnityUtils.Search(_basePanel, new string[] { "btnNext" }));
        _btnEnterNextLevel.SetClickEvent(OnBtnEnterNextLevelClickHandler);
        _nextFloorText = UnityUtils.Search<Text>(_basePanel, new string[] { "btnNext/Text" });

        // The scroller starts with zero items. RefreshUI supplies the real count through
        // UpdateItemCount, and OnScrollChange fills each slot as it appears.
        var scrollGo = UnityUtils.Search(_basePanel, new string[] { "rewardScroll" });
        _rewardScroller = scrollGo.AddComponent<GridScroller>();
        _rewardScroller.MoveType = UIPageViewScrollType.Horizontal;
        _rewardScroller._itemPrefab = UnityUtils.SearchIncludeChildren(scrollGo, new string[] { "prefab" });
        _rewardScroller._grid = UnityUtils.Search<RectTransform>(scrollGo, new string[] { "grid" });
        _rewardScroller.Init(OnScrollChange, 0, new Vector2());
    }

    protected override void OnShow()
    {
        base.OnShow();
        RefreshUI();
    }

    public virtual void RefreshUI()
    {
        var model = ModelManager.Get<AsgardModel>();
        if (model == null)
        {
            return;
        }

        _config = ConfigManager.GetConfig<ConfigAsgardconfig>(model.CurrentFloor);
        if (_config == null)
        {
            return;
        }

        // In cross-server play the list depends on the group number for the TianJieFuBen
        // subsystem: 1 selects ItemListInterService and any other value selects
        // ItemList4InterService. DoScroll makes the same choice, so the two must stay in step or
        // the count and the cell contents disagree.
        if (RoleControl.InCrossServer)
        {
            var isLeader = InterServiceModel.GetDailyInterServiceDailyActivityGroupNum((int)ESubSystem.TianJieFuBen);
            var awardItems = StringUtil.FormatStr2Int2D(isLeader == 1 ? _config.ItemListInterService : _config.ItemList4InterService);
            // If the reward string does not parse, the refresh ends here and the key text and
            // button labels keep their old values.
            if (awardItems == null)
            {
                return;
            }
            _rewardScroller.UpdateItemCount(awardItems.Count);
        }
        else
        {
            var awardItems = StringUtil.FormatStr2Int2D(_config.ItemList);
            if (awardItems == null)
            {
                return;
            }
            _rewardScroller.UpdateItemCount(awardItems.Count);
        }

        UpdateKeyNum();
        // The next button is grayed while the held keys are fewer than the floor's Point. For
        // example, 3 keys against Point 5 gives gray = true.
        bool gray = (model.GetAsgardKeyNum() < _config.Point);
        ///gray
        _btnEnterNextLevel.SetGray(gray);
        _btn1Text.text = LanguageManager.GetWord(1000114);
        _btn2Text.text = LanguageManager.GetWord(1000115);
        // The leave label appears only when this floor's ID is at or above the max floor and
        // enough keys are held. In every other case the enter label is shown.
        if (_config.ID >= model.GetMaxFloor() && !gray)//zhi 已经到尽头了
        {
            _nextFloorText.text = LanguageManager.GetWord(1000116);///离开
            return;
        }
        _nextFloorText.text = LanguageManager.GetWord(1000117);///进入下一层
    }

    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            TemplateItemCell item = new TemplateItemCell();
            item.go = trans.gameObject;
            _showItemDic.Add(trans, item);
        }
        DoScroll(trans, index);
    }

    /// <summary>
    /// Updates only the key counter and the next-button state. WndAsgardView calls it on money and
    /// reconnect events while this panel is visible. Like RefreshUI, it reloads _config first.
    /// </summary>
    public void UpdateKeyNum()
    {
        var model = ModelManager.Get<AsgardModel>();
        if (model == null)
        {
            return;
        }

        _config = ConfigManager.GetConfig<ConfigAsgardconfig>(model.CurrentFloor);
        if (_config == null)
        {
            return;
        }

        // The text is a fixed prefix word followed by a format word, filled with the current key
        // count and the required Point.
        _conditionText.text = LanguageManager.GetWord(1000118) + string.Format(LanguageManager.GetWord(320307), model.GetAsgardKeyNum(), _config.Point);
        bool gray = (model.GetAsgardKeyNum() < _config.Point);
        _btnEnterNextLevel.SetGray(gray);
        if (_config.ID >= model.GetMaxFloor() && !gray)//zhi 已经到尽头了
        {
            _nextFloorText.text = LanguageManager.GetWord(1000116);///离开
            return;
        }
        _nextFloorText.text = LanguageManager.GetWord(1000117);///进入下一层
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    private void OnBtn1ClickHandler()
    {
        DoBtn1Click();
    }

    private void OnBtn2ClickHandler()
    {
        DoBtn2Click();
    }

    /// <summary>
    /// Auto-fight is switched off before moving. The callback passed to the model's GotoPoint
    /// switches it back on. This button uses point type 1 and the second button uses 0.
    /// </summary>
    protected virtual void DoBtn1Click()
    {
        ControlManager.Get<RoleControl>().SetAutoFight(0);
        GoToPoint(1, () =>
        {
            ControlManager.Get<RoleControl>().SetAutoFight(1);
        });
    }

    protected virtual void DoBtn2Click()
    {
        ControlManager.Get<RoleControl>().SetAutoFight(0);
        GoToPoint(0, () =>
        {
            ControlManager.Get<RoleControl>().SetAutoFight(1);
        });
    }

    private void GoToPoint(int type, System.Action action)
    {
        var model = ModelManager.Get<AsgardModel>();
        if (model == null)
        {
            return;
        }
        model.GotoPoint(type, action);
    }

    /// <summary>
    /// Parses the same reward string as RefreshUI each time a slot appears. Each entry holds the
    /// item template id at [0] and the count at [1]. A failed parse, an index past the list or a
    /// null entry leaves the cell unchanged.
    /// </summary>
    protected virtual void DoScroll(Transform trans, int index)
    {
        List<List<int>> items = null;

        if (RoleControl.InCrossServer)
        {
            var isLeader = InterServiceModel.GetDailyInterServiceDailyActivityGroupNum((int)ESubSystem.TianJieFuBen);
            items = StringUtil.FormatStr2Int2D(isLeader == 1 ? _config.ItemListInterService : _config.ItemList4InterService);
        }
        else
        {
            items = StringUtil.FormatStr2Int2D(_config.ItemList);
        }

        if (items == null)
        {
            return;
        }
        if (index >= items.Count)
        {
            return;
        }
        var item = items[index];
        if (item == null)
        {
            return;
        }
        // When called from OnScrollChange this lookup always finds the transform, because that
        // method adds it first.
        var cell = _showItemDic[trans];
        cell.templateId = item[0];
        cell.count = item[1];

    }

    /// <summary>
    /// Sends the take-reward request for the model's CurrentFloor and changes nothing in the panel
    /// itself.
    /// </summary>
    protected virtual void DoBtnNextLevelClick()
    {
        var model = ModelManager.Get<AsgardModel>();
        if (model == null)
        {
            return;
        }
        model.RequestTakeRewardAsgard(model.CurrentFloor);
    }

    private void OnBtnEnterNextLevelClickHandler()
    {
        DoBtnNextLevelClick();
    }

    /// <summary>
    /// Releases the three ButtonHelper wrappers after the base disposal.
    /// </summary>
    protected override void OnDispose()
    {
        base.OnDispose();
        _btnEnterNextLevel.Dispose();
        _button1.Dispose();
        _button2.Dispose();
    }

    #endregion
}
