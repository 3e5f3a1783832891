/*
 * Fills the Moba result grid with one row per battle report. Rows are created from the template
 * only when the pool is too short, and any extra rows are hidden. Refresh is the only member here
 * that fills rows, and callers pass the report list to it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class ViewMobaTeamResult : UIViewBase
{
    GridLayoutGroup _grid;
    GameObject _itemprefab;
    List<MobaTeamerResultItemView> _items = new List<MobaTeamerResultItemView>();

	public ViewMobaTeamResult ()
		: base(true)
	{}

    protected override void OnInit()
    {
        base.OnInit();
        _grid = Find<GridLayoutGroup>("grid");
        _itemprefab = Find("itemprefab");
    }

    public void Refresh(List<MobaBattleReportInfo> teamers)
    {
        int i;
        // A null list counts as empty, so every pooled row is hidden.
        int n = null == teamers ? 0 : teamers.Count;

        for (i = 0; i < n; i++)
        {
            MobaTeamerResultItemView item = null;
            if (i < _items.Count)
            {
                item = _items[i];
            }
            else
            {
                item = new MobaTeamerResultItemView();
                item.SetGo(UGUITools.AddChild(_grid.gameObject, _itemprefab));
                _items.Add(item);
            }
            item.SetInfo(teamers[i]);
        }

        for (; i < _items.Count; i++)
        {
            _items[i].SetActive(false);
        }
    }
}
