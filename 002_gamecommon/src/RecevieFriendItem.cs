/*
 * Binds one friend entry to a row of the receiver list. The constructor finds the head icon and
 * two labels under the row's object, and SetInfo stores the entry and redraws them.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class RecevieFriendItem : BaseItemView
{
    GameObject _go;
    Image _headerIcon;
    Text _nameText;
    Text _lvAndCareerText;
    FriendItemInfo _info;

    public RecevieFriendItem(GameObject go)
        : base(go)
    {
        InitView();

        _headerIcon = GetComponent<Image>("commonHeader/headerIcon");
        _nameText = GetComponent<Text>("nameText");
        _lvAndCareerText = GetComponent<Text>("lvAndCarrerText");
    }

    public void SetInfo(FriendItemInfo info)
    {
        _info = info;
        UpdateView();
    }

    public FriendItemInfo Info
    {
        get
        {
            return _info;
        }
    }

    void UpdateView()
    {
        // Nothing is drawn until SetInfo supplies an entry, so a null entry leaves the labels as
        // they were.
        if (_info == null)
        {
            return;
        }
        HeaderUtil.SetHeadIcon(_headerIcon, _info.friendStruct.head_id);
        _nameText.text = _info.friendStruct.name;
        // The label is the level, then localized word 1002271, then the career name, joined with
        // no spaces added.
        _lvAndCareerText.text = _info.friendStruct.lvl + LanguageManager.GetWord(1002271) + CareerUtil.GetCareerName(_info.friendStruct.career);
    }
}
