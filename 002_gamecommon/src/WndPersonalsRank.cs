/*
 * Shows marriage-seeking players in a horizontally paged list that can be filtered to all, female
 * or male players. OnShow and the filter buttons point InfoList at one of MarryModel's lists, take
 * that list's page total and tell GridScroller how many items there are. GridScroller then calls
 * OnScrollChange to bind each row transform to a cached view. Arrow buttons or a long enough drag
 * change _page, and UpdateGridPos tweens the grid to that page's offset and updates the
 * "page/total" text. OnHide resets the page, the filter and the view cache, then calls Dispose.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndPersonalsRank : WndBase
{
    /// <summary>
    /// Views cached per row transform. A view keeps the index it was created with, even when its
    /// transform is bound to other data later.
    /// </summary>
    Dictionary<Transform, PersonalsRankItemView> _showItemDic = new Dictionary<Transform, PersonalsRankItemView>();

    private List<MarriageSeekingBasicInfo> _infoList = new List<MarriageSeekingBasicInfo>();

    private Button _clostBtn;

    private Text _pageText;

    private GameObject _leftBtnGo;

    private GameObject _rightBtnGo;

    private GameObject _femalBtnGo;

    private GameObject _maleBtnGo;

    private GameObject _allBtnGo;

    private GameObject _fateMatchBtnGo;

    private GameObject _gridGo;

    private GameObject _scrollRectGo;

    private GridScroller _gridScroller;

    private RectTransform _gridRT;

    private GridLayoutGroup _grid;

    private ScrollRect _scroll;

    private GameObject _templateGo;

    private float _gridWidth;

    /// <summary>
    /// Current filter. Clicking the button for the filter already active does nothing.
    /// </summary>
    private LookforState _lookforState;

    /// <summary>
    /// Grid x position when the drag begins, compared against the position when the drag ends.
    /// </summary>
    private float _startDragX;

    /// <summary>
    /// Current page, counted from 1. Buttons and drags keep it within 1 to _totalPage.
    /// </summary>
    private int _page = 1;

    private int _totalPage;

	public override void Init()
	{
		base.Init();
		this.wndType = WndType.NeedBg;
	}

	protected override void InitUI()
	{
		base.InitUI();

        //滚动列表
        _gridGo = GetGameObject("scrollView/pageGrid");
        _gridRT = _gridGo.GetComponent<RectTransform>();
        _grid = _gridGo.GetComponent<GridLayoutGroup>();
        _grid.enabled = false;

        // One cell's width doubles as the page width, so it sets the drag threshold.
        _gridWidth = _grid.cellSize.x;

        _scrollRectGo = GetGameObject("scrollView");
        _scroll = _scrollRectGo.GetComponent<ScrollRect>();
        _templateGo = GetGameObject("scrollView/itemTemplate");
        // The scroller is configured with its direction, template and grid before Init receives
        // the row-binding callback.
        _gridScroller = _scrollRectGo.AddMissingComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Horizontal;
        _gridScroller._itemPrefab = _templateGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange);

        UIDragEventListener.Get(_gridScroller.gameObject)._onBeginDrag = OnScrollBeginDrag;
        UIDragEventListener.Get(_gridScroller.gameObject)._onDragOut = OnScrollDragOut;

        _clostBtn = GetComponent<Button>("CommonCloseBtn");
        _clostBtn.onClick.AddListener(delegate
        {
            IsVisible = false;
        });
        _pageText = GetComponent<Text>("btnGroup/pageText");
        _femalBtnGo = GetGameObject("btnGroup/femalBtn");
        UIButton.Get(_femalBtnGo)._onClick = FemalBtnClickHandler;
        _maleBtnGo = GetGameObject("btnGroup/maleBtn");
        UIButton.Get(_maleBtnGo)._onClick = MaleBtnClickHandler;
        _allBtnGo = GetGameObject("btnGroup/allBtn");
        UIButton.Get(_allBtnGo)._onClick = AllBtnClickHandler;

        _fateMatchBtnGo = GetGameObject("btnGroup/fateMatch");
        UIButton.Get(_fateMatchBtnGo)._onClick = FateMatchBtnClickHandler;

        _leftBtnGo = GetGameObject("pageGroup/leftBtn");
        UIButton.Get(_leftBtnGo)._onClick = LeftBtnClickHandler;
        _rightBtnGo = GetGameObject("pageGroup/rightBtn");
        UIButton.Get(_rightBtnGo)._onClick = RightBtnClickHandler;

	}

    private MarryModel marryModel { 
        get { return ModelManager.Get<MarryModel>(); }
    }

    private List<MarriageSeekingBasicInfo> InfoList {
        get { return _infoList; }
        set { _infoList = value; }
    }

    private void OnScrollBeginDrag(GameObject go)
    {
        _startDragX = _gridRT.anchoredPosition.x;
    }

    private void OnScrollDragOut(GameObject go) 
    {
        // Stops the ScrollRect's own inertia so that the tween in UpdateGridPos decides where the
        // grid ends up.
        _scroll.StopMovement();
        float dirX = _gridRT.anchoredPosition.x - _startDragX;
        // The drag must exceed an eighth of a cell's width to change pages. With 800-wide cells, a
        // 120 px drag flips the page, while a 60 px drag re-tweens to the current page.
        if (Mathf.Abs(dirX) > _gridWidth *0.125f)
        {
            if (dirX < 0)//向左拖拽
            {
                if (_page >= _totalPage)
                {
                    return;
                }
                else
                {
                    _page += 1;
                }
            } 
            else
            {
                if (_page <= 1)
                {
                    return;
                }
                else
                {
                    _page -= 1;
                }
            }
        }

        UpdateGridPos();
    }

    private void UpdateGridPos()
    {
        Vector2 pos = _gridRT.anchoredPosition;
        // Page offset is (cellSize + spacing) × (page − 1), negated so the content moves left. For
        // example, cell 800, spacing 20 and page 3 give −1640.
        pos.x = _grid.cellSize.x * (_page - 1) + _grid.spacing.x * (_page - 1);
        pos.x = pos.x * -1;
        TweenUIPosition.Begin(_grid.gameObject, 0.2f, pos);

        _pageText.text = _page.ToString() + "/" + _totalPage.ToString();
    }
    
    private void OnScrollChange(Transform trans, int index)
    {
        PersonalsRankItemView view;
        if (!_showItemDic.ContainsKey(trans))
        {
            view = new PersonalsRankItemView(trans.gameObject, index);
            _showItemDic.Add(trans, view);
        }
        // Indexes InfoList directly, relying on the scroller only asking for indices below the
        // count last passed to UpdateItemCount.
        MarriageSeekingBasicInfo info = InfoList[index];
        PersonalsRankItemView rankItemView = _showItemDic[trans];
        rankItemView.SetInfo(info);
    }
	
	protected override void OnShow()
    {
        base.OnShow();
        // Every open starts on the All filter. The page text is set to "1/total" here, and OnHide
        // has already reset _page to 1.
        InfoList = ModelManager.Get<MarryModel>().personalsInfoList;
        _totalPage = marryModel.totalPage;
        _lookforState = LookforState.All;
        _gridScroller.UpdateItemCount(InfoList.Count,false,false);
        if (_pageText != null) {
            _pageText.text = "1/" + _totalPage.ToString();
        }
        
	}

    private void FemalBtnClickHandler(GameObject go)
    {
        if (_lookforState == LookforState.Femal)
        {
            return;
        }
        _lookforState = LookforState.Femal;
        InfoList = marryModel.femalPersonalInfoList;
        _page = 1;
        _totalPage = marryModel.femalTotalPage;
        _gridScroller.UpdateItemCount(InfoList.Count, false, false);
        if (_pageText != null)
        {
            _pageText.text = "1/" + _totalPage.ToString();
        }
    }

    private void MaleBtnClickHandler(GameObject go)
    {
        if (_lookforState == LookforState.Male)
        {
            return;
        }
        _lookforState = LookforState.Male;
        InfoList = marryModel.malePersonalsInfoList;
        _page = 1;
        _totalPage = marryModel.maleTotalPage;
        _gridScroller.UpdateItemCount(InfoList.Count, false, false);
        if (_pageText != null)
        {
            _pageText.text = "1/" + _totalPage.ToString();
        }
    }

    private void AllBtnClickHandler(GameObject go)
    {
        if (_lookforState == LookforState.All)
        {
            return;
        }
        _lookforState = LookforState.All;
        InfoList = marryModel.personalsInfoList;
        _page = 1;
        _totalPage = marryModel.totalPage;
        _gridScroller.UpdateItemCount(InfoList.Count, false, false);
        if (_pageText != null)
        {
            _pageText.text = "1/" + marryModel.totalPage.ToString();
        }
    }

    private void FateMatchBtnClickHandler(GameObject go)
    {
        // An int_value of 0 routes the request through a WndCommonMarry confirmation dialog. Any
        // other value sends it immediately.
        var commonDataObj = CommonDataManager.Get(CommonDataEnum.OnHasMarriageSeekingMatched);
        int bHavegetRecommendPlayerList = commonDataObj.int_value;
        if (bHavegetRecommendPlayerList == 0)
        {
            var wndCommonMarry = UIManager.Instance.GetWndIntance<WndCommonMarry>();
            var des = LanguageManager.GetWord(103028);
            var btnDes = LanguageManager.GetWord(1000041);
            wndCommonMarry.Show(des, btnDes, (obj) => { marryModel.OnMsgRecommendPlayerListRequest(); });
        }
        else
        {
            marryModel.OnMsgRecommendPlayerListRequest();    
        }    
    }

    private void LeftBtnClickHandler(GameObject go)
    {
        if (_page <= 1)
        {
            return;
        }
        else
        {
            _page -= 1;
        }
        UpdateGridPos();
    }

    private void RightBtnClickHandler(GameObject go)
    {
        if (_page >= _totalPage)
        {
            return;
        }
        else
        {
            _page += 1;
        }

        UpdateGridPos();
    }


	protected override void OnHide()
	{
		base.OnHide();
        // Clearing the cache means views are rebuilt the next time the window is shown.
        _page = 1;
        _lookforState = LookforState.All;
        _totalPage = 0;
        _showItemDic.Clear();
		this.Dispose();
	}

	public override void Dispose()
	{
		base.Dispose();
	}

}



/// <summary>
/// One row of the rank list, showing name and fight point, with a background that alternates by row
/// index. Its three icons request the player's declaration details, open a private chat menu for
/// them, and request their visitor list. Each icon uses the info last passed to SetInfo.
/// </summary>
public class PersonalsRankItemView : BaseItemView
{

    private Text _nameText;

    private Text _strengthText;

    private Image _declareImg;

    private Image _secrateImg;

    private Image _footImg;

    private Image _bg0;

    private Image _bg1;

    private int _index;

    private MarriageSeekingBasicInfo _info;

    private MarryModel marryModel {
        get { return ModelManager.Get<MarryModel>();}
    }

    public PersonalsRankItemView(GameObject go, int index):base(go, null)
    {
        InitView();
        // The index is fixed at construction and used only for the background: even rows show bg1
        // and odd rows show bg0.
        _index = index;
    }

    protected override void InitView()
    {
        base.InitView();
        _nameText = GetComponent<Text>("roleName");
        _strengthText = GetComponent<Text>("strength");
        _bg0 = GetComponent<Image>("bg");
        _bg1 = GetComponent<Image>("bg1");

        _declareImg = GetComponent<Image>("declareImg");
        UIButton.Get(_declareImg.gameObject)._onClick = DeclareClickHandler;
        _secrateImg = GetComponent<Image>("secrateImg");
        UIButton.Get(_secrateImg.gameObject)._onClick = SecreateClickHandler;
        _footImg = GetComponent<Image>("footImg");
        UIButton.Get(_footImg.gameObject)._onClick = FootClickHandler;
    }

    public void SetInfo(MarriageSeekingBasicInfo info)
    {
        _info = info;
        // A null info keeps the info passed earlier out of the view: nothing is redrawn, so the
        // previous name and strength remain.
        if (_info != null)
        {
            UpdateView();
        }
    }

    private void UpdateView()
    {
        _nameText.text = _info.name;
        _strengthText.text = _info.fight_point.ToString();
        if (_index % 2 == 0) {
            _bg0.gameObject.SetActive(false);
            _bg1.gameObject.SetActive(true);
        } else {
            _bg0.gameObject.SetActive(true);
            _bg1.gameObject.SetActive(false);
        }
    }

    private void DeclareClickHandler(GameObject go)
    {
       marryModel.OnMsgMarriageSeekingDetailsRequest(_info.player_id);
    }

    private void SecreateClickHandler(GameObject go)
    {
        RoleListMenuInfo roleInfo = new RoleListMenuInfo();
        // The menu takes a uint player id, so the info's id is cast.
        roleInfo.playerId = (uint)_info.player_id;
        roleInfo.name = _info.name;
        WndRoleListMenu.ShowMenu(DisplayMenuType.Chat, roleInfo, RoleListMenuItem.PrivateChat);
    }

    private void FootClickHandler(GameObject go)
    {
        marryModel.OnMsgMarriageSeekingVisitorListRequest(_info.player_id);
    }

}
