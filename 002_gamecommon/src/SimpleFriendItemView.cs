/*
 * Shows one player row for either a friend or a guild member. SimpleFriendData copies both kinds
 * of source record into the same fields, and assigning Info to a SimpleFriendItemView redraws the
 * row from it. The constructor binds the child widgets through InitView. UpdateView then fills the
 * name, VIP tag, level, relationship text, head and career icons, online graying and home icon.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;



public class SimpleFriendItemView : BaseItemView
{
    private Image _bg;
    private Image _homeImg;
    private Image _headerIcon;
    private Image _careerImg;
    private Text _nameText;
    private Text _vipText;
    private Text _lvText;
    private Text _relationShipText;
    private Button _moreBtn;
    private RectTransform _rtName;
    private RectTransform _rtVipLv;

    private SimpleFriendData _info;

    public SimpleFriendData Info
    {
        get { return _info; }
        set { _info = value; UpdateView(); }
    }

    public SimpleFriendItemView(GameObject go) : base (go)
    {
        bxm = go;
        // The base constructor does not call InitView, so it runs here. The object must contain
        // nameText and txtVipLv, because their rect transforms are read without a null check.
        InitView();
    }

    public override void Dispose()
    {
        base.Dispose();
        // Setting Info to null runs UpdateView, which returns early, so the widgets keep showing
        // the last player until new data is assigned.
        Info = null;
    }
    
    protected override void InitView()
    {
        base.InitView();
        _bg = UGUITools.GetComponent<Image>(bxm, "bg");
        _headerIcon = UGUITools.GetComponent<Image>(bxm, "headerIcon");
        _careerImg = UGUITools.GetComponent<Image>(bxm, "careerBtn/bg2");
        _nameText = UGUITools.GetComponent<Text>(bxm, "nameText");
        _vipText = UGUITools.GetComponent<Text>(bxm, "txtVipLv");
        _lvText = UGUITools.GetComponent<Text>(bxm, "lvText");
        _relationShipText = UGUITools.GetComponent<Text>(bxm, "relationShipText");
        _moreBtn = UGUITools.GetComponent<Button>(bxm, "moreBtn");
        _homeImg = UGUITools.GetComponent<Image>(bxm, "homeImg");
        _rtName = _nameText.rectTransform;
        _rtVipLv = _vipText.rectTransform;
    }

    private void UpdateView()
    {
        if (_nameText == null || _lvText == null || _relationShipText == null || _headerIcon == null || _bg == null)
        {
            return;
        }
        if (_info == null)
        {
            return;
        }

        _nameText.text = _info.name;
        // The name box is sized to its text plus 5, and the VIP label is placed right after it.
        // For example, a name 60 wide at x 10 gives a width of 65 and a VIP x of 75.
        float width = _nameText.preferredWidth + 5;
        UIUtil.SetWidth(_rtName, width);
        _rtVipLv.anchoredPosition = new Vector2((_rtName.anchoredPosition.x + width), _rtVipLv.anchoredPosition.y);
        if (_info.vip_lv > 0)
        {
            _vipText.gameObject.SetActive(true);
            _vipText.text = "V" + _info.vip_lv;
        }
        else
        {
            _vipText.gameObject.SetActive(false);
        }
        _lvText.text = _info.lvl.ToString();
        // Friends get their title text from FriendModel by player id. Every other type shows the
        // fixed same-guild label.
        if(_info.type == SimpleFriendType.Friend)
        _relationShipText.text = ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendTitleAndQinmidu(_info.playerId);
        else
        _relationShipText.text ="同帮";

        HeaderUtil.SetHeadIcon(_headerIcon, _info.head_id, ImageShape.Square);
        // The career sprite arrives through a callback, so the icon can be set after this method
        // has returned.
        CareerUtil.GetCareerIconSprite(_info.career, (UnityEngine.Object obj, string p) =>
        {
            UGUITools.SetSprite(_careerImg, obj as Sprite);
        });


        // An isonline value of 1 clears the gray effect on the head and background. Any other
        // value grays both.
        if (bxm != null && _info.isonline == 1)
        {
            UGUITools.SetGray(_headerIcon.gameObject, false);
            UGUITools.SetGray(_bg.gameObject, false);
        }
        else if (_headerIcon != null && _bg != null)
        {
            UGUITools.SetGray(_headerIcon.gameObject, true);
            UGUITools.SetGray(_bg.gameObject, true);
        }

        // Both constructors set house_flag to 0, so the home icon stays hidden unless the field is
        // changed after construction.
        if (_info.house_flag > 0)
        {
            _homeImg.gameObject.SetActive(true);

        }
        else
        {
            _homeImg.gameObject.SetActive(false);
        }
    }
}

public class SimpleFriendData
{
    public SimpleFriendType type;
    public uint playerId;
    public string name;
    public int sex;
    public int lvl;
    public int career;
    public int vip_lv;
    public int head_id;
    public int isonline;
    public int house_flag;
    public bool wish_state;

    public GuildMemberData guild_data;

    public SimpleFriendData(GuildMemberData info)
    {
        this.type = SimpleFriendType.Guild;
        this.playerId = info.player_id;
        this.name = info.name;
        // Sex comes from the career config row keyed by model_id, and the same model_id also
        // serves as the head id.
        this.sex = ConfigManager.GetConfig<ConfigCareerconfig>(info.model_id).Sex;
        this.lvl = info.level;
        this.career = info.career;
        this.vip_lv = info.vip_level;
        this.head_id = info.model_id;
        this.isonline = info.last_logout_time == 0 ? 1 : 0; // 在线是1 不在线是0
        this.house_flag = 0;
        this.wish_state = info.wish_data > 0;
        // Only guild rows keep their source record in guild_data. The friend constructor leaves it
        // null.
        this.guild_data = info;
    }

    public SimpleFriendData(FriendItemInfo info)
    {
        this.type = SimpleFriendType.Friend;
        this.playerId = info.friendStruct.playerid;
        this.name = info.friendStruct.name;
        this.sex = info.friendStruct.sex;
        this.lvl = info.friendStruct.lvl;
        this.career = info.friendStruct.career;
        this.vip_lv = info.friendStruct.vip_lv;
        this.head_id = info.friendStruct.head_id;
        this.isonline = info.friendStruct.isonline;
        this.house_flag = 0;
        this.wish_state = info.friendStruct.wish_data > 0;
    }
}
