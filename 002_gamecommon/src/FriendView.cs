using UnityEngine;

/// <summary>
/// Left part of the friend window: the tab buttons over the friend, recent-contact and mail
/// lists, and the mail reading panel the mail list opens.
/// </summary>
public class FriendView
{
    private GameObject _go;
    private GameObject _tabBtnsGo;

    public FriendPanel friendPanel;
    public RecentConnectPanel recentConnectPanel;
    public MailPanel mailPanel;
    public RightMailPanel _mailPanel;

    public FriendView(GameObject go)
    {
        _go = go;
        _tabBtnsGo = UGUITools.Find(go, "tabBtns");

        friendPanel = new FriendPanel();
        friendPanel.InitView(UGUITools.Find(go, "friendPanel"));

        recentConnectPanel = new RecentConnectPanel();
        recentConnectPanel.InitView(UGUITools.Find(go, "recentConnectPanel"));

        _mailPanel = new RightMailPanel(UGUITools.Find(go, "mailReadPanel"));
        mailPanel = new MailPanel();
        mailPanel.parentView = this;
        mailPanel.InitView(UGUITools.Find(go, "mailPanel"));
    }

    public GameObject gameObject
    {
        get { return _go; }
    }

    public void SetTabBtnActive(bool value)
    {
        if (_tabBtnsGo != null)
        {
            _tabBtnsGo.SetActive(value);
        }
    }

    /// <summary>
    /// Shows the mail in the reading panel; null leaves the panel blank.
    /// </summary>
    public void SetMailPanel(MailItemInfo info)
    {
        _mailPanel.Active = true;
        _mailPanel.SetBlankPanel(info == null);
        if (info != null)
        {
            _mailPanel.Info = info;
        }
    }
}
