/*
 * Drives the wish-tree panel of the marriage window: it shows the tree's growth, bless, buy and
 * invite counters, lets the player gather fruit, and runs the two-player confirm-then-answer flow
 * for a joint wish. InitView caches every UI node, reads constant configs, sets localized labels
 * and wires button listeners, all before the view is shown. Button clicks send requests through
 * MarryMainModel, and the model's replies come back either as events (wish data change, answer
 * selection, forced stop) or as calls to the public Show methods. Per-second countdown timers and
 * a fill-bar animation timer are held by id in fields so that the cancel paths, StopWish and
 * OnInvisible can unregister them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;

/// <summary>
/// Sub-view of the marriage main window; listeners for wish events exist only between OnVisible and
/// OnInvisible, and the public Show methods also return early while the view is inactive.
/// </summary>
public class MarryBlessView : BaseSubView {
    #region 成员变量

    /// <summary>
    /// 奖励物品,总数可配置
    /// </summary>
    private TemplateItemCell _blessItem = new TemplateItemCell();
    /// <summary>
    /// Reward cell on the answer result tab, filled from the first item of the reward list in
    /// ShowBlessAnswerReward.
    /// </summary>
    private TemplateItemCell _rewardItem = new TemplateItemCell();
    /// <summary>
    /// Cells for the periodic reward items on the right panel, one per slot up to _showRewardCount.
    /// </summary>
    private List<TemplateItemCell> _rewardItems = new List<TemplateItemCell>();
    /// <summary>
    /// The answer buttons of the poetry question, created in InitUI in button order
    /// 0.._showQuestionCount-1.
    /// </summary>
    private List<QuestionItem> _questionItems = new List<QuestionItem>();
    /// <summary>
    /// Original local positions of the answer buttons, captured once in InitUI; RefreshQuestionPos
    /// and SelectQuestion treat them as fixed slots and move buttons and the select marker onto
    /// them.
    /// </summary>
    private List<Vector3> _questionPos = new List<Vector3>();

    /// <summary>
    /// Number of reward slots looked up under rightPanel/GoItems, named item0 to item5.
    /// </summary>
    private static int _showRewardCount = 6;
    /// <summary>
    /// Number of answer buttons; RefreshQuestionPos wraps sequences with a literal 3, so the two
    /// must stay equal.
    /// </summary>
    private static int _showQuestionCount = 3;
    private FashionAttriPanel _fashionAttriPanel;
    private MarryMainModel _model;

    /// <summary>
    /// 购买祝福总次数
    /// </summary>
    private int _totalBuyCount;
    /// <summary>
    /// 可消耗祝福总次数
    /// </summary>
    private int _totalBlessCount;
    /// <summary>
    /// 祝福树成长度
    /// </summary>
    private int _totalGrowthValue;
    /// <summary>
    /// 每日可免费邀请次数
    /// </summary>
    private int _totalRequestCount;
    /// <summary>
    /// 收果果次数对应配置数值
    /// </summary>
    private List<int> _listFruitValue;
    /// <summary>
    /// _listLanguageId与_listLanguageStr一一对应，读取后更新显示的文字
    /// </summary>
    private List<int> _listLanguageId;
    /// <summary>
    /// Hierarchy paths of the Text nodes whose text is set from the language id at the same index
    /// in _listLanguageId; both lists must keep the same length and order.
    /// </summary>
    private List<string> _listLanguageStr;

    private Text _textName;

    private Text _textTeamTimer;
    private Text _textTeamWaitTip;
    private Text _textTeamConfirmTip;
    private Text _textTeamConfirmOK;

    private Text _textTeamAnswerLeader;
    private Text _textTeamAnswerTeamer;
    private Text _textTeamGrowthValue;
    private Text _textTeamAnswerTimer;


    private GameObject _goTeamWait;
    private GameObject _goTeamWaitLeader;
    private GameObject _goTeamWaitTeamer;
    private GameObject _goTeamResult;
    private GameObject _goTeamResultAnswer;
    private GameObject _goTeamResuleReward;
    private GameObject _goTeamAnswerSelect;


    private GameObject _goBuyTip;
    private GameObject _goRequestTip;
    private GameObject _goBlessTip;
    private GameObject _goGetFruitTip;

    private GameObject _goImgFruit1;
    private GameObject _goImgFruit2;
    private GameObject _goImgFruit3;
    private GameObject _goImgDouble;

    private GameObject _goGetPopUp;
    private GameObject _goEffect1;
    private GameObject _goEffect3;
    private GameObject _goEffectMask;

    private Image _growBar;
    private Text _growPer;
    private Text _textCostNum;
    private Text _textblessNum;
    private Text _textBuyNum;
    private Text _textRequestNum;
    private Text _textBlessLevel;
    private Button _btnGet;
    private Button _btnDesc;
    private Button _btnInviteLove;
    private Button _btnInviteFriend;
    private Button _btnBuy;
    private Button _btnRequest;
    private Button _btnBless;

    private Button _btnGetOne;
    private Button _btnGetMulti;
    private Button _btnClosePopUp;

    private Button _btnTeamOK;
    private Button _btnTeamCancel;
    private Button _btnAnswerClose;
    private Button _btnAnswerClose1;


    private int _autoTimerId;
    /// <summary>
    /// Seconds left in the confirm countdown, lowered by one on each timer call and allowed to go
    /// negative while the window waits to close.
    /// </summary>
    private double _autoConfirmSec;
    private int _autoAnswerTimerId;
    /// <summary>
    /// Seconds left in the answer countdown, handled the same way as _autoConfirmSec.
    /// </summary>
    private double _autoAnswerSec;

    /// <summary>
    /// Target fill of the growth bar (growth value divided by the configured total); the fill timer
    /// in UpdateFruit animates toward it.
    /// </summary>
    private float _toFillAmount;
    /// <summary>
    /// Id of the fill animation timer, unregistered before each new animation and when the view
    /// hides.
    /// </summary>
    private int _toFillTimerId;
    #endregion

    #region 初始化相关




    /// <summary>
    /// Caches the UI nodes, then builds the localized text tables before InitUI, InitLanguage and
    /// InitClickEvent run, because InitLanguage reads both tables.
    /// </summary>
    protected override void InitView() {
        base.InitView();
        _model = ModelManager.Get<MarryMainModel>();

        _goTeamWait = GetGameObject("goConfirm");
        _goTeamResult = GetGameObject("goAnswer");
        _goGetPopUp = GetGameObject("goGetWindow");
        _goEffectMask = GetGameObject("GoEffect/mask");

        _goTeamWaitLeader = GetGameObject("goConfirm/goTab1");
        _goTeamWaitTeamer = GetGameObject("goConfirm/goTab2");
        _goTeamResultAnswer = GetGameObject("goAnswer/goTab3");
        _goTeamResuleReward = GetGameObject("goAnswer/goTab4");
        _goTeamAnswerSelect = GetGameObject("goAnswer/goTab3/goAnswerSelect");
        _goImgDouble = GetGameObject("goAnswer/goTab4/imgDouble");
        _goImgFruit1 = GetGameObject("leftPanel/Image1");
        _goImgFruit2 = GetGameObject("leftPanel/Image2");
        _goImgFruit3 = GetGameObject("leftPanel/Image3");

        _goBuyTip = GetGameObject("rightPanel/btnBuy/tip");
        _goRequestTip = GetGameObject("rightPanel/btnRequest/tip");
        _goBlessTip = GetGameObject("rightPanel/btnBless/tip");
        _goGetFruitTip = GetGameObject("leftPanel/btnGet/tip");

        _growBar = GetComponent<Image>("leftPanel/grow/pro");
        _growPer = GetComponent<Text>("leftPanel/grow/proText");
        _textName = GetComponent<Text>("leftPanel/GoName/nameText");
        _textCostNum = GetComponent<Text>("rightPanel/textCostNum");
        _textblessNum = GetComponent<Text>("rightPanel/desc/textBlessNum");
        _textBuyNum = GetComponent<Text>("rightPanel/desc2/textBuyNum");
        _textRequestNum = GetComponent<Text>("rightPanel/desc1/textRequestNum");
        _textBlessLevel = GetComponent<Text>("leftPanel/GoName/levelText");

        _textTeamTimer = GetComponent<Text>("goConfirm/goTab1/txtTime");
        _textTeamAnswerTimer = GetComponent<Text>("goAnswer/goTab3/txtTimer");
        _textTeamWaitTip = GetComponent<Text>("goConfirm/goTab1/txtWait");
        _textTeamConfirmTip = GetComponent<Text>("goConfirm/goTab2/txtWait1");
        _textTeamConfirmOK = GetComponent<Text>("goConfirm/goTab2/btnOK/Text");
        _textTeamGrowthValue = GetComponent<Text>("goAnswer/goTab4/txtGrowValue");
        _textTeamAnswerLeader = GetComponent<Text>("goAnswer/goTab4/txtAnswer0");
        _textTeamAnswerTeamer = GetComponent<Text>("goAnswer/goTab4/txtAnswer1");

        _btnGet = GetComponent<Button>("leftPanel/btnGet");
        _btnDesc = GetComponent<Button>("BtnTip");
        _btnInviteLove = GetComponent<Button>("btnInviteLove");
        _btnInviteFriend = GetComponent<Button>("btnInviteFriend");
        _btnBuy = GetComponent<Button>("rightPanel/btnBuy");
        _btnRequest = GetComponent<Button>("rightPanel/btnRequest");
        _btnBless = GetComponent<Button>("rightPanel/btnBless");

        _btnTeamOK = GetComponent<Button>("goConfirm/goTab2/btnOK");
        _btnTeamCancel = GetComponent<Button>("goConfirm/goTab2/btnCancel");
        _btnAnswerClose = GetComponent<Button>("goAnswer/goTab3/close");
        _btnAnswerClose1 = GetComponent<Button>("goAnswer/goTab4/close");

        _btnGetOne = GetComponent<Button>("goGetWindow/btnGetOne");
        _btnGetMulti = GetComponent<Button>("goGetWindow/btnGetMulti");
        _btnClosePopUp = GetComponent<Button>("goGetWindow/CommonCloseBtn");

        UIButton.Get(GetGameObject("leftPanel/btnAttri"))._onClick = LookAttriBtnClickHandler;

        // Each id here labels the Text at the same index in _listLanguageStr; the first entry
        // targets the same node as _textName.
        _listLanguageId = new List<int>() { 
            530064,
            530065,
            530066,
            530067,
            530068,
            530069,
            530070,
            530071,
            530072,
            530073,
            530074,
            530075,
            530076,
            530077,
            530078,
            530082,
            530087,
            530088,
            530089,
            530090
        };
        _listLanguageStr = new List<string>() { 
            "leftPanel/GoName/nameText",
            "leftPanel/grow/textDesc",
            "leftPanel/btnGet/Text",
            "rightPanel/Title",
            "rightPanel/desc/textDesc",
            "rightPanel/desc2/textDesc1",
            "rightPanel/textDesc2",
            "rightPanel/desc3/textDesc3",
            "rightPanel/btnBless/Text",
            "BtnTip/Text",
            "TextDesc",
            "btnInviteLove/Text",
            "btnInviteFriend/Text",
            "goGetWindow/btnGetOne/Text",
            "goGetWindow/btnGetMulti/Text",
            "rightPanel/desc1/textDesc4",
            "goConfirm/goTab2/btnCancel/Text",
            "goAnswer/goTab3/txtTip1",
            "goAnswer/goTab3/txtTip2",
            "goAnswer/goTab4/txtTip3"
        };

        // InitUI must run before InitClickEvent, since the click handlers rely on the totals and
        // cells it fills from config.
        InitUI();
        InitLanguage();
        InitClickEvent();
    }
    /// <summary>
    /// 初始化成长属性面板
    /// </summary>
    private void InitUI() {
        // The attribute tips panel starts hidden and is shown by ShowTips with the text for the
        // current tree level.
        GameObject go = GetGameObject("leftPanel/attriTips");
        _fashionAttriPanel = new FashionAttriPanel(go);
        _fashionAttriPanel.Hide();
        //定时产出物品
        _rewardItems.Clear();
        TemplateItemCell newItem;
        // Binds each reward slot to its scene object; templates are assigned after the config list
        // is read.
        for (int i = 0; i < _showRewardCount; i++) {
            newItem = new TemplateItemCell();
            newItem.go = GetGameObject("rightPanel/GoItems/item" + i);
            _rewardItems.Add(newItem);
        }
        //祝福产出物品
        newItem = new TemplateItemCell();
        newItem.go = GetGameObject("rightPanel/desc3/GetItem");
        _blessItem = newItem;

        // Config 96414 holds a comma-separated id list; slots beyond the list length are hidden,
        // and ids beyond _showRewardCount are ignored. For example, four ids fill item0 to item3
        // and hide item4 and item5.
        List<int> itemIds = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(96414).ConstList, ',');
        for (int i = 0; i < _rewardItems.Count; i++) {
            if (i < itemIds.Count) {
                _rewardItems[i].templateId = itemIds[i];
            }
            _rewardItems[i].go.SetActive(i < itemIds.Count);
        }
        //诗句选择
        _questionPos.Clear();
        _questionItems.Clear();
        QuestionItem qItem;
        Text qText;
        Button qBtn;
        // 对方（队长）选择显示
        for (int i = 0; i < _showQuestionCount; i++) {
            qText = GetComponent<Text>(string.Format("goAnswer/goTab3/btnAnswer{0}/Text", i));
            qBtn = GetComponent<Button>(string.Format("goAnswer/goTab3/btnAnswer{0}", i));
            qItem = new QuestionItem(i, qText, qBtn);
            _questionPos.Add(qBtn.transform.localPosition);
            _questionItems.Add(qItem);
        }
        _rewardItem.go = GetGameObject("goAnswer/goTab4/rewardItem");
        _blessItem.templateId = (int)ConfigManager.GetConfig<ConfigConstconfig>(96413).ConstValue;
        // The totals read here are the denominators of the counters in UpdateView and the caps
        // checked by the buy and gather buttons.
        _totalBuyCount = (int)ConfigManager.GetConfig<ConfigConstconfig>(96402).ConstValue;
        _totalBlessCount = (int)ConfigManager.GetConfig<ConfigConstconfig>(96401).ConstValue;
        _totalGrowthValue = (int)ConfigManager.GetConfig<ConfigConstconfig>(96409).ConstValue;
        _totalRequestCount = (int)ConfigManager.GetConfig<ConfigConstconfig>(96418).ConstValue;
        _textCostNum.text = ConfigManager.GetConfig<ConfigConstconfig>(96411).ConstValue.ToString();

        // Fruit thresholds used by UpdateFruit, which reads indexes 0, 1 and 2, so the list needs
        // at least three values.
        _listFruitValue = StringUtil.FormatStr2ListInt(ConfigManager.GetConfig<ConfigConstconfig>(96416).ConstList, ',');
        _goGetPopUp.GetComponent<Text>("tip1").text = LanguageManager.GetWord(530004);
        // The second popup tip shows the same config 96412 value that AddFruitEffect checks
        // against the player's currency for the three-fruit gather.
        _goGetPopUp.GetComponent<Text>("tip2").text = LanguageManager.GetWord(530005, ConfigManager.GetConfig<ConfigConstconfig>(96412).ConstValue);
        _goGetPopUp.GetComponent<Text>("tip3").text = LanguageManager.GetWord(530034);
    }
    /// <summary>
    /// 语言名称
    /// </summary>
    private void InitLanguage() {
        // Walks by the path list's length and indexes the id list with the same counter, so a
        // shorter id list would throw.
        for (int i = 0; i < _listLanguageStr.Count; i++) {
            _gameObject.GetComponent<Text>(_listLanguageStr[i]).text = LanguageManager.GetWord(_listLanguageId[i]);
        }
    }


    /// <summary>
    /// 监听点击事件
    /// </summary>
    private void InitClickEvent() {
        // Opens the gather popup only once growth reaches the configured total; otherwise it shows
        // one error if the wish state is opened and another for any other state.
        _btnGet.onClick.AddListener(delegate {
            WishRecord record = RoleControl.SelfPlayerData.wish_data;
            if (record.growth_value >= _totalGrowthValue) {
                _goGetPopUp.SetActive(true);
            } else {
                //未到成长值
                if (RoleControl.SelfPlayerData.wish_data.state == WishRecord.WishStartState.WishStateOpened) {
                    QuickTips.ShowErrorMsg(950006);
                } else {
                    QuickTips.ShowErrorMsg(950014);
                }
            }
        });
        _btnDesc.onClick.AddListener(delegate {
            string desc2 = LanguageManager.GetWord(530002);
#pragma warning disable 618
            UIManager.Instance.GetWndIntance<WndPopup>().Show(LanguageManager.GetWord(1001003), desc2, false);
#pragma warning restore 618
        });
        //摘取果子（一个果子）
        _btnGetOne.onClick.AddListener(delegate {
            _goGetPopUp.SetActive(false);
            _model.MsgRequestGatherFruit((int)GatherFruitType.One);
            AddFruitEffect(GatherFruitType.One);
        });
        //摘取果子（三个果子）
        _btnGetMulti.onClick.AddListener(delegate {
            _goGetPopUp.SetActive(false);
            _model.MsgRequestGatherFruit((int)GatherFruitType.Three);
            AddFruitEffect(GatherFruitType.Three);
        });
        //购买
        _btnBuy.onClick.AddListener(delegate {
            int enableRange = _totalBuyCount - (int)RoleControl.SelfPlayerData.wish_data.buy_wish_num;
            if (RoleControl.SelfPlayerData.wish_data.state < WishRecord.WishStartState.WishStateOpened) {
                QuickTips.ShowErrorMsg(950014);
            } else {
                if (enableRange <= 0) {
                    QuickTips.ShowMsg(530042);
                } else {
                    WndBlessBatchBuy wnd = ViewManager.Get<WndBlessBatchBuy>();
                    wnd.Show(enableRange);
                }
            }
        });
        //邀请请求（队长）
        _btnRequest.onClick.AddListener(delegate {
            _model.MsgRequestLoverBuyWish();
            if (RoleControl.SelfPlayerData.wish_data.state == WishRecord.WishStartState.WishStateOpened && ModelManager.Get<LoveModel>().LoverID > 0
                && RoleControl.SelfPlayerData.wish_data.notice_lover_num < (int)ConfigManager.GetConfig<ConfigConstconfig>(96408).ConstValue) {
                //尚未关系许愿，可花费钻石邀请
                QuickTips.ShowMsg(530006);
            }
        });
        //许愿
        _btnBless.onClick.AddListener(delegate {
            _model.MsgRequestWish();
        });

        // Opens the private-chat menu for the lover, filling the menu info from the friend list
        // entry found by the lover id; with no lover it shows an error.
        _btnInviteLove.onClick.AddListener(delegate {
            int loverId = ModelManager.Get<LoveModel>().LoverID;
            if (loverId > 0) {
                RoleListMenuInfo info = new RoleListMenuInfo();
                FriendItemInfo itemInfo = ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendItemInfoById((uint)loverId);
                info.playerId = itemInfo.friendStruct.playerid;
                info.career = itemInfo.friendStruct.career;
                info.lvl = itemInfo.friendStruct.lvl;
                info.name = itemInfo.friendStruct.name;
                info.friendType = itemInfo.friendType;
                info.modelId = itemInfo.friendStruct.modelid;
                info.headId = itemInfo.friendStruct.head_id;
                WndRoleListMenu.ShowMenu(DisplayMenuType.Friend, info, RoleListMenuItem.PrivateChat);
            } else {
                QuickTips.ShowErrorMsg(950009);
            }
        });
        // Opens the friend picker only while the wish state is opened.
        _btnInviteFriend.onClick.AddListener(delegate {
            if (RoleControl.SelfPlayerData.wish_data.state == WishRecord.WishStartState.WishStateOpened) {
                WndSimpleFriend wndInvite = ViewManager.Get<WndSimpleFriend>();
                wndInvite.ConfigParams(0);
                wndInvite.IsVisible = true;
            } else {
                QuickTips.ShowErrorMsg(950014);
            }
        });
        _btnClosePopUp.onClick.AddListener(delegate {
            _goGetPopUp.SetActive(false);
        });
        //邀请响应（队员）
        _btnTeamOK.onClick.AddListener(delegate {
            _model.MsgRequestConfirmWish(1);
        });
        // Declining stops the countdown first so that its callback cannot act on the hidden
        // window, then sends 0.
        _btnTeamCancel.onClick.AddListener(delegate {
            TimerManager.UnRegist(_autoTimerId);
            _goTeamWait.SetActive(false);
            _model.MsgRequestConfirmWish(0);
        });
        // Closing the question tab sends answer 0; the close button on the reward tab below only
        // hides the window and sends nothing.
        _btnAnswerClose.onClick.AddListener(delegate {
            TimerManager.UnRegist(_autoAnswerTimerId);
            _goTeamResult.SetActive(false);
            _model.MsgRequestAnswerWish(0);
        });
        _btnAnswerClose1.onClick.AddListener(delegate {
            TimerManager.UnRegist(_autoAnswerTimerId);
            _goTeamResult.SetActive(false);
        });
    }
    #endregion

    #region 界面刷新相关
    /// <summary>
    /// Fills the attribute panel with the given text and shows it.
    /// </summary>
    public void ShowTips(string content) {
        _fashionAttriPanel.Show(content);
    }


    /// <summary>
    /// 等待队员确认
    /// </summary>
    /// <param name="isLeader"></param>
    /// <param name="teamerName"></param>
    public void ShowWaitForConfirm(bool isLeader, string teamerName) {
        // Ignored while the view is inactive or the window is already open, so repeated notices do
        // not start a second countdown over the first timer id.
        if (!isActive || _goTeamWait.activeInHierarchy) {
            return;
        }
        _goTeamWait.SetActive(true);
        _goTeamResult.SetActive(false);
        // The leader sees the waiting tab with a timer; the member sees the tab with OK and
        // Cancel, whose OK label carries the countdown.
        _goTeamWaitLeader.SetActive(isLeader);
        _goTeamWaitTeamer.SetActive(!isLeader);
        _autoConfirmSec = ConfigManager.GetConfig<ConfigConstconfig>(96403).ConstValue;
        _textTeamConfirmOK.text = LanguageManager.GetWord(530086, _autoConfirmSec);
        _textTeamTimer.text = LanguageManager.GetWord(530084, _autoConfirmSec);
        // Each call lowers the seconds by one. Once they go below zero the label shows 0, and
        // below -5 the timer stops and the window hides. Starting from 10, the labels show 9 down
        // to 0, then 0 for five more calls, and the window closes when the count reaches -6.
        _autoTimerId = TimerManager.Regist(1, delegate {
            _autoConfirmSec -= 1;
            if (_autoConfirmSec < 0) {
                if (_autoConfirmSec < -5) {
                    TimerManager.UnRegist(_autoTimerId);
                    _goTeamWait.SetActive(false);
                }
                _textTeamTimer.text = LanguageManager.GetWord(530084, 0);
            } else {
                _textTeamConfirmOK.text = LanguageManager.GetWord(530086, _autoConfirmSec);
                _textTeamTimer.text = LanguageManager.GetWord(530084, _autoConfirmSec);
            }
        }, 100);
        _textTeamWaitTip.text = LanguageManager.GetWord(530083, teamerName);
        _textTeamConfirmTip.text = LanguageManager.GetWord(530085, teamerName);
    }

    /// <summary>
    /// 队员同意后进行答题
    /// </summary>
    /// <param name="isLeader"></param>
    /// <param name="questions"></param>
    public void ShowAnswerWish(bool isLeader, List<uint> questions) {
        // Ignored while inactive or when the answer window is already open; otherwise it stops the
        // confirm countdown, swaps to the question tab and hides the select marker.
        if (!isActive || _goTeamResult.activeInHierarchy) {
            return;
        }
        TimerManager.UnRegist(_autoTimerId);
        _goTeamWait.SetActive(false);
        _goTeamResult.SetActive(true);
        _goTeamResultAnswer.SetActive(true);
        _goTeamResuleReward.SetActive(false);
        _goTeamAnswerSelect.SetActive(false);
        // Expects at least _showQuestionCount question ids. The leader sees the Leader line of
        // each poetry entry and the member sees its Member line, so the two players read matching
        // halves.
        for (int i = 0; i < _showQuestionCount; i++) {
            _questionItems[i].questionId = (int)questions[i];
            if (isLeader) {
                _questionItems[i].itemText.text = ConfigManager.GetConfig<ConfigPoetrylibrary>((int)questions[i]).Leader;
            } else {
                _questionItems[i].itemText.text = ConfigManager.GetConfig<ConfigPoetrylibrary>((int)questions[i]).Member;
            }
        }
        _autoAnswerSec = ConfigManager.GetConfig<ConfigConstconfig>(96406).ConstValue;
        _textTeamAnswerTimer.text = LanguageManager.GetWord(530092, _autoAnswerSec);
        // Same countdown pattern as the confirm timer, using config 96406 for the starting
        // seconds.
        _autoAnswerTimerId = TimerManager.Regist(1, delegate {
            _autoAnswerSec -= 1;
            if (_autoAnswerSec < 0) {
                if (_autoAnswerSec < -5) {
                    TimerManager.UnRegist(_autoAnswerTimerId);
                    _goTeamResult.SetActive(false);
                }
                _textTeamAnswerTimer.text = LanguageManager.GetWord(530092, 0);
            } else {
                _textTeamAnswerTimer.text = LanguageManager.GetWord(530092, _autoAnswerSec);
            }
        }, 100);
        // Shuffles the buttons only after their texts and ids are set, so each question keeps its
        // own button wherever that button moves.
        RefreshQuestionPos();
    }

    /// <summary>
    /// 展示祝福答案及奖励
    /// </summary>
    /// <param name="growthValue"></param>
    /// <param name="leaderAnswer"></param>
    /// <param name="teamerAnswer"></param>
    /// <param name="itemList"></param>
    public void ShowBlessAnswerReward(int growthValue, int leaderAnswer, int teamerAnswer, List<WishItemInfo> itemList) {
        // Shows the result tab even if the question tab was never opened, and stops the answer
        // countdown so that it cannot hide the result.
        if (!isActive) {
            return;
        }
        TimerManager.UnRegist(_autoAnswerTimerId);
        _goTeamWait.SetActive(false);
        _goTeamResult.SetActive(true);
        _goTeamResuleReward.SetActive(true);
        _goTeamResultAnswer.SetActive(false);
        // The double marker appears when the gained growth is at least config 96417.
        _goImgDouble.SetActive(growthValue >= (int)ConfigManager.GetConfig<ConfigConstconfig>(96417).ConstValue);
        _textTeamAnswerLeader.text = ConfigManager.GetConfig<ConfigPoetrylibrary>(leaderAnswer).Leader;
        _textTeamAnswerTeamer.text = ConfigManager.GetConfig<ConfigPoetrylibrary>(teamerAnswer).Member;
        _textTeamGrowthValue.text = LanguageManager.GetWord(530091, growthValue);
        // The texts above are already set; with an empty list the method logs and leaves the
        // reward cell unchanged.
        if (itemList.Count <= 0) {
            UnityEngine.Debug.LogError("收到的itemList为空");
            return;
        }
        // Only the first reward item is shown; any others in the list are not displayed.
        _rewardItem.templateId = (int)itemList[0].item_id;
        _rewardItem.count = itemList[0].num;
    }
    /// <summary>
    /// 强制停止祝福相关
    /// </summary>
    /// <param name="obj"></param>
    private void StopWish(object obj) {
        _goTeamWait.SetActive(false);
        _goTeamResult.SetActive(false);
        TimerManager.UnRegist(_autoTimerId);
        TimerManager.UnRegist(_autoAnswerTimerId);
    }
    /// <summary>
    /// 队员选择答案
    /// </summary>
    /// <param name="obj"></param>
    public void SelectQuestion(object obj) {
        if (!isActive) {
            return;
        }
        int itemIdx = (int)obj;
        _goTeamAnswerSelect.SetActive(true);
        _goTeamAnswerSelect.transform.localPosition = _questionPos[itemIdx];
    }
    /// <summary>
    /// 按随机的顺序刷新选项位置
    /// </summary>
    private void RefreshQuestionPos() {
        //随机位置偏移常数
        int offset = Random.RandomRange(0, 2);
        int newSequence;
        // Each item's sequence is its itemIdx plus the offset, wrapped at 3. With itemIdx 0, 1, 2
        // and offset 1, the sequences become 1, 2, 0.
        foreach (QuestionItem item in _questionItems) {
            newSequence = item.itemIdx + offset;
            item.sequence = newSequence % 3;
        }
        int currItemIdx;
        // Slot i receives the item named by item i's sequence. With sequences 1, 2, 0, button 1
        // goes to slot 0, button 2 to slot 1 and button 0 to slot 2; with offset 0 every button
        // stays in place.
        for (int i = 0; i < _showQuestionCount; i++) {
            currItemIdx = _questionItems[i].sequence;
            _questionItems[currItemIdx].itemPos = i;
            _questionItems[currItemIdx].itemBtn.transform.localPosition = _questionPos[i];
        }
    }
    /// <summary>
    /// 更新祝福数据
    /// </summary>
    /// <param name="obj"></param>
    private void ListenWishDataUpdate(object obj) {
        UpdateView();
    }
    /// <summary>
    /// Recomputes every counter from the wish record and the configured totals; with no record it
    /// logs and leaves the panel as it was.
    /// </summary>
    private void UpdateView() {
        WishRecord record = RoleControl.SelfPlayerData.wish_data;
        if (record == null) {
            UnityEngine.Debug.LogError("GOT NULL WISH DATA");
            return;
        }
        // Blesses left are the configured total minus wishes made plus extra wishes gained. For
        // example, total 5, 3 made and 1 added shows 3/5.
        long blessNum = _totalBlessCount - record.wish_num + record.add_wish_num;
        long buyNum = _totalBuyCount - record.buy_wish_num;
        SetBtnGray(_btnGet, record.growth_value < _totalGrowthValue);
        _textBlessLevel.text = string.Format("Lv.{0}", record.tree_level);
        _textblessNum.text = string.Format("{0}/{1}", blessNum, _totalBlessCount);
        _textBuyNum.text = string.Format("{0}/{1}", buyNum, _totalBuyCount);
        // The invite counter subtracts extra wishes and adds purchases to the daily total; with
        // total 3, 2 added and 1 bought it shows 2/3.
        _textRequestNum.text = string.Format("{0}/{1}", _totalRequestCount- record.add_wish_num+record.buy_wish_num, _totalRequestCount);
        // Growth 150 of a total 300 gives a target of 0.5; UpdateFruit animates the bar toward
        // this value.
        _toFillAmount = (float)record.growth_value / _totalGrowthValue;
        _growPer.text = string.Format("{0}/{1}", record.growth_value, _totalGrowthValue);
        // The red-dot tips require a state past WishStateShowed, and the request tip is always
        // hidden here.
        bool state = record.state > WishRecord.WishStartState.WishStateShowed;
        _goBlessTip.SetActive(blessNum > 0 && state);
        _goBuyTip.SetActive(buyNum > 0 && state);
        _goRequestTip.SetActive(false);
        _goGetFruitTip.SetActive(record.growth_value >= _totalGrowthValue && state);
        UpdateFruit(record.growth_value);
    }

    /// <summary>
    /// 检查是否可以进行祝福奖励获取
    /// </summary>
    private void CheckBlessReward() {
        _model.CheckGatherFruitRewards();
    }
    /// <summary>
    /// 检查当前是否足够购买需要的钻石
    /// </summary>
    /// <param name="cost"></param>
    /// <returns></returns>
    private bool CheckEnoughYuanbao(int cost) {
        // Both the normal and the bound currency count toward the cost.
        int ownYuanbao = BagModel.NumOwn((int)ePriceType.YuanBao, true) + BagModel.NumOwn((int)ePriceType.BindYuanBao, true);
        return ownYuanbao >= cost;
    }
    /// <summary>
    /// 收获祝福点的特效光圈等
    /// </summary>
    /// <param name="type"></param>
    private void AddFruitEffect(GatherFruitType type) {
        // Plays nothing unless the wish state is past WishStateShowed, and for three fruits only
        // when both currencies together cover config 96412.
        WishRecord record = RoleControl.SelfPlayerData.wish_data;
        bool state = record.state > WishRecord.WishStartState.WishStateShowed;
        if (!state) {
            return;
        }
        if (type == GatherFruitType.Three && !CheckEnoughYuanbao((int)ConfigManager.GetConfig<ConfigConstconfig>(96412).ConstValue)) {
            return;
        }
        // Shows the fruit images for the growth left after the gather, clamped at zero. With
        // growth 350 and total 300 it passes 50; with growth 250 it passes 0.
        int remainGrowV = record.growth_value - _totalGrowthValue > 0 ? (int)record.growth_value - _totalGrowthValue : 0;
        UpdateFruit((uint)remainGrowV);
        float showSec = 0;
        switch (type) {
            case GatherFruitType.One:
                showSec = (float)ConfigManager.GetConfig<ConfigConstconfig>(96419).ConstValue;
                //显示1个点数的特效
                if (_goEffect1 == null) {
                    WndMarryMainView view = ViewManager.Get<WndMarryMainView>();
                    view.AddEffect("sfx/prefabs/b_ui_xuyuanguo1", "GoBlessView/GoEffect", Vector3.zero, delegate (GameObject go) {
                        _goEffect1 = go;
                    });
                } else {
                    _goEffect1.SetActive(true);
                }
                // After config 96419 seconds a one-shot timer hides the effect and the mask.
                TimerManager.Regist(showSec, delegate {
                    _goEffect1.SetActive(false);
                    _goEffectMask.SetActive(false);
                }, 1);
                break;
            case GatherFruitType.Three:
                showSec = (float)ConfigManager.GetConfig<ConfigConstconfig>(96420).ConstValue;
                //显示3个点数的特效
                if (_goEffect3 == null) {
                    WndMarryMainView view = ViewManager.Get<WndMarryMainView>();
                    view.AddEffect("sfx/prefabs/b_ui_xuyuanguo3", "GoBlessView/GoEffect", Vector3.zero, delegate (GameObject go) {
                        _goEffect3 = go;
                    });
                } else {
                    _goEffect3.SetActive(true);
                }
                TimerManager.Regist(showSec, delegate {
                    _goEffect3.SetActive(false);
                    _goEffectMask.SetActive(false);
                }, 1);
                break;
            // Unknown types return before the mask is shown, so the mask appears only when an
            // effect timer has been set.
            default:
                return;
        }
        _goEffectMask.SetActive(true);
    }
    /// <summary>
    /// 设置按钮是否变灰，并更改字体高亮状态（若它们是颜色状态的话）
    /// </summary>
    /// <param name="btn"></param>
    /// <param name="isGray"></param>
    private void SetBtnGray(Button btn, bool isGray) {
        btn.SetGray(isGray);
        if (isGray) {
            btn.transform.FindChild("Text").GetComponent<Outline>().effectColor = ColorUtil.HtmlColorToUnityColor("6D6060FF");
            return;
        }
        btn.transform.FindChild("Text").GetComponent<Outline>().effectColor = ColorUtil.HtmlColorToUnityColor("2A9070FF");
    }
    /// <summary>
    /// 刷新树状态（播放成长动画）
    /// </summary>
    /// <param name="value">成长值</param>
    private void UpdateFruit(uint value) {
        // Cancels any running fill animation, so rapid updates animate only toward the latest
        // target.
        TimerManager.UnRegist(_toFillTimerId);
        _toFillTimerId = TimerManager.Regist(0.01f, delegate {
            // Rises by 0.01 per call and drops straight to the target when above it; the timer
            // unregisters itself once the fill equals the target.
            if (_growBar.fillAmount < _toFillAmount) {
                _growBar.fillAmount += 0.01f;
                return;
            } else if (_growBar.fillAmount > _toFillAmount) {
                _growBar.fillAmount = _toFillAmount;
                return;
            }
            TimerManager.UnRegist(_toFillTimerId);
        }, 100);
        // The thresholds pick at most one fruit image. With thresholds 100, 200 and 300, a value
        // of 250 shows image 2, 300 or more shows image 3, and below 100 shows none.
        _goImgFruit1.SetActive(value >= _listFruitValue[0] && value < _listFruitValue[1]);
        _goImgFruit2.SetActive(value >= _listFruitValue[1] && value < _listFruitValue[2]);
        _goImgFruit3.SetActive(value >= _listFruitValue[2]);
    }

    #endregion

    /// <summary>
    /// Listeners are registered before the first redraw so that wish updates arriving afterward
    /// refresh the panel.
    /// </summary>
    protected override void OnVisible() {
        AddListener();
        UpdateView();
    }

    /// <summary>
    /// Removes the listeners, asks the model to check gather rewards, and stops all three timers so
    /// no callback runs on the hidden panel.
    /// </summary>
    protected override void OnInvisible() {
        RemoveListener();
        CheckBlessReward();
        TimerManager.UnRegist(_autoTimerId);
        TimerManager.UnRegist(_autoAnswerTimerId);
        TimerManager.UnRegist(_toFillTimerId);
    }

    public override void OnDispose() {

    }

    #region 辅助

    /// <summary>
    /// Shows the attribute text the model builds for the current tree level.
    /// </summary>
    private void LookAttriBtnClickHandler(GameObject go) {
        string str = _model.GetWishTreeAttri((int)RoleControl.SelfPlayerData.wish_data.tree_level);
        ShowTips(str);
    }
    /// <summary>
    /// Each event registered here has a matching removal in RemoveListener with the same handler;
    /// the two must be edited together.
    /// </summary>
    private void AddListener() {
        EventManager.Regist(EventEnum.OnWishDataChange, ListenWishDataUpdate);
        EventManager.Regist(EventEnum.OnSelectWish, SelectQuestion);
        EventManager.Regist(EventEnum.OnStopWish, StopWish);
    }
    private void RemoveListener() {
        EventManager.UnRegist(EventEnum.OnWishDataChange, ListenWishDataUpdate);
        EventManager.UnRegist(EventEnum.OnSelectWish, SelectQuestion);
        EventManager.UnRegist(EventEnum.OnStopWish, StopWish);
    }

    #endregion
}
