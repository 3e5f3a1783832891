/*
 * Lists the flower and gift records for a player and lets the player open a chat menu for each
 * sender. Show stores the type and an optional player id, and OnShow sends the matching request:
 * to the beauty model for Beauty, the sing model for Sing, and otherwise the moment model for that
 * player. For every type the reply arrives through the same OnSingReceiveFlowersReturn event.
 * OnFlowerDataReturn then redraws the recycled grid, whose rows OnScrollChange fills from
 * _dataList.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndSingReceiveFlower : WndBase
{
    private Button _closeBtn;

    private GridScroller _gridScroll;
    private GameObject _itemGo;
    private GameObject _gridGo;

    private List<VoteRecordInfo> _dataList = new List<VoteRecordInfo>();
    private Dictionary<Transform, SingReceiveFlowerItem> _showItemDic = new Dictionary<Transform, SingReceiveFlowerItem>();

    private SpecialActivityType _type;
    private uint _playerId;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = this.GetComponent<Button>("CommonPopupWnd2/CommonCloseBtn");
        _closeBtn.onClick.AddListener(() => { IsVisible = false; });
        
        _itemGo = GetGameObject("scroll/grid/item");
        _itemGo.SetActive(false);
        _gridGo = GetGameObject("scroll/grid");



        InitGridScroller();
        _gridScroll.UpdateItemCount(0, false, false);
    }

    protected override void OnShow()
    {
        base.OnShow();

        EventManager.Regist(EventEnum.OnSingReceiveFlowersReturn, OnFlowerDataReturn);
        if (SpecialActivityType.Beauty == _type)
        {
            ModelManager.Get<BeautyModel>().MsgBeautyShowVoteRecordsRequest();
        }
        else if (SpecialActivityType.Sing == _type)
        {
            ModelManager.Get<SingModel>().MsgShowGiveRecordsRequest();
        }
        else
        {
            // For other types a request is sent only with a non-zero player id. OnHide resets the
            // id to 0, so each such show needs a new id.
            if (_playerId != 0)
            {
                ModelManager.Get<MomentModel>().MsgReqMomentsPlayerReceiveGift(_playerId);
            }
        }
    }

    public void Show(SpecialActivityType type,uint playerId = 0)
    {
        _type = type;
        _playerId = playerId;
        IsVisible = true;
    }

    protected override void OnHide()
    {
        base.OnHide();
        EventManager.UnRegist(EventEnum.OnSingReceiveFlowersReturn, OnFlowerDataReturn);
        _playerId = 0;
        _gridScroll.Clear();
    }

    private void OnFlowerDataReturn(object obj)
    {
        if (obj != null)
        {
            // The payload is read as a List<VoteRecordInfo>. A null payload is ignored and the
            // grid keeps its old rows.
            _dataList = obj as List<VoteRecordInfo>;
            // The grid is reset before the new count so it starts over for the new list.
            _gridScroll.Reset();
            _gridScroll.UpdateItemCount(_dataList.Count, false, false);
        }
    }

    private void InitGridScroller()
    {
        _gridScroll = GetGameObject("scroll").AddMissingComponent<GridScroller>();
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroll.Init(OnScrollChange);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        // Rows are recycled, so each Transform keeps one item view, created the first time it is
        // used.
        if (!_showItemDic.ContainsKey(trans))
        {
            SingReceiveFlowerItem item = new SingReceiveFlowerItem();
            item.gameObject = trans.gameObject;
            _showItemDic.Add(trans, item);
        }
        SingReceiveFlowerItem nowItem = _showItemDic[trans];
        nowItem.gameObject = trans.gameObject;
        nowItem.SetInfo(_dataList[index]);
    }
}

/// <summary>
/// One row: a line of text built from the record and a button that opens a private chat menu for
/// the sender.
/// </summary>
public class SingReceiveFlowerItem : BaseSubView
{

    Text _text;
    GameObject _infoBtn;
    VoteRecordInfo _info;

    protected override void InitView()
    {
        base.InitView();
        _text = this.GetComponent<Text>("Text");
        _infoBtn = GetGameObject("infoBtn");
        UIButton.Get(_infoBtn)._onClick = OnBtnClick;
    }

    private void OnBtnClick(GameObject go)
    {
        var player = new RoleListMenuInfo();
        // player_id is cast to uint for the menu.
        player.playerId = (uint)_info.player_id;
        player.name = _info.player_name;
        WndRoleListMenu.ShowMenu(DisplayMenuType.Chat, player, RoleListMenuItem.PrivateChat);
    }

    public void SetInfo(VoteRecordInfo info)
    {
        _info = info;

        // Type 1 and type 2 lines name the item from ConfigItemBase with its count and votes, each
        // with its own text; type 0 gives only the name and votes. Any other type leaves the text
        // unchanged, and on a recycled row that is the previous record's line.
        if (info.type == 1)
        {
            ConfigItemBase configItemBase = ConfigManager.GetConfig<ConfigItemBase>(_info.item_id);
            _text.text = LanguageManager.GetWord(110004, _info.player_name, configItemBase.ItemName, 
                _info.item_num, _info.vote_num);
        }
        else if (info.type == 0)
        {
            _text.text = LanguageManager.GetWord(110005, _info.player_name, _info.vote_num);
        }
        else if (info.type == 2)
        {
            ConfigItemBase configItemBase = ConfigManager.GetConfig<ConfigItemBase>(_info.item_id);
            _text.text = string.Format(LanguageManager.GetWord(1001982), info.player_name, configItemBase.ItemName,
                _info.item_num, _info.vote_num);
        }
    }
}
