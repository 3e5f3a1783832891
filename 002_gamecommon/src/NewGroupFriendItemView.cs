/*
 * Binds one friend row of the group create/edit window. It shows the friend's name, level, head,
 * career icon and a home marker, and keeps a Toggle in step with the static player id list on
 * WndCreateNewGroup. Each toggle change adds or removes the row's player id in that list and asks
 * the window to refresh its count, so every row writes to the same shared selection.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 新建组
/// </summary>
public class NewGroupFriendItemView : BaseItemView
{
    private Text _nameText;
    private Image _careerImg;
    private Image _homeImg;
    private Toggle _selectToggle;
    private Image _headerImg;
    private Text _lvText;

    private FriendItemInfo _info;

    public NewGroupFriendItemView(GameObject go, ScrollRect scrollRect = null)
        : base(go, scrollRect)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();

        _nameText = GetComponent<Text>("nameText");
        _lvText = GetComponent<Text>("commonHeader/lvText");
        _careerImg = GetComponent<Image>("careerBtn/bg2");
        _headerImg = GetComponent<Image>("commonHeader/headerIcon");
        _selectToggle = GetComponent<Toggle>("selectBtn");
        // Runs on every value change of the toggle, including changes made from code through
        // SetSelect.
        _selectToggle.onValueChanged.AddListener(SelectBtnClikHandler);
        _homeImg = GetComponent<Image>("homeImg");
    }

    /// <summary>
    /// The bool argument is ignored and the toggle's current isOn decides. The Contains check keeps
    /// a player id from being listed twice when both the toggle event and SetSelect call this
    /// method.
    /// </summary>
    private void SelectBtnClikHandler(bool isSelf)
    {
        if (_selectToggle.isOn)
        {
            if (!WndCreateNewGroup.playerIdList.Contains(_info.friendStruct.playerid))
            {
                WndCreateNewGroup.playerIdList.Add(_info.friendStruct.playerid);
            }
        }
        else
        {
            WndCreateNewGroup.playerIdList.Remove(_info.friendStruct.playerid);
        }

        UIManager.Instance.GetWndIntance<WndCreateNewGroup>().UpdateTextCount();
    }

    /// <summary>
    /// 列表项消息
    /// </summary>
    public FriendItemInfo Info
    {
        get { return _info; }
        set
        {
            _info = value;
            // A null value is stored but draws nothing, so the row keeps the previous friend's
            // text and icons.
            if (_info != null)
            {
                UpdateView();
            }
        }
    }

    public void SetSelect(bool value)
    {
        // Unity raises onValueChanged only when isOn actually changes, so the explicit call below
        // makes a true value register the id even if the toggle was already on.
        _selectToggle.isOn = value;
        if (value)
        {
            SelectBtnClikHandler(value);
        }
    }

    private void UpdateView()
    {
        _nameText.text = _info.friendStruct.name;
        _lvText.text = _info.friendStruct.lvl.ToString();

        HeaderUtil.SetHeadIcon(_headerImg, Info.friendStruct.head_id, ImageShape.Square);         
        CareerUtil.GetCareerIconSprite(Info.friendStruct.career, (obj, p) => { UGUITools.SetSprite(_careerImg, obj as Sprite); });

        // Rows whose group uid equals the window's current group uid start selected. Other rows
        // keep whatever toggle state they already had.
        if (_info.friendStruct.group_uid == WndCreateNewGroup.curGroupUid)
        {
            SetSelect(true);
        }

        if (_info.friendStruct.house_flag > 0)
        {
            _homeImg.gameObject.SetActive(true);
        }
        else
        {
            _homeImg.gameObject.SetActive(false);
        }
    }
}
