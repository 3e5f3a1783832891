/*
 * Level-up reward tab. On activation it sends two RewardModel requests, and the list is built only
 * when RushLevelRewardUpdate arrives. Refresh makes one RushLevelData per ConfigLevelreward, with
 * state and count taken from RewardModel. Entries in state 2 go to the end of the list, and config
 * order is kept within each group.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ViewRushLevel : ToggleView
{
    private GameObject _content;
    private GameObject _scrollRoot;
    private GameObject _itemTemplateGo;
    private UIScrollView _scrollView;
    private UIButton _btn;

    protected override void InitView()
    {
        base.InitView();
        _content = GetGameObject("content");
        _scrollRoot = GetGameObject("content/scrollView");
        _itemTemplateGo = GetGameObject("content/scrollView/item");
        _scrollView = new UIScrollView(_scrollRoot, _itemTemplateGo, typeof(RushLevelItem).Name, 775, 420);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
    }

    void AddListener()
    {
        EventManager.Regist(EventEnum.RushLevelRewardUpdate, RushLevelRewardUpdate);
    }

    void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.RushLevelRewardUpdate, RushLevelRewardUpdate);
    }

    protected override void OnActive()
    {
        AddListener();
        // The listener is registered before these requests so the update they trigger is handled.
        ModelManager.Get<RewardModel>().MsgLevelUpRewardRequest();
        ModelManager.Get<RewardModel>().MsgRequestLevelUpReward();
    }

    protected override void OnDeactive()
    {
        RemoveListener();
    }

    public override void OnDispose()
    {
        _scrollView.Dispose();
    }

    void RushLevelRewardUpdate(object obj)
    {
        // Ignores updates that arrive once the view's object is gone.
        if(_gameObject==null)
        {
            return;
        }
        Refresh();
    }

    void Refresh()
    {
        var list = ConfigManager.GetConfigs<ConfigLevelreward>();
        List<object> objs = new List<object>();
        List<object> rewardObjList = new List<object>();
        for (int i = 0; i < list.Count; i++)
        {
            var cfg = list[i] as ConfigLevelreward;
            var data = new RushLevelData();
            data.id = cfg.ID;
            data.state = ModelManager.Get<RewardModel>().GetRushLevelState(cfg.ID);
            data.count = ModelManager.Get<RewardModel>().GetRushLevelCount(cfg.ID);
            data.config = cfg;
            // Moves state 2 entries to the end; for example, states 2, 0, 1, 2 for ids A, B, C, D
            // give the order B, C, A, D.
            if (data.state == 2)
            {
                rewardObjList.Add(data);
            }
            else
            {
                objs.Add(data);
            }            
        }
        objs.AddRange(rewardObjList);
        _scrollView.SetDatas(objs);
    }
}
/// <summary>
/// Row data passed to the level-up scroll view; config keeps the source config entry.
/// </summary>
public class RushLevelData
{
    public int id;
    public int state;
    public int count;

    public ConfigLevelreward config;
    public RushLevelData()
    {
        id = 0;
        state = 0;
        count = 0;
    }
}
