/*
 * Hosts WhoIsKingPanel inside a window whose tab buttons are hidden. Open records the requested
 * page in Tab, then either makes the window visible or, if it already is, shows the panel
 * directly. OnShow and OnHide switch the panel on and off together with the window, while closing,
 * a role change or disposal hides the window or releases the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using Base = BRIBETEC.Base;

public class WndMobaEntrance : WndBase
{
    private Text txt_tab1;
    private Text txt_tab2;
    private Text txt_title;

    private Toggle tgl_btn1;
    private Toggle tgl_btn2;
    private WhoIsKingPanel _whoIsKingPanel;

    public override void Init()
    {
        this.wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        UIButton.Get(GetGameObject("close"))._onClick = ClickClose;
        this.tgl_btn1 = GetComponent<Toggle>("CommonTabBtns/btn1");
        this.tgl_btn2 = GetComponent<Toggle>("CommonTabBtns/btn2");
        // Both tab toggles are hidden, which leaves the panel as the window's only content.
        tgl_btn1.SetActive(false);
        tgl_btn2.SetActive(false);
        this.txt_tab1 = this.GetComponent<Text>("CommonTabBtns/btn1/Text");
        this.txt_tab2 = this.GetComponent<Text>("CommonTabBtns/btn2/Text");
        this.txt_title = this.GetComponent<Text>("Bg/title4");
        txt_title.text = LanguageManager.GetWord(1001577);//谁是国王的

        InitWhoIsKingPanel();
    }

    void InitWhoIsKingPanel()
    {
        var obj = Base.Utils.UnityUtils.Search(CachedGo, "WhoIsKing");
        _whoIsKingPanel = new WhoIsKingPanel(obj);
        // The panel starts hidden; OnShow makes it visible.
        _whoIsKingPanel.SetVisible(false);
    }

    
    public void Open(EntranceSubPageType page)
    {
        // Tab is set first so that it already holds the requested page when the window shows; when
        // the window is already visible, nothing happens if CachedGo is null.
        Tab = (int)page;
        if (!IsVisible)
        {
            IsVisible = true;
        }
        else
        {
            if (CachedGo == null)
            {
                return;
            }
            Show();
        }

    }

    protected override void OnShow()
    {
        Show();
    }

    void Show()
    {
        _whoIsKingPanel.SetVisible(true);
    }

    protected override void OnHide()
    {
        _whoIsKingPanel.SetVisible(false);
    }

    private void ClickMoba(bool select)
    {
        // Only turn-on events count, and picking the current tab again is ignored; the three
        // handlers use tab numbers 1, 0 and 2.
        if (select)
        {
            if (Tab != 1)
            {
                Tab = 1;
                UpdateView();
            }
        }
    }

    private void ClickHunte(bool select)
    {
        if (select)
        {
            if (Tab != 0)
            {
                Tab = 0;
                UpdateView();
            }
        }
    }

    private void ClickEquip(bool select)
    {
        if (select)
        {
            if (Tab != 2)
            {
                Tab = 2;
                UpdateView();
            }
        }
    }

    
    private void UpdateView()
    {
    }

    private void ClickClose(GameObject go)
    {
        IsVisible = false;
    }

    public override void ClearOnChangeRole()
    {
        // Hides only a visible window; a hidden one is left untouched.
        if (IsVisible)
        {
            IsVisible = false;
        }
    }

    public override void Dispose()
    {
        // Base disposal runs before the panel is released.
        base.Dispose();
        _whoIsKingPanel.Dispose();
    }
}
