/*
 * Popup listing the rewards earned on an Asgard floor, which closes itself after a five-second
 * countdown. The floor number arrives through SetParam and is used in the title. OnShow sizes the
 * reward scroller from AsgardModel.RewardList and starts the countdown timer. The close button,
 * the confirm button and the countdown all lead to CloseUI. CloseUI removes the timer, then leaves
 * the dungeon if the current scene is on the max floor, or otherwise asks to enter Asgard.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC;
using game_common.net_msg;

public class WndDungeonRewardPopup : WndBase
{
    #region 变量

    private Button _closeBtn;

    private Text _title;

    private GridScroller _rewardScroller;

    private ButtonHelper _btnSure;

    private Dictionary<Transform, TemplateItemCell> _showItemDic;

    private int _floor;

    /// <summary>
    /// Seconds left before the popup closes itself. It is reset to 5 on each show.
    /// </summary>
    private int _clockCount = 5;

    private int _timerId;

    private Text _btnText;

    #endregion

    #region public方法
    /// <summary>
    /// The first parameter is the floor number shown in the title. If no parameters are given, the
    /// previous _floor is kept.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        if (paramlist != null && paramlist.Length > 0)
        {
            _floor = (int)paramlist[0];
        }
    }

    #endregion

    protected override void InitUI()
    {
        base.InitUI();
        InitView();
    }
    private void InitView()
    {
        _showItemDic = new Dictionary<Transform, TemplateItemCell>();
        _closeBtn = Util.GetComponent<Button>(_go, "CommonCloseBtn");
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);
        _btnSure = new ButtonHelper(UnityUtils.Search(_go, new string[] { "btnSure" }));
        _btnSure.SetClickEvent(OnSureBtnClickHandler);
        _btnText = UnityUtils.Search<Text>(_go, new string[] { "btnSure/Text" });

        _title = UnityUtils.Search<Text>(_go, new string[] { "CommonPopupWnd/titleText" });

        var scrollGo = UnityUtils.Search(_go, new string[] { "rewardScroll" });
        _rewardScroller = scrollGo.AddComponent<GridScroller>();
        _rewardScroller.MoveType = UIPageViewScrollType.Horizontal;
        _rewardScroller._itemPrefab = UnityUtils.SearchIncludeChildren(scrollGo, new string[] { "prefab" });
        _rewardScroller._grid = UnityUtils.Search<RectTransform>(scrollGo, new string[] { "grid" });
        _rewardScroller.Init(OnScrollChange, 0, new Vector2());

    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
    }

    protected override void OnShow()
    {
        base.OnShow();
        _title.text = string.Format(LanguageManager.GetWord(1000119), _floor);
        var model = ModelManager.Get<AsgardModel>();
        if (model == null)
        {
            return;
        }
        _rewardScroller.UpdateItemCount(model.RewardList.Count);

        _clockCount = 5;
        // Each second the count is shown and then decremented. Starting at 5, the ticks show 5, 4,
        // 3, 2, 1, and the fifth tick closes the popup. If the button text is null, the popup
        // closes at once.
        _timerId = TimerManager.Regist(1, (time) =>
        {
            if (_btnText == null)
            {
                CloseUI();
                return;
            }

            _btnText.text = string.Format(LanguageManager.GetWord(1000120),_clockCount);
            _clockCount--;
            if (_clockCount <= 0)
            {
                CloseUI();
            }
        }, true, 5);
    }

    /// <summary>
    /// Fills a slot from the model's RewardList using itemid and num. Slots past the end of the
    /// list are left unchanged.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            TemplateItemCell item = new TemplateItemCell();
            item.go = trans.gameObject;
            _showItemDic.Add(trans, item);
        }

        var model = ModelManager.Get<AsgardModel>();
        if (model == null)
        {
            return;
        }
        if (index >= model.RewardList.Count)
        {
            return;
        }
        var reward = model.RewardList[index];

        var cell = _showItemDic[trans];
        cell.templateId = reward.itemid;
        cell.count = reward.num;

    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    private void OnCloseBtnClickHandler()
    {
        CloseUI();
    }

    private void OnSureBtnClickHandler()
    {
        CloseUI();
    }

    /// <summary>
    /// Every close path ends here. It hides the window, removes the timer and zeroes the count.
    /// Then, if the scene's floor equals the max floor, it requests leaving the dungeon; otherwise
    /// it requests entering Asgard.
    /// </summary>
    private void CloseUI()
    {

        UIManager.Instance.HideWnd<WndDungeonRewardPopup>();
        TimerManager.RemoveTimer(_timerId);
        _clockCount = 0;

        var model = ModelManager.Get<AsgardModel>();
        if (model != null)
        {
            var floor = model.GetMaxFloor();
            if (floor == model.GetFloorByMapId(SceneControl.CurScene.SceneId))
            {
                model.RequestLeaveDungeon();
            }
            else
            {
                model.RequestEnterAsgard();
            }

        }
    }

    public override void Dispose()
    {
        base.Dispose();
        _btnSure.Dispose();
    }

}
