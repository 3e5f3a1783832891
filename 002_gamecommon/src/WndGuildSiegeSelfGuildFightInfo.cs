using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine.UI;


/// <summary>
/// 我方成员攻城战记录
/// </summary>
public class WndGuildSiegeSelfGuildFightInfo : WndBase {

    /// <summary>
    /// Item wrappers for the children of content/items, including the item_0 template itself.
    /// </summary>
    private List<GuildSiegeSelfGuildPersonFightInfoItem> _list_items;


    private GameObject _item_parent;
    private GameObject _item;

    protected override void InitUI()
    {
        UIButton.Get(GetGameObject("btn_close"))._onClick = OnClickClose;

        _item_parent = GetGameObject("content/items");
        _item = GetGameObject("content/items/item_0");

        Transform root = _item_parent.transform;

        _list_items = new List<GuildSiegeSelfGuildPersonFightInfoItem>();

        // Wraps every child that exists when the window is built.
        for (int i = 0, l = root.childCount; i < l; i++)
        {
            _list_items.Add(new GuildSiegeSelfGuildPersonFightInfoItem(root.GetChild(i).gameObject, null));
        }
    }


    protected override void OnShow()
    {
        UpdateView();
    }

    public void UpdateView()
    {
        GuildSiegeModel model = ModelManager.Get<GuildSiegeModel>();

        List<GuildMemberSiegeWarData> datas = model.GetSelfGuildAllAttackRecord();

        // Each GameObject it returns is wrapped as an additional item below; the list only grows
        // and is never trimmed.
        List<GameObject> newItems = UGUITools.CheckCreateItems(datas.Count, _item_parent, _item);

        GuildTerritoryData territoryData = null;

        for (int i = 0, l = newItems.Count; i < l; i++)
        {
            _list_items.Add(new GuildSiegeSelfGuildPersonFightInfoItem(newItems[i], null));
        }

        // Items beyond the data count are hidden, not destroyed, so they can be reused the next
        // time the window opens.
        for (int i = 0, l = _list_items.Count; i < l; i++)
        {
            if (i < datas.Count)
            {
                // Looks up the territory this member occupies, if any, for the defense count; null
                // shows 0.
                territoryData = model.SelfGuildSiegeData.GetGuildTerritoryData(datas[i].player_id);
                _list_items[i].SetData(datas[i],territoryData);
                _list_items[i].Active = true;
            }
            else
            {
                _list_items[i].Active = false;
            }
        }

        RectTransform trans = _item_parent.GetComponent<RectTransform>();

        // Each row is 75 units high, so 10 members make the content 750 high.
        UIUtil.SetHeight(trans, 75f * datas.Count);
    }

    private void OnClickClose(GameObject go)
    {
        // Hiding the window keeps its items; the next OnShow rebuilds the view from the model.
        IsVisible = false;
    }

}
