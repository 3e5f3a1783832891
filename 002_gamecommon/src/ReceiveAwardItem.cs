using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives one reward row of an activity panel. SetActiveVo must be called before info is assigned,
/// because the info setter reads the activity's claimed rewards and current score to pick a claim
/// state and refresh the view.
/// </summary>
public class ReceiveAwardItem
{
    private GameObject _gameObject;
    private Text _txtTitle;
    private GameObject _imgGotGo;
    private GameObject _btnGetGo;
    private GameObject _gridGo;
    private GameObject _scrowRectGo;
    private GameObject _templateGo;
    private GridScroller _gridScroller;

    ConfigCommonactivitycapsulereward _info;
    CommonActivityGashaponVo _curCommonActivityVo;
    CommonActivityMsg _commonActivityMsg;
    public ReceiveAwardItem(GameObject gameObject)
    {
        _gameObject = gameObject;
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
        InitView();
    }

    /// <summary>
    /// Set only by the info setter; the click handler sends a claim request only when this is
    /// CanGetAward.
    /// </summary>
    private ReciveAwardType _reciveAwardType;

    private void InitView()
    {
        _txtTitle = this.GetComponent<Text>("txtTotalScore");

        _gridGo = this.GetGameObject("topScrowView/grid");

        _scrowRectGo = this.GetGameObject("topScrowView");
        _templateGo = this.GetGameObject("topScrowView/grid/CommonItemCell");
        // The scroller sits on the scroll view root and lays out copies of the hidden
        // CommonItemCell template horizontally; each visible cell is filled through
        // OnScrollChange.
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Horizontal;
        _gridScroller._itemPrefab = _templateGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
        // Starts with zero items; UpdateView later supplies the real count from the reward's
        // ItemList.
        _gridScroller.Init(OnScrollChange, 0, new Vector2());
        _templateGo.SetActive(false);

        _imgGotGo = this.GetGameObject("imgGot");
        _imgGotGo.SetActive(false);

        _btnGetGo = this.GetGameObject("btnGet");
        UIButton uiButton = UIButton.Get(_btnGetGo);
        uiButton._onClick = BtnGetClickHandler;
    }

    private void InitEvent()
    {
    }

    private void BtnGetClickHandler(GameObject go)
    {
        if (_reciveAwardType == ReciveAwardType.CanGetAward)
        {
            // The displayed state is not changed here; the button and image only change when info
            // is assigned again.
            _commonActivityMsg.ReqActivityRewardTook(_info.ActivityID, this.info.ID, 0);
        }

    }

    /// <summary>
    /// Keyed by the scroller's cell transforms, so each cell gets one TemplateItemCell wrapper that
    /// is reused whenever that cell is shown at another index.
    /// </summary>
    private Dictionary<Transform, TemplateItemCell> _showItemDic = new Dictionary<Transform, TemplateItemCell>();

    private void OnScrollChange(Transform trans, int index)
    {
        TemplateItemCell vo;
        if (!_showItemDic.ContainsKey(trans))
        {
            vo = new TemplateItemCell();
            vo.go = trans.gameObject;
            vo.setNative = false;
            _showItemDic.Add(trans, vo);
        }
        // Each ItemList entry is a pair: element 0 is the item template id and element 1 its
        // count, so [1001, 5] shows five of item 1001.
        List<int> info = _info.ItemList[index];
        vo = _showItemDic[trans];
        vo.templateId = info[0];
        vo.count = info[1];
    }

    public void SetActiveVo(CommonActivityGashaponVo curCommonActivityVo)
    {
        _curCommonActivityVo = curCommonActivityVo;
    }
    public ConfigCommonactivitycapsulereward info
    {
        get { return _info; }
        set
        {
            _info = value;

            // A claimed reward wins over score: an ID already in rewards gives HasGotAward even
            // when the score reaches the price.
            if (_curCommonActivityVo.rewards.Contains(_info.ID))
            {
                _reciveAwardType = ReciveAwardType.HasGotAward;
            }
            else if (_curCommonActivityVo.curScore >= _info.Price)
            {
                _reciveAwardType = ReciveAwardType.CanGetAward;
            }
            else
            {
                _reciveAwardType = ReciveAwardType.NotArriveCondition;
            }
            UpdateView();
        }

    }

    private void UpdateView()
    {
        // This starting colour is always replaced by one of the two branches below.
        string color = "00ff00";
        // Uses the same test as CanGetAward and ignores whether the reward was claimed, so a
        // claimed reward with enough score still gets the reached colour.
        if (_curCommonActivityVo.curScore >= _info.Price)
        {
            color = "49A91E";

        }
        else
        {
            color = "b50d0d";
        }
        // language5 is a format template filled with the price, the colour, the current score and
        // the price again.
        _txtTitle.text = LanguageManager.GetWord(_curCommonActivityVo.language5, _info.Price, color, _curCommonActivityVo.curScore, _info.Price);
        // Below target shows a greyed button and hides the image; claimed hides the button and
        // shows the claimed image instead.
        if (_reciveAwardType == ReciveAwardType.NotArriveCondition)
        {
            _btnGetGo.SetActive(true);
            UGUITools.SetGray(_btnGetGo, true);
            _imgGotGo.SetActive(false);
        }
        else if (_reciveAwardType == ReciveAwardType.CanGetAward)
        {
           _btnGetGo.SetActive(true);
            UGUITools.SetGray(_btnGetGo, false);
            _imgGotGo.SetActive(false);
        }
        else
        {
            _btnGetGo.SetActive(false);
            _imgGotGo.SetActive(true);
        }

        // Resizes the scroller to this reward's item count, so it refills its cells through
        // OnScrollChange.
        _gridScroller.UpdateItemCount(_info.ItemList.Count, false, false);
    }


    /// <summary>
    /// Looks up a component by a path relative to the row's root object.
    /// </summary>
    private T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    private GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
