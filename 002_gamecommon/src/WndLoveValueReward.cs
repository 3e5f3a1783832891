/*
 * A marriage reward list. WndLoveValueReward splits the reward configs into unclaimed and claimed,
 * using MarryMainModel.GiftList. It feeds them to a vertical GridScroller, which calls back per
 * visible row. Each row is a LoveValueItem that shows the marriage-days and intimacy progress, a
 * horizontal strip of reward items, and a claim button or a claimed mark. The list refreshes on
 * show and whenever a reward is claimed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class WndLoveValueReward : WndBase
{
    GridScroller _rewardScroller;

    Dictionary<Transform, LoveValueItem> _showItems;
    List<ConfigMarryreward> _rewardList;

    Text _tipText;

	protected override void InitUI()
    {
        base.InitUI();

        _showItems = new Dictionary<Transform, LoveValueItem>();
        _rewardList = new List<ConfigMarryreward>();

        GameObject scroll = UnityUtils.Search(_go, "scroll");
        _rewardScroller = scroll.AddComponent<GridScroller>();
        _rewardScroller.MoveType = UIPageViewScrollType.Vertical;
        _rewardScroller._itemPrefab = UnityUtils.SearchIncludeChildren( scroll, "LoveValueItem");
        _rewardScroller._grid = UnityUtils.Search<RectTransform>(scroll, "grid");
        // The scroller starts with zero items; Refresh sets the real count.
        _rewardScroller.Init(OnRewardScrollChanged, 0, Vector2.zero);

        _tipText = UnityUtils.Search<Text>(_go, "BtnDesc/textDesc");
        _tipText.text = LanguageManager.GetWord(530093);

        Button btnClose = UnityUtils.Search<Button>(_go, "CommonPopupWnd/CommonCloseBtn");
        btnClose.onClick.AddListener(() =>
        {
            IsVisible = false;
        });
    }

    private void OnRewardScrollChanged(Transform trans, int index)
    {
        LoveValueItem loveValueItem;
        // The scroller reuses row transforms, so one LoveValueItem is created for each transform
        // and kept in _showItems for later rows.
        if (!_showItems.ContainsKey(trans))
        {
            loveValueItem = new LoveValueItem(trans.gameObject);
            _showItems.Add(trans, loveValueItem);
        }

        if (index >= _rewardList.Count)
        {
            return;
        }

        LoveValueItem item = _showItems[trans];
        item.SetData(_rewardList[index]);
    }

    public void Refresh()
    {
        _rewardList.Clear();

        List<ConfigBase> configlist = ConfigManager.GetConfigs<ConfigMarryreward>();
        if (configlist == null)
        {
            return;
        }
        

        // Claimed rewards are collected apart and appended, so unclaimed ones come first and each
        // group keeps its config order. For example, configs A, B, C with B claimed give A, C, B.
        List<ConfigMarryreward> hasGetReward = new List<ConfigMarryreward>();

        MarryMainModel marryMianMod = ModelManager.Get<MarryMainModel>();
        for (int i = 0; i < configlist.Count; i++)
        {
            if (marryMianMod.GiftList.Contains(configlist[i].ID))
            {
                hasGetReward.Add(configlist[i] as ConfigMarryreward);
            }
            else
            {
                _rewardList.Add(configlist[i] as ConfigMarryreward);
            }
        }

        _rewardList.AddRange(hasGetReward);

        // The count is the full config count, which matches _rewardList because every config is
        // added to one of the two groups.
        _rewardScroller.UpdateItemCount(configlist.Count, false, false);
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        RegistEvent(EventEnum.OnGetMarryReward, OnGetMarryRewardHandler);
    }

    private void OnGetMarryRewardHandler(object obj)
    {
        Refresh();
    }

    protected override void OnShow()
    {
        base.OnShow();

        Refresh();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}

/// <summary>
/// One reward row. SetData stores the config and shows progress against its marriage-days and
/// intimacy targets. It also sizes the inner item strip, which OnRewardScrollChanged fills by
/// reparsing Config.Reward.
/// </summary>
public class LoveValueItem : BaseItemView
{
    public ConfigMarryreward Config { get; private set; }

    Text _text1;
    Text _text2;
    GridScroller _rewardScroller;

    ButtonHelper _btnGet;
    GameObject _got;

    Dictionary<Transform, TemplateItemCell> _showItems;

    public LoveValueItem(GameObject go) : base(go, null)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();

        _showItems = new Dictionary<Transform, TemplateItemCell>();
        _text1 = UnityUtils.Search<Text>(gameObject, "text1");
        _text2 = UnityUtils.Search<Text>(gameObject, "text2");
        _got = UnityUtils.Search(gameObject, "got");
        _got.SetActive(true);

        _btnGet = new ButtonHelper( UnityUtils.Search(gameObject, "btnGet") );
        _btnGet.SetClickEvent(OnButtonGetClickHander);

        GameObject itemScroll = UnityUtils.Search(gameObject, "itemScroll");
        _rewardScroller = itemScroll.AddComponent<GridScroller>();
        _rewardScroller.MoveType = UIPageViewScrollType.Horizontal;
        _rewardScroller._itemPrefab = UnityUtils.SearchIncludeChildren(itemScroll, "CommonItemCell");
        _rewardScroller._grid = UnityUtils.Search<RectTransform>(itemScroll, "grid");
        _rewardScroller.Init(OnRewardScrollChanged, 0, Vector2.zero);
    }

    void OnRewardScrollChanged(Transform trans, int index)
    {
        TemplateItemCell cell;
        // Item cells are cached per reused transform, as in the outer list.
        if (!_showItems.ContainsKey(trans))
        {
            cell = new TemplateItemCell();
            cell.go = trans.gameObject;
            _showItems.Add(trans, cell);
        }

        // The reward string is parsed into rows of [templateId, count, bindFlag]. A third value of
        // 1 shows the bind mark.
        List<List<int>> reward = StringUtil.FormatStr2Int2D(Config.Reward, null, ',');

        // Rows beyond the parsed rewards are skipped.
        if (index >= reward.Count)
        {
            return;
        }

        TemplateItemCell item = _showItems[trans];
        item.templateId = reward[index][0];
        item.count = reward[index][1];
        item.SetBindVisible(reward[index][2] == 1);
    }

    public void SetData(ConfigMarryreward cfg)
    {
        if (cfg == null)
        {
            return;
        }

        Config = cfg;


        MarryMainModel marryMianMod = ModelManager.Get<MarryMainModel>();
        if (marryMianMod == null)
        {
            return;
        }

        bool hasGet = marryMianMod.GiftList.Contains(cfg.ID);

        // 是否全部满足领取条件
        bool canGet = false;

        if (hasGet)
        {
            // A claimed reward shows each target as met, target over target, without reading live
            // progress.
            _text1.text = string.Format( "<color=#9d6242>结婚时间满:</color><color=#63899d>{0}/{1}天</color>", cfg.MarryDays, cfg.MarryDays );
            _text2.text = string.Format("<color=#9d6242>亲密度达到:</color><color=#63899d>{0}/{1}</color>", cfg.Intimacy, cfg.Intimacy);
        }
        else
        {
            int marryLen = 0;
            int marryDays;
            if (marryMianMod.marryMainData != null)
            {
                // The days since the wedding start at 0 when there is no marriage data.
                marryLen = Util.GetServerTime() - (int)marryMianMod.marryMainData.marry_time;
            }
            // Partial days round up. For example, 90000 seconds / 86400 = 1.04, which becomes 2
            // days.
            marryDays = (int)Math.Ceiling( marryLen / 86400.0 );

            // A value below its target is drawn in a different colour from the met case.
            if (marryDays < cfg.MarryDays)
            {
                _text1.text = string.Format("<color=#9d6242>结婚时间满:</color><color=#d35050>{0}</color><color=#63899d>/{1}天</color>", marryDays, cfg.MarryDays);
            }
            else
            {
                _text1.text = string.Format("<color=#9d6242>结婚时间满:</color><color=#63899d>{0}/{1}天</color>", marryDays, cfg.MarryDays);
            }

            int intimacy = ModelManager.Get<LoveModel>().LoverIntimacy;
            if (intimacy < cfg.Intimacy)
            {
                _text2.text = string.Format("<color=#9d6242>亲密度达到:</color><color=#d35050>{0}</color><color=#63899d>/{1}</color>", intimacy, cfg.Intimacy);
            }
            else
            {
                _text2.text = string.Format("<color=#9d6242>亲密度达到:</color><color=#63899d>{0}/{1}</color>", intimacy, cfg.Intimacy);
            }


            // The reward can be claimed only when both the intimacy target and the days target are
            // met.
            canGet = intimacy >= cfg.Intimacy && marryDays >= cfg.MarryDays;
        }


        List<List<int>> reward = StringUtil.FormatStr2Int2D( cfg.Reward, null, ',');

        _rewardScroller.UpdateItemCount(reward.Count, false, false);

        if (hasGet)
        {
            _got.SetActive(true);
            _btnGet.BasePanel.SetActive(false);
            
        }
        else
        {
            _got.SetActive(false);
            _btnGet.BasePanel.SetActive(true);
            // An unclaimed row always shows the button, greyed out until canGet is true.
            _btnGet.SetGray(!canGet, true);
        }
        
    }

    void OnButtonGetClickHander()
    {
        // Only the request is sent here; the row updates when OnGetMarryReward makes the window
        // call Refresh.
        ModelManager.Get<MarryMainModel>().RequestTakeMarryGift(Config.ID);
    }

    public override void Dispose()
    {
        base.Dispose();
        // The claim button helper is disposed of after the base view is disposed.
        _btnGet.Dispose();
    }
}
