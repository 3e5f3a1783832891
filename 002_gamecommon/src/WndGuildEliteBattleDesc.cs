/*
 * Shows the elite race help window with two static tabs: a description list and a scrolling rules
 * text. InitUI fills both once from LanguageManager words and sizes the rules panel to fit the
 * text. The two tab buttons and OnShow just call SwtichTab.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;

using game_common.net_msg;
using UnityEngine.Events;

public class WndGuildEliteBattleDesc : WndBase
{
    /// <summary>
    /// Titles for tab 0 and tab 1, in the same order as tabBtnList and titleList.
    /// </summary>
    string[] titleNameList = new string[]
    {
        LanguageManager.GetWord(1001090),LanguageManager.GetWord(1001091)
    };
    //toggle
    private Toggle btnVs;
    private Toggle btnGuild;

    private GuildEliteBattleDescGrid descGrids;
    private List<GameObject> titleList;
    private List<Toggle> tabBtnList;

    private Button _closeBtn;
    Text panelName;
    Text txtRule;
    Text txtDesc;
    RectTransform rectTRule;


    int curTab = 0;

    public override void Init()
	{
		_disposeOnSceneDispose = true;
		base.Init();
	}
	
	protected override void InitUI()
	{
		base.InitUI();

        titleList = new List<GameObject>();
        tabBtnList = new List<Toggle>();
        _closeBtn = GetComponent<Button>("bgs/closeBtn");
        panelName = GetComponent<Text>("panelName");
        txtRule = this.GetComponent<Text>("txts2/ScrollRect/PanelContent/txtAward");
        txtDesc = this.GetComponent<Text>("txts1/txt0");
        rectTRule = GetChildTransform("txts2/ScrollRect/PanelContent");
        btnVs = GetComponent<Toggle>("tabBtns/btn1");
        btnGuild = GetComponent<Toggle>("tabBtns/btn2");
        
        tabBtnList.Add(btnVs);
        tabBtnList.Add(btnGuild);

        titleList.Add(GetGameObject("txts1"));
        titleList.Add(GetGameObject("txts2"));

        _closeBtn.onClick.AddListener(OnCloseClick);
        UIEventListener.Get(btnVs.gameObject)._onClick = OnShowDesc;
        UIEventListener.Get(btnGuild.gameObject)._onClick = OnShowRule;

        descGrids = new GuildEliteBattleDescGrid(GetGameObject("txts1/content/grid1"));
        // Filled once here; the list is not rebuilt on later shows.
        descGrids.ShowList();
        txtDesc.text = LanguageManager.GetWord(25416);
        txtRule.text = LanguageManager.GetWord(25417);
        // Fixes the text width at 720 and its height at the text's preferred height, then gives
        // the scroll content the same size so the whole rules text can scroll.
        txtRule.rectTransform.sizeDelta = new Vector2(720, txtRule.preferredHeight);
        rectTRule.sizeDelta = new Vector2(txtRule.rectTransform.sizeDelta.x, txtRule.preferredHeight);
        RegEvent();
	}



    void RegEvent()
    {
        
    }


    void UnRegEvent()
    {

    }

    protected override void OnShow()
    {
        base.OnShow();
        // Every show opens the description tab, whatever curTab holds.
        SwtichTab(0);
    }

    /// <summary>
    /// tab must be 0 or 1; the chosen panel and toggle are turned on and the other pair is turned
    /// off.
    /// </summary>
    void SwtichTab(int tab)
    {
        panelName.text = titleNameList[tab];
        titleList[tab].SetActive(true);
        tabBtnList[tab].isOn = true;
        for (int i = 0; i < titleList.Count; i++)
        {
            if (i != tab)
            {
                titleList[i].SetActive(false);
                tabBtnList[i].isOn = false;
            }
        }
    }

    public void ShowDataTab(int _index)
    {
        curTab = _index;
        this.IsVisible = true;
    }



    void OnShowDesc(GameObject obj)
    {
        SwtichTab(0);
    }

    void OnShowRule(GameObject obj)
    {
        SwtichTab(1);
    }
   
    protected override void OnHide()
    {
        base.OnHide();
        curTab = 0;
    }

    void OnCloseClick()
    {
        IsVisible = false;
    }

    public override void Dispose()
    {
        base.Dispose();
        UnRegEvent();
    }

}
