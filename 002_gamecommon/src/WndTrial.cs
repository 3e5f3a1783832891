/*
 * Drives the trial window from the main role's synced trial data. Showing the window renders the
 * view and subscribes to refresh_count updates, and hiding it unsubscribes. The difficulty buttons
 * are grayed according to ishard; after checking the fail count and state, each button either
 * sends a difficulty choice when ishard is 0 or hides the window and requests the waiting map.
 * Restart is refused locally when refresh_count is 0, and otherwise asks for confirmation first.
 */
using ProtoBuf;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using game_common.net_msg;

public class WndTrial : WndBase
{
    private TrialModel _model;
    private Button _btn_restart;
    private Button _btn_introduce;
    private Button _btn_normal;
    private Button _btn_hard;
    private Button _btn_close;
    private Text _txt_num;

    public override void Init()
    {
        _model = ModelManager.Get<TrialModel>();
        this.wndType = WndType.NeedBg;
    }
    protected override void InitUI()
    {
        _btn_restart = GetComponent<Button>("btn_restart");
        _btn_restart.onClick.AddListener(OnClickRestart);
        _btn_restart.gameObject.AddMissingComponent<UIButton>();

        _btn_introduce = GetComponent<Button>("btn_introduce");
        _btn_introduce.gameObject.AddMissingComponent<UIButton>();
        _btn_introduce.onClick.AddListener(OnClickIntroduce);

        _btn_normal = GetComponent<Button>("btn_normal");
        _btn_normal.onClick.AddListener(OnClickNormal);
        _btn_normal.gameObject.AddMissingComponent<UIButton>();

        _btn_hard = GetComponent<Button>("btn_hard");
        _btn_hard.onClick.AddListener(OnClickHard);
        _btn_hard.gameObject.AddMissingComponent<UIButton>();

        _btn_close = GetComponent<Button>("btn_close");
        _btn_close.onClick.AddListener(OnClickClose);

        _txt_num = GetComponent<Text>("txt_times");
    }


    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    void RegistEvent()
    {
        // Registration and removal use the same field name and the same UpdateView delegate, so
        // OnHide and IntroduceClickDown can drop exactly this callback.
        RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata.RegisterFieldUpdateCallBack("refresh_count", UpdateView);
    }

    void UnRegistEvent()
    {
        RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata.RemoveFieldUpdateCallBack("refresh_count",UpdateView);
    }

    void UpdateView()
    {
        SyncTrialData data = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata;

        // ishard 0 leaves both buttons colored, 1 grays Normal, and 2 grays Hard; any other value
        // leaves the gray state unchanged, while the count text still updates.
        if (data.ishard == 0)
        {
            UGUITools.SetGray(_btn_hard.gameObject, false);
            UGUITools.SetGray(_btn_normal.gameObject, false);
        }
        else if (data.ishard == 1)
        {
            UGUITools.SetGray(_btn_hard.gameObject, false);
            UGUITools.SetGray(_btn_normal.gameObject, true);
        }
        else if(data.ishard == 2)
        {
            UGUITools.SetGray(_btn_hard.gameObject, true);
            UGUITools.SetGray(_btn_normal.gameObject, false);
        }
        _txt_num.text = data.refresh_count.ToString();

    }

    void IntroduceClickDown(object obj)
    {
        UIManager.Instance.HideWnd<WndBaseTips>();
        // Also drops the refresh_count subscription, so the view stops following updates until
        // OnShow registers again.
        UnRegistEvent();
    }

    protected override void OnShow()
    {
        UpdateView();
        RegistEvent();
    }

    protected override void OnHide()
    {
        UnRegistEvent();
    }

    void OnClickRestart()
    {
        SyncTrialData data = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata;
        // A zero refresh count is rejected with a message before any confirmation dialog appears.
        if (data.refresh_count == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002250));
            return;
        }
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1002251), () =>
        {
            // The refresh request is sent only from the confirm callback.
            _model.MsgRequestTrialRefresh();
        }, null, 0, 0, ConfirmTickType.Cancel);
    }

    void OnClickIntroduce()
    {//心灵试炼说明
        ViewManager.Get<WndTip>().wrapModeH = HorizontalWrapMode.Wrap;
        ViewManager.Get<WndTip>().width = 360;
        ViewManager.Get<WndTip>().textAnchor = TextAnchor.MiddleLeft;
        // Width, anchor and wrap mode are assigned on the instance returned by ViewManager.Get
        // before Show is called with word 701.
        ViewManager.Get<WndTip>().Show(LanguageManager.GetWord(701), HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);
    }

    void OnClickNormal()
    {
        SyncTrialData data = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata;
        // Refused when ishard is 1, the same value that grays Normal in UpdateView.
        if (data.ishard==1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002252));
            return;
        }
        // A fail count of zero or below blocks both difficulty buttons; the message is formatted
        // with TrialModel.TRIAL_FAIL_TOTAL_COUNT.
        if (data.failcount <= 0)
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1002253), TrialModel.TRIAL_FAIL_TOTAL_COUNT));
            return;
        }
        // State 3 also blocks both buttons; it is checked after the fail count, so only the first
        // failing check's message is shown.
        if (data.state ==3)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002254));
            return;
        }
        // With ishard 0 the click sends a difficulty choice; any other value that gets this far
        // hides the window and requests entry to the waiting map.
        if (data.ishard == 0)
        {
            _model.MsgRequestTrialChooseHard(HardType.Normal);
        }
        else
        {
            UIManager.Instance.HideWnd<WndTrial>();
            _model.MsgRequestTrialEnterWaitMap();
        }
    }

    void OnClickHard()
    {
        SyncTrialData data = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata;
        if (data.ishard == 2)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002255));
            return;
        }
        if (data.failcount <=0)
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1002253), TrialModel.TRIAL_FAIL_TOTAL_COUNT));
            return;
        }
        if (data.state == 3)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002254));
            return;
        }
        // Same flow as Normal, but ishard 2 is the refused value, and the choice sent is
        // HardType.Hard.
        if (data.ishard == 0)
        {
            _model.MsgRequestTrialChooseHard(HardType.Hard);
        }
        else
        {
            UIManager.Instance.HideWnd<WndTrial>();
            _model.MsgRequestTrialEnterWaitMap();
        }
    }

    void OnClickClose()
    {
        this.IsVisible = false;
    }
}
