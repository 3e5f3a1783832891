/*
 * Shows which of three hunt jobs the player holds and lets them switch to another job or to Ob.
 * Each of the three rows in scroll/grid has a highlight object (bg1) that UpdateView lights from
 * RoleControl.SelfData.huntejob. The view refreshes when it becomes visible, and on each
 * SelfHunteJobChange event while it is visible. A click on the job the player already has only
 * shows a tip; otherwise rows 1 to 3 ask for confirmation first, while Ob is requested at once.
 * After a request goes to HunteModel, the owning window is hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common;
using game_common.net_msg;

public class HunteChangeJobView : BaseSubView
{
    private HunteModel model;
    private WndHunteChangeJob view;
    private Text txt_1;
    private Text txt_2;
    private Text txt_3;
    private GameObject go_tag1;
    private GameObject go_tag2;
    private GameObject go_tag3;

    public HunteChangeJobView(GameObject go, WndHunteChangeJob _view)
        : base(go)
    {
        view = _view;
    }

    /// <summary>
    /// When the requested state differs, only isActive is flipped and the method returns. When the
    /// view is already in that state, it just refreshes the highlights.
    /// </summary>
    public void Open(bool active)
    {
        if (isActive != active)
        {
            isActive = active;
            return;
        }
        UpdateView();
    }

    protected override void OnVisible()
    {
        UpdateView();
        // The highlights are set before subscribing, and OnInvisible removes the same handler, so
        // job changes are handled only while the view is shown.
        EventManager.Regist(EventEnum.SelfHunteJobChange, SelfHunteJobChange);
    }

    protected override void OnInvisible()
    {
        EventManager.UnRegist(EventEnum.SelfHunteJobChange, SelfHunteJobChange);
    }

    void SelfHunteJobChange(object obj)
    {
        UpdateView();
    }

    protected override void InitView()
    {
        model = ModelManager.Get<HunteModel>();
        // Rows map to jobs in a fixed order: row 1 is Logistics, row 2 is Guerrilla and row 3 is
        // Rush. UpdateView and the click handlers use the same mapping.
        UIButton.Get(GetGameObject("scroll/grid/1"))._onClick = ClickOne;
        UIButton.Get(GetGameObject("scroll/grid/2"))._onClick = ClickTwo;
        UIButton.Get(GetGameObject("scroll/grid/3"))._onClick = ClickThree;
        UIButton.Get(GetGameObject("ob"))._onClick = ClickGuess;
        txt_1 = this.GetComponent<Text>("scroll/grid/1/desc");
        txt_2 = this.GetComponent<Text>("scroll/grid/2/desc");
        txt_3 = this.GetComponent<Text>("scroll/grid/3/desc");
        txt_1.text = LanguageManager.GetWord(14469);
        txt_2.text = LanguageManager.GetWord(14468);
        txt_3.text = LanguageManager.GetWord(14467);
        go_tag1 = GetGameObject("scroll/grid/1/bg1");
        go_tag2 = GetGameObject("scroll/grid/2/bg1");
        go_tag3 = GetGameObject("scroll/grid/3/bg1");
    }

    void UpdateView()
    {
        // With no self data, no highlight is changed, so the previous state stays on screen.
        if (RoleControl.SelfData == null)
        {
            return;
        }
        HuntJobType job = RoleControl.SelfData.huntejob;
        // At most one tag is lit; for Ob or any other job, all three are off.
        go_tag1.SetActive(job == HuntJobType.Logistics);
        go_tag2.SetActive(job == HuntJobType.Guerrilla);
        go_tag3.SetActive(job == HuntJobType.Rush);
    }

    /// <summary>
    /// Returns false when self data is missing, so a click then goes on to a request.
    /// </summary>
    bool checkIsSameJob(HuntJobType type)
    {
        if (RoleControl.SelfData == null)
        {
            return false;
        }
        HuntJobType job = RoleControl.SelfData.huntejob;
        if (job == type)
        {
            return true;
        }
        return false;
    }

    private void ClickGuess(GameObject go)
    {
        // Ob skips the confirmation dialog that the other three jobs show.
        if (checkIsSameJob(HuntJobType.Ob))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001209));
            return;
        }
        model.MsgRequestSelectHuntWarJob(HuntJobType.Ob);
        view.IsVisible = false;
    }

    private void ClickOne(GameObject go)
    {
        if (checkIsSameJob(HuntJobType.Logistics))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001209));
            return;
        }
        // The confirm text formats word 14470 with the integer ConstValue of config 19317 and the
        // job's name. Only the OK callback sends the request and hides the window, so cancelling
        // changes nothing.
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(14470), (int)ConfigManager.GetConfig<ConfigConstconfig>(19317).ConstValue, HunteUtil.GetJobName(HuntJobType.Logistics)), delegate () {
            model.MsgRequestSelectHuntWarJob(HuntJobType.Logistics);
            view.IsVisible = false;
        });
    }

    private void ClickTwo(GameObject go)
    {
        if (checkIsSameJob(HuntJobType.Guerrilla))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001209));
            return;
        }
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(14470), (int)ConfigManager.GetConfig<ConfigConstconfig>(19317).ConstValue, HunteUtil.GetJobName(HuntJobType.Guerrilla)), delegate () {
            model.MsgRequestSelectHuntWarJob(HuntJobType.Guerrilla);
            view.IsVisible = false;
        });
    }

    private void ClickThree(GameObject go)
    {
        if (checkIsSameJob(HuntJobType.Rush))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001209));
            return;
        }
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(14470), (int)ConfigManager.GetConfig<ConfigConstconfig>(19317).ConstValue, HunteUtil.GetJobName(HuntJobType.Rush)), delegate () {
            model.MsgRequestSelectHuntWarJob(HuntJobType.Rush);
            view.IsVisible = false;
        });
    }
    
}
