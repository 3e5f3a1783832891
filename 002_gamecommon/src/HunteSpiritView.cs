/*
 * Panel for restoring hunt spirit: it shows current spirit against HunteUtil.Max_Spirit, the
 * side's remaining medicine and fixed prices, and sends purchase requests of different
 * HunteCostType to HunteModel. The first row holds three buttons, and UpdateFreeBtn shows one of
 * them according to model.freeSpiritState; the middle one carries a per-second countdown to
 * model.freeSpiritTime. Becoming visible asks the server for the free time, and the reply arrives
 * as ReceiveHunteFreeSpiritCd, which rebuilds the timer and buttons. Spirit and medicine callbacks
 * are registered in OnVisible and removed in OnInvisible.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common;

public class HunteSpiritView : BaseSubView
{
    private WndHunteChangeJob view;
    private HunteModel model;
    private Text txt_spirit;
    private GameObject go_free_btn1;
    private GameObject go_free_btn2;
    private GameObject go_free_btn3;
    private Text txt_btn1;
    private Text txt_btn2;
    private Text txt_btn3;
    private Text txt_left;
    /// <summary>
    /// -1 means no countdown timer is registered.
    /// </summary>
    private int _timerId = -1;

    public HunteSpiritView(GameObject go, WndHunteChangeJob _view)
        : base(go)
    {
        view = _view;
    }

    protected override void InitView()
    {
        model = ModelManager.Get<HunteModel>();
        go_free_btn1 = GetGameObject("scroll/grid/1/do1");
        go_free_btn2 = GetGameObject("scroll/grid/1/do2");
        go_free_btn3 = GetGameObject("scroll/grid/1/do3");
        UIButton.Get(go_free_btn1)._onClick = ClickSelfFree;
        UIButton.Get(go_free_btn2)._onClick = ClickClearCD;
        UIButton.Get(go_free_btn3)._onClick = ClickSelfFreeGet;
        UIButton.Get(GetGameObject("scroll/grid/2/do"))._onClick = ClickSelfBuy;
        UIButton.Get(GetGameObject("scroll/grid/3/do"))._onClick = ClickBuyAll;
        txt_spirit = this.GetComponent<Text>("tips");
        // This label sits on do2, the button shown in the Waitting state, so the countdown appears
        // on the clear-cooldown button.
        txt_btn1 = this.GetComponent<Text>("scroll/grid/1/do2/Text");
        txt_btn2 = this.GetComponent<Text>("scroll/grid/2/do/Text");
        txt_btn3 = this.GetComponent<Text>("scroll/grid/3/do/Text");
        txt_left = this.GetComponent<Text>("scroll/grid/3/name");
        // Registered once at init, so free-time replies arrive even while the view is hidden; the
        // handler ignores them unless the view is active.
        EventManager.Regist(EventEnum.ReceiveHunteFreeSpiritCd, ReceiveHunteFreeSpiritCd);
    }

    void ReceiveHunteFreeSpiritCd(object obj)
    {
        if (!isActive)
        {
            return;
        }
        UpdateFreeBtn();
    }

    protected override void OnVisible()
    {
        // The free buttons are refreshed when the reply to this request arrives, not here.
        model.MsgRequestFreeBuyHuntWarHpTime();
        UpdateSpirit();
        // Called with null because the count is read from model.sceneInfo, not from the argument.
        ReceiveMedicineLeft(null);
        UpdatePrice();
        if (RoleControl.SelfData != null)
        {
            RoleControl.SelfData.SyncData.RegisterFieldUpdateCallBack("hunt_war_hp", UpdateSpirit);
        }
        EventManager.Regist(EventEnum.OnHunteSceneInfoUpdate, ReceiveMedicineLeft);
        EventManager.Regist(EventEnum.ReceiveHunteMedicineLeft, UpdateMedicineLeft);
    }

    protected override void OnInvisible()
    {
        if (RoleControl.SelfData != null)
        {
            RoleControl.SelfData.SyncData.RemoveFieldUpdateCallBack("hunt_war_hp", UpdateSpirit);
        }
        EventManager.UnRegist(EventEnum.OnHunteSceneInfoUpdate, ReceiveMedicineLeft);
        EventManager.UnRegist(EventEnum.ReceiveHunteMedicineLeft, UpdateMedicineLeft);
    }

    private void ClickSelfFree(GameObject go)
    {
        model.MsgRequestBuyHuntWarHp(HunteCostType.self_free);
    }

    private void ClickSelfFreeGet(GameObject go)
    {
        model.MsgRequestBuyHuntWarHp(HunteCostType.self_free_get);
    }

    void ClickClearCD(GameObject go)
    {
        // The price uses the remaining seconds rounded up; for example, 61.2 s left is priced as
        // 62. After confirming, the free time is requested again so the countdown and buttons
        // follow the new state.
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(14477), HunteUtil.GetClearCdMoney(Mathf.CeilToInt(Util.GetLeftTime(model.freeSpiritTime)))), delegate () {
            model.MsgRequestBuyHuntWarHp(HunteCostType.self_clear_cd);
            model.MsgRequestFreeBuyHuntWarHpTime();
        });
    }

    void InitTimer()
    {
        // Removing first keeps at most one countdown timer running, since this runs on every
        // free-time reply.
        RemoveTimer();
        float timeLeft = Util.GetLeftTime(model.freeSpiritTime);
        if (timeLeft <= 0)
        {
            return;
        }
        // Runs once immediately so the label is correct before the first one-second tick.
        UpdateCd();
        _timerId = TimerManager.Regist(1f, delegate (int id) { UpdateCd(); }, int.MaxValue);
    }

    void UpdateCd()
    {
        float timeLeft = Util.GetLeftTime(model.freeSpiritTime);
        if (timeLeft <= 0)
        {
            // When time runs out, the timer stops and the free time is fetched again. The reply
            // then reaches UpdateFreeBtn, which switches the buttons.
            RemoveTimer();
            model.MsgRequestFreeBuyHuntWarHpTime();
            return;
        }
        txt_btn1.text = Util.FormatTime(timeLeft, TimeFormatType.Min_Sec);
    }

    void RemoveTimer()
    {
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
    }

    void UpdateFreeBtn()
    {
        InitTimer();
        HunteFreeSpiritState state = model.freeSpiritState;
        // Each known state leaves exactly one of the three buttons active, and an unknown state
        // leaves them as they are. None shows do1 (self_free), Waitting shows do2 (clear cooldown)
        // and CanOpen shows do3 (self_free_get). The activeSelf checks skip SetActive calls that
        // would change nothing.
        switch (state)
        {
            case HunteFreeSpiritState.None:
                if (!go_free_btn1.activeSelf)
                {
                    go_free_btn1.SetActive(true);
                }
                if (go_free_btn2.activeSelf)
                {
                    go_free_btn2.SetActive(false);
                }
                if (go_free_btn3.activeSelf)
                {
                    go_free_btn3.SetActive(false);
                }
                break;
            case HunteFreeSpiritState.Waitting:
                if (go_free_btn1.activeSelf)
                {
                    go_free_btn1.SetActive(false);
                }
                if (!go_free_btn2.activeSelf)
                {
                    go_free_btn2.SetActive(true);
                }
                if (go_free_btn3.activeSelf)
                {
                    go_free_btn3.SetActive(false);
                }
                break;
            case HunteFreeSpiritState.CanOpen:
                if (go_free_btn1.activeSelf)
                {
                    go_free_btn1.SetActive(false);
                }
                if (go_free_btn2.activeSelf)
                {
                    go_free_btn2.SetActive(false);
                }
                if (!go_free_btn3.activeSelf)
                {
                    go_free_btn3.SetActive(true);
                }
                break;
            default:
                break;
        }
    }
    

    private void ClickSelfBuy(GameObject go)
    {
        model.MsgRequestBuyHuntWarHp(HunteCostType.self_yinbi);
    }

    private void ClickBuyAll(GameObject go)
    {
        model.MsgRequestBuyHuntWarHp(HunteCostType.leader_item);
    }

    /// <summary>
    /// When the view is already in the requested state, this reruns OnVisible, which re-requests
    /// the free time and refreshes every label.
    /// </summary>
    public void Open(bool active)
    {
        if (isActive != active)
        {
            isActive = active;
            return;
        }
        OnVisible();
    }

    void UpdateSpirit()
    {
        if (RoleControl.SelfData != null)
        {
            txt_spirit.text = string.Format(LanguageManager.GetWord(1001210), RoleControl.SelfData.hunteproactive, HunteUtil.Max_Spirit);
        }
    }

    private void ReceiveMedicineLeft(object obj)
    {
        // Without self data or scene info, the label shows 0 against the maximum.
        if (RoleControl.SelfData == null||model.sceneInfo==null)
        {
            UpdateMedicineLeft(0);
            return;
        }
        // The player's side picks the count: red_dts for the red camp, blue_dts for any other
        // side.
        bool isRed = RoleControl.SelfData._side == HunteUtil.Red_Camp;
        UpdateMedicineLeft(isRed ? model.sceneInfo.red_dts : model.sceneInfo.blue_dts);
    }

    void UpdateMedicineLeft(object obj)
    {
        // The argument must be a boxed int, both from ReceiveMedicineLeft and from the
        // ReceiveHunteMedicineLeft event; anything else makes this cast throw.
        int count = (int)obj;
        txt_left.text = string.Format("{0}/{1}", count, HunteUtil.Max_Spirit_Medicine);
    }

    void UpdatePrice()
    {
        txt_btn2.text = HunteUtil.Buy_Spirit_By_Money.ToString();
        txt_btn3.text = HunteUtil.Buy_Spirit_Medicine_Money.ToString();
    }
    
}
