/*
 * Binds one friend's data to a recycled row of the gift window's friend list: the constructor
 * looks up the row's child widgets by name, and each assignment to Info redraws the head icon,
 * name, career, level and online shading. Rows are reassigned whenever the list scrolls, so the
 * view keeps no state beyond the current friend.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 送花界面左侧的好友列表项
/// </summary>
public class LeftFriendItemView : BaseItemView
{
    private Text _nameText;
    private Text _careerText;
    private Text _lvText;
    private Image _relationImg;
    private Image _headerIconImg;
    private Image _bg;
    private FriendItemInfo _info;


    public LeftFriendItemView(GameObject go, ScrollRect scrollRect) : base(go, scrollRect)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();
        _nameText = UGUITools.GetComponent<Text>(_go, "nameText");
        _careerText = UGUITools.GetComponent<Text>(_go, "careerText");
        _lvText = UGUITools.GetComponent<Text>(_go, "lvText");
        _relationImg = UGUITools.GetComponent<Image>(_go, "relationBg");
        _headerIconImg = UGUITools.GetComponent<Image>(_go, "headerIcon");
        _bg = UGUITools.GetComponent<Image>(_go, "bg");
    }

    public FriendItemInfo Info
    {
        set
        {
            _info = value;
            UpdateView();
        }
        get { return _info; }
    }

    /// <summary>
    /// 更新视图
    /// </summary>
    private void UpdateView()
    {
        // A null friend or a missing root leaves the previous content on screen.
        if (_info == null)
        {
            return;
        }
        
        if ( _go == null)
        {
            return;
        }
        
        HeaderUtil.SetHeadIcon( _headerIconImg, _info.friendStruct.head_id, ImageShape.Square, SetImgSize.NotSetSize);
        _nameText.text = _info.friendStruct.name;
        _careerText.text = CareerUtil.GetCareerName( _info.friendStruct.career, _info.friendStruct.transfer_level);
        _lvText.text = _info.friendStruct.lvl.ToString();
        
        // Only an isonline value of 1 counts as online; any other value grays both the head icon
        // and the background.
        if ( _info.friendStruct.isonline == 1)
        {
            UGUITools.SetGray(_headerIconImg.gameObject, false);
            UGUITools.SetGray(_bg.gameObject, false);
        }
        else
        {
            UGUITools.SetGray(_headerIconImg.gameObject, true);
            UGUITools.SetGray(_bg.gameObject, true);
        }
    }
}
