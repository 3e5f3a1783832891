/*
 * A menu window for a player with a lover, with buttons for marrying, booking a wedding, sending
 * invites, claiming rewards and divorcing. Each button hides this window and then opens another
 * window or sends a request through MarryModel. While shown, it listens for love and divorce
 * updates. Events registered in OnShow are unregistered in OnHide, so the two must stay paired.
 */
using UnityEngine;
using UnityEngine.UI;



public class WndLove : WndBase
{
    private Button _btnClose;
    LoveModel _mod;
    Button _btnMarry;
    Button _btnBook;
    Button _btnInvite;
    Button _btnReward;
    Button _btnDivorce;
    private Text _textDivorce;//在这个wnd中只是动态变了下离婚  按钮显示的内容

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        // The model is fetched before base.InitUI runs; Refresh and the divorce handlers read it.
        _mod = ModelManager.Get<LoveModel>();
        base.InitUI();
        GetComponent<Text>("textDesc").text = LanguageManager.GetWord(530022);

        _btnMarry = GetComponent<Button>("grid/btnMarry");
        _btnMarry.onClick.AddListener(OnClickMarry);

        _btnBook = GetComponent<Button>("grid/btnBook");
        GetComponent<Text>("grid/btnBook/Text").text = LanguageManager.GetWord(530028);
        _btnBook.onClick.AddListener(OnClickBook);

        _btnInvite = GetComponent<Button>("grid/btnInvite");
        GetComponent<Text>("grid/btnInvite/Text").text = LanguageManager.GetWord(530029);
        _btnInvite.onClick.AddListener(OnClickInvite);

        _btnReward = GetComponent<Button>("grid/btnReward");
        GetComponent<Text>("grid/btnReward/Text").text = LanguageManager.GetWord(1001456);
        _btnReward.onClick.AddListener(OnClickReward);

        _btnDivorce = GetComponent<Button>("grid/btnDivorce");
        _btnDivorce.onClick.AddListener(OnClickDivorce);
        _btnClose = GetComponent<Button>("CommonCloseBtn");
        _btnClose.onClick.AddListener(() =>
        {
            IsVisible = false;
        });
    }

    protected override void OnShow()
    {
        base.OnShow();
        // The divorce state is requested again on each show, and the reply arrives through the
        // UpdateDivorce event.
        ModelManager.Get<MarryModel>().OnMsgCheckDivorceRequest();
        Refresh();
        EventManager.Regist(EventEnum.LoveUpdate, OnLoveUpdate);
        EventManager.Regist(EventEnum.UpdateDivorce, OnUpdateDivorce);
    }

    protected override void OnHide()
    {
        EventManager.UnRegist(EventEnum.LoveUpdate, OnLoveUpdate);
        EventManager.UnRegist(EventEnum.UpdateDivorce, OnUpdateDivorce);
        base.OnHide();
    }
    void OnUpdateDivorce(object obj)
    {
        if (CachedGo == null)
        {
            return;
        }
        UpdateDivorceBtn();
    }

    void Refresh()
    {
        // The divorce button is shown only while there is a lover; an ID of zero or less hides it.
        _btnDivorce.gameObject.SetActive(_mod.LoverID > 0);
    }

    /// <summary>
    /// 通过是否为0来处理按钮显示内容
    /// </summary>
    void UpdateDivorceBtn()
    {     
        // With no text bound, the label is left as it is. Otherwise the label depends only on
        // whether MarryModel has a divorce ID above zero.
        if(_textDivorce == null)
        { 
            return;
        }
        if (ModelManager.Get<MarryModel>().divorceId > 0)
        {
            _textDivorce.text = LanguageManager.GetWord(1001338);
        }
        else
        {
            _textDivorce.text = LanguageManager.GetWord(1001336);
        }
    }

    void OnLoveUpdate(object obj)
    {
        Refresh();
    }

    public override void Dispose()
    {
        base.Dispose();
    }


    void OnClickMarry()
    {
        int level =  RoleControl.SelfData.SyncData.player.level;
        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(96011);
        // The player's level is compared with a level limit read from constant config. A player
        // below it gets a tip, and nothing else changes.
        int lvLimit = (int)config.ConstValue;
        if (level < lvLimit)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001339));
            return;
        }
        IsVisible = false;
        ViewManager.Get<WndMarryFlowChart>().IsVisible = true;
        // The main marriage view is closed so the flow chart does not open on top of it.
        if (ViewManager.Get<WndMarryMainView>().IsVisible)
        {
            ViewManager.Get<WndMarryMainView>().IsVisible = false;
        }
    }

    void OnClickBook()
    {
        IsVisible = false;
        ModelManager.Get<MarryModel>().MsgRequestOrderWeddingList();
    }

    void OnClickInvite()
    {
        IsVisible = false;
        ModelManager.Get<MarryModel>().MsgRequestWeddingInviteList();
    }

    void OnClickReward()
    {
        IsVisible = false;
        ViewManager.Get<WndMarryEntrance>().Show(OpenMarryEntranceWnd.MarryWelfare);
    }

    void OnClickDivorce()
    {
        ProcessHaveApplySureDivorce();
    }

    /// <summary>
    /// 处理发起离婚、等待对方、确认离婚的界面
    /// </summary>
    void ProcessHaveApplySureDivorce()
    {
        // There are three cases keyed on divorceId: zero means no pending request, the player's
        // own ID means the player asked and is waiting, and any other value means the lover asked.
        MarryModel marryModel = ModelManager.Get<MarryModel>();

        if (marryModel.divorceId == 0)
        {
            // Seconds since the lover logged out. The config value is multiplied by 3600, so it is
            // read as hours; for example, 72 gives 259200 seconds.
            int temp = Util.GetServerTime() - marryModel.loverLogoutTime;
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(96010);
            int timeLimit = (int)config.ConstValue * 3600;

            // A loverLogoutTime of zero skips this branch, even when the time gap is large.
            if (marryModel.loverLogoutTime > 0 && temp > timeLimit)
            {
                //发起离婚
                WndCommonMarry wndCommonMarry = UIManager.Instance.GetWndIntance<WndCommonMarry>();
                string bodyContent = LanguageManager.GetWord(103065);
                string leftBtnWords = LanguageManager.GetWord(1000040);
                string rightBtnWords = LanguageManager.GetWord(1000041);
                wndCommonMarry.Show(bodyContent, leftBtnWords, rightBtnWords,
                (obj1) => { UIManager.Instance.HideWnd<WndCommonMarry>(); },
                (obj2) => { marryModel.OnMsgDivorceRequest(0); });
            }
            else
            {
                //发起离婚
                WndCommonMarry wndCommonMarry = UIManager.Instance.GetWndIntance<WndCommonMarry>();
                string bodyContent = LanguageManager.GetWord(103066);
                string leftBtnWords = LanguageManager.GetWord(70113);
                string rightBtnWords = LanguageManager.GetWord(1000041);
                // The left button asks for a second confirmation and then sends argument 1. The
                // right button sends argument 0, the same as in the branch above.
                wndCommonMarry.Show(bodyContent, leftBtnWords, rightBtnWords, (obj1) =>
                {
                    WndCommonConfirm.ShowConfirm("", LanguageManager.GetError(950024), () => { marryModel.OnMsgDivorceRequest(1); },
                    null, 0, 0, ConfirmTickType.Cancel);
                },
                (obj2) => { marryModel.OnMsgDivorceRequest(0); });
            }
        }
        else if (marryModel.divorceId == RoleModel.PlayerId)
        {
            //已经发起离婚,等待对方
            WndCommonMarry wndCommonMarry = UIManager.Instance.GetWndIntance<WndCommonMarry>();
            string bodyContent = LanguageManager.GetWord(103032, marryModel.divorceName, Util.ConvertUTCTimeToStringTime(marryModel.divorceTime, false));
            string leftBtnWords = LanguageManager.GetWord(1000040);
            string rightBtnWords = LanguageManager.GetWord(1001341);
            wndCommonMarry.Show(bodyContent, leftBtnWords, rightBtnWords,
            (obj1) => { UIManager.Instance.HideWnd<WndCommonMarry>(); },
            (obj1) => { marryModel.OnMsgCancelDivorceRequest(); UIManager.Instance.HideWnd<WndCommonMarry>(); });
        }
        else
        {
            //确认是否再次发起离婚
            WndCommonMarry wndCommonMarry = UIManager.Instance.GetWndIntance<WndCommonMarry>();
            string bodyContent = LanguageManager.GetWord(103032, marryModel.divorceName, Util.ConvertUTCTimeToStringTime(marryModel.divorceTime, false));
            string leftBtnWords = LanguageManager.GetWord(1000040);
            string rightBtnWords = LanguageManager.GetWord(1000041);
            wndCommonMarry.Show(bodyContent, leftBtnWords, rightBtnWords,
            (obj1) => { UIManager.Instance.HideWnd<WndCommonMarry>(); },
            (obj2) => { marryModel.OnMsgAnswerDivorceRequest(); });
        }

        // This window hides once the popup is up, whichever branch ran.
        IsVisible = false;
    }
}
