/*
 * Keeps the loading-progress rows for one Moba team under a root object supplied by the owner.
 * SetGo must be called first, because new rows are created from the given prefab as children of
 * that root. UpdateTeam fills pooled rows from the member list, takes each player's progress from
 * MobaModel and maps player ids to rows. UpdateMember then changes one player's progress.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;


public class ViewMobaTeamLoading
{
    GameObject _go;
    GameObject _itemprefab;
    GridLayoutGroup _grid;
    Dictionary<uint, MobaLoadingItemView> _playerDict = new Dictionary<uint, MobaLoadingItemView>();
    List<MobaLoadingItemView> _items = new List<MobaLoadingItemView>();

    #region public api
    public void SetGo(GameObject root, GameObject itemprefab)
    {
        _go = root;
        _itemprefab = itemprefab;
    }
    public void Dispose()
    {
        _playerDict = null;
        _items = null;
    }
    public void UpdateTeam(List<MobaTeamerData> memberlist,MobaModel mod)
    {
        // The id map is rebuilt on every call, so only current members can be updated later.
        _playerDict.Clear();
        if (memberlist != null)
        {
            int n = memberlist.Count;
            for (int i = 0; i < n; i++)
            {
                MobaLoadingItemView item = null;
                if (i < _items.Count)
                {
                    item = _items[i];
                }
                else
                {
                    item = new MobaLoadingItemView();
                    item.SetGo(UGUITools.AddChild(_go, _itemprefab));
                    _items.Add(item);
                }
                MobaTeamerData teamer = memberlist[i];
                item.SetInfo(teamer);
                item.SetProgress(mod.GetProgress(teamer.playerid));
                // A duplicate player id in the list maps to the later row.
                _playerDict[teamer.playerid] = item;
            }
        }
        // Pooled slots beyond this team are hidden.
        for (int i = memberlist != null ? memberlist.Count : 0; i < _items.Count; i++)
        {
            _items[i].SetInfo(null);
        }
    }

    public bool UpdateMember(uint player, int progress)
    {
        MobaLoadingItemView item = null;
        if(_playerDict.TryGetValue(player, out item))
        {
            item.SetProgress(progress);
            return true;
        }
        // Returns false when the player has no row in the current team, and leaves every row
        // unchanged.
        return false;
    }


    #endregion
}
