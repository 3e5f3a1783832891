/*
 * A window with two tabs that switch between a job-change view and a soul-attach view. The page
 * field remembers the chosen tab: toggle handlers set it, OpenSubPage sets it before making the
 * window visible, and OnShow applies it. OnShow does this by setting the toggles and opening only
 * the matching view. The page starts as Job, the enum's first value.
 */
using DG.Tweening;
using game_common.net_msg;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class WndHunteChangeJob : WndBase
{
    public enum PageType
    {
        Job,
        Spirit,
    }
    // 切换职业
    HunteChangeJobView changeJobView;
    //附魂
    HunteSpiritView spiritView;
    //选项卡1
    Toggle one;
    //选项卡2
    Toggle two;

    PageType page;

    protected override void InitUI()
    {
        changeJobView = new HunteChangeJobView(GetGameObject("Job"), this);
        spiritView = new HunteSpiritView(GetGameObject("Spirit"), this);

        UIButton.Get(GetGameObject("CommonCloseBtn"))._onClick = ClickBack;
        one = GetComponent<Toggle>("CommonTabBtns/btn1");
        two = GetComponent<Toggle>("CommonTabBtns/btn2");

        one.onValueChanged.AddListener(ClickOne);
        two.onValueChanged.AddListener(ClickTwo);

        GameObject go_btnRule = GetGameObject("bg/btnRule");
        UIButton.Get(go_btnRule)._onClick = ClickRule;
        // Moved to the last sibling so it draws above the other children of its parent.
        go_btnRule.GetComponent<RectTransform>().SetAsLastSibling();
    }

    List<string> list;
    void ClickRule(GameObject go)
    {
        //玩法规则

        if (list == null)
        {
            // The four rule lines are read once and cached, then shown in a popup sized 534 by
            // 360.
            list = new List<string>();
            list.Add(LanguageManager.GetWord(14471));
            list.Add(LanguageManager.GetWord(14472));
            list.Add(LanguageManager.GetWord(14473));
            list.Add(LanguageManager.GetWord(14474));
        }
        UIManager.Instance.GetWndIntance<WndPopupWithBg>().SetContent(LanguageManager.GetWord(1001003), list, 534f, 360f, false);
    }

    void ClickOne(bool isOn)
    {
        if (isOn)
        {
            page = PageType.Job;
            ChangeView(PageType.Job);
        }
    }

    void ClickTwo(bool isOn)
    {
        if (isOn)
        {
            page = PageType.Spirit;
            ChangeView(PageType.Spirit);
        }
    }

    void ClickBack(GameObject go)
    {
        IsVisible = false;
    }

    protected override void OnShow()
    {
        if (page == PageType.Job)
        {
            one.isOn = true;
            two.isOn = false;
            ChangeView(PageType.Job);
        }else if (page == PageType.Spirit)
        {
            one.isOn = false;
            two.isOn = true;
            ChangeView(PageType.Spirit);
        }
    }

    public void OpenSubPage(PageType type)
    {
        // Stored before showing, so OnShow opens this page. If the window is already visible,
        // nothing here switches the view.
        page = type;
        if (!IsVisible)
            IsVisible = true;
    }

    public void ChangeView(PageType type)
    {
        // Opens one view and closes the other; the toggles are not changed here.
        if (type == PageType.Job)
        {
            changeJobView.Open(true);
            spiritView.Open(false);
        }else if (type == PageType.Spirit)
        {
            changeJobView.Open(false);
            spiritView.Open(true);
        }
    }

    public override void ClearOnChangeRole()
    {
        // Hides the window when the role changes; page keeps its value for the next show.
        IsVisible = false;
    }
}
