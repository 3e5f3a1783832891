/*
 * Row view for one player from a visited list. SetInfo stores the record and puts the player's
 * name into a localized sentence, and clicking that text opens the chat role menu with private
 * chat for the same player. A null record is stored but leaves the previous text on screen.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class FootItemView : BaseItemView
{
    private Text _contentText;
    private VisitedPlayerData _info;

    public FootItemView(GameObject go)
        : base(go, null)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();

        _contentText = GetComponent<Text>("strength");
        UIButton.Get(_contentText.gameObject)._onClick = ClickContentHandler;
    }

    void ClickContentHandler(GameObject go)
    {
        RoleListMenuInfo roleListMenuInfo = new RoleListMenuInfo();
        roleListMenuInfo.playerId = (uint)_info.player_id;
        roleListMenuInfo.name = _info.name;
        WndRoleListMenu.ShowMenu(DisplayMenuType.Chat, roleListMenuInfo, RoleListMenuItem.PrivateChat);
    }

    public void SetInfo(VisitedPlayerData info)
    {
        _info = info;

        if (_info != null)
        {
            UpdateView();
        }
    }

    void UpdateView()
    {
        _contentText.text = LanguageManager.GetWord(103036,_info.name);
    }
}
