/*
 * Browses the stages of the current artifact one page at a time and lets the player switch to a
 * stage already reached. OnShow loads the stage configs once, fills the bottom scroll list with
 * them and opens page 0. The left/right buttons and scroll item clicks all go through SetContent,
 * which keeps the detail item, the scroll highlight and both button groups in step with
 * _curPageIndex. The active button sends a change request to ArtifactControl. The
 * OnReceiveArtifactInfo subscription, made in OnShow and removed in OnHide, refreshes that button.
 * WndShape stays hidden while this window is open.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndArtifactFinger:WndBase
{
   
    /*------------------UI----------------------*/
    private Button _closeBtn;
    private GameObject _weaponPanel;
    private GameObject _contentPanel;
    private GameObject _bottomPanel;
    private GameObject _scrollRoot;
    private UIScrollView _scrollView;
    private GameObject _scrollItemTemplate;
    private Button _leftBtn;
    private Button _rightBtn;
    private BRIBETEC.UI.ButtonHelper _activeBtn;
    /*-------------------Data-------------------*/
    private List<ConfigBase> _configList;
    private ArtifactModel _artifactModel;
    private ArtifactControl _artifactControl;
    private ArtifactFingerPageItem _item;
    /// <summary>
    /// Index into _configList of the page on display. Page i corresponds to the scroll item whose
    /// Stage is i + 1.
    /// </summary>
    private int _curPageIndex;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NoBg;
        _artifactModel = ModelManager.Get<ArtifactModel>();
        _artifactControl = ControlManager.Get<ArtifactControl>();
        // Starts empty. OnShow fills it from the model only while it is still empty, so it is
        // loaded once per window instance.
        _configList=new List<ConfigBase>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        InitView();
    }

    public void InitView()
    {
        _closeBtn = Search<Button>(_go, "closeBtn");
        _closeBtn.onClick.AddListener((() =>
        {
            IsVisible = false;
        }));
        
        _weaponPanel = Search(_go, "weaponPanel");
        _contentPanel = Search(_weaponPanel, "content");
        _bottomPanel = Search(_go, "bottomPanel");

        _item = new ArtifactFingerPageItem(Search(_contentPanel, "item"));

        _scrollRoot = Search(_bottomPanel, "scrollView");
        _scrollItemTemplate = Search(_scrollRoot, "item");
        _scrollView = new UIScrollView(_scrollRoot, _scrollItemTemplate, "ArtifactFingerItem", 585, 85);
        _scrollView.SetSpacing(10, 0);
        _scrollView.SetItemClickCallBack(OnSelectItem);
        
        _leftBtn = Search<Button>(_contentPanel, "leftBtn");
        _leftBtn.onClick.AddListener((() =>
        {
            // Clamped at 0, so pressing left on the first page just redraws page 0.
            _curPageIndex--;
            if (_curPageIndex<0)
            {
                _curPageIndex = 0;
            }
            SetContent(_curPageIndex);
        }));
        _rightBtn = Search<Button>(_contentPanel, "rightBtn");
        _rightBtn.onClick.AddListener((() =>
        {
            // Clamped to the last index. With 5 configs, pressing right on page 4 gives 5, which
            // is reset to 4 and redrawn.
            _curPageIndex++;
            if (_curPageIndex>_configList.Count-1)
            {
                _curPageIndex = _configList.Count - 1;
            }
            SetContent(_curPageIndex);
        }));

        var btn = Search(_go, "activeBtn");
        _activeBtn= new BRIBETEC.UI.ButtonHelper(btn);
        _activeBtn.SetClickEvent((() =>
        {
            // This is the config on display; entries that are not ConfigArtifactupgrade make the
            // click do nothing.
            var cfg = _configList[_curPageIndex] as ConfigArtifactupgrade;
            if (cfg != null)
            {
                //是否已激活
                if (_artifactModel.CurArtifactResId==_artifactModel.GetEquipModelId(cfg))
                {
                    // The stage shown is already the equipped artifact, so the code shows a tip
                    // and sends no request.
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000109));
                    return;
                }
                //判断是否可激活
                if (_artifactModel.CurArtifactSection<cfg.Stage)
                {
                    // The current section is below this stage, so the player cannot switch to it
                    // yet.
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000110));
                    return;
                }
                //发送切换指令
                _artifactControl.RequestChangeArtifact(cfg.Stage);
            }
        }));
       
    }

    private void UpdateScrollBtnState(int pageIndex)
    {
        // The left button is hidden on the first page and the right button on the last; both are
        // shown in between.
        if (pageIndex == 0)
        {
            SetActive(_leftBtn.gameObject,false);
            SetActive(_rightBtn.gameObject, true);
        }
        else if (pageIndex == _configList.Count - 1)
        {
            SetActive(_leftBtn.gameObject, true);
            SetActive(_rightBtn.gameObject, false);
        }
        else
        {
            SetActive(_leftBtn.gameObject, true);
            SetActive(_rightBtn.gameObject, true);
        }
    }

    /// <summary>
    /// The object parameter lets this method be registered directly as an EventManager callback. An
    /// out-of-range index, such as before any configs are loaded, does nothing.
    /// </summary>
    private void UpdateActiveBtnState(object obj=null)
    {
        if (_curPageIndex<0||_curPageIndex>_configList.Count-1)
        {
            return;
        }
        var cfg = _configList[_curPageIndex] as ConfigArtifactupgrade;
        if (cfg != null)
        {
            // Three states: the equipped stage is gray with its own label, a reached stage is
            // enabled, and an unreached stage is gray with the same label as the enabled one.
            if (_artifactModel.CurArtifactResId==_artifactModel.GetEquipModelId(cfg))
            {
                _activeBtn.SetGray(true, false);
                _activeBtn.SetName(LanguageManager.GetWord(1000111));
            }
            else if (_artifactModel.CurArtifactSection >= cfg.Stage)
            {
                _activeBtn.SetGray(false, false);
                _activeBtn.SetName(LanguageManager.GetWord(1000112));
            }
            else
            {
                _activeBtn.SetGray(true, false);
                _activeBtn.SetName(LanguageManager.GetWord(1000112));
            }
        }
    }
    /// <summary>
    /// Single entry point for changing page. It fills the detail item, stores the index, highlights
    /// the matching scroll item and refreshes both button groups.
    /// </summary>
    public void SetContent(int index)
    {
        _item.SetData(_configList[index] as ConfigArtifactupgrade);
        _curPageIndex = index;
        SelectItem(_curPageIndex + 1);
        UpdateScrollBtnState(_curPageIndex);
        UpdateActiveBtnState();
    }

    private void SelectItem(int stage)
    {
        // Only the scroll items currently created for display are checked, so the highlight covers
        // those items alone.
        Dictionary<Transform, UIScrollItem> showItemDic = _scrollView.GetShowItemDic();
        var enumerator = showItemDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var item = enumerator.Current.Value as ArtifactFingerItem;
            if (item.Data.Stage == stage)
            {
                item.SetSelect(true);
            }
            else
            {
                item.SetSelect(false);
            }
        }
    }

    private void OnSelectItem(object data)
    {
        var item = data as ArtifactFingerItem;
        var cfg = item.GetData();
        // Converts the clicked stage back to a page index; for example, stage 3 opens page 2.
        SetContent(cfg.Stage-1);
    }
    private void DefaultSelect()
    {
        //默认选中排序第一个
        SetContent(0);
    }

    private void AddListener()
    {
        EventManager.Regist(EventEnum.OnReceiveArtifactInfo,UpdateActiveBtnState);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.OnReceiveArtifactInfo, UpdateActiveBtnState);
    }

    private void ShowBottomFingers()
    {
        var list=new List<object>();
        // The configs are copied into an object list because SetDatas takes a List<object>.
        list.AddRange(_configList.ToArray());
        _scrollView.SetDatas(list,false,false);
    }

    protected override void OnShow()
    {
        base.OnShow();
        AddListener();
        //设置默认选中第一条记录index==0
        if (_configList.Count==0)
        {
            _configList = _artifactModel.GetCurArtifactConfigs();
        }
        ShowBottomFingers();
        DefaultSelect();
        // WndShape is hidden here and reopened on its Artifact tab in OnHide.
        UIManager.Instance.HideWnd<WndShape>();
    }

    protected override void OnHide()
    {
        base.OnHide();
        RemoveListener();
        _item.Reset();
        UIManager.Instance.ShowWnd<WndShape>(ShapeTab.Artifact);
    }

    public override void Dispose()
    {
        base.Dispose();
        RemoveListener();
        _scrollView.Dispose();
    }
}
