/*
 * Lists the local player's Moba teammates before a match. Refresh reuses or creates one row per
 * entry in MobaModel.MyTeam, maps each player id to its row and hides leftover rows. While the
 * view is shown, a room update rebuilds the whole list, and a teammate update redraws only that
 * player's row.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class ViewMobaPrepareTeam : UIViewBase
{
    MobaModel _mod;
    GridLayoutGroup _grid;
    GameObject _itemprefab;
    List<MobaPrepareTeamItemView> _items = new List<MobaPrepareTeamItemView>();
    Dictionary<uint, MobaPrepareTeamItemView> _teamerDict = new Dictionary<uint, MobaPrepareTeamItemView>();

    public ViewMobaPrepareTeam()
        : base(true)
    {
    }

    protected override void OnInit()
    {
        _mod = ModelManager.Get<MobaModel>();
        base.OnInit();
        _grid = Find<GridLayoutGroup>("grid");
        _itemprefab = Find("teamerprefab");
    }

    protected override void OnShow()
    {
        base.OnShow();
        Refresh();
        EventManager.Regist(EventEnum.MobaTeamerUpdate, OnMobaTeamerUpdate);
        EventManager.Regist(EventEnum.MobaRoomUpdate, OnMobaRoomUpdate);
    }

    protected override void OnHide()
    {
        EventManager.UnRegist(EventEnum.MobaTeamerUpdate, OnMobaTeamerUpdate);
        EventManager.UnRegist(EventEnum.MobaRoomUpdate, OnMobaRoomUpdate);
        base.OnHide();
    }

    void OnMobaTeamerUpdate(object obj)
    {
        // The event argument must be a boxed uint player id; any other type makes this unboxing
        // cast throw.
        uint id = (uint)obj;
        MobaPrepareTeamItemView item = null;
        if (_teamerDict.TryGetValue(id, out item))
        {
            // Ids that are not in the current team are ignored; a known row is redrawn from the
            // model's latest data for that id.
            item.Update(_mod.GetTeamerData(id));
        }
    }

    void OnMobaRoomUpdate(object obj)
    {
        Refresh();
    }

    void Refresh()
    {
        // The map is rebuilt from scratch, so ids of players who are no longer listed no longer
        // reach a row.
        _teamerDict.Clear();
        MobaModel mod = ModelManager.Get<MobaModel>();
        int i = 0;
        if (null != mod.MyTeam)
        {
            for (i = 0; i < mod.MyTeam.Count; i++)
            {
                MobaPrepareTeamItemView item = null;
                if (i < _items.Count)
                {
                    item = _items[i];
                }
                else
                {
                    item = new MobaPrepareTeamItemView();
                    _items.Add(item);
                    item.SetGo(UGUITools.AddChild(_grid.gameObject, _itemprefab));
                }

                MobaTeamerData data = mod.MyTeam[i];
                _teamerDict[data.playerid] = item;
                item.SetInfo(data);
            }
        }
        // With no team, i stays 0 and every row is hidden.
        for (; i < _items.Count; i++)
        {
            _items[i].SetActive(false);
        }
    }
}
