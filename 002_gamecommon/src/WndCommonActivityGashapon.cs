/*
 * Runs a capsule-draw activity window with a row of six rare-pool cells across the top and three
 * columns of four normal-pool cells in the middle. Each row or column is a ring of ids: once the
 * lead cell scrolls past its threshold, it jumps to the far end and takes the next id from a free
 * list. SetParam picks the activity vo that the countdown timer, InitUI's cell builders and
 * UpdateView all read, so it must be set before they run. Draw buttons and the award dialog's
 * repeat callback send draw requests. OnGashaponDrawResponse either snaps the columns straight to
 * the result or sets the counts and states that Update then drives, through MoveOneCol one column
 * at a time or through MoveTopCell for a big award.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using BRIBETEC.Linq;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class WndCommonActivityGashapon : WndBase
{
    /// <summary>
    /// Caches one ReceiveAwardItem wrapper per recycled transform of the right-hand scroller, so
    /// OnRightScrollChange builds a wrapper only the first time a transform appears and afterwards
    /// just rebinds its data.
    /// </summary>
    Dictionary<UnityEngine.Transform, ReceiveAwardItem> _rightShowItemDic = new Dictionary<UnityEngine.Transform, ReceiveAwardItem> ();

    /// <summary>
    /// Cells of the three middle columns in creation order. UpdateCendterCell relabels them by list
    /// index, while the movers find cells by templateId, so the ids shown in a column must stay
    /// distinct for Find to return the right cell.
    /// </summary>
    List<TemplateItemCell> _col1CellList = new List<TemplateItemCell> ();
    List<TemplateItemCell> _col2CellList = new List<TemplateItemCell> ();
    List<TemplateItemCell> _col3CellList = new List<TemplateItemCell> ();

    /// <summary>
    /// RectTransforms of the column cells, filled in the same order as the matching cell lists.
    /// </summary>
    List<UnityEngine.RectTransform> _col1CellRTList = new List<UnityEngine.RectTransform> ();
    List<UnityEngine.RectTransform> _col2CellRTList = new List<UnityEngine.RectTransform> ();
    List<UnityEngine.RectTransform> _col3CellRTList = new List<UnityEngine.RectTransform> ();

    /// <summary>
    /// Together with _topFreeIdList this forms a ring over rareIdList: each recycle in MoveTopCell
    /// moves the first used id to the back of the free list and the first free id to the back of
    /// the used list.
    /// </summary>
    List<int> _topUsingIdList = new List<int> ();//服务器返回的前6个奖励id
    List<int> _topFreeIdList = new List<int> ();//服务器返回的剩余奖励的id列表

    /// <summary>
    /// Both values are replaced in InitUI by the width of the top template cell and the height of
    /// the middle template cell.
    /// </summary>
    float _rowCellWidth = 69f;
    float _colCellHeight = 63f;

    /// <summary>
    /// Defaults that Init replaces from the const config when it holds at least three floats. The
    /// two accelerators turn elapsed seconds into a per-frame step (step = accelerator × seconds
    /// since start), and _minV is the smallest step allowed while slowing down.
    /// </summary>
    float _topAcclerator = 350f;
    float _centerAccelerator = 350f;
    float _minV = 15f;

    List<TemplateItemCell> _topCellList = new List<TemplateItemCell> ();
    List<UnityEngine.RectTransform> _topCellRTList = new List<UnityEngine.RectTransform> ();
    /// <summary>
    /// Horizontal spacing of the top row: the six cells start at x = 0, 79, …, 395, and 395 becomes
    /// _endTopCellPosX, where a recycled cell re-enters.
    /// </summary>
    float _topGap = 79f;

    /// <summary>
    /// Per-column ring state, same scheme as the top row: four ids on show and the rest of the pool
    /// waiting in order, one pair of lists per column.
    /// </summary>
    List<int> _col1CurUsingIdList = new List<int> ();//暂时载入已用的id;
    List<int> _col1FreeIdList = new List<int>();//暂时载入的free

    List<int> _col2CurUsingIdList = new List<int> ();//暂时载入已用的id;
    List<int> _col2FreeIdList = new List<int>();//暂时载入的free

    List<int> _col3CurUsingIdList = new List<int> ();//暂时载入已用的id;
    List<int> _col3FreeIdList = new List<int>();//暂时载入的free
    /// <summary>
    /// Vertical layout of a column: cells sit at y = -10, 75, 160 and 245, and 245 becomes
    /// _endCenterCellPosY, the slot a recycled cell jumps to.
    /// </summary>
    float _centerGap = 85f;
    float _centerInitPosY = -10;
    /// <summary>
    /// Shared, reused position for every middle cell; x stays at 15 and only y is overwritten
    /// before each assignment.
    /// </summary>
    UnityEngine.Vector2 _tempCenterCellPos = new UnityEngine.Vector2 (15f, 0f);

    /// <summary>
    /// Which column is rolling: -1 before any animated draw, 0 to 2 for the column Update passes to
    /// MoveOneCol, and 3 once all three have stopped, when no branch in Update matches.
    /// </summary>
    int _curFinishCenterAni = -1;
    /// <summary>
    /// Recycle counter of the column now rolling; it starts at 1 and ClearAnimationData puts it
    /// back to 1 before each column.
    /// </summary>
    int _dropCount = 1;

    /// <summary>
    /// Rewards of the last draw response, handed to the award dialog.
    /// </summary>
    List<DungeonItemInfo> _awardItemList = new List<DungeonItemInfo>();

    /// <summary>
    /// Anchored positions of the middle selection frame over columns 1, 2 and 3; an index into the
    /// response's three ids picks the matching entry.
    /// </summary>
    List<UnityEngine.Vector2> _centerPos = new List<UnityEngine.Vector2> ()
    {
        new UnityEngine.Vector2 (-104f, 2f),
        new UnityEngine.Vector2 (0f, 2f),
        new UnityEngine.Vector2 (110f, 2f)
    };

    /// <summary>
    /// Filled only while its count is at most 3, so it keeps the four slot positions of the first
    /// column built; all columns share those y values, which LastStayCenterOriPos restores.
    /// </summary>
    List<UnityEngine.Vector3> _recordCenterOriPosList = new List<UnityEngine.Vector3> ();//保存起始时候的center坐标点
    /// <summary>
    /// LastStayTopOriPos reads entry i for the i-th used id when the row stops.
    /// </summary>
    List<UnityEngine.Vector3> _recordTopOriPosList = new List<UnityEngine.Vector3> ();//保存起始时候的top坐标点

    /// <summary>
    /// Reused position for top cells; only x is ever set, so y stays 0.
    /// </summary>
    UnityEngine.Vector2 _pos = new UnityEngine.Vector2 ();

    float speed = 60f;
    /// <summary>
    /// Recycle counter of the top row; like _dropCount it starts at 1 and is put back to 1 when the
    /// row stops.
    /// </summary>
    int _topCellDropCount = 1;
    float _topCellAccletor = 10f;

    /// <summary>
    /// Ticks once per second after UpdateView starts it, and OnHide stops it.
    /// </summary>
    Timer _timer;

    UnityEngine.UI.Text _txtTotalScore;
    UnityEngine.UI.Text _txtLeftCount;
    UnityEngine.UI.Text _txtOnceCost;
    UnityEngine.UI.Text _txt20Cost;
    UnityEngine.UI.Text _txtTimeCoolDown;
    UnityEngine.UI.Text _txtAwardDes;
    UnityEngine.UI.Text _txtBigAwardText;
    UnityEngine.UI.Image _imgItemCost;
    UnityEngine.UI.Image _imgItem20Cost;

    UnityEngine.GameObject _toubiBtnGo;
    UnityEngine.GameObject _toubi20BtnGo;
    UnityEngine.GameObject _bigAwardBtnGo;

    UnityEngine.GameObject _rightGridGo;
    UnityEngine.GameObject _rightScrowRectGo;

    UnityEngine.GameObject _rightTemplateGo;
    GridScroller _rightGridScroller;

    UnityEngine.GameObject _imgSelectGo;//中间透明矩形进度条选中
    UnityEngine.GameObject _topGridGo;

    UnityEngine.GameObject _topTemplateGo;
    UnityEngine.RectTransform _imgCenterSelectRT;
    UnityEngine.GameObject _imgCenterSelect;//单抽出现

    UnityEngine.GameObject _centerCellGo;
    UnityEngine.GameObject _centerCol1CellGridGo;
    UnityEngine.GameObject _centerCol2CellGridGo;
    UnityEngine.GameObject _centerCol3CellGridGo;

    float _endCenterCellPosY;
    CheckBox _skipCB;

    float _endTopCellPosX;

    ItemCountView _gashaponItemCountView;
    ItemCountView _ybItemCountView;

    CommonActivityModel _commonActivityModel;
    CommonActivityMsg _commonActivityMsg;
    CommonActivityGashaponVo _curGashponVo;

    /// <summary>
    /// Update moves the top row in any state other than Steady and End; BtnBigAwardClickHandler
    /// refuses clicks until PlayTopAnimationEnd sets Steady again.
    /// </summary>
    TopCellMoveType _topCellMoveType = TopCellMoveType.Steady;//头部状态
    CenterCellMoveType _centerMoveType;//滚屏状态
    int _awardType; //扭蛋类型 0:单抽, 1:抽奖, 2:20抽


    int _bigAwardItemId; //服务器返回的大奖id
    int _normalAwardItemId;//服务器返回的扭蛋奖励id
    /// <summary>
    /// Number of 0.1 s hops the middle selection frame makes: one full lap of three columns plus
    /// the winner's position. With the award in the second column, 3 + 1 + 1 = 5 hops land on
    /// positions 0, 1, 2, 0, 1.
    /// </summary>
    int _normalImgSelectMoveCount;
    /// <summary>
    /// The ids each column must stop on, taken from the response's item list in column order.
    /// </summary>
    int _gashaponCol1ItemId;
    int _gashaponCol2ItemId;
    int _gashaponCol3ItemId;

    /// <summary>
    /// Seconds from _beginTime to the switch into SlowDown; the slowdown step is measured from that
    /// point.
    /// </summary>
    float _acceleratorTime;
    float _beginTime;

    /// <summary>
    /// The value at which _dropCount ends each column's roll; see CalDropItemCount.
    /// </summary>
    int _col1DropItemCount;
    int _col2DropItemCount;
    int _col3DropItemCount;

    /// <summary>
    /// accelertV is the last per-frame step reached while accelerating, and slowdownV falls from it
    /// by _centerAccelerator per second.
    /// </summary>
    float accelertV;
    float slowdownV;

    /// <summary>
    /// Top-row counterparts of the middle timing fields, used by MoveTopCell in the same way.
    /// </summary>
    float _topCellAcceleratorTime;
    float _topCellBeginTime;
    float _topCellAccelertV;
    float _topCellSlowdownV;

    /// <summary>
    /// Gates the single and 20-draw buttons, which pass only in Steady or End. It becomes playing
    /// when an animated draw starts and End when the last column stops.
    /// </summary>
    CenterAnimationStage _centerAnimaionState = CenterAnimationStage.Steady;

    /// <summary>
    /// When true, the next matching shop purchase or bag update sends one single draw; both
    /// handlers clear it at once, so one flag gives one draw.
    /// </summary>
    bool _buyShopSucNeedAutoSendGashaponMsg;

    /// <summary>
    /// Total score from the last draw response, shown in the award dialog.
    /// </summary>
    int _exp;

    /// <summary>
    /// Separate helpers, so the middle and top effects are added and removed by their own paths.
    /// </summary>
    UIEffectHelper _uiCenterEffectHelper;
    UIEffectHelper _uiTopEffectHelper;

    //界面类型常量
    public const int GASHAPON = 0;      //单扭
    /// <summary>
    /// These values match the draw type sent in draw requests and the draw_type read back from
    /// responses; _awardType holds one of them.
    /// </summary>
    public const int BIGAWARD = 1;      //大奖
    public const int GASHAPON20 = 2;    //20扭蛋

    /// <summary>
    /// Chooses which activity list, combined-service or common, SetParam and the update listener
    /// search for the vo id.
    /// </summary>
    bool _isCombineService;

    /// <summary>
    /// Recycle count at which the top row stops; it is one less than CalDropItemCount's result, see
    /// OnGashaponDrawResponse.
    /// </summary>
    int _topCellItemDropCount;

    /// <summary>
    /// Lists the award effect prefab in DependentList, loads tuning floats from the const config
    /// and creates the countdown timer; the timer is only set up here and UpdateView first starts
    /// it.
    /// </summary>
    public override void Init()
    {
        base.Init();
        DependentList.Add("sfx/prefabs/ui_gongxihuode_jiangli01");
        _commonActivityModel = ModelManager.Get<CommonActivityModel> ();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg> ();
        // A float list is read by reference from the const config; with at least three entries
        // they replace top acceleration, middle acceleration and minimum step in that order,
        // otherwise the field defaults stay.
        List<float> floatValueList = null;
        ConstManager.GetConstCfgFloatListValue (750002, ref floatValueList);
        if (floatValueList.Count >= 3) {
            _topAcclerator = floatValueList [0];
            _centerAccelerator = floatValueList [1];
            _minV = floatValueList [2];
        }

        _timer = new Timer();
        // Each tick compares server time with the vo's window: before StartTime it shows the time
        // until start, before EndTime the time until end, and afterwards a fixed ended text. It
        // reads _curGashponVo, so SetParam must run before the timer starts.
        _timer.Set(1f, (i) =>
        {
            int curServerTimer = Util.GetServerTime();
            if(curServerTimer < _curGashponVo.StartTime)
            {
                _txtTimeCoolDown.text = string.Format(LanguageManager.GetWord(1000489), Util.FormatTime(_curGashponVo.StartTime - curServerTimer, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));
            }
            else if(curServerTimer < _curGashponVo.EndTime)
            {
                _txtTimeCoolDown.text = string.Format(LanguageManager.GetWord(1000491), Util.FormatTime(_curGashponVo.EndTime - curServerTimer, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000492)));
            }
            else
            {
                _txtTimeCoolDown.text = LanguageManager.GetWord(1000493);
            }
        }, true, 0f, "");



    }

    /// <summary>
    /// Finds the text, image and button widgets, wires the handlers, sets up the right-hand award
    /// scroller and builds the middle and top cells from the current vo. InitCenterAwardList,
    /// UpdateTopAwardList and UpdateStaticView all read _curGashponVo, so it must already be set.
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();

        _uiCenterEffectHelper = new BRIBETEC.UI.UIEffectHelper();
        _uiTopEffectHelper = new BRIBETEC.UI.UIEffectHelper();
        _txtTotalScore = GetComponent<Text>("txtTotalScore");
        _txtLeftCount = GetComponent<Text>("txtLeftCount");
        _txtOnceCost = GetComponent<Text>("txtLeftGashapon");
        _txt20Cost = GetComponent<Text>("txtLeftGashapon20");
        _txtTimeCoolDown = GetComponent<Text>("txtCoolDown");
        _txtAwardDes = GetComponent<Text>("txtAwardDes");
        _txtBigAwardText = GetComponent<Text>("btnBigAward/txt");
        _imgItemCost = GetComponent<Image>("imgMoney");
        _imgItem20Cost = GetComponent<Image>("imgMoney20");
        GameObject descImageGo = GetGameObject("imgDes");
        UIButton btnDescImage = UIButton.Get(descImageGo);
        // Shows the vo's description text in a tip window, left-aligned with wrapping.
        btnDescImage._onClick = go =>
        {
            ViewManager.Get<WndTip>().Show(LanguageManager.GetWord(_curGashponVo.language7), UnityEngine.HorizontalWrapMode.Wrap, UnityEngine.VerticalWrapMode.Overflow, UnityEngine.TextAnchor.MiddleLeft);
        };

        _bigAwardBtnGo = GetGameObject("btnBigAward");
        UIButton btnBigAward = UIButton.Get(_bigAwardBtnGo);
        btnBigAward._onClick = BtnBigAwardClickHandler;

        // Both draw buttons share one handler, which tells a single draw from a 20-draw by
        // comparing the clicked GameObject.
        _toubiBtnGo = GetGameObject("btnToubi");
        UIButton btnToubi = UIButton.Get(_toubiBtnGo);

        btnToubi._onClick = BtnTouBiClickHandler;

        _toubi20BtnGo = GetGameObject("btnToubi20");
        UIButton btnToubi20 = UIButton.Get(_toubi20BtnGo);
        btnToubi20._onClick = BtnTouBiClickHandler;
        GameObject btnPoolPreview = GetGameObject("imgAwardPool");
        UIButton posBtnPoolPreview = UIButton.Get(btnPoolPreview);
        posBtnPoolPreview._onClick = BtnAwardPoolPreviewClickHandler;

        GameObject btnAwardRecord = GetGameObject("imgAwardRecord");
        UIButton posBtnAwardRcord = UIButton.Get(btnAwardRecord);
        posBtnAwardRcord._onClick = BtnAwardRecordClickHandler;

        GameObject checkBoxParent = GetGameObject("checkBox");
        // The skip checkbox starts unchecked; OnGashaponDrawResponse reads its select state when a
        // result arrives to choose between snapping and animating.
        _skipCB = new CheckBox(checkBoxParent, false, false);
        _skipCB.onValueChangeCallback = SkipAnimationCheckBoxValueChange;


        _rightGridGo = GetGameObject("rightScrowView/grid");
        _rightScrowRectGo = GetGameObject("rightScrowView");
        _rightTemplateGo = GetGameObject("rightScrowView/grid/itemTemplate");
        // The scroller is given the template and grid here, with OnRightScrollChange as its row
        // callback; UpdateView supplies the row count.
        _rightGridScroller = UGUITools.AddMissingComponent<GridScroller>(_rightScrowRectGo);
        _rightGridScroller.MoveType = UIPageViewScrollType.Vertical;
        _rightGridScroller._itemPrefab = _rightTemplateGo;
        _rightGridScroller._grid = _rightGridGo.GetComponent<UnityEngine.RectTransform>();
        _rightGridScroller.Init(OnRightScrollChange, 0, default(UnityEngine.Vector2));
       

        _rightTemplateGo.SetActive(false);

        _imgSelectGo = GetGameObject("topScrowView/imgSelect");
        _imgSelectGo.SetActive(false);
        _topGridGo = GetGameObject("topScrowView/grid");
        _topTemplateGo = GetGameObject("topScrowView/grid/CommonItemCell");
        _topTemplateGo.SetActive(false);
        RectTransform trans = _topTemplateGo.transform as RectTransform;
        // The top cell width is taken from the template, replacing the default.
        _rowCellWidth = trans.rect.width;

        GameObject gashaponItemCountGo = GetGameObject("gashaponItemCount");
        _gashaponItemCountView = new ItemCountView(gashaponItemCountGo);

        GameObject ybItemCountGo = GetGameObject("ybItemCount");
        _ybItemCountView = new ItemCountView(ybItemCountGo);
        _imgCenterSelect = GetGameObject("awardPoolScrow/imgSelect");
        _imgCenterSelect.SetActive(false);
        _imgCenterSelectRT = _imgCenterSelect.gameObject.transform as RectTransform;

        _centerCellGo = GetGameObject("awardPoolScrow/CommonItemCell");
        _centerCellGo.SetActive(false);
        RectTransform centerCellTrans = _centerCellGo.transform as RectTransform;
        // The middle cell height is taken from the template, replacing the default.
        _colCellHeight = centerCellTrans.rect.height;
        _centerCol1CellGridGo = GetGameObject("awardPoolScrow/col1");
  
        _centerCol2CellGridGo = GetGameObject("awardPoolScrow/col2");
       
        _centerCol3CellGridGo = GetGameObject("awardPoolScrow/col3");

        // Builds the four-cell middle columns and the six-cell top row from the vo's pools, then
        // fills the static texts.
        InitCenterAwardList();
        UpdateTopAwardList();

        UpdateStaticView();

    }

    /// <summary>
    /// Fills the award description and the big-award button label from the vo's language ids.
    /// </summary>
    void UpdateStaticView()
    {
        _txtAwardDes.text = LanguageManager.GetWord(_curGashponVo.language4);
        _txtBigAwardText.text = LanguageManager.GetWord(_curGashponVo.language3);
    }

    #region 

    /// <summary>
    /// Expects the activity id as paramlist[0] and the combined-service flag as paramlist[1], then
    /// finds the vo by id in the matching activity list; the as cast gives null if that entry is
    /// not a gashapon vo. A window already on screen refreshes through OnShow at once, otherwise it
    /// is made visible.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        int id = (int)paramlist[0];
        _isCombineService = (bool)paramlist[1];
        _curGashponVo = _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == id) as CommonActivityGashaponVo;
       
        if (IsVisible)
        {
            OnShow();
        }
        else
            IsVisible = true;
    }

    /// <summary>
    /// Requests the draw record and fresh activity info, points the two item count views at the
    /// vo's first cost id and at 1, and fills the view from the vo held now; later changes arrive
    /// through the activity update events.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        _commonActivityMsg.ReqNewYearRecord(_curGashponVo.Id);
        _gashaponItemCountView.Show(_curGashponVo.costList[0]);
        _ybItemCountView.Show(1);
        UpdateView();
        _commonActivityMsg.ReqActivityInfo(_curGashponVo.Id);
    }

    /// <summary>
    /// Takes WndCommonActivity's sorting order, so this window draws at the same layer.
    /// </summary>
    protected override void OnEndShow()
    {
        base.OnEndShow();
        sortingOrder = ViewManager.Get<WndCommonActivity>().sortingOrder;
    }


    /// <summary>
    /// Both activity update events go to one listener that reloads the vo; draw results go to
    /// OnGashaponDrawResponse.
    /// </summary>
    protected override void RegistEvents()
    {
        base.RegistEvents();
        RegistEvent(EventEnum.OnCommonActivityUpdate, ListenCommonActivityDetailUpdate);
        RegistEvent(EventEnum.OnCommonActivityDetailUpdate, ListenCommonActivityDetailUpdate);
        RegistEvent(EventEnum.OnGashaponDrawResponse, OnGashaponDrawResponse);
    }

    /// <summary>
    /// Row callback of the right scroller: index is the row's position in getAwardCfgList, which
    /// ListenCommonActivityDetailUpdate re-sorts before each refresh. The wrapper bound to a
    /// transform is reused, so each call rebinds the vo and the row data.
    /// </summary>
    void OnRightScrollChange(UnityEngine.Transform trans, int index)
    {
        ReceiveAwardItem item;
        if (!_rightShowItemDic.ContainsKey(trans))
        {
            item = new ReceiveAwardItem(trans.gameObject);
            _rightShowItemDic.Add(trans, item);
        }

        ConfigCommonactivitycapsulereward data = _curGashponVo.getAwardCfgList[index];
        ReceiveAwardItem itemView = _rightShowItemDic[trans];
        itemView.SetActiveVo(_curGashponVo);
        itemView.info = data;
    }

    /// <summary>
    /// Sends one single draw (type 0) after a purchase from this activity's shop entry, but only
    /// while the auto-draw flag is set.
    /// </summary>
    private void OnStoreBuySuccess(object obj)
    {
        MsgShopBuyResponse res = obj as MsgShopBuyResponse;
        int shopId = res.iteminfo.shopid;
        if (_curGashponVo.shopCfgId == shopId && _buyShopSucNeedAutoSendGashaponMsg == true)
        {
            _commonActivityMsg.MsgRequestActivityGashaponDraw(_curGashponVo.Id, 0);
            _buyShopSucNeedAutoSendGashaponMsg = false;
        }
    }

    /// <summary>
    /// Sends one single draw once the bag holds at least one draw's worth of the cost item, but
    /// only while the auto-draw flag is set.
    /// </summary>
    void OnBagUpdate(object obj)
    {
        int costItemNum = BagModel.NumOwn(_curGashponVo.costItemId, true, 0);
        int curCostNum = _curGashponVo.costCount;
        if (costItemNum >= curCostNum && _buyShopSucNeedAutoSendGashaponMsg == true)
        {
            _commonActivityMsg.MsgRequestActivityGashaponDraw(_curGashponVo.Id, 0);
            _buyShopSucNeedAutoSendGashaponMsg = false;
        }
    }

    /// <summary>
    /// Looks the vo up again by the held id, so later reads use the model's current entry, then
    /// re-sorts its award config list so the scroller rows follow the new order, and refreshes the
    /// view.
    /// </summary>
    void ListenCommonActivityDetailUpdate(object obj)
    {
        _curGashponVo = _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == _curGashponVo.Id) as CommonActivityGashaponVo;
        _curGashponVo.SortGetAwardCfgList();
        UpdateView();
    }

    void OnGashaponDrawResponse(object obj)
    {
        MsgResponseActivityGashaponDraw response = obj as MsgResponseActivityGashaponDraw;
        int activityId = response.activity_id;
        int drawType = response.draw_type;
        List<int> itemIdList = response.items;
        // The first reward's id is taken as the middle award; its position among the three column
        // ids decides where the selection frame stops.
        int drawId = response.rewards[0].item_id;

        _awardType = drawType;
        _exp = response.score;//这边得到的总积分


        _awardItemList.Clear();
        for(int i = 0; i < response.rewards.Count; i++)
        {
            DungeonItemInfo awardItemInfo = new DungeonItemInfo();
            awardItemInfo.itemid = response.rewards[i].item_id;
            awardItemInfo.num = response.rewards[i].num;
            _awardItemList.Add(awardItemInfo);
        }

        // Single and 20-draw results both roll the three columns and need exactly three ids, one
        // per column.
        if (drawType == GASHAPON || drawType == GASHAPON20)
        {
            if (itemIdList.Count == 3)
            {
                _imgCenterSelect.SetActive(false);
                _normalAwardItemId = drawId;
                // One lap of three hops, plus the winner's index, plus one; if the id is in the
                // first column, 3 + 0 + 1 = 4 hops stop on column 1.
                _normalImgSelectMoveCount = 3 + itemIdList.IndexOf(_normalAwardItemId) + 1;
                _gashaponCol1ItemId = itemIdList[0];
                _gashaponCol2ItemId = itemIdList[1];
                _gashaponCol3ItemId = itemIdList[2];
              
                // Resets the drop counter and speeds before either path, so values from an earlier
                // draw don't carry over.
                ClearAnimationData();

                // Skip path: rebuilds each column so its target id sits in slot 1 (y = 75), snaps
                // the cells to their slots, places the frame on the winning column and opens the
                // award dialog at once, without touching _centerAnimaionState or
                // _curFinishCenterAni.
                if (_skipCB.select == true)
                {
                    // Positions in the vo's normal pool; the rebuilt lists then follow pool order
                    // instead of the random order the columns started with.
                    int col1_endOriIndex = _curGashponVo.normalIdList.FindIndex(id => id == _gashaponCol1ItemId);
                    int col2_endOriIndex = _curGashponVo.normalIdList.FindIndex(id => id == _gashaponCol2ItemId);
                    int col3_endOriIndex = _curGashponVo.normalIdList.FindIndex(id => id == _gashaponCol3ItemId);

                    ReCalCenterUsingAndFreeIdList(col1_endOriIndex,_col1CurUsingIdList, _col1FreeIdList);
                    ReCalCenterUsingAndFreeIdList(col2_endOriIndex,_col2CurUsingIdList, _col2FreeIdList);
                    ReCalCenterUsingAndFreeIdList(col3_endOriIndex,_col3CurUsingIdList, _col3FreeIdList);

                    UpdateCendterCell(_col1CurUsingIdList, _col1CellList);
                    UpdateCendterCell(_col2CurUsingIdList, _col2CellList);
                    UpdateCendterCell(_col3CurUsingIdList, _col3CellList);

                    _imgCenterSelect.SetActive(true);
                    int normalCurIndex = itemIdList.IndexOf(_normalAwardItemId);
                    _imgCenterSelectRT.anchoredPosition = _centerPos[normalCurIndex];
                    CenterAnimationAllPlayEnd();
                }
                else
                {
                    // Animated path: all three counts are worked out now from the columns' current
                    // rings, and _curFinishCenterAni = 0 makes Update roll column 1 first; each
                    // later column starts when the one before it stops.
                    _beginTime = UnityEngine.Time.realtimeSinceStartup;
                    _col1DropItemCount = CalDropItemCount(_gashaponCol1ItemId, _col1CurUsingIdList, _col1FreeIdList, _curGashponVo.normalIdList.Count);//列1滚动的个数
                    _col2DropItemCount = CalDropItemCount(_gashaponCol2ItemId, _col2CurUsingIdList, _col2FreeIdList, _curGashponVo.normalIdList.Count);//列2滚动的个数
                    _col3DropItemCount = CalDropItemCount(_gashaponCol3ItemId, _col3CurUsingIdList, _col3FreeIdList, _curGashponVo.normalIdList.Count);//列3滚动的个数
                    _centerAnimaionState = CenterAnimationStage.playing;
                    _curFinishCenterAni = 0;
                    _centerMoveType = CenterCellMoveType.Accelerate;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("server send gashapon award list is not correct datat !!!!");
            }
        }
        else if (drawType == BIGAWARD)
        {
            // A big award needs exactly one id and rolls only the top row.
            if (itemIdList.Count == 1)
            {
                _imgSelectGo.SetActive(false);
                _bigAwardItemId = itemIdList[0];
                _topCellBeginTime = UnityEngine.Time.realtimeSinceStartup;
                // One less than CalDropItemCount, so the row stops one recycle earlier than a
                // column and the prize lands in the third cell instead of the second. With 10 rare
                // ids and the prize at ring index 3: 10 + 3 − 1 = 12, giving 11 recycles; the
                // first used id is then ring index 1 and the third is index 3.
                _topCellItemDropCount = CalDropItemCount(_bigAwardItemId, _topUsingIdList, _topFreeIdList, _curGashponVo.rareIdList.Count) - 1;
                _topCellMoveType = TopCellMoveType.Fast;
            }
            else
            {
                UnityEngine.Debug.LogError("server send big award list is not correct datat !!!!");
            }

        }
    }

    /// <summary>
    /// Builds the three columns with the same routine, each with its own random ordering, then sets
    /// the re-entry slot to -10 + 3 × 85 = 245.
    /// </summary>
    void InitCenterAwardList()
    {
        InitCenterCellAndInfo(_col1CurUsingIdList, _col1FreeIdList, _col1CellList, _col1CellRTList, _centerCol1CellGridGo);
        InitCenterCellAndInfo(_col2CurUsingIdList, _col2FreeIdList, _col2CellList, _col2CellRTList, _centerCol2CellGridGo);
        InitCenterCellAndInfo(_col3CurUsingIdList, _col3FreeIdList, _col3CellList, _col3CellRTList, _centerCol3CellGridGo);
        _endCenterCellPosY = _centerInitPosY + 3 * _centerGap;
    }

    /// <summary>
    /// Takes a random ordering of the normal pool from Util.GetRandomList. The first four ids
    /// become the visible cells at y = -10, 75, 160 and 245, and the rest wait in the free list.
    /// The pool needs at least four ids, or GetRange throws. Cells are created from the middle
    /// template under the column's grid.
    /// </summary>
    void InitCenterCellAndInfo(List<int> usingIdList, List<int> freeIdList, List<TemplateItemCell> cellList, List<UnityEngine.RectTransform> rtList, UnityEngine.GameObject parent)
    {
        List<int> col1DataList = Util.GetRandomList(_curGashponVo.normalIdList);
        usingIdList.AddRange(col1DataList.GetRange(0, 4));
        int freeCount = col1DataList.Count - 4;
        freeIdList.AddRange(col1DataList.GetRange(4, freeCount));
        for(int i = 0; i < usingIdList.Count; i++)
        {
            int templateId = usingIdList[i];
            TemplateItemCell itemCell = new TemplateItemCell();
            UnityEngine.GameObject itemObj = UGUITools.AddChild(parent, _centerCellGo);
            UnityEngine.RectTransform itemRT = itemObj.transform as UnityEngine.RectTransform;
            itemRT.anchoredPosition = new UnityEngine.Vector2(15f, _centerInitPosY + i * _centerGap);
            itemCell.go = itemObj;
            itemCell.setNative = false;
            itemCell.templateId = templateId;
            cellList.Add(itemCell);
            rtList.Add(itemRT);
           
            // Only the first column's four positions are recorded: adds happen at counts 0 to 3,
            // after which the list holds 4 and later columns skip.
            if(_recordCenterOriPosList.Count <= 3)
                _recordCenterOriPosList.Add(itemRT.anchoredPosition);
        }
    }

    /// <summary>
    /// Puts cell i at slot i and gives it used id i. Cells are paired by list index, not by id,
    /// which is why the skip path can relabel them after rebuilding the lists.
    /// </summary>
    void UpdateCendterCell(List<int> usingIdList, List<TemplateItemCell> cellList)
    {
        for (int i = 0; i < usingIdList.Count; i++)
        {
            int templateId = usingIdList[i];
            TemplateItemCell itemCell = cellList[i];
            UnityEngine.RectTransform itemRT = itemCell.go.transform as UnityEngine.RectTransform;
            itemRT.anchoredPosition = new UnityEngine.Vector2(15f, _centerInitPosY + i * _centerGap);
            itemCell.templateId = templateId;
        }
    }

    /// <summary>
    /// Lays out the top row from the rare pool in pool order: the first six ids are shown at x = i
    /// × 79 and the rest wait in the free list. The pool needs at least six ids. The last slot's x
    /// becomes the re-entry position.
    /// </summary>
    void UpdateTopAwardList()
    {
        _topCellList.Clear();
        _topCellRTList.Clear();

        _topUsingIdList.AddRange(_curGashponVo.rareIdList.GetRange(0, 6));
        int freeCount = _curGashponVo.rareIdList.Count - 6;
        _topFreeIdList.AddRange(_curGashponVo.rareIdList.GetRange(6, freeCount));

        int itemCount = _topUsingIdList.Count;
        for(int i = 0; i < itemCount; i++)
        {
            int templateId = _topUsingIdList[i];
            TemplateItemCell itemCell = new TemplateItemCell();
            UnityEngine.GameObject itemObj = UGUITools.AddChild(_topGridGo, _topTemplateGo);
            UnityEngine.RectTransform itemRT = itemObj.transform as UnityEngine.RectTransform;
            itemRT.anchoredPosition = new UnityEngine.Vector2(i * _topGap, 0f);
            itemCell.go = itemObj;
            itemCell.setNative = false;
            itemCell.templateId = templateId;
            _topCellList.Add(itemCell);
            _topCellRTList.Add(itemRT);
            _recordTopOriPosList.Add(itemRT.anchoredPosition);
        }

        _endTopCellPosX = (itemCount - 1) * _topGap;
        _topCellMoveType = TopCellMoveType.Steady;
    }

    #endregion

    /// <summary>
    /// Drives both animations each frame: the top row while it is moving, and one middle column at
    /// a time, chosen by _curFinishCenterAni.
    /// </summary>
    public override void Update()
    {
        base.Update();
        if (_topCellMoveType != TopCellMoveType.Steady && _topCellMoveType != TopCellMoveType.End)
        {
            MoveTopCell();
        }
        if(_centerMoveType !=  CenterCellMoveType.Steady && _curFinishCenterAni != -1)
        {
            if(_curFinishCenterAni == 0)
            {
                MoveOneCol(_col1CurUsingIdList, _col1FreeIdList, _col1CellList, _col1CellRTList,_col1DropItemCount);
            }
            else if (_curFinishCenterAni == 1)
            {
                MoveOneCol(_col2CurUsingIdList, _col2FreeIdList, _col2CellList, _col2CellRTList, _col2DropItemCount);
            }
            else if (_curFinishCenterAni == 2)
            {
                MoveOneCol(_col3CurUsingIdList, _col3FreeIdList, _col3CellList, _col3CellRTList, _col3DropItemCount);
            }
        }
    }

    /// <summary>
    /// Moves the first used top cell left and lines the other five up behind it at 79-unit spacing.
    /// In Fast the step is _topAcclerator × seconds since start, applied each frame. In Slow the
    /// step falls from the last Fast step by _topAcclerator per second, floored at _minV. With 350
    /// and a switch after 1 s, the step is 350, drops to 175 half a second later and reaches 15
    /// just under a second after the switch.
    /// </summary>
    void MoveTopCell()
    {
        float curTime = UnityEngine.Time.realtimeSinceStartup;
        float timeBtween = curTime - _topCellBeginTime;
        float timeBtweenSlowTime = 0f;
        int topCellListCount = _topCellList.Count;
        int curUsingFirstId = _topUsingIdList[0];
        // The moving cell is found by id, so the ids shown must be distinct.
        TemplateItemCell topMovingCell = _topCellList.Find(itemCell => itemCell.templateId == curUsingFirstId);

        UnityEngine.RectTransform movingRT = topMovingCell.go.transform as UnityEngine.RectTransform;
        float addPosX = _topAcclerator * timeBtween;
        float nextPosX = 0f;
        if (_topCellMoveType == TopCellMoveType.Steady)
        {
            nextPosX = movingRT.anchoredPosition.x - UnityEngine.Time.deltaTime * 80f;
        }
        else if (_topCellMoveType == TopCellMoveType.Fast)
        {
            _topCellAccelertV = addPosX;
            nextPosX = movingRT.anchoredPosition.x - addPosX;
        }
        else if (_topCellMoveType == TopCellMoveType.Slow)
        {
            timeBtweenSlowTime = curTime - _topCellBeginTime - _topCellAcceleratorTime;
            _topCellSlowdownV = _topCellAccelertV - _topAcclerator * timeBtweenSlowTime;
            if (_topCellSlowdownV <= _minV)
            {
                _topCellSlowdownV = _minV;
            }
            nextPosX = movingRT.anchoredPosition.x - _topCellSlowdownV;
        }


        // Once the lead cell is a full gap past the left edge, it jumps to the right end and takes
        // the next free id, and the id it showed goes to the back of the free list.
        if (nextPosX <= -_topGap)
        {
            nextPosX = _endTopCellPosX;
            int moveId = _topFreeIdList[0];
            int leftId = _topUsingIdList[0];
            _topFreeIdList.RemoveAt(0);
            _topFreeIdList.Add(leftId);
            _topUsingIdList.Remove(leftId);
            _topUsingIdList.Add(moveId);
            topMovingCell.templateId = moveId;
            if(_topCellMoveType != TopCellMoveType.Steady)
            {
                ++_topCellDropCount;
                // Slowdown starts halfway through the recycles by integer division: a stop count
                // of 12 switches at count 6.
                if(_topCellDropCount == _topCellItemDropCount / 2)
                {
                    _topCellMoveType = TopCellMoveType.Slow;
                    _topCellAcceleratorTime = timeBtween;
                }
                // At the stop count the cells snap back to their start positions in used-list
                // order, the frame appears and the end effect plays; the counters reset, and the
                // early return skips the normal move for this frame.
                if(_topCellDropCount == _topCellItemDropCount)
                {
                    _topCellMoveType = TopCellMoveType.End;
                    LastStayTopOriPos(_topUsingIdList, _topCellList, _recordTopOriPosList);
                    _imgSelectGo.SetActive(true);
                    PlayTopAnimationEnd();//播放top的动画
                    _topCellDropCount = 1;
                    _topCellAccelertV = 0;
                    _topCellSlowdownV = 0;
                    return;
                }
            }
           

            
        }


        _pos.x = nextPosX; 
        movingRT.anchoredPosition = _pos;

        // On a recycle frame the other cells keep their places; the next used id, now first, leads
        // from the next frame.
        if (nextPosX == _endTopCellPosX)
            return;

        //肯定是X越来越小.
        for (int i = 1; i < _topUsingIdList.Count; i++)
        {
            // Each following used cell is placed i gaps to the right of the lead, so the row stays
            // evenly spaced however far the lead has moved.
            int leftUsingId = _topUsingIdList[i];
            TemplateItemCell leftTemplatecell = _topCellList.Find(itemCell => itemCell.templateId == leftUsingId);
            UnityEngine.RectTransform rt = leftTemplatecell.go.transform as UnityEngine.RectTransform;
            _pos.x = movingRT.anchoredPosition.x + i * _topGap;
            rt.anchoredPosition= _pos;
        }
    }

    /// <summary>
    /// Moves each shown top cell to the start position of its used-list index, leaving the row in
    /// its initial layout with the new ids.
    /// </summary>
    void LastStayTopOriPos(List<int> usingIdList, List<TemplateItemCell> cellList, List<UnityEngine.Vector3> oriPosList)
    {
        for (int i = 0; i < usingIdList.Count; i++)
        {
            int leftUisngId = usingIdList[i];
            TemplateItemCell leftTemplatecell = cellList.Find(itemCell => itemCell.templateId == leftUisngId);
            UnityEngine.RectTransform rt = leftTemplatecell.go.transform as UnityEngine.RectTransform;
            _pos.x = oriPosList[i].x;
            rt.anchoredPosition = _pos;
        }
    }
    /// <summary>
    /// Same as LastStayTopOriPos but for a column, using the shared column positions; x stays at
    /// 15.
    /// </summary>
    void LastStayCenterOriPos(List<int> usingIdList, List<TemplateItemCell> cellList, List<UnityEngine.Vector3> oriPosList)
    {
        for(int i = 0; i < usingIdList.Count; i++)
        {
            int leftUisngId = usingIdList[i];
            TemplateItemCell leftTemplatecell = cellList.Find(itemCell => itemCell.templateId == leftUisngId);
            UnityEngine.RectTransform rt = leftTemplatecell.go.transform as UnityEngine.RectTransform;
            _tempCenterCellPos.y = oriPosList[i].y;
            rt.anchoredPosition = _tempCenterCellPos;
        }
    }

    /// <summary>
    /// Rolls one column down: the first used cell moves by the current step and the other three
    /// follow above it at 85-unit spacing. Accelerate uses step = _centerAccelerator × seconds
    /// since _beginTime. After half the recycles it switches to SlowDown, where the step drops from
    /// accelertV at the same rate, floored at _minV. The column stops when _dropCount reaches
    /// dropItemCount, then hands over to the next column.
    /// </summary>
    void MoveOneCol(List<int> usingIdList, List<int> freeIdList, List<TemplateItemCell> cellList, List<UnityEngine.RectTransform> rtList, int dropItemCount)
    {
        float curTime = UnityEngine.Time.realtimeSinceStartup;
        float timeBtween = curTime - _beginTime;
        float timeBtweenSlowTime = 0f;
        int cellListCount = cellList.Count;
        float addPosY = _centerGap;
        int curUsingFirstId = usingIdList[0];
        TemplateItemCell movingCell = cellList.Find(itemCell => itemCell.templateId == curUsingFirstId);

        UnityEngine.RectTransform movingRT = movingCell.go.transform as UnityEngine.RectTransform;
        float nextPosY = 0f;
        if (_centerMoveType == CenterCellMoveType.Accelerate)
        {
            accelertV= _centerAccelerator * timeBtween;
            nextPosY = movingRT.anchoredPosition.y - accelertV;
        }
        else if (_centerMoveType == CenterCellMoveType.SlowDown)
        {
            timeBtweenSlowTime = curTime - _beginTime - _acceleratorTime;
            slowdownV = accelertV - _centerAccelerator * timeBtweenSlowTime;
            if (slowdownV <= _minV)
            {
                slowdownV = _minV;
            }
            nextPosY = movingRT.anchoredPosition.y - slowdownV;
        }

        // Below -85, one gap under the first slot, the lead cell jumps to the top slot (245) and
        // takes the first free id, and its old id moves to the back of the free list.
        if (nextPosY <= -85f)
        {
            nextPosY = _endCenterCellPosY;
            int moveId = freeIdList[0];
            int leftId = usingIdList[0];
            freeIdList.RemoveAt(0);
            freeIdList.Add(leftId);
            usingIdList.Remove(leftId);
            usingIdList.Add(moveId);
            movingCell.templateId = moveId;
            ++_dropCount;
            // Example: with 10 normal ids and the target at ring index 5, dropItemCount is 15;
            // slowdown starts at count 7 and the column stops at 15, after 14 recycles.
            if (_dropCount == dropItemCount / 2)
            {
                _centerMoveType = CenterCellMoveType.SlowDown;
                _acceleratorTime = timeBtween;
            }
            // Stopping snaps the cells to their slots, then starts the next column's clock and
            // clears the counters; after the third column, PlayCenterColAnimationEnd runs.
            if (_dropCount == dropItemCount)
            {
                _centerMoveType = CenterCellMoveType.End;
                LastStayCenterOriPos(usingIdList, cellList, _recordCenterOriPosList);
                if (_centerMoveType == CenterCellMoveType.End)
                {
                    ++_curFinishCenterAni;
                    _beginTime = UnityEngine.Time.realtimeSinceStartup;
                    _centerMoveType = CenterCellMoveType.Accelerate;
                    ClearAnimationData();
                    if (_curFinishCenterAni == 3)
                    {
                        PlayCenterColAnimationEnd();
                    }
                }
                return;
            }
            
        }

        _tempCenterCellPos.y = nextPosY;
        movingRT.anchoredPosition = _tempCenterCellPos;

        // The cell that jumped is already placed; the others hold their places until the next
        // frame.
        if (nextPosY == _endCenterCellPosY)
            return;


        // The cells above the lead are placed in used-list order, so the ring order is what shows
        // from bottom to top.
        for (int i = 1; i < usingIdList.Count; i++)
        {
            int leftUisngId = usingIdList[i];
            TemplateItemCell leftTemplatecell = cellList.Find(itemCell => itemCell.templateId == leftUisngId);
            UnityEngine.RectTransform rt = leftTemplatecell.go.transform as UnityEngine.RectTransform;
            _tempCenterCellPos.y = movingRT.anchoredPosition.y + i * addPosY;
            rt.anchoredPosition = _tempCenterCellPos;
        }
    }

    /// <summary>
    /// Resets the middle counter and speeds; the top row keeps its own counters, which MoveTopCell
    /// resets.
    /// </summary>
    void ClearAnimationData()
    {
        _dropCount = 1;
        accelertV = 0;
        slowdownV = 0;
    }
    /// <summary>
    /// Plays the award effect on the top frame, then after 0.5 s removes it, hides the frame and
    /// returns the row to Steady, which lets the big-award button work again.
    /// </summary>
    void PlayTopAnimationEnd()
    {
        _uiTopEffectHelper.AddEffect<WndCommonActivityGashapon>("ui_gongxihuode_jiangli01", "topScrowView/imgSelect", UnityEngine.Vector2.zero);
        TimerManager.Regist(0.5f, (id) =>
        {
            _uiTopEffectHelper.RemoveEffect("topScrowView/imgSelect");
            _imgSelectGo.SetActive(false);
            _topCellMoveType = TopCellMoveType.Steady;
        }, 1);
    }

   
    /// <summary>
    /// Marks the middle animation ended and moves the frame across the columns every 0.1 s,
    /// wrapping after the third. It does this for _normalImgSelectMoveCount ticks, the count also
    /// passed to the timer. On the last tick it plays the effect and, 0.5 s later, removes it and
    /// opens the award dialog.
    /// </summary>
    void PlayCenterColAnimationEnd()
    {
        _centerAnimaionState = CenterAnimationStage.End;
        int moveCount = 0;
        int count = 0;
        TimerManager.Regist(0.1f, (id) =>
        {
            _imgCenterSelect.SetActive(true);
            _imgCenterSelectRT.anchoredPosition = _centerPos[moveCount];
            ++moveCount;
            ++count;
            if(moveCount >= 3)
            {
                moveCount = 0;
            }
            if(count >= _normalImgSelectMoveCount)
            {
                _uiCenterEffectHelper.AddEffect<WndCommonActivityGashapon>("ui_gongxihuode_jiangli01", "awardPoolScrow/imgSelect", UnityEngine.Vector2.zero);
                TimerManager.Regist(0.5f, (idx) =>
                {
                    // The inner timer unregisters itself by its id before running the end step.
                    TimerManager.UnRegist(idx);
                    if (_uiCenterEffectHelper != null)
                        _uiCenterEffectHelper.RemoveEffect("awardPoolScrow/imgSelect");
                    CenterAnimationAllPlayEnd();
                }, 1);
            }
        }, _normalImgSelectMoveCount);
    }

    /// <summary>
    /// Opens the award dialog with the last rewards and score. The label shows 1 or 20 to match
    /// _awardType, and the repeat callback starts the same kind of draw again. Single and 20-draws
    /// go back through BtnTouBiClickHandler, so the cost check and confirm dialog apply again; the
    /// big-award request is sent directly.
    /// </summary>
    void CenterAnimationAllPlayEnd()
    {
        string consumeCount = "";
        bool isOneMore = false;
        bool isOneMoreEnable = false;

        if (_awardType == 0)
        {
            consumeCount = "1";
            isOneMore = false;
            isOneMoreEnable = false;
        }
        else if (_awardType == 2)
        {
            consumeCount = "20";
            isOneMore = false;
            isOneMoreEnable = false;
        }
        else if (_awardType == 1) //是否为大奖 
        {
            consumeCount = "1";
            isOneMore = false;
            // For the big award, isOneMoreEnable is true only when no big-award draws remain.
            isOneMoreEnable = _curGashponVo.bigLotteryLeftCount <= 0;
        }
        UIManager.Instance.GetWndIntance<WndDisplayAward>().Show(
            _awardItemList,
            LanguageManager.GetWord(780010, _exp),
            "确定",
           LanguageManager.GetWord(780009, consumeCount),
            null,
            () =>
            {
                if (_awardType == GASHAPON)
                {
                    BtnTouBiClickHandler(_toubiBtnGo);
                }
                else if (_awardType == GASHAPON20)
                {
                    BtnTouBiClickHandler(_toubi20BtnGo);
                }
                else if (_awardType == BIGAWARD)
                {
                    _commonActivityMsg.MsgRequestActivityGashaponDraw(_curGashponVo.Id, 1);
                }

            },
            isOneMore, isOneMoreEnable
            );
    }


    /// <summary>
    /// Returns the stop count a ring needs so the target lands in its second slot: the pool size
    /// plus the target's position in used-then-free order. Because _dropCount starts at 1, a column
    /// makes total + index − 1 recycles. After k recycles the first shown id is ring entry k mod
    /// total, so the second shown id is the target.
    /// </summary>
    int CalDropItemCount(int destItemId, List<int> usingIdList, List<int> freeIdList, int totalCount)
    {
        int realCount = 0;
        int formCount = totalCount;
        int indexOffset = -1;
        indexOffset = CalIndex(destItemId, usingIdList, freeIdList);
        realCount = formCount + indexOffset;
        return realCount;
    }

    /// <summary>
    /// Position of an id in the ring, read as the used list followed by the free list; with four
    /// used ids and the target second in the free list, the result is 1 + 4 = 5.
    /// </summary>
    int CalIndex(int destItemId, List<int> usingIdList, List<int> freeIdList)
    {
        int index = -1;
        index = usingIdList.FindIndex(id => id == destItemId);
        if (index == -1)
        {
            index = freeIdList.FindIndex(id => id == destItemId) + usingIdList.Count;
        }
        return index;
    }

    /// <summary>
    /// Rebuilds a column's ring from normalIdList so the id at index sits in used slot 1, with its
    /// pool neighbour before it and the next two after it, wrapping at both ends. With 10 ids and
    /// index 9 the used ids come from indices 8, 9, 0 and 1; with index 0, from 9, 0, 1 and 2. The
    /// pool needs at least four ids.
    /// </summary>
    void ReCalCenterUsingAndFreeIdList(int index, List<int> usingList, List<int> freeIdList)
    {
        usingList.Clear();
        freeIdList.Clear();

        List<int> indexList = _curGashponVo.normalIdList;
        int curTotalCount = indexList.Count;

        int col1FirstPreIndex = index > 0 ? index - 1 : curTotalCount - 1;
        int col1FirstNextIndex = index;
        int col1SecondNextIndex = index + 1 >= curTotalCount ? 0 : index + 1;
        int col1ThirdNextIndex = (col1SecondNextIndex + 1) >= curTotalCount ? 0 : col1SecondNextIndex + 1;
        usingList.Add(indexList[col1FirstPreIndex]);
        usingList.Add(indexList[col1FirstNextIndex]);
        usingList.Add(indexList[col1SecondNextIndex]);
        usingList.Add(indexList[col1ThirdNextIndex]);
        // The free list takes the ids after the fourth used slot and then the ids before the first
        // used slot, so it continues in pool order. Counting on round the pool keeps each id that
        // is not in use exactly once.
        for (int k = 1; k <= curTotalCount - 4; k++)
        {
            freeIdList.Add(indexList[(col1ThirdNextIndex + k) % curTotalCount]);
        }
    }


    /// <summary>
    /// Refreshes everything that depends on the vo's counters: scroller row count, countdown timer,
    /// score and big-award count texts, the single and 20-draw costs (costCount × toubi20Count),
    /// the cost icon and the big-award button's gray state.
    /// </summary>
    void UpdateView()
    {
        _rightGridScroller.UpdateItemCount(_curGashponVo.getAwardCfgList.Count);
        _timer.Start(true);
        _txtTotalScore.text = LanguageManager.GetWord(_curGashponVo.language1,_curGashponVo.curScore);
        _txtLeftCount.text = LanguageManager.GetWord(_curGashponVo.language2,_curGashponVo.bigLotteryLeftCount);

        _txtOnceCost.text = "【" + _curGashponVo.costCount.ToString();
        _txt20Cost.text = "【" + (_curGashponVo.costCount * _curGashponVo.toubi20Count).ToString();
        int moneyId = _curGashponVo.costList[0];
        ConfigItemBase itemCfg = ConfigManager.GetConfig<ConfigItemBase>(moneyId);
        if (itemCfg != null)
        {
            string iconPath = itemCfg.Icon;
            // The icon's ref count is raised before the asynchronous load, and both cost images
            // take the sprite when it arrives.
            ResourceManager.AddRef(iconPath);
            ResourceManager.LoadAsset(iconPath, (UnityEngine.Object obj, string p) =>
           {
               UGUITools.SetSprite(_imgItemCost, obj as UnityEngine.Sprite);
               UGUITools.SetSprite(_imgItem20Cost, obj as UnityEngine.Sprite);
           });
        }

        // The button is grayed while no big-award draws remain; clicks still reach the handler,
        // which then shows a message instead of drawing.
        if (_curGashponVo.bigLotteryLeftCount > 0)
        {
            UGUITools.SetGray(_bigAwardBtnGo, false);
        }
        else
        {
            UGUITools.SetGray(_bigAwardBtnGo, true);
        }
    }

    /// <summary>
    /// Ignores clicks while the top row is moving or showing its end effect; otherwise it sends a
    /// big-award request (type 1) if draws remain.
    /// </summary>
    void BtnBigAwardClickHandler(UnityEngine.GameObject go)
    {
        if (_topCellMoveType != TopCellMoveType.Steady)
            return;
        if (_curGashponVo.bigLotteryLeftCount > 0)
        {
            _commonActivityMsg.MsgRequestActivityGashaponDraw(_curGashponVo.Id, 1);
        }
        else
        {
            QuickTips.ShowMsg("次数不够");
        }
    }

    /// <summary>
    /// Any GameObject other than the two draw buttons counts as a single draw.
    /// </summary>
    void BtnTouBiClickHandler(UnityEngine.GameObject go)
    {
        if (_centerAnimaionState == CenterAnimationStage.Steady || _centerAnimaionState == CenterAnimationStage.End)
        {
            int costItemOwnCount = BagModel.NumOwn(_curGashponVo.costItemId, true, 0);
            int costItemCount = _curGashponVo.costCount;
            int toubiType = 0;
            int multiple = 1;
            if (go == _toubiBtnGo)
            {
                toubiType = GASHAPON;
                multiple = 1;
            }
            else if (go == _toubi20BtnGo)
            {
                toubiType = GASHAPON20;
                multiple = 20;
            }
            // Example: costCount 2 on a 20-draw needs 40; owning 25 leaves 15 short, and at a shop
            // price of 10 that costs 150 of the shop's money type.
            costItemCount *= multiple;
            int realCost = costItemCount - costItemOwnCount;
            if (costItemOwnCount < costItemCount)
            {//没足够道具
                ConfigShopconfig shopCfg = ConfigManager.GetConfig<ConfigShopconfig>(_curGashponVo.shopCfgId);
                int moneyCost = shopCfg.Price * realCost;
                // Too little money opens the recharge window and shows an error. Enough money
                // opens a confirm dialog keyed by gashaponactive, whose confirm callback and auto
                // callback both send the same draw request.
                if (BagModel.NumOwn(shopCfg.MoneyType, true, 0) < moneyCost)
                {
                    UIManager.Instance.GetWndIntance<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
                    QuickTips.ShowMsg(LanguageManager.GetError(108));
                    return;
                }
                else
                {
                    ConfigItemBase costCfg = ConfigManager.GetConfig<ConfigItemBase>(_curGashponVo.costItemId);
                    UIManager.Instance.GetWndIntance<WndTipsWithTodayWarm>().Show(LanguageManager.GetWord(_curGashponVo.language6, costCfg.ItemName, moneyCost, realCost, costCfg.ItemName),
                    "gashaponactive",
                    () =>
                    {
                        _commonActivityMsg.MsgRequestActivityGashaponDraw(_curGashponVo.Id, toubiType);
                    }, null,
                    () =>
                    {
                        _commonActivityMsg.MsgRequestActivityGashaponDraw(_curGashponVo.Id, toubiType);
                    }//这边是自动打开onclick回调
                    , false);
                    return;
                }
            }
            else
            {
                _commonActivityMsg.MsgRequestActivityGashaponDraw(_curGashponVo.Id, toubiType);
            }
        }
        else
        {
            QuickTips.ShowMsg("动画播放中。");
        }
    }

    //预览扭蛋中奖池里面的东西.
    void BtnAwardPoolPreviewClickHandler(UnityEngine.GameObject go)
    {
        UIManager.Instance.GetWndIntance<WndGashaponAwardList>().Show(_curGashponVo);

    }

    void BtnAwardRecordClickHandler(UnityEngine.GameObject go)
    {
        UIManager.Instance.ShowWnd<WndGetItemRecord>();
    }

    void SkipAnimationCheckBoxValueChange(bool value, CheckBox cb)
    {

    }

    /// <summary>
    /// Hides the item count views and stops the countdown; UpdateView restarts it on the next show.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        _gashaponItemCountView.Hide();
        _ybItemCountView.Hide();
        _timer.Stop();
    }

    /// <summary>
    /// Disposes the timer and drops the cached row wrappers.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _timer.Dispose();
        _rightShowItemDic.Clear();
    }

    /// <summary>
    /// Unchecks the skip box on a role change, so the next role starts with the animations on.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        if (_skipCB != null)
        {
            _skipCB.SetSelect(false);
        }
    }
}
