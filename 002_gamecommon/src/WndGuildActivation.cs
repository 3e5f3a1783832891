/*
 * Window showing guild activity rewards and a top-five weekly activity ranking. OnShow closes the
 * window at once when the player is not in a guild. Otherwise it subscribes UpdateRewardItem to
 * OnGuildActRewardUpdate, requests reward data and draws both lists from what the model holds.
 * Each list is rebuilt by destroying its old rows and cloning its hidden template through
 * CreateItem. OnHide unsubscribes the handler and disposes the window, pairing with the
 * subscription in OnShow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using BRIBETEC;
using BRIBETEC.Base.Utils;

public class WndGuildActivation : WndBase
{
    private BRIBETEC.UI.ButtonHelper _closeBtn;
    private BRIBETEC.UI.ButtonHelper _buttonGo;
    private GameObject _rewardGridGo;
    private GameObject _rankGridGo;
    private GameObject _rewardItem;
    private GameObject _rankItem;

    private readonly List<GuildActivationItem> _rewardItemList = new List<GuildActivationItem>();
    private readonly List<GuildActivationRankitem> _rankItemList = new List<GuildActivationRankitem>();

    private GuildModel _model;

    #region 覆盖
    protected override void InitUI()
    {
        base.InitUI();

        _go.RaycastEnabled("bg", "mask");

        _closeBtn = new BRIBETEC.UI.ButtonHelper(_go.Search("CommonPopupWnd2/CommonCloseBtn"));
        _closeBtn.SetClickEvent(OnCloseBtnClick);

		_rewardGridGo = GetGameObject("rewarGrid");
		_rankGridGo = GetGameObject("rankGrid");
		_rankItem = GetGameObject("rankGrid/item");
		_rewardItem = GetGameObject("rewarGrid/item");
        _buttonGo = new BRIBETEC.UI.ButtonHelper(GetGameObject("Button"));
        _buttonGo.GetEffect()._onClick = OnBtnClick;

        _rankItem.gameObject.SetActive(false);
        _rewardItem.gameObject.SetActive(false);

        _model = ModelManager.Get<GuildModel>();
    }

    /// <summary>
    /// Clones itemGo under girdGo, creates T with Activator, attaches the clone and activates it. T
    /// needs a public parameterless constructor, or CreateInstance throws.
    /// </summary>
    private T CreateItem<T>(GameObject girdGo, GameObject itemGo) where T : BaseSubView
    {
        GameObject go = UGUITools.AddChild(girdGo, itemGo);
        T pGuildActivationItem = (T)Activator.CreateInstance(typeof(T));
        pGuildActivationItem.gameObject = go;
        pGuildActivationItem.isActive = true;

        return pGuildActivationItem;
    }

    protected override void OnShow()
    {
        base.OnShow();

        if (_model.IsInGuildByGuildId() == false)
        {
            IsVisible = false;
            return;
        }

        // Subscribing before the request lets the reply's event redraw the rewards; the direct
        // call below draws whatever records the model already holds.
        EventManager.Regist(EventEnum.OnGuildActRewardUpdate, UpdateRewardItem);
        _model.ReqGuildRewardData();

        UpdateRewardItem(null);
        UpdateRankItem();
    }

    private void UpdateRewardItem(object obj)
    {
        // While actRewardRecords is null, the existing reward rows are kept unchanged.
        if (_model.actRewardRecords == null) return;

        for (int i = 0; i < _rewardItemList.Count; i++)
        {
            GameObject.Destroy(_rewardItemList[i].gameObject);
        }

        _rewardItemList.Clear();

        for (int i = 0; i < _model.actRewardRecords.Count; i++)
        {
            GuildActivationItem pGuildActivationItem = CreateItem<GuildActivationItem>(_rewardGridGo, _rewardItem);
            pGuildActivationItem.SetInfo(_model.actRewardRecords[i]);
            _rewardItemList.Add(pGuildActivationItem);
        }
    }

    private void UpdateRankItem()
    {
        for (int i = 0; i < _rankItemList.Count; i++)
        {
            GameObject.Destroy(_rankItemList[i].gameObject);
        }

        _rankItemList.Clear();

        // At most 5 rows, fewer when GuildNum is smaller, e.g. a GuildNum of 3 gives 3 rows.
        int rowCount = Mathf.Min(_model.GuildNum, 5);
        List<GuildMemberData> merberList = _model.selfGuildData.members;
        // Sorts the model's own members list in place with GuildUtil.CompareWithGuildActivity;
        // each row then shows rank i + 1, the name and weekly_guild_act.
        merberList.Sort(GuildUtil.CompareWithGuildActivity);
        for (int i = 0; i < rowCount; i++)
        {
            GuildActivationRankitem pActivationRankitem = CreateItem<GuildActivationRankitem>(_rankGridGo, _rankItem);
            pActivationRankitem.SetInfo(i + 1, merberList[i].name, merberList[i].weekly_guild_act);
            pActivationRankitem.isActive = true;
            _rankItemList.Add(pActivationRankitem);
        }
    }

    private void OnBtnClick(GameObject go)
    {
        ViewManager.Get<WndTip>().Show(LanguageManager.GetWord(9056), HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);
    }

    private void OnCloseBtnClick()
    {
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();

        _rankItemList.Clear();
        _rewardItemList.Clear();

        // Removes the same handler that OnShow registered, so repeated shows do not stack
        // subscriptions.
        EventManager.UnRegist(EventEnum.OnGuildActRewardUpdate, UpdateRewardItem);
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
        // The close ButtonHelper is disposed after the base window's own disposal.
        _closeBtn.Dispose();
    }
    #endregion
}
