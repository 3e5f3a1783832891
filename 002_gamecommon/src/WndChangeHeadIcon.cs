/*
 * Head icon picker. WndChangeHeadIcon fills a vertical scroll list of ChangeHeacIconItem cells
 * with the head icons for the role's career and sex, tracks one selected cell, and shows the cost
 * item with owned versus needed count. The cost comes from const config 901, whose ConstList
 * parses to an item id at index 0 and a required count at index 1. The change button checks the
 * selection, the cost and that the pick differs from the current head before asking BagModel to
 * change it. A bag listener held between OnShow and OnHide keeps the cost display current.
 */
using game_common.net_msg;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using BRIBETEC.UI;
using System.Linq;
using ProtoBuf;

public class ChangeHeacIconItem : UIScrollItem
{
    private GameObject _root;

    private Image _selectIcon;

    private Image _headIcon;

    private GameObject _hasGo;

    private bool _isSelect;

    private ConfigHeadicon _data;

    /// <summary>
    /// Looks up the icon, the select marker and the in-use marker under the root, and starts with
    /// both markers hidden.
    /// </summary>
    public ChangeHeacIconItem(GameObject go)
        : base(go)
    {
        _root = go;
        _headIcon = this.Search<Image>(_root, "icon");
        _selectIcon = this.Search<Image>(_root, "select");
        _hasGo = Search(_root, "using");
        SetSelect(false);
        SetOwn(false);
    }

    public void SetSelect(bool selected)
    {
        _isSelect = selected;

        SetActive(_selectIcon.gameObject, selected);
    }

    public void SetOwn(bool own)
    {
        SetActive(_hasGo, own);
    }

    public void Reset()
    {
        // Hides the select marker without clearing _isSelect.
        SetActive(_selectIcon.gameObject, false);
    }

    public override void SetData(object data)
    {
        _data = data as ConfigHeadicon;

        // The cell image comes from the config ID, drawn as a square head icon.
        HeaderUtil.SetHeadIcon(_headIcon, _data.ID, ImageShape.Square, SetImgSize.NotSetSize, 0);
    }

    public ConfigHeadicon GetData()
    {
        return _data;
    }

    public override void Dispose()
    {

    }
}

public class WndChangeHeadIcon : WndBase
{
    private Button _closeBtn;

    private GameObject _contentPanel;

    private GameObject _scrollRoot;

    private UISimpleScrollView _scrollView;

    private GameObject _scrollItemTemplate;

    private List<ConfigHeadicon> _headConfigs = new List<ConfigHeadicon>();

    private List<ConfigBase> _configList;

    private ChangeHeacIconItem _curSelectHeadItem;

    private List<int> _needList = new List<int>();

    private TemplateItemCell _matCell;

    private Button _changeBtn;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
        _configList = new List<ConfigBase>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        InitView();
    }



    public void InitView()
    {
        _closeBtn = this.Search<Button>(_go, "closeBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });

        _contentPanel = Search(_go, "content");
        _scrollRoot = Search(_contentPanel, "scrollView");
        _scrollItemTemplate = Search(_scrollRoot, "item");
        _scrollView = new UISimpleScrollView(_scrollRoot, _scrollItemTemplate, "ChangeHeacIconItem", 624, 286);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        _scrollView.SetSpacing(10, 0);
        // Clicks route to OnSelectItem with the clicked cell as data.
        _scrollView.SetItemClickCallBack(OnSelectItem);

        GameObject needgo = Search(_contentPanel, "needIcon");
        _matCell = new TemplateItemCell();
        _matCell.go = needgo;

        _changeBtn = this.Search<Button>(_contentPanel, "changeBtn");
        _changeBtn.onClick.AddListener(() =>
        {

            if (_curSelectHeadItem == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000353));
                return;
            }

            // The config is reread on every click, so the check uses current ConstList values. For
            // example, a list parsed to [id, 5] with 3 owned fails here and shows a tip.
            ConfigConstconfig constconfigCfg = ConfigManager.GetConfig<ConfigConstconfig>(901);
            _needList = StringUtil.FormatStr2ListInt(constconfigCfg.ConstList, ',');
            int own = BagModel.NumOwn(_needList[0], true, 0);
            int need = _needList[1];
            if (own < need)
            {

                QuickTips.ShowMsg(LanguageManager.GetWord(1000354));
                return;
            }

            int headId = RoleControl.MainRole.RoleBaseData.SyncData.player.head_id;
            int newHeadId = _curSelectHeadItem.GetData().ID;
            // Choosing the head already in use is rejected before any request is sent.
            if (headId == newHeadId)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000355));
                return;
            }

            ModelManager.Get<BagModel>().ReqChangeHead(newHeadId);

        });

    }

    private void OnSelectItem(object data)
    {
        ChangeHeacIconItem icon = data as ChangeHeacIconItem;
        // Clicking the current cell again does nothing; otherwise the old cell is unmarked first
        // so that only one cell shows as selected.
        if (_curSelectHeadItem != icon)
        {
            if (_curSelectHeadItem != null)
            {
                _curSelectHeadItem.SetSelect(false);
            }
            _curSelectHeadItem = icon;
            _curSelectHeadItem.SetSelect(true);
        }
    }

    private void DefaultSelect()
    {
        _scrollView.SetSelectFirst();
    }

    private void AddListener()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }

    private void OnBagUpdate(object o)
    {
        BagEvent e = (BagEvent)o;
        // Only changes to the main bag room affect the cost display.
        if (ModelConst.Room_Type_Bag != e.roomType)
        {
            return;
        }
        UpdateMat();
    }

    private void UpdateMat()
    {

        // Parsed here when the change button has not filled the list yet.
        if (_needList.Count == 0)
        {
            ConfigConstconfig constconfigCfg = ConfigManager.GetConfig<ConfigConstconfig>(901);
            _needList = StringUtil.FormatStr2ListInt(constconfigCfg.ConstList, ',');
        }

        _matCell.templateId = _needList[0];
        int own = BagModel.NumOwn(_needList[0], true, 0);
        int need = _needList[1];
        // Shown as own/need: 3 owned of 5 gives "3/5" in red, which turns green once own reaches
        // need.
        _matCell.SetText(own + "/" + need);
        _matCell.SetTextColor(own >= need ? Color.green : Color.red);
    }

    private void SetData()
    {

        _headConfigs.Clear();
        int career_id = RoleControl.SelfData.CareerId;
        int sex = RoleControl.SelfData.SyncData.sex;
        List<ConfigHeadicon> _changeHeadList = HeaderUtil.GetChangeHeadList(career_id, sex);
        _headConfigs.AddRange(_changeHeadList);
        // Configs are cast to object because the scroll view takes a list of object data.
        _scrollView.SetDatas(_headConfigs.Cast<object>().ToList());

        UpdateMat();
    }

    protected override void OnShow()
    {
        // Data must be set before DefaultSelect picks the first cell.
        base.OnShow();
        AddListener();
        SetData();
        DefaultSelect();
    }

    protected override void OnHide()
    {
        base.OnHide();
        RemoveListener();
    }

    public override void Dispose()
    {
        base.Dispose();
        // Listener removal is repeated here, so disposing without a hide still unregisters it.
        RemoveListener();
        _scrollView.Dispose();
        _curSelectHeadItem = null;
    }
}
