/*
 * A pop-up list that lets the user pick one of several player roles or bodies delivered together
 * by the SelectMultiPlayer event. ShowView sorts the roles, turns them into SelectPlayerInfo rows
 * and then either acts at once on a single entry, acts at once on a single hostile player found by
 * Check, or shows the list. Clicking a row runs Do for that player and hides the pop-up, and a
 * mouse press outside the panel hides it as well. Do handles the player by scene: in the guild
 * battle scene it raises body-click or player-click events; in the hunting scene it raises a
 * body-click event, sends an attack request for other-camp players, or raises a player-click event
 * for same-camp players.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class WndSelectMultiPlayerView : WndBase
{
    private GameObject go_item;
    private List<SelectMultiPlayerItem> itemList;
    /// <summary>
    /// Filled by ShowView, read by UpdateView and cleared by OnHide, so ShowView must run before
    /// the list is rendered.
    /// </summary>
    private List<SelectPlayerInfo> playerInfos;

    private RectTransform rt_parent;

    public override void Init()
    {
        // Subscribed in Init rather than OnShow, so the event reaches this view while it is hidden
        // and can make it visible.
        EventManager.Regist(EventEnum.SelectMultiPlayer, this.SelectMultiPlayer);
    }

    protected override void InitUI()
    {
        this.go_item = GetGameObject("scroll_player/grids/item");
        this.rt_parent = this.go_item.transform.parent.GetComponent<RectTransform>();
        this.itemList = new List<SelectMultiPlayerItem>();
        // The template row is element 0; UpdateView appends the created rows after it.
        itemList.Add(new SelectMultiPlayerItem(go_item) { OnClick = Click });
    }

    private void SelectMultiPlayer(object obj)
    {
        List<RolePlayerBase> list = obj as List<RolePlayerBase>;
        this.ShowView(list);
    }

    protected override void OnShow()
    {
        this.UpdateView();
        // Outside clicks are tracked only while the pop-up is shown.
        EventManager.Regist(EventEnum.OnMouseClickDown, this.OnMouseDown);
    }

    protected override void OnHide()
    {
        this.playerInfos.Clear();
        EventManager.UnRegist(EventEnum.OnMouseClickDown, this.OnMouseDown);
    }


    private List<RolePlayerBase> sortRoleList(List<RolePlayerBase> roleList)
    {
        // Bodies come first, then players of other camps, then players of the main role's camp.
        roleList.Sort((a, b) =>
        {
            // Each role gets a rank (body 0, other camp 1, same camp 2). For example, [same-camp,
            // body, other] becomes [body, other, same-camp]. Sort works in place, so the caller's
            // list is reordered too.
            int ra = a is RolePlayerBody ? 0 : (a.IsSameCamp(RoleControl.MainRole) ? 2 : 1);
            int rb = b is RolePlayerBody ? 0 : (b.IsSameCamp(RoleControl.MainRole) ? 2 : 1);
            return ra.CompareTo(rb);
        });
        return roleList;
    }

    public void ShowView(List<RolePlayerBase> roleList)
    {
        roleList = this.sortRoleList(roleList);
        if (roleList.Count < 0)
        {
            return;
        }

        if (playerInfos == null)
        {
            playerInfos = new List<SelectPlayerInfo>();
        }
        else
        {
            playerInfos.Clear();
        }
        for (int i = 0, count = roleList.Count; i < count; i++)
        {
            SelectPlayerInfo info = new SelectPlayerInfo();
            RoleBaseData data = roleList[i].RoleBaseData;
            // Bodies get teamNum -1 and players get their team number, or 0 with no team data. A
            // role of neither data type keeps the defaults: id 0, null name and teamNum 0.
            if (data is RolePlayBodyData)
            {
                info.playerId = (data as RolePlayBodyData).SyncData.playerid;
                info.name = (data as RolePlayBodyData)._name;
                info.teamNum = -1;
            }
            else if (data is RolePlayerBaseData)
            {
                info.playerId = (data as RolePlayerBaseData).SyncData.playerid;
                info.name = (data as RolePlayerBaseData)._name;
                info.teamNum = (data as RolePlayerBaseData).SyncData.teamdata != null ? (data as RolePlayerBaseData).SyncData.teamdata.teamnum : 0;
            }
            playerInfos.Add(info);
        }

        // A single entry is handled at once and the list is never shown.
        if (playerInfos.Count == 1)
        {
            this.Do(playerInfos[0].playerId);
        }
        else
        {
            // When exactly one hostile player is among the roles, Check has already acted on it,
            // so no list is needed.
            if (Check(playerInfos))
            {
                return;
            }
            // The guard checks again after showing, because the view may still be hidden or have
            // no UI object.
            this.IsVisible = true;
            if (!this.IsVisible || this.CachedGo == null)
            {
                return;
            }
            UpdateView();
        }
    }

    /// <summary>
    /// Counts roles that exist, are not on the Neutral side, are RolePlayer and are not in the main
    /// role's camp. For example, two bodies plus one enemy player give a count of 1, so that enemy
    /// is attacked in the hunting scene or passed to Do elsewhere, and true is returned. A count of
    /// 0 or 2 or more returns false.
    /// </summary>
    private bool Check(List<SelectPlayerInfo> list)
    {
        RolePlayerBase targetRole = null;
        int playerNum = 0;
        uint playerid = 0;
        for (int i = 0, count = list.Count; i < count; i++)
        {
            targetRole = ControlManager.Get<RoleControl>().GetRole<RolePlayerBase>(list[i].playerId);
            if (targetRole != null 
                && targetRole.RoleBaseData._side != (int)GuildBattlePlayerSide.Neutral
                && targetRole is RolePlayer  && !targetRole.IsSameCamp(RoleControl.MainRole))
            {
                playerNum++;
                playerid = list[i].playerId;
            }
        }
        if (playerNum == 1)
        {
            if (SceneControl.IsInHunteScene)
            {
                ModelManager.Get<HunteModel>().MsgRequestAttackHunter(playerid);
            }
            else
            {
                this.Do(playerid);
            }
            return true;
        }
        return false;
    }

    public void UpdateView()
    {
        // Each object returned here is wrapped as a clickable row and appended, so itemList grows
        // with the rows created in the grid.
        List<GameObject> listItem = UGUITools.CheckCreateItems(playerInfos.Count, this.rt_parent.gameObject, this.go_item);
        if (listItem.Count > 0)
        {
            for (int i = 0, count = listItem.Count; i < count; i++)
            {
                SelectMultiPlayerItem item = new SelectMultiPlayerItem(listItem[i]);
                item.OnClick = Click;
                this.itemList.Add(item);
            }
        }

        for (int i = 0, count = this.itemList.Count; i < count; i++)
        {
            if (i < playerInfos.Count)
            {
                this.itemList[i].ShowView(playerInfos[i]);
            }
            else
            {
                this.itemList[i].ShowView(null);
            }
        }
        // 50 units per entry, so 4 players give a height of 200.
        UIUtil.SetHeight(this.rt_parent, 50 * playerInfos.Count);
    }


    private void Click(BaseItemView item)
    {
        // The id was stored on the row by its ShowView.
        uint playerId = (item as SelectMultiPlayerItem).playerId;
        Do(playerId);
        IsVisible = false;
    }

    private void Do(uint playerId)
    {
        if (SceneControl.IsInGuildBattleScene)
        {
            RolePlayerBase role = ControlManager.Get<RoleControl>().GetRole<RolePlayerBase>(playerId);
            if (role == null)
            {
                return;
            }
            GuildManorActivityStatusVo statusVo = ModelManager.Get<GuildManorModel>().ActivityStatusHelper.GetGuildManorTimeVoNow();
            // During the battle, clicking a player always raises the player-click event; otherwise
            // bodies raise body-click and players raise player-click.
            if (statusVo.IsInBattle() && role is RolePlayer)
            {
                EventManager.Send(EventEnum.OnPlayerClick, role as RolePlayer);
                return;
            }

            if (role is RolePlayerBody)
            {
                EventManager.Send(EventEnum.OnPlayerBodyClick, role as RolePlayerBody);
            }
            else
            {
                if (role is RolePlayer)
                {
                    EventManager.Send(EventEnum.OnPlayerClick, role as RolePlayer);
                }
            }
        }
        else if (SceneControl.IsInHunteScene)
        {
            RolePlayerBase targetRole = null;
            targetRole = ControlManager.Get<RoleControl>().GetRole<RolePlayerBase>(playerId);
            if (targetRole != null)
            {
                if (targetRole is RolePlayerBody)
                {
                    EventManager.Send(EventEnum.OnPlayerBodyClick, targetRole as RolePlayerBody);
                }
                else
                {
                    if (targetRole is RolePlayer)
                    {
                        if (!targetRole.IsSameCamp(RoleControl.MainRole))
                        {
                            ModelManager.Get<HunteModel>().MsgRequestAttackHunter(playerId);
                        }
                        else
                        {
                            EventManager.Send(EventEnum.OnPlayerClick, targetRole as RolePlayer);
                        }
                    }
                }
            }
        }
    }


    private void OnMouseDown(object obj)
    {
        if (!this.IsVisible)
        {
            return;
        }
        // The press is tested against the pop-up's own rect using the UI camera; any press outside
        // closes it.
        bool contain = (RectTransformUtility.RectangleContainsScreenPoint(this.CachedTramsform, Input.mousePosition, Main.Instance.UICamera));
        if (!contain)
        {
            IsVisible = false;
        }
    }
}

/// <summary>
/// Display data for one row, built by ShowView from a role's data.
/// </summary>
public class SelectPlayerInfo
{
    public uint playerId;
    public string name;
    public int teamNum;
}

public class SelectMultiPlayerItem : BaseItemView
{
    public uint playerId;
    private Text name;
    private Text teamInfo;

    private static Color col_red = new Color(180f / 255f, 13f / 255f, 13f / 255f);
    private static Color col_green = new Color(15f / 255f, 162f / 255f, 27f / 255f);

    public SelectMultiPlayerItem(GameObject go):base(go)
    {
        this.name = this.GetComponent<Text>("name");
        this.teamInfo = this.GetComponent<Text>("teamInfo");
    }

    public void ShowView(SelectPlayerInfo info)
    {
        if (info != null)
        {
            if (!this.Active) this.Active = true;
            this.playerId = info.playerId;
            this.name.text = info.name;
            string team = "";
            // teamNum 3 shows "(3/5)", 0 shows "(1/1)", and a negative value (used for bodies)
            // shows a localized word.
            if (info.teamNum > 0)
            {
                team = string.Format("({0}/5)", info.teamNum);
            }
            else if (info.teamNum == 0)
            {
                team = "(1/1)";
            }
            else
            {
                team = LanguageManager.GetWord(1001068); 
            }
            this.teamInfo.text = team;
            RolePlayerBase targetRole = ControlManager.Get<RoleControl>().GetRole<RolePlayerBase>(this.playerId);
            // Colour is updated only when the role still exists; otherwise the reused row keeps
            // its previous colour.
            if (targetRole != null)
            {
                Color color = Color.white;
                if (SceneControl.IsInGuildBattleScene)
                {
                    color = GuildBattleModel.GetColorByStateOnUI(targetRole);
                }
                else if(SceneControl.IsInHunteScene)
                {
                    color = HunteModel.GetColorByStateOnUI(targetRole);
                }
                teamInfo.color = color;
                name.color = color;
            }
        }
        else
        {
            if (this.Active) this.Active = false;
        }
    }
}
