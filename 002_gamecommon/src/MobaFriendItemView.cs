/*
 * Shows one friend row with head icon, name and online state, filled from a FriendItemInfo, and
 * reports clicks through callback. The select highlight follows the press: OnDown turns it on and
 * OnUp turns it off.
 */
using UnityEngine;
using UnityEngine.UI;

public class MobaFriendItemView : UIViewBase
{
    private Image _headIcon;
    private Text _name;
    private Text _state;
    private FriendItemInfo _friendInfo;
    private GameObject _selectGo;
    public System.Action<MobaFriendItemView> callback;
    public FriendItemInfo friendInfo
    {
        get
        {
            return _friendInfo;
        }
    }
    private bool _isSelect = false;
    public bool isSelect
    {
        // Stores the flag even when _selectGo is missing, and calls SetActive only when the active
        // state actually differs.
        set
        {
            if (null != _selectGo && _selectGo.activeSelf != value)
            {
                _selectGo.SetActive(value);
            }
            _isSelect = value;
        }
        get
        {
            return _isSelect;
        }
    }

	public MobaFriendItemView() : base(true)
	{
    }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        _headIcon = this.Find<Image>("icon");
        _name = this.Find<Text>("name");
        _name.color = ColorUtil.Colors[8];
        _state = this.Find<Text>("state");
        _headIcon.gameObject.SetActive(true);
        _headIcon.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        Find("careericon").SetActive(false);

        _selectGo = Find("select");
        var button = UIButton.Get(CachedGo);
        button._onClick = OnClickHandler;
        button._onDown = OnDown;
        button._onUp = OnUp;

        // Runs after _selectGo is found so the highlight starts hidden.
        isSelect = false;
    }

    /// <summary>
    /// 设置对应好友信息
    /// </summary>
    /// <param name="friend"></param>
    public void SetFriendInfo(FriendItemInfo friend)
    {
        // A null friend leaves the previous info and texts as they were.
        if (friend == null)
            return;

        _friendInfo = friend;

        _name.text = friend.friendStruct.name;
        // isonline equal to 1 picks the online word; any other value picks the offline word.
        _state.text = (1 == friend.friendStruct.isonline) ? LanguageManager.GetWord(1000866) : LanguageManager.GetWord(1000867);
        HeaderUtil.SetHeadIcon(_headIcon, friend.friendStruct.head_id);
    }

    private void OnClickHandler(GameObject go)
    {
        if (null != callback)
        {
            callback(this);
        }
    }

    private void OnDown(GameObject go)
    {
        isSelect = true;
    }

    private void OnUp(GameObject go)
    {
        isSelect = false;
    }
}
