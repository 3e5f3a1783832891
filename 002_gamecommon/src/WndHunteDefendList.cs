/*
 * Window listing the teams that defend a patron saint tower, with a fight button per team and a
 * reset button that asks for the list again. SetTowerId must be called first, because both
 * requests send the stored towerId. Each ReceiveHunteDefendList event makes the window visible and
 * resizes the scroller to model.defendList, and a scene load hides it.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using game_common.net_msg;

public class WndHunteDefendList : WndBase
{
    private Dictionary<int, HunteDefendListItem> _showItemDic = new Dictionary<int, HunteDefendListItem>();
    private HunteModel model;
    private GameObject go_item;
    private GameObject go_parent;
    private Text txt_tip;
    private List<HunteDefendListItem> itemList;
    private RectTransform rt_parent;
    private GridScroller _gridScroller;
    private uint towerId;

    public override void Init()
    {
        model = ModelManager.Get<HunteModel>();
        EventManager.Regist(EventEnum.ReceiveHunteDefendList, ReceiveHunteDefendList);
    }

    public void SetTowerId(uint uid)
    {
        towerId = uid;
    }

    protected override void InitUI()
    {
        UIButton.Get(GetGameObject("btnReset"))._onClick = ClickReset;
        UIButton.Get(GetGameObject("BtnClose"))._onClick = ClickClose;
        txt_tip = this.GetComponent<Text>("word");
        go_item = GetGameObject("scrollview/item0");
        go_parent = GetGameObject("scrollview/grids");
        rt_parent = go_parent.GetComponent<RectTransform>();
        itemList = new List<HunteDefendListItem>();
        itemList.Add(new HunteDefendListItem(go_item));
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(GetGameObject("scrollview"));
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = go_item;
        _gridScroller._grid = GetGameObject("scrollview/grids").GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange);
    }

    void OnScrollChange(Transform trans, int index)
    {
        // Each pooled row object gets one wrapper, found by its transform's hash and reused for
        // whichever index the row shows.
        int key = trans.GetHashCode();
        HunteDefendListItem view;
        if (!_showItemDic.ContainsKey(key))
        {
            view = new HunteDefendListItem(trans.gameObject);
            _showItemDic.Add(key, view);
        }
        else
        {
            view = _showItemDic[key];
        }
        PatronSaintDefenseTeamInfo info = model.defendList.list[index];
        view.UpdateView(info);
        // The row reports its team leader's player id, which is sent together with the tower id as
        // the attack target.
        view.onClick = ClickFight;
    }

    protected override void OnShow()
    {
        UpdateView();
        EventManager.Regist(EventEnum.onSceneLoaded, ChangeScene);
    }

    protected override void OnHide()
    {
        EventManager.UnRegist(EventEnum.onSceneLoaded, ChangeScene);
    }

    void ChangeScene(object obj)
    {
        IsVisible = false;
    }

    void ReceiveHunteDefendList(object obj)
    {
        if (!IsVisible)
        {
            // Arrival of the list opens the window, so a list request made from elsewhere also
            // shows it.
            IsVisible = true;
        }
        if (CachedGo == null)
        {
            return;
        }
        UpdateView();
    }

    void UpdateView()
    {
        // With no list, the scroller is emptied and word 1001215 replaces the count text.
        if (model.defendList == null||model.defendList.list==null)
        {
            _gridScroller.UpdateItemCount(0);
            txt_tip.text = LanguageManager.GetWord(1001215);
            return;
        }
        _gridScroller.UpdateItemCount(model.defendList.list.Count);
        // Word 1001216 is formatted with the number of teams; for example, 3 teams fill its first
        // placeholder with 3.
        txt_tip.text = string.Format(LanguageManager.GetWord(1001216), model.defendList.list.Count);
    }

    void ClickReset(GameObject go)
    {
        // The reply arrives as ReceiveHunteDefendList and redraws the list.
        model.MsgRequestGetPatronSaintDefenseTeamList(towerId);
    }

    void ClickClose(GameObject go)
    {
        IsVisible = false;
    }

    void ClickFight(int playerId)
    {
        ModelManager.Get<HunteModel>().MsgRequestAttackPatronSaint(towerId, playerId);
    }

    public override void ClearOnChangeRole()
    {
        // Only hides the window; towerId keeps its value.
        IsVisible = false;
    }
}
