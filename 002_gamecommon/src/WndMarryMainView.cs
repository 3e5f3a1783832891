/*
 * Hosts the marriage window with five tabs: 0 info (MarryMainView), 1 immortal, 2 child, 3 box and
 * 4 bless. HandleTabChange selects a tab: it updates button states, swaps the header sprite and,
 * for indexes 0 to 4, leaves exactly one sub-view active. Show stores the tab to open, and OnShow
 * opens it or closes the window when that tab is locked. Clicks go through HandleClickTab. The red
 * tips on the tabs are refreshed from MarryMainModel on several data events.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using BRIBETEC.UI;

/// <summary>
/// 夫妻宫
/// </summary>
public class WndMarryMainView : WndBase
{
    /// <summary>
    /// Both lists are indexed by tab number and filled in tab order in InitUI.
    /// </summary>
    private List<ButtonHelper> _tabBtns = new List<ButtonHelper>();
    private List<GameObject> _tabRedTips = new List<GameObject>();
    private MarryMainModel model;

    /// <summary>
    /// The sub-views are created with the window but receive their root objects only in InitUI.
    /// </summary>
    private MarryMainView _mainView = new MarryMainView();
    /// <summary>
    /// Tab indexes Show takes under the names the marriage messages use; the bless view is tab 4.
    /// </summary>
    public static class Decoration
    {
        public const int ShowTitileBlessBgImg = 4;
    }

    private MarryBlessView _blessView = new MarryBlessView();
    private MarryImmortalView _immortalView = new MarryImmortalView();
    private MarryChildView _childView = new MarryChildView();
    private MarryBoxView _boxView = new MarryBoxView();

    private Button _closeBtn;

    /// <summary>
    /// Not reset on hide, so reopening without Show returns to the last tab.
    /// </summary>
    private int _tabIndex;

    private Image _titleImg;
    /// <summary>
    /// Header sprite names in tab order.
    /// </summary>
    private List<string> _titleUrlList;

    /// <summary>
    /// Player level needed for the child tab, taken from const config 2102 in Init.
    /// </summary>
    private int childViewOpenLevel;

    public override void Init()
    {
        base.Init();
        // HandleTabChange reads header sprites from ui/arttitle with GetAsset and no load
        // callback, which is why that bundle is listed here.
        DependentList.Add("ui/arttitle");
        DependentList.Add("ui/veins");
        wndType = WndType.NeedBg;
        model = ModelManager.Get<MarryMainModel>();
        childViewOpenLevel = (int)ConfigManager.GetConfig<ConfigConstconfig>(2102).ConstValue;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("MainBg/close");
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);

        _titleImg = GetComponent<Image>("MainBg/imgTitle");
        _titleUrlList = new List<string>() { "jh_0000_xinxi", "buxiu", "immortal_child", "jh_0001_aiqingbaoxia", "xvyuan" };

        List<int> titleList = new List<int>() { 530047,530048,530049,530050 };
        for (int i = 0; i < 5; i++)
        {
            ButtonHelper btn = new ButtonHelper(UGUITools.Find(_go, string.Format("tabBtns/tab{0}", i+1)));
            _tabBtns.Add(btn);
            // Copies the loop variable so each click handler keeps its own tab index; a click on
            // the tab already shown is ignored.
            int index = i;
            btn.SetClickEvent(() =>
            {
                if (_tabIndex != index)
                {
                    HandleClickTab(index);
                }
            });
            _uiTab.AddTab(btn);

            GameObject _goRedTip = GetGameObject(string.Format("tabBtns/tab{0}/tip", i + 1));
            Util.SetActiveExt(_goRedTip, false);
            _tabRedTips.Add(_goRedTip);
        }

        _mainView.gameObject = GetGameObject("GoMainView");
        _mainView.isActive = false;

        _blessView.gameObject = GetGameObject("GoBlessView");
        _blessView.isActive = false;

        _boxView.gameObject = GetGameObject("GoBoxView");
        _boxView.isActive = false;

        _immortalView.gameObject = GetGameObject("GoImmortalView");
        _immortalView.isActive = false;

        _childView.gameObject = GetGameObject("childView");
    }

    /// <summary>
    /// Refreshes the red tips, then opens the stored tab. If its level gate fails, IsOpen shows the
    /// level message and the window closes itself.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        UpdateImmortalTip(null);
        if (IsOpen(_tabIndex))
        {
            HandleTabChange(_tabIndex);
        }
        else
        {
            ShowOpenTip(_tabIndex);
            IsVisible = false;
        }

    }


    protected override void RegistEvents()
    {
        base.RegistEvents();
        EventManager.Regist(EventEnum.OnImmortalDataChange, UpdateImmortalTip);
        EventManager.Regist(EventEnum.OnWishDataChange, UpdateImmortalTip);
        EventManager.Regist(EventEnum.bagUpdate, UpdateImmortalTip);
        EventManager.Regist(EventEnum.OnMarryBoxDataUpdate, UpdateImmortalTip);
    }

    /// <summary>
    /// All five sub-views are turned inactive, so the next HandleTabChange starts from none active.
    /// </summary>
    protected override void OnHide()
    {
        _mainView.isActive = false;
        _blessView.isActive = false;
        _boxView.isActive = false;
        _immortalView.isActive = false;
        _childView.isActive = false;
        ClearCallback();
        base.OnHide();
    }

    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
        EventManager.UnRegist(EventEnum.OnImmortalDataChange, UpdateImmortalTip);
        EventManager.UnRegist(EventEnum.OnWishDataChange, UpdateImmortalTip);
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateImmortalTip);
        EventManager.UnRegist(EventEnum.OnMarryBoxDataUpdate, UpdateImmortalTip);
    }

    public override void Dispose()
    {
        _tabBtns.Clear();
        _tabRedTips.Clear();
        _mainView.OnDispose();
        _blessView.OnDispose();
        _boxView.OnDispose();
        _immortalView.OnDispose();
        _childView.OnDispose();
        base.Dispose();
    }

    #region events
    private void OnCloseBtnClickHandler()
    {
        IsVisible = false;
    }

    /// <summary>
    /// A Lua hook may step in first: a result of 1 stops the click, 2 lets it run and then calls
    /// the hook once more, and any other value just lets it run.
    /// </summary>
    private void HandleClickTab(int index)
    {
        int checkret = _uiTab.CheckLuaFunc("HandleClickTab", index.ToString());
        if (checkret == 1)
        {
            return;
        }

        if (IsOpen(index))
        {
            HandleTabChange(index);
        }
        else
        {
            ShowOpenTip(index);
        }

        if (checkret == 2)
        {
            _uiTab.CheckLuaFunc("HandleClickTab", index.ToString());
        }
    }

    /// <summary>
    /// Only tab 2 is gated, by player level; every other index counts as open. A failing check
    /// shows its own message, so callers need not.
    /// </summary>
    private bool IsOpen(int index)
    {
        switch (index)
        {
            case 2:
                {
                    //需要等级不满足
                    if (RoleControl.SelfPlayerData.level < childViewOpenLevel)
                    {
                        QuickTips.ShowMsg(string.Format("{0}级开启", childViewOpenLevel));
                        return false;
                    }
                }
                break;
            default:
                break;
        }

        return true;
    }

    private void ShowOpenTip(int index)
    {

    }
    #endregion

    /// <summary>
    /// The index must lie in 0 to 4, since it indexes _titleUrlList as well as picking the
    /// sub-view.
    /// </summary>
    private void HandleTabChange(int index)
    {
        _tabIndex = index;
        for (int i = 0; i < _tabBtns.Count; i++)
        {
            if (_tabIndex == i)
            {
                _tabBtns[i].Selected();
            }
            else
            {
                _tabBtns[i].UnSelected();
            }
        }

        Sprite _sp = ResourceManager.GetAsset("ui/arttitle", _titleUrlList[_tabIndex]) as Sprite;
        _titleImg.sprite = _sp;
        _titleImg.SetNativeSize();
        switch (_tabIndex)
        {
            case 0:
                _mainView.isActive = true;
                _blessView.isActive = false;
                _boxView.isActive = false;
                _immortalView.isActive = false;
                _childView.isActive = false;
                break;
            case 1:
                _mainView.isActive = false;
                _blessView.isActive = false;
                _boxView.isActive = false;
                _immortalView.isActive = true;
                _childView.isActive = false;
                break;
            case 3:
                _mainView.isActive = false;
                _blessView.isActive = false;
                _boxView.isActive = true;
                _immortalView.isActive = false;
                _childView.isActive = false;
                break;
            case 4:
                _mainView.isActive = false;
                _blessView.isActive = true;
                _boxView.isActive = false;
                _immortalView.isActive = false;
                _childView.isActive = false;
                break;
            case 2:
                _mainView.isActive = false;
                _blessView.isActive = false;
                _boxView.isActive = false;
                _immortalView.isActive = false;
                _childView.isActive = true;
                break;
        }
    }

    /// <summary>
    /// Does nothing while hidden; OnShow calls it directly to catch up. Each tip index equals its
    /// tab index, so tip 3 follows the two box checks and tip 2 the two child checks.
    /// </summary>
    private void UpdateImmortalTip(object obj)
    {
        if (!IsVisible)
        {
            return;
        }
        _tabRedTips[0].SetActive(model.AnyRewardGetable());
        _tabRedTips[1].SetActive(model.IsImmortalCanHandel() || model.IsImmortalHaveOneChange());
        _tabRedTips[4].SetActive(model.IsImmortalCanBless() || model.IsImmortalCanGetFruit());

        _tabRedTips[3].SetActive(model.IsMarryBoxCanGet() || model.IsNeedToBuyLoverBox());
        _tabRedTips[2].SetActive(model.HasChildCanHuaXing() || model.HasChildCanLevelUp());
    }

    public void ShowBlessWaitForConfirm(bool isLeader, string teamerName)
    {
        _blessView.ShowWaitForConfirm(isLeader, teamerName);
    }

    public void ShowBlessAnswerWish(bool isLeader, List<uint> questions)
    {
        _blessView.ShowAnswerWish(isLeader, questions);
    }

    public void ShowBlessAnswerReward(int growthValue, int leaderAnswer, int teamerAnswer, List<game_common.net_msg.WishItemInfo> itemList)
    {
        _blessView.ShowBlessAnswerReward(growthValue, leaderAnswer, teamerAnswer, itemList);
    }

    /// <summary>
    /// Also passes the immortal sub-tab on. When the window is already visible the tab switches at
    /// once; otherwise _tabIndex is left for OnShow.
    /// </summary>
    public void Show(int index, int immortalTab = 0)
    {
        _tabIndex = index;
        _immortalView.SetOpenTab(immortalTab);
        if (IsVisible)
        {
            HandleTabChange(_tabIndex);
        }
        IsVisible = true;
    }
}
