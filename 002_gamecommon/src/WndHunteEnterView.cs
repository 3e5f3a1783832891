/*
 * Two-tab window that switches between an entrance sub-view and a medicine-buying sub-view.
 * OpenSubView stores a sub-page tag and makes the window visible. OnShow always resets to the
 * entrance tab and forwards that tag to the entrance view. The toggle listeners set tab, and
 * UpdateView shows the matching sub-view and swaps the label colours. Hiding the window clears the
 * entrance view's tag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class WndHunteEnterView : WndBase
{
    private HunteModel model;
    private HunteEnterView enterView;
    private HunteBuyMedicineView buyMedicineView;
    private Toggle tgl_enter;
    private Toggle tgl_army;
    private Text txt_tab1;
    private Text txt_tab2;
    private int tab;//0 entrance;   1 Army

    /// <summary>
    /// Sub-page tag from OpenSubView, forwarded to the entrance view on each show.
    /// </summary>
    private int subTag;

    public override void Init()
    {
        model = ModelManager.Get<HunteModel>();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        enterView = new HunteEnterView(GetGameObject("Entrance"));
        buyMedicineView = new HunteBuyMedicineView(GetGameObject("Army"));


        tgl_enter = GetComponent<Toggle>("CommonTabBtns/btn1");
        tgl_army = GetComponent<Toggle>("CommonTabBtns/btn2");
        tgl_enter.onValueChanged.AddListener(ClickEntrance);
        tgl_army.onValueChanged.AddListener(ClickArmy);

        txt_tab1 = GetComponent<Text>("CommonTabBtns/btn1/Text");
        txt_tab2 = GetComponent<Text>("CommonTabBtns/btn2/Text");

        UIButton.Get(GetGameObject("closeBtn"))._onClick = ClickClose;
    }

    public void OpenSubView(int tag)
    {
        // The tag is stored before the window is made visible, so it is in place when OnShow
        // forwards it.
        subTag = tag;
        IsVisible = true;
    }

    protected override void OnShow()
    {
        // Every show starts on the entrance tab, whichever tab was open last.
        tgl_enter.isOn = true;
        tgl_army.isOn = false;
        tab = 0;
        UpdateView();

        enterView.OpenSubView(subTag);
    }

    private void ClickClose(GameObject go)
    {
        IsVisible = false;
    }

    private void ClickEntrance(bool isOn)
    {
        // Toggle events fire for both on and off. Only the toggle turning on changes the tab, so
        // one switch triggers one update.
        if(isOn)
        {
            tab = 0;
            UpdateView();
        }
    }

    private void ClickArmy(bool isOn)
    {
        if (isOn)
        {
            tab = 1;
            UpdateView();
        }
    }

    private void UpdateView()
    {
        if(tab == 0)
        {
            enterView.Open(true);
            buyMedicineView.Open(false);
            // The selected label gets the dark colour (0x15, 0x3A, 0x60) and the other gets the
            // light one (0xCA, 0xF3, 0xFF). Each byte is divided by 255 because Color takes
            // components from 0 to 1.
            txt_tab1.color = new Color(0x15 / 255f, 0x3A / 255f, 0x60 / 255f);
            txt_tab2.color = new Color(0xCA / 255f, 0xF3 / 255f, 0xFF / 255f);
        }
        else if(tab == 1)
        {
            enterView.Open(false);
            buyMedicineView.Open(true);
            txt_tab2.color = new Color(0x15 / 255f, 0x3A / 255f, 0x60 / 255f);
            txt_tab1.color = new Color(0xCA / 255f, 0xF3 / 255f, 0xFF / 255f);
        }
    }

    public override void ClearOnChangeRole()
    {
        IsVisible = false;
    }

    protected override void OnHide()
    {
        enterView.ResetTag();
    }
}
