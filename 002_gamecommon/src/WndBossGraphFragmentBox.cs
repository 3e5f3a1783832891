/*
 * Lets the player break boss-graph fragments down into experience for the shared fragment box,
 * whose level, experience bar and attributes come from ShanHaiZhiModel.bossGraphBoxInfo. On show,
 * it lists the handbook-bag fragment stacks for which the model's CurFragmentIsInvalid returns
 * true and pads the list to a full page. It then selects every real entry and shows the experience
 * and level the selection would give. A recycling GridScroller renders the list; clicking cells or
 * the check box edits _selectItemInfoList, and each edit recomputes the gained experience and the
 * preview text. The confirm button sends the selected slots to the model, and the bag-update and
 * box-upgrade events resynchronise the list, the selection and the display.
 */
using BRIBETEC.UI;
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class WndBossGraphFragmentBox : WndBase
{
    /// <summary>
    /// Holds one preview row per record attribute plus a final row for the total percentage; rows
    /// are pooled and hidden when unused.
    /// </summary>
    private List<UpgradeAttriPreViewItem> _normalUpgradeAttriPreViewItemList = new List<UpgradeAttriPreViewItem>(); 

    private GameObject _rawImgHeroGo;

    private CheckBox _checkBox;

    /// <summary>
    /// Keyed by the scroller's recycled transforms, so each visual cell gets one DissociateItemCell
    /// wrapper that is reused across indices.
    /// </summary>
    private Dictionary<Transform, DissociateItemCell> _showItemDic = new Dictionary<Transform, DissociateItemCell>();

    /// <summary>
    /// Loaded in InitOnceData and used both to build the list and to look up the experience each
    /// template id gives.
    /// </summary>
    private List<ConfigBossbookresovle> _bossBookResovleItemCfgList = new List<ConfigBossbookresovle>();
    private List<ItemInfo> _bossBookResovleItemInfoList = new List<ItemInfo>();
    /// <summary>
    /// Holds entries taken from _bossBookResovleItemInfoList; membership is tested with Contains
    /// and Remove against the current list.
    /// </summary>
    private List<ItemInfo> _selectItemInfoList = new List<ItemInfo>();

    private Image _imgCurLvExp;

    private Text _txtBossGraphBoxLv;
    private Text _txtcurLvExp;
    private Text _txtDissGetExp;
    private Text _txtCurLv;
    private Text _txtNextLv;
    private Text _txtName;
    private Text _txtFightValue;
    private Text _txtDes;

    private GameObject _normalAttriItemTemplateGo;

    private GameObject _normalAtrriGridGo;
    private GameObject _itemTemplateCellGo;
    private GameObject _gridGo;
    private GameObject _scrowRectGo;

    private GridScroller _gridScroller;
    private GameObject _redPointGo;

    private UIEffectHelper _strengthEffect;
    private GameObject _effectGo;

    private UIComModel _uiModel;
    private BagModel _bagModel;
    private ShanHaiZhiModel _model;

    /// <summary>
    /// The minimum number of rows in the list; shorter lists are padded up to this size.
    /// </summary>
    private int ONE_PAGE_COUNT = 16;
    /// <summary>
    /// A reused buffer of slot numbers for the breakdown request.
    /// </summary>
    private List<int> _resolveIds = new List<int>();

    public override void Init()
    {
        base.Init();
        _bagModel = ModelManager.Get<BagModel>();
        _model = ModelManager.Get<ShanHaiZhiModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _strengthEffect = new UIEffectHelper();

        _rawImgHeroGo = GetGameObject("rawImgHero"); 
        
        GameObject closeBtn = GetGameObject("CommonCloseBtn");
        UIButton.Get(closeBtn)._onClick = delegate(GameObject go)
        {
            IsVisible = false;
        };

        GameObject taoHaoBtn = GetGameObject("imgTaohao");
        UIButton.Get(taoHaoBtn)._onClick = delegate(GameObject go)
        {
            ViewManager.Get<WndTip>().Show(LanguageManager.GetWord(720003));
        };

        GameObject sureBtn = GetGameObject("sureBtn");
        UIButton.Get(sureBtn)._onClick = FenJieBtnClickHandle;

        GameObject checkBoxGo = GetGameObject("checkBox1");
        this._checkBox = new CheckBox(checkBoxGo);
        this._checkBox.valueChangeCallback = CheckBoxValueChanged;


        _imgCurLvExp = GetComponent<Image>("exp/expTiao");

        _txtBossGraphBoxLv = GetComponent<Text>("txtLvAndIntimate");
        _txtcurLvExp = GetComponent<Text>("exp/expText");
        _txtDissGetExp = GetComponent<Text>("txtFanshionBoxExp");
        _txtDissGetExp.text = "0";
        
        _txtName = GetComponent<Text>("txtName");

        _txtFightValue = GetComponent<Text>("txtFightValue");
        _txtDes = GetComponent<Text>("txtDes");
        _txtDes.text = LanguageManager.GetWord(720004); ;

        _txtCurLv = GetComponent<Text>("lvPanel/curlv");
        _txtNextLv = GetComponent<Text>("lvPanel/nextlv");


        _itemTemplateCellGo = GetGameObject("items/typeScroll/grid/CommonItemCell");
        _itemTemplateCellGo.SetActive(false);

        _gridGo = GetGameObject("items/typeScroll/grid");
        _scrowRectGo = GetGameObject("items/typeScroll");
        // The scroller builds cells from the hidden template and calls OnScrollChange to bind a
        // cell to a list index.
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;  
        _gridScroller._itemPrefab = _itemTemplateCellGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();

        _gridScroller.Init(OnScrollChange);

        _normalAttriItemTemplateGo = GetGameObject("lvAttri/grid/itemTemplate");
        _normalAttriItemTemplateGo.SetActive(false);
        _normalAtrriGridGo = GetGameObject("lvAttri/grid");

        GameObject taohaoGo = GetGameObject("imgTaohao");
        UIButton.Get(taohaoGo)._onClick = delegate(GameObject go)
        {
            ViewManager.Get<WndTip>().Show(LanguageManager.GetWord(720003));
        };

        _redPointGo = GetGameObject("sureBtn/imgRedPoint");
        _redPointGo.SetActive(false);

        // The config table is read once per UI build rather than on every show.
        InitOnceData();
    }

    protected override void OnShow()
    {
        base.OnShow();

        // Order matters here. The list is rebuilt before SelectAll so the selection refers to the
        // current entries, and the scroller count and experience texts are refreshed afterwards so
        // they include that selection.
        _selectItemInfoList.Clear();

        UpdateInfoList();
        this._checkBox.SetSelect(true);
        SelectAll();

        _gridScroller.UpdateItemCount(_bossBookResovleItemInfoList.Count);
        BossGraphBoxExpChange();
        _txtDissGetExp.text = CurSelectTotalExp().ToString();

        SetRedpointState();

        PlayEffect();
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();
        var shanHaiZhiWnd = UIManager.Instance.GetWndIntance<WndShanHaiZhi>();
        if (shanHaiZhiWnd.IsVisible)
        {
            // Keeps the main ShanHaiZhi window directly beneath this one while both are open.
            shanHaiZhiWnd.sortingOrder = this.sortingOrder - 1;
        }
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.onShanHaiRecordUpgrade, OnShanHaiRecordUpgrade);
    }

    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.onShanHaiRecordUpgrade, OnShanHaiRecordUpgrade);
    }

    void InitOnceData()
    {
        // Cleared first so that a repeated call does not duplicate entries.
        _bossBookResovleItemCfgList.Clear();
        var resovleList = ConfigManager.GetConfigs<ConfigBossbookresovle>();
        for (int i = 0; i < resovleList.Count; i++)
        {
            var itemCfg = resovleList[i] as ConfigBossbookresovle;
            _bossBookResovleItemCfgList.Add(itemCfg);
        }
    }

    void UpdateInfoList()
    {
        _bossBookResovleItemInfoList.Clear();

        for (int i = 0; i < _bossBookResovleItemCfgList.Count; i++)
        {
            var itemCfg = _bossBookResovleItemCfgList[i];
            // Only templates with a positive count in the handbook bag that pass
            // CurFragmentIsInvalid are listed. Every ItemInfo of such a template is added, so one
            // template can fill several rows.
            var info = _bagModel.HandBook.NumOf(itemCfg.ID);
            if (info > 0)
            {
                if (_model.CurFragmentIsInvalid(itemCfg))
                {
                    List<ItemInfo> itemInfoList = _bagModel.HandBook.GetItemsByID(itemCfg.ID);
                    _bossBookResovleItemInfoList.AddRange(itemInfoList);
                }
            }
        }
        // With 5 real entries, 11 blank ItemInfo objects are appended to reach 16; with 16 or
        // more, none are added. SelectAll and the click handler skip entries whose templateId is
        // 0.
        if (_bossBookResovleItemInfoList.Count < ONE_PAGE_COUNT)
        {
            var fillCount = ONE_PAGE_COUNT - _bossBookResovleItemInfoList.Count;
            for (int i = 0; i < fillCount; i++)
            {
                ItemInfo info = new ItemInfo();
                _bossBookResovleItemInfoList.Add(info);
            }
        }
    }

    void BossGraphBoxExpChange()
    {
        // Without a record config for the current level, the box view is left as it was.
        if (_model.bossGraphBoxInfo.bossBookRecordCfg == null)
        {
            return;
        }
        var curExp = _model.bossGraphBoxInfo.exp;
        int maxExp;
        float percent = 1;
        maxExp = _model.bossGraphBoxInfo.bossBookRecordCfg.exp;
        _txtName.text = string.Format("山海异兽 Lv.{0}", _model.bossGraphBoxInfo.lv);
        _txtFightValue.text = _model.bossGraphBoxInfo.FightValue().ToString();

        UpdateExpBarText();
        // Fraction of the current level: 50 of 200 experience fills the bar to 0.25. The cast to
        // float keeps the division fractional.
        percent = curExp / (float)maxExp;
        _imgCurLvExp.fillAmount = percent;
        UpdateNormalAttriView();
    }

    void UpdateExpBarText()
    {
        if (_model.bossGraphBoxInfo.bossBookRecordCfg == null)
        {
            return;
        }
        _txtCurLv.text = _model.bossGraphBoxInfo.lv.ToString();
        string exp = _model.bossGraphBoxInfo.exp.ToString();
        int maxExp = _model.bossGraphBoxInfo.bossBookRecordCfg.exp;
        // The pending gain appears in green between the current and maximum values (50, then +30,
        // then /200), and the plain "50/200" is shown when nothing is selected. UpgradeToLv
        // receives the gain, the current experience and the record config, and its result is shown
        // as the next level.
        int getExp = CurSelectTotalExp();
        if (getExp > 0)
        {
            _txtcurLvExp.text = string.Format("{0}<color=#aaff16>+{1}</color>/{2}", exp, getExp, maxExp);
        }
        else
        {
            _txtcurLvExp.text = exp + "/" + maxExp.ToString();
        }

        var nextLv = _model.bossGraphBoxInfo.UpgradeToLv(getExp, _model.bossGraphBoxInfo.exp, _model.bossGraphBoxInfo.bossBookRecordCfg);
        _txtNextLv.text = nextLv.ToString();
    }

    void UpdateNormalAttriView()
    {
        if (_model.bossGraphBoxInfo.bossBookRecordCfg == null)
        {
            return;
        }

        var attriList = _model.bossGraphBoxInfo.bossBookRecordCfg.attribute;
        var attriCount = attriList.Count;
        for (int i = 0; i < attriCount; i++)
        {
            var attri = attriList[i];
            UpgradeAttriPreViewItem item;
            if (i >= _normalUpgradeAttriPreViewItemList.Count)
            {
                var go = UGUITools.AddChild(_normalAtrriGridGo, _normalAttriItemTemplateGo);
                item = new UpgradeAttriPreViewItem(go);
                _normalUpgradeAttriPreViewItemList.Add(item);
            }
            else
            {
                item = _normalUpgradeAttriPreViewItemList[i];
                item.SetActive(true);
            }
            var txt = AttriUtil.GetAttriNameAndValue(attri[0], attri[1]);
            var nextStr = "";
            // The next-level value is read at the same index i, so the next config's attribute
            // list has to be in the same order as the current one. The preview shows the
            // difference, so 100 now and 150 next gives "+50".
            if (_model.bossGraphBoxInfo.nextBossBookRecordCfg != null && _model.bossGraphBoxInfo.lv>=0)
            {
                var cfg = _model.bossGraphBoxInfo.nextBossBookRecordCfg;
                int key = cfg.attribute[i][0];
                int value = cfg.attribute[i][1];
                value = value - attri[1];
                nextStr = "+" + AttriUtil.GetAttriValue(key, value);
            }
            item.SetArrowActive(false);
            item.SetInfo(txt, nextStr);
        }

        UpgradeAttriPreViewItem totalAttriItem;
        // The total-percentage row sits at index attriCount, right after the per-attribute rows,
        // and is created once and then reused.
        if (_normalUpgradeAttriPreViewItemList.Count < (attriCount + 1))
        {
            var go = UGUITools.AddChild(_normalAtrriGridGo, _normalAttriItemTemplateGo);
            totalAttriItem = new UpgradeAttriPreViewItem(go);
            _normalUpgradeAttriPreViewItemList.Add(totalAttriItem);
        }
        else
        {
            totalAttriItem = _normalUpgradeAttriPreViewItemList[attriCount];
            totalAttriItem.SetActive(true);
        }

        var curStr = "";
        var nextStr1 = "";
        string attrName = "异兽总属性:";
        // Only the first percent_attribute pair is shown. Its value is printed with a percent
        // sign, and the next-level increase is rounded to two decimals, so 1.5 and 2.25 give
        // "+0.75%".
        var attriVal = _model.bossGraphBoxInfo.bossBookRecordCfg.percent_attribute[0][1];
        curStr = string.Format("{0}{1}%", attrName, attriVal);

        if (_model.bossGraphBoxInfo.nextBossBookRecordCfg != null && _model.bossGraphBoxInfo.lv >= 0)
        {
            var nextAttriVal = _model.bossGraphBoxInfo.nextBossBookRecordCfg.percent_attribute[0][1];
            var diffNum = nextAttriVal - attriVal;
            nextStr1 = string.Format("+{0}%", Math.Round(diffNum, 2));
        }
        totalAttriItem.SetArrowActive(false);
        totalAttriItem.SetInfo(curStr, nextStr1);
        // Rows beyond the total row are left over from a record with more attributes, so they are
        // hidden.
        for (int i = attriCount + 1; i < _normalUpgradeAttriPreViewItemList.Count; i++)
        {
            _normalUpgradeAttriPreViewItemList[i].SetActive(false);
        }
    }

    void OnBagUpdate(object obj)
    {
        if (IsVisible)
        {
            // Fragments may have been used up or added, so the list is rebuilt; only selected
            // entries still in the list are kept.
            UpdateInfoList();
            _selectItemInfoList.RemoveAll(info => !_bossBookResovleItemInfoList.Contains(info));
            _gridScroller.UpdateItemCount(_bossBookResovleItemInfoList.Count);
            _txtDissGetExp.text = CurSelectTotalExp().ToString();
            UpdateExpBarText();
            SetRedpointState();
        }
    }

    void OnShanHaiRecordUpgrade(object obj)
    {
        if (IsVisible)
        {
            // After an upgrade the previous selection is dropped and the check box is unticked.
            // The box level, bar, attributes and red point are then redrawn from the model.
            _selectItemInfoList.Clear();
            _checkBox.SetSelect(false);
            BossGraphBoxExpChange();
            SetRedpointState();
            _txtDissGetExp.text = CurSelectTotalExp().ToString();
        }
    }

    public int CurSelectTotalExp()
    {
        int totalExp = 0;
        for (int i = 0; i < _selectItemInfoList.Count; i++)
        {
            var itemInfo = _selectItemInfoList[i];
            var id = itemInfo.templateId;
            // Experience is counted per unit of the template: a config exp of 10 on a stack of 3
            // adds 30. Selected entries whose template has no config add nothing.
            var itemCfg = _bossBookResovleItemCfgList.Find(itemCfg1 => itemCfg1.ID == id);
            if (itemCfg != null)
            {
                totalExp += itemCfg.exp * itemInfo.count;
            }
        }
        return totalExp;
    }

    void OnScrollChange(Transform trans, int index)
    {
        // Because cells are recycled, the selection mark is reapplied from _selectItemInfoList on
        // every bind instead of being stored in the cell.
        if (!_showItemDic.ContainsKey(trans))
        {
            var cell = new DissociateItemCell();
            cell.go = trans.gameObject;
            cell.onClickCallback = DissociateItemCellClickCallback;
            _showItemDic.Add(trans, cell);
        }
        var itemCell = _showItemDic[trans];

        var info = _bossBookResovleItemInfoList[index];
        itemCell.info = info;
        if (_selectItemInfoList.Contains(info))
        {
            itemCell.Select(true);
        }
        else
        {
            itemCell.Select(false);
        }
    }


    void SelectAll()
    {
        _selectItemInfoList.Clear();
        for (int i = 0; i < _bossBookResovleItemInfoList.Count; i++)
        {
            var info = _bossBookResovleItemInfoList[i];
            // Only real entries are selected; padding rows are left out.
            if (info.templateId != 0)
            {
                _selectItemInfoList.Add(info);
            }
        }
    }

    void CheckBoxValueChanged(bool value)
    {
        if (value)
        {
            SelectAll();
        }
        else
        {
            _selectItemInfoList.Clear();
        }
        // As in OnShow, the item count is set again after the selection changes so the grid
        // reflects the new selection.
        _gridScroller.UpdateItemCount(_bossBookResovleItemInfoList.Count);
        _txtDissGetExp.text = CurSelectTotalExp().ToString();

        UpdateExpBarText();
    }


    void DissociateItemCellClickCallback(DissociateItemCell cell)
    {
        // Padding cells cannot be selected.
        if (cell.info.templateId == 0)
        {
            return;
        }
        // A click toggles membership: the cell's mark and the list change together, and then the
        // gain and the preview are recomputed.
        if (!_selectItemInfoList.Contains(cell.info))
        {
            cell.Select(true);
            _selectItemInfoList.Add(cell.info);
        }
        else
        {
            cell.Select(false);
            _selectItemInfoList.Remove(cell.info);
        }
        _txtDissGetExp.text = CurSelectTotalExp().ToString();
        UpdateExpBarText();
    }

    void FenJieBtnClickHandle(GameObject go)
    {
        if (_selectItemInfoList.Count > 0)
        {

            _resolveIds.Clear();
            for (int i = 0; i < _selectItemInfoList.Count; i++)
            {
                // The request carries bag slots rather than template ids, so each selected stack
                // is identified on its own.
                _resolveIds.Add(_selectItemInfoList[i].slot);
            }
            _model.MsgRequestResolvePieces(_resolveIds);
        }
        else
        {
            QuickTips.ShowMsg("未选中任何道具");
        }
    }

    void SetRedpointState()
    {
        // The red point comes from the model's CheckFragmentCanUpgradeOneLv, not from the current
        // selection.
        bool canUpgrade = _model.CheckFragmentCanUpgradeOneLv();
        if(_redPointGo != null)
        {
            _redPointGo.SetActive(canUpgrade);
        }
    }

    void PlayEffect()
    {
        // The effect is created asynchronously on the first show, and its GameObject is kept from
        // the callback. Later shows only reactivate it, and OnHide hides it through the helper.
        if (_effectGo != null)
        {
            _effectGo.SetActive(true);
        }
        else
        {
            _strengthEffect.AddEffect<WndBossGraphFragmentBox>("ui_bossbook", "", new Vector2(-280, 104),
                (go) =>
                {
                    _effectGo = go;
                });
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        _strengthEffect.HideEffect();
    }

    public override void Dispose()
    {
        base.Dispose();
        _strengthEffect.Dispose();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();

    }
}
