/*
 * Shows what a draw returned. Show stores the item id, key cost, reward list and point total, then
 * makes the panel visible. OnShow fills the texts, prepares one hidden icon per reward, starts a
 * timer that reveals them, plays a flash effect and places the canvas above WndGamble. Icons are
 * pooled in _rewardList, which grows by cloning the template and is never trimmed. Each clone is
 * named "item" plus its index, so effect paths can target it. Hiding stops the timer and removes
 * the effects.
 */
using System.Collections.Generic;
using Game;
using UnityEngine;
using BRIBETEC.UI;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class GambleRewardPanel : PanelBase
{
    private Text _txtPoint;
    private Text _txtCost;

    private IconHelper _imgCost;
    private IconHelper _imgPoint;

    private ButtonHelper _btnAgain;
    private ButtonHelper _btnConfirm;

    private RectTransform _scrollView;
    private RectTransform _rtContent;
    private GameObject _rewardTemplate;

    private UIEffectHelper _uiEffectHelper;
    private UIComModel _uiModel;
    private GameObject _displayPanel;

    /// <summary>
    /// Drives the reveal of the reward icons: one icon per 0.2 s tick, or one row of ten at a time
    /// when there are 50 rewards.
    /// </summary>
    private Timer _showTimer;
    
    /// <summary>
    /// Count of icons revealed so far; reset to 0 by ShowGambleResult before the timer starts.
    /// </summary>
    private int _showingIndex;
    
    private List<game_common.net_msg.item> _rewardVoList;
    private List<IconHelper> _rewardList;

    private int _point;
    private int _itemId;
    private int _lastKeyNeed;

    private Canvas _canvas;
    public GambleRewardPanel(GameObject basePanel) : base(basePanel) {}

    protected override void Init()
    {
        base.Init();
        // Used by UpdateSortingOrder to keep this panel above WndGamble.
        _canvas = _basePanel.Search<Canvas>();
        _basePanel.RaycastEnabled("bg2/mask");

        _uiEffectHelper = new UIEffectHelper();
        
        _displayPanel = _basePanel.Search("modelDisplay");
        _txtPoint = _basePanel.Search<Text>("point");
        _txtCost = _basePanel.Search<Text>("cost/money");
        _imgCost = new IconHelper(_basePanel.Search<Image>("cost/imgMoney"));
        _imgPoint = new IconHelper(_basePanel.Search<Image>("bg2/imgPoint"));
        var keyConfig = ConfigManager.GetConfig<ConfigItemmoney>(26);
        _imgPoint.SetIcon("ui/" + keyConfig.specialIcon[0], keyConfig.specialIcon[1]);

        _btnAgain = new ButtonHelper(_basePanel.Search("btnAgain"));
        _btnConfirm = new ButtonHelper(_basePanel.Search("btnOk"));
        // The panel only raises DoGambleAgain; the draw itself is handled by whoever listens for
        // that event.
        _btnAgain.SetClickEvent(delegate { EventManager.Send(EventEnum.DoGambleAgain); });
        _btnConfirm.SetClickEvent(delegate {
            SetVisible(false);
        });
        
        _scrollView = _basePanel.Search<RectTransform>("ScrollView");
        _rtContent = _basePanel.Search<RectTransform>("ScrollView/grid");
        
        
        _scrollView.RaycastEnabled();
        
        _rewardTemplate = _basePanel.Search("ScrollView/grid/item");
        
        _rewardList = new List<IconHelper>(50);
        
        
       
        
        _showingIndex = 0;
        
        _showTimer = new Timer();
        _showTimer.Set(0.2f, delegate(int i)
        {
            var count = _rewardVoList.Count;
            // Once every reward is visible, the timer stops itself.
            if (_showingIndex >= count)
            {
                _showTimer.Stop();
                return;
            }
            // Every draw except a 50 draw shows one icon per tick.
            if (count != 50)
            {
                _rewardList[_showingIndex++].SetVisible(true);
                // _showingIndex has already been incremented, so subtracting 1 names the icon just
                // revealed.
                _uiEffectHelper.AddEffect<WndGamble>("ui_gongxihuode_jiangli01","rewardPanel/ScrollView/grid/item" + (_showingIndex - 1));
            }
            else if (count == 50)
            {
                // A 50 draw reveals ten icons per tick and finishes in five ticks.
                for (var j = 0; j < 10; j++)
                {
                    _rewardList[_showingIndex + j].SetVisible(true);
                    _uiEffectHelper.AddEffect<WndGamble>("ui_gongxihuode_jiangli01","rewardPanel/ScrollView/grid/item" + (_showingIndex+j));
                }

                _showingIndex += 10;
                // Rows needed for the icons shown so far. For example, after the second tick
                // _showingIndex is 20, rowNum is 2 and height is 2*90 + 1*12 = 192.
                var rowNum = _showingIndex / 10 + (_showingIndex % 10 == 0? 0 : 1);
                var height = rowNum * (90) + (rowNum - 1) * 12;

                // The content only grows, and it is scrolled so the newest row sits at the bottom
                // of the view. For example, with 4 rows the height is 396; in a view 300 high the
                // anchored y becomes 96.
                if (_rtContent.sizeDelta.y < height)
                {
                    var resizeDelta = _rtContent.sizeDelta;
                    resizeDelta.y = height;
                    _rtContent.sizeDelta = resizeDelta;
                    var pos =  _rtContent.anchoredPosition;
                    pos.y = height - _scrollView.sizeDelta.y;
                    _rtContent.anchoredPosition = pos;
                }
                
            }
            
        });
    }
    
    
    

    private void UpdateGambleInfo()
    {
        _txtPoint.text = _point.ToString();
        _txtCost.text = string.Format("【{0}", _lastKeyNeed);
        _imgCost.SetIcon(ConfigManager.GetConfig<ConfigItemBase>(_itemId).Icon);

        // The again button's label follows the size of the last draw: 1, 10, 50, or one shared
        // label for any other count.
        switch (_rewardVoList.Count)
        {
            case 1:
                _btnAgain.SetName(LanguageManager.GetWord(1000934));
                break;
            case 10:
                _btnAgain.SetName(LanguageManager.GetWord(1000935));
                break;
            case 50:
                _btnAgain.SetName(LanguageManager.GetWord(1000936));
                break;
            default:
                _btnAgain.SetName(LanguageManager.GetWord(1000937));
                break;
        }
    }

    private void ShowGambleResult()
    {
        
        _showingIndex = 0;
        // Content is reset to the view's size and scrolled to the top, so a 50 draw grows it again
        // from scratch.
        _rtContent.sizeDelta = _scrollView.sizeDelta;
        _rtContent.anchoredPosition = Vector2.zero;
        var poolCount = _rewardList.Count;
        var itemCount = _rewardVoList.Count;

        // The pool only grows. Clone names continue from the pool size; for example, a pool of 10
        // and 50 rewards adds item10 to item49.
        if (poolCount < itemCount)
        {
            for (var i = 0; i < itemCount - poolCount; i++)
            {
                var item = Object.Instantiate(_rewardTemplate);
                item.name = "item" + (i + poolCount);
                _rewardTemplate.transform.parent.AddChild(item);
                _rewardList.Add(new IconHelper(item));
            }

        }
        
        // Only the first itemCount icons get data; any surplus from an earlier, larger draw keeps
        // stale data but stays hidden.
        for (var i = 0; i < itemCount; i++)
        {
            var itemConfig = ConfigManager.GetConfig<ConfigItemBase>(_rewardVoList[i].item_id);
            var icon = _rewardList[i];
            icon.SetIcon(itemConfig.Icon);
            icon.SetQuality(itemConfig.Quality);
            icon.SetNum(_rewardVoList[i].num.ToString(), 22,"ffffff","000000C4", TextAnchor.MiddleRight);
            // A quantity is shown only for stacks larger than 1.
            icon.SetNumVisible(_rewardVoList[i].num > 1);
            icon.SetVisible(false);
        }
        
        // Hides every pooled icon, including the surplus, so the timer alone controls what becomes
        // visible.
        _rewardList.Foreach(v => v.SetVisible(false));
        _showTimer.Start(true);
    }

    private void UpdateEffect()
    {
        // Reuses the UIComModel already on the display object if there is one.
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(_displayPanel);
        _uiModel.SetParam(820, 170, new Vector3(0f, 0f, 0f));
        _uiModel.CreateModel("sfx/prefabs/" + "ui_gongxihuode_flash01", 15, true,0.025f, false, () => { });
    }

    private void EffectDispose()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }
        _uiModel = null;
        
        // Effect paths are removed for every pooled icon, because any of them may have received an
        // effect during an earlier draw.
        for (var i = 0; i < _rewardList.Count; i++)
        {
            _uiEffectHelper.RemoveEffect("rewardPanel/ScrollView/grid/item" + i);
        }
    }

    private void UpdateSortingOrder()
    {
        if (_canvas)
        {
            // The panel sits 24 sorting orders above WndGamble and is reapplied on show, at the
            // end of show, and on each sorting-order event.
            _canvas.sortingOrder = ViewManager.Get<WndGamble>().sortingOrder + 24;
        }
    }

    private void ListenSortingOrderUpdate(object obj)
    {
        UpdateSortingOrder();
    }
    
    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnSortingOrderUpdate, ListenSortingOrderUpdate);
    }

    public void Show(int itemId, int keyNeed, List<game_common.net_msg.item> items, int point)
    {
        _itemId = itemId;
        _lastKeyNeed = keyNeed;
        _rewardVoList = items;
        _point = point;
        SetVisible(true);
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateGambleInfo();
        ShowGambleResult();
        UpdateEffect();
        UpdateSortingOrder();
    }

    public override void OnEndShow()
    {
        UpdateSortingOrder();
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Stopping the timer first means no reveal tick runs after the panel is hidden.
        _showTimer.Stop();
        EffectDispose();
    }

    public override void OnViewShow()
    {
        base.OnViewShow();
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
        EffectDispose();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        _showTimer.Dispose();
        
        _btnConfirm.Dispose();
        _btnAgain.Dispose();
        
        _imgCost.Dispose();
        _imgPoint.Dispose();

        // Disposes every pooled icon, including those that were never shown.
        _rewardList.ForeachDispose();
        _rewardList.Clear();
        EffectDispose();
    }
    
}
