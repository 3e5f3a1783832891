/*
 * Shows guild manor reward tiers in a vertically scrolling grid, plus a button that opens a guild
 * battle activity or a rank window. InitView wires the button and the GridScroller. The scroller
 * passes recycled Transforms and row indexes to OnScrollChange, which caches one RewardItem per
 * Transform and binds it to that index of the model's RewardList. While the view is visible it
 * listens for the reward update event and requests reward info. The handler then resets the
 * scroller's item count to the list length. RedPointChecker fetches the model itself when needed,
 * so it can run before InitView.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class DionysiaGuildManorView : DionysiaBaseSubView
{
    DionysiaModel _dionysiaModel;

    private GridScroller _gridScroller;
    private Dictionary<Transform, RewardItem> _showItemDic;
    private ButtonHelper _btnRank;

    public int ID { get; set; }

    public DionysiaGuildManorView(int id, GameObject go) : base(go)
    {
        ID = id;
    }

    protected override void InitView()
    {
        base.InitView();

        _dionysiaModel = ModelManager.Get<DionysiaModel>();

        _btnRank = new ButtonHelper(_gameObject.Search("btnRank"));
        _btnRank.GetEffect();
        // From server open day 3 onward the button opens the guild battle activity. Before that it
        // shows the open-services rank for this activity's RankID. activeInfo is fetched before
        // the branch but is read only in the else branch.
        _btnRank.SetClickEvent(() =>
        {
            var activeInfo = _dionysiaModel.Helper.Get(ID);
            if (GlobalDefine.SeverOpen_day >= 3)
            {
                ModelManager.Get<GuildModel>().ActivityHelper.Do(GuildActivityType.GuildBattle);
            }
            else
            {
                UIManager.Instance.GetWndIntance<WndOpenServicesRank>().Show(activeInfo.Info.RankID);
            }
        });

        _showItemDic = new Dictionary<Transform, RewardItem>();
        GameObject scrollView = _gameObject.Search("ScrollView");
        scrollView.RaycastEnabled();
        _gridScroller = scrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        _gridScroller._grid = scrollView.Search<RectTransform>("grid");
        // No item count is set here. ListenGuildManorRewardUpdate sets it once reward info arrives
        // after the request made in OnVisible.
        _gridScroller.Init(OnScrollChange);
    }

    /// <summary>
    /// The scroller reuses Transforms, so a RewardItem is built only the first time a Transform is
    /// seen. After that it is rebound to the new index. The index must be within RewardList.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            RewardItem item = new RewardItem(trans.gameObject);

            _showItemDic.Add(trans, item);
        }

        var configGuildManor = _dionysiaModel.GuildManorHelper.RewardList[index];
        _showItemDic[trans].SetData(configGuildManor);
    }
    #region 公会庄园

    /// <summary>
    /// 更新按钮名称
    /// </summary>
    void UpdateBtnName()
    {
        // Uses the same day-3 threshold as the click handler, so the label matches what a click
        // will do.
        _btnRank.SetName(GlobalDefine.SeverOpen_day >= 3 ?
                                       LanguageManager.GetWord(1000507) :
                                       LanguageManager.GetWord(1000566));
    }

    /// <summary>
    /// The model may still be null here if InitView has not run, so it is fetched on demand.
    /// </summary>
    public override bool RedPointChecker()
    {
        if (_dionysiaModel == null)
        {
            _dionysiaModel = ModelManager.Get<DionysiaModel>();
        }

        // True while the server time is before this activity's EndTime, or when any manor reward
        // can be claimed. For example, if EndTime has passed but one tier is claimable, it still
        // returns true.
        return (Util.GetServerTime() < _dionysiaModel.Helper.Get(ID).EndTime) || _dionysiaModel.GuildManorHelper.AnyRewardGettable();
    }

    //更新界面展示
    void ListenGuildManorRewardUpdate(object obj)
    {
        // Resizing the scroller makes it call OnScrollChange again for the visible rows, so they
        // pick up the new took and gettable states.
        _gridScroller.UpdateItemCount(_dionysiaModel.GuildManorHelper.RewardList.Count);
    }



    #endregion
    protected override void OnVisible()
    {
        base.OnVisible();

        // The listener is registered before the request is sent, so the response event can reach
        // this view.
        EventManager.Regist(EventEnum.OnDionysiaGuildManroRewardUpdate, ListenGuildManorRewardUpdate);
        _dionysiaModel.ReqGuildManorRewardInfo();
        UpdateBtnName();
    }
    protected override void OnInvisible()
    {
        base.OnInvisible();

        // Pairs with the registration in OnVisible, so a hidden view receives no updates.
        EventManager.UnRegist(EventEnum.OnDionysiaGuildManroRewardUpdate, ListenGuildManorRewardUpdate);
    }

    public override void OnDispose()
    {
        base.OnDispose();

        _btnRank.Dispose();
        // Disposes every cached row, then empties the cache.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }

    /// <summary>
    /// One reward tier row: condition text, a took marker, a get button and up to four reward
    /// icons.
    /// </summary>
    private class RewardItem : BaseItemView, IDisposable
    {
        ConfigOpenserviceland _vo;
        Text _txtDes;

        GameObject _imgNotEnough;
        GameObject _imgTook;
        ButtonHelper _btnGet;

        List<IconHelper> _rewardList;

        public RewardItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();

            _txtDes = bxm.Search<Text>("txtCondition");
            _imgTook = bxm.Search("took");

            _rewardList = new List<IconHelper>(4);
            // Exactly four icon slots are built, found at rewards/item1 through rewards/item4.
            for (int i = 0; i < 4; i++)
            {
                // Copies the loop variable so each click closure keeps its own slot index.
                int index = i;
                var go = bxm.Search($"rewards/item{i + 1}");
                var helper = new IconHelper(go);

                helper.SetClickEvent((GameObject g) =>
                {
                    // Parses the reward string when clicked, from the row's current _vo. A
                    // recycled row therefore shows the tip for its latest data. Element [index][0]
                    // is the item ID.
                    var reward = StringUtil.FormatStr2Int2D(_vo.reward);
                    var id = reward[index][0];
                    ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(id), ItemMenuType.None);
                });

                _rewardList.Add(helper);
            }

            _btnGet = new ButtonHelper(bxm.Search("btnGet"));
            _btnGet.GetEffect();
            // Requests the reward only when data is bound and the tier is gettable. A grayed
            // button still receives clicks, but those clicks do nothing.
            _btnGet.SetClickEvent(() =>
            {
                if (_vo != null)
                {
                    var model = ModelManager.Get<DionysiaModel>();
                    if (model.GuildManorHelper.IsGettable(_vo.ID))
                    {
                        model.ReqTakeGuildManorReward(_vo.ID);
                    }
                }
            });
        }

        public void SetData(ConfigOpenserviceland vo)
        {
            _vo = vo;
            _txtDes.text = vo.Desc;

            var helper = ModelManager.Get<DionysiaModel>().GuildManorHelper;

            // A taken tier shows the marker and hides the button. An untaken tier shows the
            // button, grayed when it cannot be claimed yet.
            _imgTook.SetActive(helper.IsTook(vo.ID));
            _btnGet.SetVisible(!helper.IsTook(vo.ID));
            _btnGet.SetGray(!helper.IsGettable(vo.ID));

            var rewardList = StringUtil.FormatStr2Int2D(vo.reward);
            var rewardCount = rewardList.Count;
            // Slots past the reward count are hidden. For example, with 2 rewards, slots 0 and 1
            // are filled and slots 2 and 3 are hidden. Rewards beyond the fourth have no slot.
            _rewardList.Foreach((v, index) =>
            {
                v.SetVisible(index < rewardCount);
                if (index < rewardCount)
                {
                    var reward = rewardList[index];
                    var itemCfg = ConfigManager.GetConfig<ConfigItemBase>(reward[0]);
                    v.SetIcon(itemCfg.Folder, itemCfg.Icon);
                    v.SetNum(reward[1]);
                    // Element [1] is the amount, shown only when it is above 1.
                    v.SetNumVisible(reward[1] > 1);
                    v.SetQuality(itemCfg.Quality);

                    // Star count comes from ExtendAttrNum for equipment and StarNum for holy
                    // equipment. Any other item gets 0.
                    if (itemCfg is ConfigItemequip)
                    {
                        v.SetStartNum(((ConfigItemequip)itemCfg).ExtendAttrNum);
                    }
                    else if (itemCfg is ConfigItemholyequip)
                    {
                        v.SetStartNum(((ConfigItemholyequip)itemCfg).StarNum);
                    }
                    else
                    {
                        v.SetStartNum(0);
                    }
                }
            });
        }

        public override void Dispose()
        {
            _btnGet.Dispose();
            _rewardList.ForeachDispose();
            _rewardList.Clear();
        }
    }
}
