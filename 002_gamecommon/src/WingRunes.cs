/*
 * Drives a two-tab rune screen: tab 0 shows an inlay view built at startup, and tab 1 shows a
 * making view that is created only the first time it is asked for. The constructor builds the
 * views and then registers four event handlers, which Dispose removes again. Toggle clicks, the
 * TAB2 event and ShowCurData all lead into ShowTab, which switches between the views. A
 * point-change event refreshes the rune point label from RunesModel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class WingRunes : DailyActivityItemBase
{
    Text lblRunepoint;
    RunesMade runesMade;
    RunesInlay runesInlay;
    /// <summary>
    /// Tab to open on show; OnHide resets it to 0.
    /// </summary>
    int tab = 0;
    /// <summary>
    /// Tab toggles, indexed by tab number.
    /// </summary>
    private List<Toggle> listTo = new List<Toggle>();
    public WingRunes(GameObject _gameObject,int index) : base(_gameObject,index) 
    {
        this.InitUI();
    }
    protected void InitUI()
    {
        this.InitView();
        this.RegEvent();
    }
    #region //UI
    public void InitView()
    {
        // Each of the two toggles, Toggle0 and Toggle1, stores its own index as the click
        // parameter so that ClickMerege can tell which tab was picked.
        for (int i = 0; i < 2; i++)
        {
            listTo.Add(this.GetComponent<Toggle>("togglesruns/Toggle" + i));
            UIEventListener.Get(listTo[i].gameObject)._param = i;
            UIEventListener.Get(listTo[i].gameObject)._onClick = ClickMerege;

        }
        
        lblRunepoint = this.GetComponent<Text>("lblValue");
        // Called once here so the label shows the current points before any change event arrives.
        this.OnRunesPointChangeHander(null);

        GameObject inLayGo = this.GetGameObject("runesIn");
        inLayGo.SetActive(true);
        // The inlay view is created at once, while the making view waits for ShowTab.
        runesInlay = new RunesInlay(inLayGo,0);
        
    }
    #endregion
    #region  侦听
    void RegEvent()
    {
        EventManager.Regist(EventEnum.OnRunesTAB2Made, this.OnRunesTAB2MadeHander);
        //监听晶石点变化
        EventManager.Regist(EventEnum.OnRunesPointChange, this.OnRunesPointChangeHander);
        EventManager.Regist(EventEnum.OnHideAllRunesView, this.OnHideAllRunesView);
        // The back-to-attribute event shares the hide handler, so both events only hide the making
        // view.
        EventManager.Regist(EventEnum.OnBackToAllAttriView, this.OnHideAllRunesView);
    }

    void OnRunesTAB2MadeHander(object obj)
    {
        //通知符文处理主界面 显示2个TAB页
        this.ShowTab(1);
    }
    void OnRunesPointChangeHander(object obj)
    {
        if (lblRunepoint != null)
        {
            lblRunepoint.text = ModelManager.Get<RunesModel>().runepoint.ToString();
        }       
    }
    void OnHideAllRunesView(object obj)
    {
        if (runesMade != null)
        {
            runesMade.gameObject.SetActive(false);
        }        
    }
    #endregion

    public override void ShowCurData(int curDay)
    {
        base.ShowCurData(curDay);
        this.OnShow();
    }
    private void OnShow()
    {
        // The toggles are synced with tab before ShowTab opens it.
        for (int i = 0; i < listTo.Count; i++)
        {
            listTo[i].isOn = (tab == i);
        }
        this.ShowTab(tab);
    }
    void ClickMerege(GameObject go)
    {
        int index = (int)UIEventListener.Get(go)._param;
        this.ShowTab(index);
    }  
    protected void OnHide()
    {
        tab = 0;
    }
    void UnRegEvent()
    {
        EventManager.UnRegist(EventEnum.OnRunesTAB2Made, this.OnRunesTAB2MadeHander);
        EventManager.UnRegist(EventEnum.OnRunesPointChange, this.OnRunesPointChangeHander);
        EventManager.UnRegist(EventEnum.OnHideAllRunesView, this.OnHideAllRunesView);
        EventManager.UnRegist(EventEnum.OnBackToAllAttriView, this.OnHideAllRunesView);
    }

    /// <summary>
    /// Tab 0 refreshes the inlay view and, if the making view exists, hides it; tab 1 creates
    /// RunesMade on first use and then shows and refreshes it. For example, the first ShowTab(1)
    /// builds the view, and a later ShowTab(0) only deactivates it.
    /// </summary>
    void ShowTab(int showIndex)
    {
        listTo[showIndex].isOn = true;
        if (showIndex == 0)
        {
            runesInlay.OnShow();
        }
        if (showIndex == 1&&runesMade==null)
        {
            GameObject mSelf = this.GetGameObject("runesMade");
            mSelf.SetActive(showIndex == 1);
            runesMade = new RunesMade(mSelf,0);
        }
        if (runesMade != null)
        {
            runesMade.gameObject.SetActive(showIndex == 1);
            if(showIndex==1)
                runesMade.OnShow();
        }


    }

    public void Show()
    {
        if (gameObject != null)
            gameObject.SetActive(true);
        // Day 0 is passed; ShowCurData then calls OnShow, which reopens the stored tab.
        ShowCurData(0);
    }

    public RunesMade runesMadeView
    {
        get
        {
            return runesMade;
        }
    }

    public void Hide()
    {
        if (gameObject != null)
            gameObject.SetActive(false);
    }

    public void Dispose()
    {
        // Removes the same handlers RegEvent added, so the events stop reaching this screen.
        UnRegEvent();
        listTo.Clear();
        runesInlay.Dispose();
        if (runesMade != null)
        {
            runesMade.Dispose();
        }
        runesMade = null;
    }

}
