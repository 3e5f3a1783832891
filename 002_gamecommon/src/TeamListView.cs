/*
 * Lists matching teams as TeamInfoItem rows built from the model's filtered team list. Rows are
 * pooled. ClearItems moves every active row into _itemPool, parented under this view's transform.
 * AddTeamInfoItem takes rows from the front of the pool, parents them back under the grid, and
 * clones the hidden template only when the pool is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;

public class TeamListView : BaseTeamSubView {

    private GameObject _gridGo;
    private GameObject _itemGo;
    private List<TeamInfoItem> _teamInfoList = new List<TeamInfoItem>();
    private List<TeamInfoItem> _itemPool = new List<TeamInfoItem>();

    public TeamListView(GameObject go = null) : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _gridGo = GetGameObject("scrollView/grid");
        _itemGo = GetGameObject("scrollView/grid/item");
        _itemGo.SetActive(false);
    }
    public void UpdateTeamInfoList(int targetId)
    {
        // All old rows go back to the pool first, so a refresh reuses them rather than creating
        // new ones.
        ClearItems();
        List<TeamMatchInfo> teamList = _model.GetFilterMatchTeamList(targetId);
        for (int i = 0; i < teamList.Count; i++)
        {
            var teamInfoItem = AddTeamInfoItem();
            teamInfoItem.SetInfo(teamList[i]);
            _teamInfoList.Add(teamInfoItem);
        }

    }
    private void ClearItems()
    {
        foreach (var item in _teamInfoList)
        {
            item.Clear();
            item.isActive = false;
            item.parent = this.transform;
            _itemPool.Add(item);
        }
        _teamInfoList.Clear();
    }
    private TeamInfoItem AddTeamInfoItem()
    {
        TeamInfoItem item;
        if (_itemPool.Count > 0)
        {
            item = _itemPool[0];
            _itemPool.RemoveAt(0);
            // Pooled rows are parented under this view while idle and must be moved back into the
            // grid to be laid out.
            item.parent = _gridGo.transform;
        }
        else
        {
            var go = UGUITools.AddChild(_gridGo, _itemGo);
            item = new TeamInfoItem(go);
        }

        item.isActive = true;
        return item;
    }
  
}
