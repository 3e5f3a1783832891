/*
 * Lists ongoing weddings from MarryModel.weddingInfos in a scrolling grid and lets the player
 * enter one by clicking its row. The OnReceiveMarrigeWeddingList event and showing the window both
 * call UpdateView. UpdateView opens the window if needed, drops the cached row wrappers and resets
 * the scroller to the new count. Each row wrapper remembers its wedding uid and sends an enter
 * request when clicked.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndMarrigeJoinParty : WndBase
{
    private MarryModel model;
    GameObject child;
    GridScroller _gridComp;
    public override void Init()
    {
        model = ModelManager.Get<MarryModel>();
        EventManager.Regist(EventEnum.OnReceiveMarrigeWeddingList, OnReceiveMarrigeWeddingList);
    }

    private void OnReceiveMarrigeWeddingList(object obj)
    {
        UpdateView();
    }

    Dictionary<int, MarrigeJoinPartyItem> _showItemDic = new Dictionary<int, MarrigeJoinPartyItem>();
    protected override void InitUI()
    {
        child = GetGameObject("Contents/0");
        UIEventListener.Get(GetGameObject("Close"))._onClick = ClickClose;
        _gridComp = UGUITools.AddMissingComponent<GridScroller>(GetGameObject("Contents"));
        _gridComp.MoveType = UIPageViewScrollType.Vertical;
        _gridComp._itemPrefab = child;
        _gridComp._grid = GetGameObject("Contents/Grids").GetComponent<RectTransform>();
        _gridComp.Init(OnScrollChange, 0, Vector2.zero);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        // Rows are keyed by the Transform's hash code. Since UpdateView clears this dictionary,
        // the wrappers are rebuilt after each refresh.
        int id = trans.GetHashCode();
        if (!_showItemDic.ContainsKey(id))
        {
            MarrigeJoinPartyItem item = new MarrigeJoinPartyItem(trans.gameObject);
            _showItemDic.Add(id, item);
        }
        WeddingInfo info = model.weddingInfos[index];
        MarrigeJoinPartyItem showItem = _showItemDic[id];
        showItem.SetInfo(info);
    }

    void ClickClose(GameObject go)
    {
        IsVisible = false;
    }

    protected override void OnShow()
    {
        UpdateView();
    }

    /// <summary>
    /// Forces the window visible, so the wedding-list event can open it on its own. The scroller is
    /// stopped and reset before the new count is applied.
    /// </summary>
    void UpdateView()
    {
        if (!IsVisible)
        {
            IsVisible = true;
        }
        if (CachedGo == null)
        {
            return;
        }
        _showItemDic.Clear();
        _gridComp.StopScrollMove();
        _gridComp.Reset();
        _gridComp.UpdateItemCount(model.weddingInfos.Count);
    }

    /// <summary>
    /// Hides the window when the player switches roles.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        IsVisible = false;
    }
}

public class MarrigeJoinPartyItem : BaseItemView
{
    /// <summary>
    /// The uid of the wedding from the most recent SetInfo; Click sends it in the enter request.
    /// </summary>
    int id;
    Text txt;
    public MarrigeJoinPartyItem(GameObject go) : base(go)
    {
        UIButton.Get(go)._onClick = Click;
        InitView();
    }

    protected override void InitView()
    {
        txt = GetComponent<Text>("Text");
    }

    public void SetInfo(WeddingInfo _data)
    {
        id = _data.uid;
        UpdateView(_data.propose_name, _data.receive_name);
    }

    void Click(GameObject go)
    {
        ModelManager.Get<MarryModel>().MsgEnterWeddingRequest(id);
    }

    public void UpdateView(string name1, string name2)
    {
        // Word 1001352 is filled with the proposer's name and then the receiver's name.
        txt.text = string.Format(LanguageManager.GetWord(1001352), name1, name2);
    }
}
