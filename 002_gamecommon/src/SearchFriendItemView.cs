/*
 * Shows one player in the add-friend list: head, optional frame, name, level, career and a VIP
 * tag. Its add button sends a friend request for the shown player id. Setting Info redraws the row
 * and resets it to the not-yet-added state, and SetAddedFriend later swaps the button for the
 * added marker.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using game_common.net_msg;

/// <summary>
/// 搜索添加
/// </summary>
public class SearchFriendItemView : BaseItemView
{
    private Image _headerIcon;
    private Image _headerFrame;
    private Text _nameText;
    private Text _txtVipLv;
    private Text _lvText;
    private Text _careerText;
    private Image _hadAddedImg;
    private Button _addBtn;

    private RectTransform _rtName;
    private RectTransform _rtVipLv;

    private FriendStruct _info;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="go"></param>
    /// <param name="scrollRect"></param>
    public SearchFriendItemView(GameObject go, ScrollRect scrollRect)
        : base(go, scrollRect)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();

        _headerIcon = UGUITools.GetComponent<Image>(bxm, "headerIcon");
        _headerFrame = UGUITools.GetComponent<Image>(bxm, "headerFrame");
        _nameText = UGUITools.GetComponent<Text>(bxm, "nameText");
        _txtVipLv = UGUITools.GetComponent<Text>(bxm, "txtVipLv");
        _lvText = UGUITools.GetComponent<Text>(bxm, "lvText");
        _careerText = UGUITools.GetComponent<Text>(bxm, "careerText");
        _hadAddedImg = UGUITools.GetComponent<Image>(bxm, "hadAdded");
        _addBtn = UGUITools.GetComponent<Button>(bxm, "addBtn");
        _addBtn.onClick.AddListener(AddBtnClickHandler);

        _rtName = _nameText.rectTransform;
        _rtVipLv = _txtVipLv.rectTransform;
    }

    private void AddBtnClickHandler()
    {
        if (_info != null)
        {
            // A request for the player's own id is stopped with a tip and never reaches the model.
            if (_info.playerid == RoleModel.PlayerId)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000883));
                return;
            }
            ModelManager.Get<FriendModel>().AddFriendRequest(_info.playerid);
        }
    }


    /// <summary>
    /// 列表项消息
    /// </summary>
    public FriendStruct Info
    {
        get { return _info; }
        set
        {
            _info = value;
            UpdateView();
        }
    }

    /// <summary>
    /// 设置增加成功
    /// </summary>
    /// <param name="value"></param>
    public void SetAddedFriend(bool value)
    {
        // Returns without doing anything when called before InitView has found both controls.
        if (_addBtn == null || _hadAddedImg == null)
        {
            return;
        }
        // Only one of the two is visible at a time: true shows the marker, false shows the button.
        _addBtn.gameObject.SetActive(!value);
        _hadAddedImg.gameObject.SetActive(value);
    }

    /// <summary>
    /// 更新列表项
    /// </summary>
    private void UpdateView()
    {
        if (_info == null)
        {
            return;
        }

        _nameText.text = _info.name;
        _lvText.text = _info.lvl + LanguageManager.GetWord(1000285);
        _careerText.text = CareerUtil.GetCareerName(_info.career);

        // A head frame of 0 hides the frame. Any other value is drawn.
        if (_info.head_frame != 0)
        {
            _headerFrame.gameObject.SetActive(true);
            HeaderUtil.SetRoleHeadBg(_headerFrame, (int)_info.head_frame);
        }
        else
        {
            _headerFrame.gameObject.SetActive(false);
        }

        HeaderUtil.SetHeadIcon(_headerIcon, _info.head_id, ImageShape.Square);
        // Each redraw starts from the add button, so a reused row never keeps the previous
        // player's added state.
        SetAddedFriend(false);

        // vip > 0的时候显示
        float width = _nameText.preferredWidth;
        // Places the VIP tag right after the name text. The name rect is resized to its preferred
        // width and the tag moved to the name's x plus that width, so a name at x 20 with text 80
        // wide puts the tag at 100. This happens even when the tag is hidden.
        float newX = _rtName.anchoredPosition.x + width;
        UIUtil.SetWidth(_rtName, width);

        _rtVipLv.anchoredPosition = new Vector2(newX, _rtVipLv.anchoredPosition.y);
        if (_info.vip_lv > 0)
        {
            _txtVipLv.gameObject.SetActive(true);
            _txtVipLv.text = "V" + _info.vip_lv;
        }
        else
        {
            _txtVipLv.gameObject.SetActive(false);
        }
    }
}
