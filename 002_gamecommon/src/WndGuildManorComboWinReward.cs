/*
 * Lists the temple combo-win rewards in a vertical GridScroller that recycles row objects.
 * UpdateRewards, called on show, loads the reward configs and sets the row count. The scroller
 * then calls OnScrollChange for each row and index. That method reuses one RewardItem per row
 * transform and binds the config whose wintime equals index + 1. Each row shows its win threshold,
 * a "took" marker once the current combo count has reached it, and up to four item icons.
 * _panelList is never filled here, so the show, hide and dispose fan-outs do nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class WndGuildManorComboWinReward : WndBase {

    private List<PanelBase> _panelList;
    private GuildManorModel _guildManorModel;
    private Text _txtInfo;
    List<ConfigGuildlandmorewinreward> _dataList;
    GridScroller _gridScroller;
    private Dictionary<Transform, RewardItem> _showItemDic;

    public override void Init() {
        base.Init();
        _panelList = new List<PanelBase>();
        _guildManorModel = ModelManager.Get<GuildManorModel>();
    }

    protected override void InitUI() {
        base.InitUI();
        _go.RaycastEnabled("bg/mask");
        GameObject closeObj = _go.SearchIncludeChildren("CommonCloseBtn");
        closeObj.RaycastEnabled();
        // The close button only hides the window; it is not disposed.
        UIUtil.SetClickFunc(closeObj, go => {
            IsVisible = false;
        });
        _txtInfo = _go.Search<Text>("info");
        _showItemDic = new Dictionary<Transform, RewardItem>();
        GameObject sv = _go.Search("ScrollView");

        sv.RaycastEnabled();
        _gridScroller = sv.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = sv.SearchIncludeChildren("item");
        _gridScroller._grid = sv.Search<RectTransform>("grid");
        // The scroller starts with zero items; UpdateRewards sets the real count.
        _gridScroller.Init(OnScrollChange, 0, Vector2.zero);
    }

    void OnScrollChange(Transform trans, int index) {
        // Rows are recycled, so a RewardItem is built once per row transform and rebound on each
        // scroll.
        if (!_showItemDic.ContainsKey(trans)) {
            var item = new RewardItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        var script = _showItemDic[trans];
        // Rows are matched by wintime, not by list position. Row index 2 binds the config with
        // wintime 3, so the configs need wintime values 1 through Count.
        script.SetData(_dataList.First(v => v.wintime == index + 1));
    }

    void UpdateRewards() {

        _dataList = _guildManorModel.TempleHelper.GetTempleSpecialRewards();
        _gridScroller.UpdateItemCount(_dataList.Count ,false,false);
        // Text 240302 is a format string that receives the current combo-win count.
        _txtInfo.text = string.Format(LanguageManager.GetWord(240302),_guildManorModel.TempleHelper.ComboWinTimes);
    }


    protected override void RegistEvents() {
    }



    protected override void OnShow() {
        base.OnShow();

        _panelList.Foreach(panel => {
            panel.OnViewShow();
        });

        UpdateRewards();
    }

    protected override void OnHide() {
        base.OnHide();
        _panelList.Foreach(panel => {
            panel.OnViewHide();
        });
    }

    public override void Dispose() {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
    }

    private class RewardItem : BaseItemView, IDisposable {
        private Text _txtComboWin, _txtTook;
        private List<IconHelper> _rewardList; 
        public RewardItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect) {
            InitView();
        }
        protected override void InitView() {
            base.InitView();
            _txtComboWin = _go.Search<Text>("comboWin");
            _txtTook = _go.Search<Text>("took");

            _rewardList = new List<IconHelper>();
            // Every row has exactly four reward slots, named "rewards/item1" through
            // "rewards/item4".
            for (int i = 0; i < 4; i++) {
                GameObject item = _go.Search("rewards/item"+(i+1));
                IconHelper helper = new IconHelper(item, true);
                _rewardList.Add(helper);
            }

        }


        public void SetData(ConfigGuildlandmorewinreward config) {
            _txtComboWin.text = config.wintime.ToString();
            // The took marker shows once the combo count reaches the threshold. For example, 5
            // wins with a wintime of 3 shows it; 2 wins does not.
            _txtTook.SetActive(ModelManager.Get<GuildManorModel>().TempleHelper.ComboWinTimes >= config.wintime);

            // The reward string is parsed into item ids. Slots past the id count are hidden, and
            // ids beyond the fourth are not shown.
            List<int> rewardList = StringUtil.FormatStr2IntList(config.reward);
            int rewardCount = rewardList.Count;
            _rewardList.Foreach((v, index) => {
                v.SetVisible(index < rewardCount);
                if (index < rewardCount) {
                    int itemId = rewardList[index];
                    ConfigItemBase itemConfig = ConfigManager.GetConfig<ConfigItemBase>(itemId);
                    // With no Folder, the icon name is passed as the first argument and an empty
                    // string as the second.
                    if (string.IsNullOrEmpty(itemConfig.Folder)) {
                        v.SetIcon(itemConfig.Icon, "", false, null);
                    } else {
                        v.SetIcon(itemConfig.Folder, itemConfig.Icon, false, null);
                    }
                    v.SetQuality(itemConfig.Quality);
                    // The star count comes from ExtendAttrNum for equipment or StarNum for holy
                    // equipment; every other item type shows 0.
                    if (itemConfig is ConfigItemequip) {
                        v.SetStartNum((itemConfig as ConfigItemequip).ExtendAttrNum);
                    } else if (itemConfig is ConfigItemholyequip) {
                        v.SetStartNum((itemConfig as ConfigItemholyequip).StarNum);
                    } else {
                        v.SetStartNum(0);
                    }

                    // The click handler captures this binding's rewardList and index. When a
                    // recycled row is rebound, its new handler points at the new item.
                    v.SetClickEvent(go=> {
                        ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(rewardList[index]), ItemMenuType.None, TipCloseOptions.Out);
                    });
                }
            });
 
        }

        /// <summary>
        /// Each of the four slot IconHelpers is disposed, then the list is emptied.
        /// </summary>
        public override void Dispose() {
            _rewardList.ForeachDispose();
            _rewardList.Clear();
        }
    }
}
