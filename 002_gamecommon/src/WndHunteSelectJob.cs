/*
 * Hosts the job-choice panel. The window builds a HunteSelectJobView over its Job object and opens
 * it on each show. The panel's buttons send the chosen job through HunteModel and then hide the
 * window. Buttons 1 to 3 pick Logistics, Guerrilla and Rush at once, ob asks for confirmation
 * first, and the rule button opens a popup of four language strings.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
using Pathfinding;
using ProtoBuf;
using DG.Tweening;


/// <summary>
/// 狩猎战场 选择职业界面
/// </summary>
public class WndHunteSelectJob : WndBase 
{
	private HunteSelectJobView selectJobView;
    protected override void InitUI()
    {
        selectJobView = new HunteSelectJobView(GetGameObject("Job"), this);
        var btn = UIButton.Get(GetGameObject("CommonCloseBtn"));
        btn._onClick = ClickBack;
    }
    void ClickBack(GameObject go)
    {
        this.IsVisible = false;
    }

    protected override void OnShow()
    {
        selectJobView.Open(true);
    }
    public override void ClearOnChangeRole()
    {
        IsVisible = false;
    }
}

/// <summary>
/// Sub view that keeps the window so its handlers can hide it after sending a choice.
/// </summary>
public class HunteSelectJobView : BaseSubView
{
    private HunteModel model;

    private WndHunteSelectJob view;
    public HunteSelectJobView(GameObject go, WndHunteSelectJob _view):base(go)
    {
        view = _view;
    }

    public void Open(bool active)
    {
        // isActive is assigned only when it differs from the requested state.
        if (isActive != active)
            isActive = active;
    }
    Text txt_1;
    Text txt_2;
    Text txt_3;
    protected override void InitView()
	{
		model = ModelManager.Get<HunteModel>();

        UIButton.Get(GetGameObject("scroll/grid/1"))._onClick = ClickOne;
        UIButton.Get(GetGameObject("scroll/grid/2"))._onClick = ClickTwo;
        UIButton.Get(GetGameObject("scroll/grid/3"))._onClick = ClickThree;


        var rule = GetGameObject("btnRule");
        UIButton.Get(GetGameObject("btnRule"))._onClick = ClickRule;
        // Moving the rule button to the last sibling draws it above the others under the same
        // parent.
        rule.GetComponent<RectTransform>().SetAsLastSibling(); 

        UIButton.Get(GetGameObject("ob"))._onClick = ClickGuess;

        txt_1 = GetComponent<Text>("scroll/grid/1/desc");
        txt_2 = GetComponent<Text>("scroll/grid/2/desc");
        txt_3 = GetComponent<Text>("scroll/grid/3/desc");
        // Each description text takes a fixed language word, with txt_1 under button 1, txt_2
        // under button 2 and txt_3 under button 3.
        txt_1.text = LanguageManager.GetWord(14469);
        txt_2.text = LanguageManager.GetWord(14468);
        txt_3.text = LanguageManager.GetWord(14467);
    }

    void ClickGuess(GameObject go)
    {
        // The request and the hiding run only in the confirm callback; cancel passes null, so
        // nothing here hides the window.
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042),
                                     LanguageManager.GetWord(14485),
                                     () => {
                                         model.MsgRequestSelectHuntWarJob(HuntJobType.Ob);
                                         view.IsVisible = false;
                                     },
                                    null,
                                    0, 0,
                                    ConfirmTickType.Cancel);
    }

    void ClickOne(GameObject go) {
        model.MsgRequestSelectHuntWarJob(HuntJobType.Logistics);
        view.IsVisible = false;
    }

    void ClickTwo(GameObject go) {
        model.MsgRequestSelectHuntWarJob(HuntJobType.Guerrilla);
        view.IsVisible = false;
    }

    void ClickThree(GameObject go) {
        model.MsgRequestSelectHuntWarJob(HuntJobType.Rush);
        view.IsVisible = false;
    }

    void ClickNormalEnter(GameObject go) {
        model.MsgEnterHuntWarScene();
        view.IsVisible = false;
    }

    List<string> list;
    void ClickRule(GameObject go)
    {
        // The rule strings are built once on the first click and reused after that.
        if (list == null)
        {
            list = new List<string>();
            list.Add(LanguageManager.GetWord(14471));
            list.Add(LanguageManager.GetWord(14472));
            list.Add(LanguageManager.GetWord(14473));
            list.Add(LanguageManager.GetWord(14474));
        }
        UIManager.Instance.GetWndIntance<WndPopupWithBg>().SetContent(LanguageManager.GetWord(1001003), list, 534, 360, false);
    }
}
