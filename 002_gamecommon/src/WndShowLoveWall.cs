/*
 * Pages through the love wall. _curPage is the only page state. The four buttons, the numeric
 * keyboard and ShowLoveByContentId change it and then call UpdatePageView, which asks
 * ValentineDayModel for that page's entries. A page holding one entry that the player sent or
 * received is shown in the large MyShowLoveView. Any other page is drawn with reused
 * ShowLoveItemView cards at three fixed positions, and cards beyond the page's entry count are
 * hidden. The counter shows the current page over model.totalShowLoveCount, which the code uses as
 * the last page number.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class WndShowLoveWall : WndBase
{
    GameObject _firstPageBtnGo;
    GameObject _endPageBtnGo;
    GameObject _upPageBtnGo;
    GameObject _downPageBtnGo;
    Text _curPageText;

    GameObject _myShowLoveGo;

    GameObject _showLoveGoParent;
    GameObject _showLoveTemplateGo;

    MyShowLoveView _myShowLoveView;

    int _curPage;
    Vector3 _curPageTextPos;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _curPageText = GetComponent<Text>("textGroup/currentPageText");
        UIEventListener.Get(_curPageText.gameObject)._onClick = CurPageClickHandler;
        // The numeric keyboard opens at the page label's position, shifted 175 left and 280 up.
        _curPageTextPos = _curPageText.rectTransform.anchoredPosition3D + new Vector3(-175, 280, 0);

        GameObject closeBtnGo = GetGameObject("CommonCloseBtn");
        UIButton.Get(closeBtnGo)._onClick = (gb) =>
        {
            IsVisible = false;
        };

        _firstPageBtnGo = GetGameObject("firstPageBtn");
        UIButton.Get(_firstPageBtnGo)._onClick = FirstBtnClickHandler;

        _endPageBtnGo = GetGameObject("endPageBtn");
        UIButton.Get(_endPageBtnGo)._onClick = EndBtnClickHandler;

        _upPageBtnGo = GetGameObject("upBtn");
        UIButton.Get(_upPageBtnGo)._onClick = UpBtnClickHandler;

        _downPageBtnGo = GetGameObject("downBtn");
        UIButton.Get(_downPageBtnGo)._onClick = DownBtnClickHandler;

        _showLoveGoParent = GetGameObject("showLoveItemGroup");
        // The card group starts hidden until UpdatePageView picks the layout for the page.
        _showLoveGoParent.SetActive(false);
        _showLoveTemplateGo = GetGameObject("showLoveItemGroup/itemTemplate");

        _myShowLoveGo = GetGameObject("myShowLove");
        _myShowLoveView = new MyShowLoveView(_myShowLoveGo);

    }

    List<ShowLoveItemView> _showLoveItemViewList = new List<ShowLoveItemView>();
    /// <summary>
    /// Positions of the three slots on a page. Card i takes slot i % 3.
    /// </summary>
    List<Vector3> _posList = new List<Vector3>()
    {
        new Vector3(-321, 40, 0),
        new Vector3(-5, -46, 0),
        new Vector3(313, 41, 0)
    };

    protected override void OnShow()
    {
        base.OnShow();
        UpdatePageView();
    }
    public void ShowLoveByContentId(int contentid)
    {
        int page = model.GetPageByContentId(contentid);
        _curPage = page;
        // Setting visible runs OnShow, which draws the page chosen here; if the window is already
        // visible, the page is redrawn directly.
        if (!IsVisible)
        {
            IsVisible = true;
        }
        else
        {
            UpdatePageView();
        }
    }
    /// <summary>
    /// Digits typed on the keyboard so far. They are cleared when the keyboard opens and again on
    /// OK, blank or reset.
    /// </summary>
    string tempStr = "";

    void CurPageClickHandler(GameObject go)
    {
        // Opening the keyboard blanks the page label so the typed digits start a fresh entry.
        _curPageText.text = "";
        tempStr = "";
        UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(NumberClickCallback, ResetCallback, _curPageTextPos, BlankCallback, OkCallback, false);
    }
    void NumberClickCallback(int digit)
    {
        // Each digit is appended and the typed number is clamped into 1..totalShowLoveCount. With
        // 12 pages, typing 1 then 5 gives 15, which is replaced by 12, and a first digit of 0
        // becomes 1. The page is only redrawn when the keyboard calls OK, blank or reset.
        tempStr += digit;
        _curPageText.text = tempStr + "/" + model.totalShowLoveCount.ToString();
        _curPage = int.Parse(tempStr);
        if (_curPage == 0)
        {
            _curPage = 1;
            tempStr = _curPage.ToString();
            _curPageText.text = tempStr + "/" + model.totalShowLoveCount.ToString();
        }
        if (_curPage > model.totalShowLoveCount)
        {
            _curPage = model.totalShowLoveCount;
            tempStr = _curPage.ToString();
            _curPageText.text = tempStr + "/" + model.totalShowLoveCount.ToString();
        }
    }

    void BlankCallback()
    {
        tempStr = "";
        UpdatePageView();
    }
    void OkCallback(int inputNum)
    {
        tempStr = "";
        UpdatePageView();
    }
    void ResetCallback()
    {
        tempStr = "";
        UpdatePageView();
    }

    ValentineDayModel model
    {
        get
        {
            return ModelManager.Get<ValentineDayModel>();
        }
    }

    void FirstBtnClickHandler(GameObject go)
    {
        // With no entries, the first and last buttons do nothing.
        if (model.totalShowLoveCount == 0)
        {
            return;
        }
        _curPage = 1;
        UpdatePageView();
    }
    void EndBtnClickHandler(GameObject go)
    {
        if (model.totalShowLoveCount == 0)
        {
            return;
        }
        _curPage = model.totalShowLoveCount;
        UpdatePageView();
    }
    void UpBtnClickHandler(GameObject go)
    {
        // The up button stops at page 1 and shows a tip.
        if (_curPage == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002265));
            return;
        }
        _curPage--;
        UpdatePageView();
    }
    void DownBtnClickHandler(GameObject go)
    {
        if (model.totalShowLoveCount == 0)
        {
            return;
        }
        // The down button stops at the last page and shows a tip.
        if (_curPage == model.totalShowLoveCount)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002266));
            return;
        }
        _curPage++;
        UpdatePageView();
    }
    void UpdatePageView()
    {
        // The counter is written before the entries are fetched, so it always shows the requested
        // page.
        _curPageText.text = _curPage.ToString() + "/" + model.totalShowLoveCount.ToString();

        List<ShowLoveInfo> showLoveInfoList = model.GetShowLoveInfoListByPage(_curPage);

        // A one-entry page whose type is Self_Send_Other or Other_Send_Self switches to the
        // personal view and hides the card group.
        if (showLoveInfoList.Count == 1 && (showLoveInfoList[0].showLoveType == ShowLoveType.Self_Send_Other || 
            showLoveInfoList[0].showLoveType == ShowLoveType.Other_Send_Self))
        {
            _showLoveGoParent.SetActive(false);
            _myShowLoveView.Active = true;
            _myShowLoveView.Info = showLoveInfoList[0];
        }
        else
        {
            _myShowLoveView.Active = false;
            _showLoveGoParent.SetActive(true);
            for (int i = 0, cnt = showLoveInfoList.Count; i < cnt; ++i)
            {
                ShowLoveItemView view;
                // Cards are built from the template the first time a slot index is needed and kept
                // for later pages. Position is set only at creation, because index i always maps
                // to the same slot.
                if (_showLoveItemViewList.Count <= i)
                {
                    GameObject itemGo = UGUITools.AddChild(_showLoveGoParent, _showLoveTemplateGo);
                    view = new ShowLoveItemView(itemGo);
                    view.SetPos(_posList[i % 3]);
                    view.Info = showLoveInfoList[i];
                    _showLoveItemViewList.Add(view);
                }
                else
                {
                    view = _showLoveItemViewList[i];
                    view.Active = true;
                    view.Info = showLoveInfoList[i];
                }
            }
        }
        // For both layouts, cards past this page's entry count are hidden, so a shorter page shows
        // none left over from a longer one.
        if (showLoveInfoList.Count < _showLoveItemViewList.Count)
        {
            for (int i = showLoveInfoList.Count; i < _showLoveItemViewList.Count; ++i)
            {
                _showLoveItemViewList[i].Active = false;
            }
        }

    }

    protected override void OnHide()
    {
        base.OnHide();
    }

}
