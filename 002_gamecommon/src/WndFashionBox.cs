/*
 * Drives a panel where fashion items in the bag that are at full level are picked and disassembled
 * into fashion box experience. ConfigDisassembleitem entries are loaded once. On each show
 * UpdateInfoList rebuilds the candidate list, padded to a full page, and the GridScroller calls
 * OnScrollChange to bind recycled DissociateItemCell wrappers to list entries. Cell clicks and the
 * select-all check box edit _selectItemInfoList, whose total exp is displayed. The confirm button
 * sends that list through FashionModel, and the reply event rebuilds the list and plays an effect.
 * Level and exp events redraw the progress bar and the current-versus-next attribute rows.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using BRIBETEC.UI;
using BRIBETEC;

public class WndFashionBox : WndBase
{
    CheckBox _checkBox;

    Image _imgCurLvExp;

    Text _txtFashionLv;

    Text _txtcurLvFashionExp;

    Text _txtFanshionBoxExp;

    GameObject _normalAttriItemTemplateGo;

    GameObject _normalAtrriGridGo;

    GameObject _percentAttriItemTemplateGo;

    GameObject _percentAttriGridGo;

    GameObject _itemTemplateCellGo, _gridGo, _scrowRectGo;

    GridScroller _gridScroller;

    FashionAttriPanel _fashionAttriPanel;

    UIEffectHelper _strengthEffect;

    GameObject _effectGo;

    FashionModel _fashionModel;

    BagModel _bagModel;

    List<UpgradeAttriPreViewItem> _normalUpgradeAttriPreViewItemList = new List<UpgradeAttriPreViewItem>();

    List<UpgradeAttriPreViewItem> _percentUpgradeAttriPreViewItemList = new List<UpgradeAttriPreViewItem>();

    /// <summary>
    /// One wrapper per recycled row Transform, created on first use, so a row keeps its wrapper
    /// when the scroller rebinds it to another index.
    /// </summary>
    Dictionary<Transform, DissociateItemCell> _showItemDic = new Dictionary<Transform, DissociateItemCell>();

    List<ConfigDisassembleitem> _disassembleItemCfgList = new List<ConfigDisassembleitem>();

    /// <summary>
    /// Candidate items followed by padding entries; the indexes the scroller passes to
    /// OnScrollChange point into this list.
    /// </summary>
    List<ItemInfo> _disassembleItemInfoList = new List<ItemInfo>();

    /// <summary>
    /// Selected entries, matched with List Contains and Remove, so membership follows ItemInfo's
    /// equality.
    /// </summary>
    List<ItemInfo> _selectItemInfoList = new List<ItemInfo>();

    /// <summary>
    /// Minimum number of grid slots; a shorter candidate list is padded up to this count.
    /// </summary>
    private int ONE_PAGE_COUNT = 16;

    public override void Init()
    {
        base.Init();
        _fashionModel = ModelManager.Get<FashionModel> ();
        _bagModel = ModelManager.Get<BagModel> ();
    }

    protected override void InitUI()
    {
        base.InitUI();

        this._strengthEffect = new UIEffectHelper ();

        GameObject closeBtn = GetGameObject("CommonCloseBtn");
        UIButton.Get(closeBtn)._onClick = (go)=>
        {
            IsVisible = false;
        };

        GameObject g = GetGameObject("sureBtn");
        UIButton.Get(g)._onClick = FenJieBtnClickHandle;

        GameObject checkBoxGo = GetGameObject ("checkBox1");
        _checkBox = new CheckBox (checkBoxGo);
        _checkBox.valueChangeCallback = CheckBoxValueChanged;

        _imgCurLvExp = GetComponent<Image> ("exp/expTiao");
        _txtFashionLv = GetComponent<Text> ("txtLvAndIntimate");
        _txtcurLvFashionExp = GetComponent<Text> ("exp/expText");
     
        _txtFanshionBoxExp = GetComponent<Text> ("txtFanshionBoxExp");
        _txtFanshionBoxExp.text = "0";

        _itemTemplateCellGo = GetGameObject ("items/typeScroll/grid/CommonItemCell");
        _itemTemplateCellGo.SetActive (false);

        _gridGo = GetGameObject ("items/typeScroll/grid");
        _scrowRectGo = GetGameObject ("items/typeScroll");
        // The scroller clones the hidden template cell for its rows and asks OnScrollChange to
        // fill each visible one. The item count is supplied later through UpdateItemCount.
        _gridScroller = UGUITools.AddMissingComponent<GridScroller> (_scrowRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _itemTemplateCellGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform> ();
        _gridScroller.Init (OnScrollChange, 0, Vector2.zero);

        _normalAttriItemTemplateGo = GetGameObject ("lvAttri/grid/itemTemplate");
        _normalAttriItemTemplateGo.SetActive(false);
        _normalAtrriGridGo = GetGameObject ("lvAttri/grid");

        _percentAttriItemTemplateGo = GetGameObject ("lvAttri/percentGrid/itemTemplate");
        _percentAttriItemTemplateGo.SetActive(false);
        _percentAttriGridGo = GetGameObject("lvAttri/percentGrid");

        GameObject btnHelp = GetGameObject("imgTaohao");
        UIButton.Get(btnHelp)._onClick = (go)=>
        {
            ViewManager.Get<WndTip>().Show(LanguageManager.GetWord(1901));
        };
            
        GameObject btnAttri = GetGameObject("attriBtn");
        UIButton.Get(btnAttri)._onClick = AttriBtnClickHandler;

        GameObject attriTipsGo = GetGameObject ("attriTips");
        _fashionAttriPanel = new FashionAttriPanel (attriTipsGo);
        _fashionAttriPanel.Hide ();

        InitOnceData ();
    }

    /// <summary>
    /// Called from OnShow and undone by RemoveEvent in OnHide, so these handlers only run while the
    /// panel is shown.
    /// </summary>
    void AddEvent()
    {
        EventManager.Regist (EventEnum.onFashionBoxLvChange, OnFashionBoxLvChange);
        EventManager.Regist (EventEnum.onFashionBoxExpChange, OnFashionBoxExpChange);
        EventManager.Regist (EventEnum.onTransformItemDissBack, OnTransformItemDissBack);
        EventManager.Regist (EventEnum.bagUpdate, OnBagUpdate);
    }

    void RemoveEvent()
    {
        EventManager.UnRegist (EventEnum.onFashionBoxLvChange, OnFashionBoxLvChange);
        EventManager.UnRegist (EventEnum.onFashionBoxExpChange, OnFashionBoxExpChange);
        EventManager.UnRegist (EventEnum.onTransformItemDissBack, OnTransformItemDissBack);
        EventManager.UnRegist (EventEnum.bagUpdate, OnBagUpdate);
    }

    void InitOnceData()
    {
        _disassembleItemCfgList.Clear ();
        List<ConfigBase> dlist = ConfigManager.GetConfigs<ConfigDisassembleitem> ();
        for (int i = 0; i < dlist.Count; i++) {
            ConfigDisassembleitem cfg = dlist [i] as ConfigDisassembleitem;
            this._disassembleItemCfgList.Add (cfg);
        }
    }

    /// <summary>
    /// For each selected item, looks up the config whose ID equals the item's templateId and adds
    /// Exp times the stack count; items with no config add nothing. For example, a stack of 2 at
    /// Exp 30 plus a stack of 1 at Exp 50 gives 60 + 50 = 110.
    /// </summary>
    public int CurSelectTotalExp()
    {
        int exp=0;
        for (int i = 0; i < _selectItemInfoList.Count; i++) {
            ItemInfo itemInfo = _selectItemInfoList [i];
            int belong = itemInfo.templateId;
            ConfigDisassembleitem itemCfg = _disassembleItemCfgList.Find ((itemCfg_1) => {
                return itemCfg_1.ID == belong;
            });
            if (itemCfg != null) {
                exp += itemCfg.Exp*itemInfo.count;
            }
        }

        return exp;
    }

    void OnFashionBoxLvChange(object obj)
    {
        this._txtFashionLv.text = _fashionModel.fashionBoxItemInfo.lv.ToString () + "级";
        this.UpdateNormalAttriView ();
        this.UpdatePercentAttriView ();
    }

    void OnFashionBoxExpChange(object obj)
    {
        // Without current-level config there is nothing to draw, so the bar, text and rows keep
        // their previous state.
        if (this._fashionModel.fashionBoxItemInfo.curLvFashionDressWardrobe == null) {
            return;
        }
        int nowExp = this._fashionModel.fashionBoxItemInfo.exp;
        string nowExpStr = nowExp.ToString ();
        string needExpStr = "";
        // With no next level the bar stays full at 1 and only the current exp is shown. For
        // example, exp 40 with NeedExp 160 shows "40/160" and a fill of 0.25.
        float lvPercent = 1f;
        if (this._fashionModel.fashionBoxItemInfo.nextLvFashionDressWardrobe != null) {
            needExpStr = this._fashionModel.fashionBoxItemInfo.nextLvFashionDressWardrobe.NeedExp.ToString ();
            this._txtcurLvFashionExp.text = nowExpStr + "/" + needExpStr;
            // The float cast prevents integer division, which would give 0 for any exp below
            // NeedExp.
            lvPercent = _fashionModel.fashionBoxItemInfo.exp / (float)this._fashionModel.fashionBoxItemInfo.nextLvFashionDressWardrobe.NeedExp;            
        } else {
            this._txtcurLvFashionExp.text = nowExpStr;
        }
        this._imgCurLvExp.fillAmount = lvPercent;
        UpdateNormalAttriView ();
        UpdatePercentAttriView ();
    }

    /// <summary>
    /// Reply to a disassembly request: the list is rebuilt, every selection is dropped and the exp
    /// preview is reset to 0 before the effect plays.
    /// </summary>
    void OnTransformItemDissBack(object obj)
    {
        this.UpdateInfoList ();
        this._selectItemInfoList.Clear ();
        this._gridScroller.UpdateItemCount (_disassembleItemInfoList.Count, false, false);
        this._txtFanshionBoxExp.text = "0";
        this.PlayEffect ();
    }

    /// <summary>
    /// Unlike the disassembly reply, a bag change keeps the selections that are still present and
    /// recomputes their exp.
    /// </summary>
    void OnBagUpdate(object obj)
    {
        if (IsVisible) {
            this.UpdateInfoList ();
            // Selected items that the rebuilt list no longer holds (used up or replaced) are dropped.
            this._selectItemInfoList.RemoveAll (itemInfo => !_disassembleItemInfoList.Contains (itemInfo));
            this._gridScroller.UpdateItemCount (_disassembleItemInfoList.Count, false, false);
            this._txtFanshionBoxExp.text = CurSelectTotalExp ().ToString ();
        }
    }

    /// <summary>
    /// An item qualifies when the bag holds at least one and IsTransFullLevel accepts its
    /// Belong/AppearanceId pair. All bag entries with that ID are added, so several stacks can
    /// appear. For example, 5 qualifying entries get 11 padding entries to reach 16 slots, while 20
    /// entries get none.
    /// </summary>
    void UpdateInfoList()
    {
        _disassembleItemInfoList.Clear ();
        for (int i = 0; i < _disassembleItemCfgList.Count; i++) {
            ConfigDisassembleitem itemCfg = _disassembleItemCfgList [i];
            int belong = itemCfg.Belong;
            int appId = itemCfg.AppearanceId;
            int itemId = itemCfg.ID;
            int ownNum = BagModel.NumOwn (itemId);
            if (ownNum > 0) {
                if (_fashionModel.IsTransFullLevel (belong, appId)) {
                    var items = _bagModel.Pack.GetItemsByID (itemId);
                    this._disassembleItemInfoList.AddRange (items);
                }
            }
        }

        if (_disassembleItemInfoList.Count < ONE_PAGE_COUNT) {
            int surplusCount = ONE_PAGE_COUNT - this._disassembleItemInfoList.Count;
            for (int i = 0; i < surplusCount; i++) {
                // Padding fills the first page of cells. Code elsewhere treats entries with
                // templateId 0 as empty: the cell hides its visuals, and clicks and select-all
                // skip them.
                ItemInfo nullItemInfo = new ItemInfo ();
                _disassembleItemInfoList.Add (nullItemInfo);
            }
        }

    }

    protected override void OnShow()
    {
        base.OnShow();
        this.AddEvent ();
        // Selections from an earlier opening are dropped and the grid is rebuilt before the level
        // and exp views are drawn. The exp text set at the end therefore reflects the cleared
        // selection.
        _selectItemInfoList.Clear ();
        this.UpdateInfoList ();
        _gridScroller.UpdateItemCount (_disassembleItemInfoList.Count, false, false);
        this.OnFashionBoxLvChange (null);
        this.OnFashionBoxExpChange (null);
        this.UpdateNormalAttriView ();
        this.UpdatePercentAttriView ();
        this._checkBox.SetSelect (false);
        this._txtFanshionBoxExp.text=CurSelectTotalExp().ToString();
    }

    /// <summary>
    /// Draws one row per entry of the current level's AttributeList, each entry read as [type,
    /// value]. Rows are cloned from the template on demand, reused later, and surplus rows are
    /// hidden. When a next level exists, the gain is the next level's value at the same index minus
    /// the current one: 120 now and 150 next gives 30. The next level's list must have at least as
    /// many entries. An empty gain string hides the arrow.
    /// </summary>
    void UpdateNormalAttriView()
    {
        if (this._fashionModel.fashionBoxItemInfo.curLvFashionDressWardrobe == null) {
            return;
        }
        int normalAttriCount = this._fashionModel.fashionBoxItemInfo.curLvFashionDressWardrobe.AttributeList.Count;

        for (int i = 0; i < normalAttriCount; i++) {
            List<int> attriInfo = this._fashionModel.fashionBoxItemInfo.curLvFashionDressWardrobe.AttributeList [i];
            UpgradeAttriPreViewItem normalUpgradeAttriPreViewItem;
            if (i >= _normalUpgradeAttriPreViewItemList.Count) {
                GameObject go = UGUITools.AddChild (_normalAtrriGridGo, _normalAttriItemTemplateGo);
                normalUpgradeAttriPreViewItem = new UpgradeAttriPreViewItem (go, true);
                _normalUpgradeAttriPreViewItemList.Add (normalUpgradeAttriPreViewItem);
            } else {
                normalUpgradeAttriPreViewItem = _normalUpgradeAttriPreViewItemList [i];
                normalUpgradeAttriPreViewItem.SetActive (true);
            }

            string att = AttriUtil.GetAttriNameAndValue (attriInfo [0], attriInfo [1], ":");
            string content = "";
            if ((this._fashionModel.fashionBoxItemInfo.nextLvFashionDressWardrobe != null) && (this._fashionModel.fashionBoxItemInfo.lv >= 0)) {
                ConfigFashiondresswardrobe cfg = this._fashionModel.fashionBoxItemInfo.nextLvFashionDressWardrobe;
                int nextLvRewardAttriType = cfg.AttributeList [i] [0];
                int nextLvRewardBaseValue = cfg.AttributeList [i] [1];
                int upgradeValue = nextLvRewardBaseValue - attriInfo [1];
                content = AttriUtil.GetAttriValue (nextLvRewardAttriType, upgradeValue);
            }

            if (string.IsNullOrEmpty (content)) {
                normalUpgradeAttriPreViewItem.SetArrowActive (false);
            } else {
                normalUpgradeAttriPreViewItem.SetArrowActive (true);
            }
            normalUpgradeAttriPreViewItem.SetInfo (att, content);
        }

        for (int j = normalAttriCount; j < _normalUpgradeAttriPreViewItemList.Count; j++) {
            this._normalUpgradeAttriPreViewItemList [j].SetActive (false);
        }
    }

    /// <summary>
    /// Same row handling as UpdateNormalAttriView, applied to AttributeRate, whose values are in
    /// ten-thousandths. A value of 250 becomes 250/10000*100 = 2.5 and is formatted as "2.5%" with
    /// one decimal. The gain is the next-level rate minus the current one, shown in the same
    /// format.
    /// </summary>
    void UpdatePercentAttriView()
    {
        if (this._fashionModel.fashionBoxItemInfo.curLvFashionDressWardrobe == null) {
            return;
        }
        int percentCount = this._fashionModel.fashionBoxItemInfo.curLvFashionDressWardrobe.AttributeRate.Count;

        for (int i = 0; i < percentCount; i++) {
            List<int> attriInfo = this._fashionModel.fashionBoxItemInfo.curLvFashionDressWardrobe.AttributeRate [i];
            UpgradeAttriPreViewItem percentUpgradeAttriPreViewItem;
            if (i >= _percentUpgradeAttriPreViewItemList.Count) {
                GameObject go = UGUITools.AddChild (_percentAttriGridGo, _percentAttriItemTemplateGo);
                percentUpgradeAttriPreViewItem = new UpgradeAttriPreViewItem (go, true);
                _percentUpgradeAttriPreViewItemList.Add (percentUpgradeAttriPreViewItem);
            } else {
                percentUpgradeAttriPreViewItem = _percentUpgradeAttriPreViewItemList [i];
                percentUpgradeAttriPreViewItem.SetActive (true);
            }
            string att = "";
            string name = "时装" + AttriUtil.GetAttriNameById (attriInfo [0]);
            float rate= attriInfo [1] / 10000f*100f;
            string value = rate.ToString ("#0.0")+"%";
            att = name + value;
            string content = "";
            if ((this._fashionModel.fashionBoxItemInfo.nextLvFashionDressWardrobe != null) && (this._fashionModel.fashionBoxItemInfo.lv >= 0)) {
                ConfigFashiondresswardrobe cfg = this._fashionModel.fashionBoxItemInfo.nextLvFashionDressWardrobe;
                int upgradeValue = cfg.AttributeRate [i] [1] - attriInfo [1];
                string rate_1 = (upgradeValue / 10000f*100f).ToString ("#0.0")+"%";
                content = rate_1;
            }

            if (string.IsNullOrEmpty (content)) {
                percentUpgradeAttriPreViewItem.SetArrowActive (false);
            } else {
                percentUpgradeAttriPreViewItem.SetArrowActive (true);
            }
            percentUpgradeAttriPreViewItem.SetInfo (att, content);
        }

        for (int j = percentCount; j < _percentUpgradeAttriPreViewItemList.Count; j++) {
            this._percentUpgradeAttriPreViewItemList [j].SetActive (false);
        }
    }

    /// <summary>
    /// Called by the scroller for each row it shows, with index pointing into
    /// _disassembleItemInfoList. Binding the info and resetting the highlight on every call keeps a
    /// recycled row from showing another item's selection.
    /// </summary>
    void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey (trans)) {
            DissociateItemCell itemCell = new DissociateItemCell ();
            itemCell.go = trans.gameObject;
            itemCell.onClickCallback = DissociateItemCellClickCallback;

            this._showItemDic.Add (trans, itemCell);
        }
        DissociateItemCell cell = this._showItemDic [trans];
        ItemInfo itemInfo = this._disassembleItemInfoList [index];
        cell.info = itemInfo;
        if (this._selectItemInfoList.Contains (itemInfo)) {
            cell.Select (true);
        } else {
            cell.Select (false);
        }
    }

    /// <summary>
    /// Select-all takes every entry whose templateId is not 0, so padding is skipped; unchecking
    /// clears everything. Refreshing the grid makes the visible cells redraw their highlight
    /// through OnScrollChange.
    /// </summary>
    void CheckBoxValueChanged(bool value)
    {
        if (value) {
            this._selectItemInfoList.Clear ();
            for (int i = 0; i < _disassembleItemInfoList.Count; i++) {
                ItemInfo itemInfo = _disassembleItemInfoList [i];
                if (itemInfo.templateId != 0) {
                    this._selectItemInfoList.Add (itemInfo);
                }
           
            }
        } else {
            this._selectItemInfoList.Clear ();
        }
        this._gridScroller.UpdateItemCount (_disassembleItemInfoList.Count, false, false);
        this._txtFanshionBoxExp.text = CurSelectTotalExp ().ToString ();
    }

    void AttriBtnClickHandler(GameObject go)
    {
        string info = this._fashionModel.AllUnlockFashionAttriInfoStr ();
        this._fashionAttriPanel.Show (info);
    }

    /// <summary>
    /// Clicks on empty slots are ignored. Otherwise the highlight and the selection list change
    /// together, and the exp preview is recomputed.
    /// </summary>
    void DissociateItemCellClickCallback(DissociateItemCell cell)
    {
        if (cell.info.templateId == 0) {
            return;
        }
        if (!this._selectItemInfoList.Contains (cell.info)) {
            cell.Select (true);
            this._selectItemInfoList.Add (cell.info);
        } else {
            cell.Select (false);
            this._selectItemInfoList.Remove (cell.info);
        }
        this._txtFanshionBoxExp.text = CurSelectTotalExp ().ToString ();
    }

    /// <summary>
    /// Disassembly is refused when the box has no next level, and an empty selection only shows a
    /// tip. Otherwise the whole selection goes to MsgRequestResolveItem, and the panel updates once
    /// onTransformItemDissBack arrives.
    /// </summary>
    void FenJieBtnClickHandle(GameObject go)
    {
        if (this._fashionModel.fashionBoxItemInfo.nextLvFashionDressWardrobe == null) {
            QuickTips.ShowMsg (LanguageManager.GetWord (1002284));
            return;
        }

        if (this._selectItemInfoList.Count > 0) {
            this._fashionModel.MsgRequestResolveItem (this._selectItemInfoList);
        } else {
            QuickTips.ShowMsg ("未选中任何道具");
        }
    }

    /// <summary>
    /// The effect object is loaded once and kept in _effectGo, and later calls reactivate it. Each
    /// call schedules a hide after 3 seconds. If _effectGo is still null when the timer fires,
    /// nothing is hidden.
    /// </summary>
    void PlayEffect()
    {
        if(this._effectGo!=null)
        {
            this._effectGo.SetActive(true);
        }else
        {
            this._strengthEffect.AddEffect<WndFashionBox>("ui_tiangang_qianghua","", Vector2.zero,(go)=>
            {
                this._effectGo = go;
            });
        }

        TimerManager.SetTimeOut (3f, delegate(int time) {
            if(this._effectGo!=null)
            {
                this._effectGo.SetActive(false);
            }
        });
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Pairs with AddEvent in OnShow. The effect is hidden too, so it does not linger after the
        // panel closes.
        this.RemoveEvent ();
        this._strengthEffect.HideEffect (string.Empty);
    }

    public override void Dispose()
    {
        base.Dispose();
        this._strengthEffect.Dispose ();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();

    }
}
