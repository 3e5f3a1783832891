/*
 * Shows one recommended player as a list row. SetInfo stores the player record and fills the name
 * text. The two image buttons wired in InitView act on whatever record was stored last: the
 * declare image asks MarryModel for that player's marriage-seeking details, and the other opens
 * the chat role menu with private chat preselected. Both handlers read _info, so SetInfo must have
 * supplied a record before either image is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class FateMatchItemView : BaseItemView
{
    private Text _nameText;
    private Text _fateText;
    private Image _declareImg;
    private Image _secreateImg;
    private RecommendPlayerData _info;

    MarryModel marryModel 
    {
        get
        {
            return ModelManager.Get<MarryModel>();
        }
    }

    public FateMatchItemView(GameObject go)
        : base(go, null)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();

        _nameText = GetComponent<Text>("roleName");
        _fateText = GetComponent<Text>("strength");

        _declareImg = GetComponent<Image>("declareImg");
        _secreateImg = GetComponent<Image>("secrateImg");

        UIButton.Get(_declareImg.gameObject)._onClick = (GameObject ga1) => 
        {
            marryModel.OnMsgMarriageSeekingDetailsRequest(_info.player_id);
        };
        UIButton.Get(_secreateImg.gameObject)._onClick = (GameObject ga2) => 
        {
            RoleListMenuInfo roleListMenuInfo = new RoleListMenuInfo();
            roleListMenuInfo.playerId = (uint)_info.player_id;
            roleListMenuInfo.name = _info.name;
            WndRoleListMenu.ShowMenu(DisplayMenuType.Chat, roleListMenuInfo, RoleListMenuItem.PrivateChat);
        };
    }

    public void SetInfo(RecommendPlayerData info)
    {
        _info = info;

        if (_info != null)
        {
            UpdateView();
        }
    }

    void UpdateView()
    {
        _nameText.text = _info.name;
        // Every player gets the same localized word here; nothing from the record goes into this
        // text.
        _fateText.text = LanguageManager.GetWord(1001449);
    }
}
