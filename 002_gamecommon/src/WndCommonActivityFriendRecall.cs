/*
 * Shows one friend-recall activity: whether the player is bound to a friend, their recall code or
 * an input for a friend's code, a countdown, and a scrolling list of shared tasks with solo and
 * joint rewards. SetParam must run first, because it chooses the activity from the common or
 * combined list, and the timer, button and UpdateInfo all read that choice. OnShow requests the
 * activity's details from the server; the detail-update event then redraws the binding panels and
 * rebuilds the task list. The GridScroller recycles row transforms, and OnScrollChange keeps one
 * TaskItem per transform, filled from _taskList by index. Each TaskItem either requests a reward
 * or shows an item tip.
 */
using System;

using System.Collections.Generic;

using UnityEngine;

using UnityEngine.UI;

using BRIBETEC.Base.Utils;

using BRIBETEC.Linq;

using BRIBETEC.UI;



public class WndCommonActivityFriendRecall : WndBase

{

    private CommonActivityModel _commonActivityModel;

    private CommonActivityMsg _commonActivityMsg;



    /// <summary>
    /// Chosen in SetParam; every display path and the timer read it without a null check.
    /// </summary>
    private CommonActivityFriendRecallVo _curCommonActivityVo;



    private Timer _timer;

    private Text _txtTime;

    private Text _txtTip;



    private GameObject _callPanel;

    private GameObject _backPanel;

    private GameObject _donePanel;



    private Text _txtMyCallCode;

    private InputField _inputCallCode;

    private List<IconHelper> _imgHeadList;

    /// <summary>
    /// Index 0 of these head lists is always the local player and index 1 the friend slot.
    /// </summary>
    private List<GameObject> _imgBackList;

    private List<Text> _txtNameList;



    private ButtonHelper _btnHelper;

    private ButtonHelper _btnConfirmOrCopy;



    private List<FriendRecallTaskVo> _taskList;

    private GridScroller _gridScroller;

    /// <summary>
    /// Cache keyed by the row transform, so a recycled row reuses its TaskItem instead of building
    /// a new one.
    /// </summary>
    private Dictionary<Transform, TaskItem> _showItemDic;



    private List<PanelBase> _panelList;



    /// <summary>
    /// Second SetParam argument; true makes the activity lookup use the combined-activity list
    /// instead of the common one.
    /// </summary>
    private bool _isCombineService;



    public override void Init()

    {

        base.Init();

        _panelList = new List<PanelBase>();

        _commonActivityModel = ModelManager.Get<CommonActivityModel>();

        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();



        _timer = new Timer();

        _timer.Set(1, (i) =>

        {

            int now = Util.GetServerTime();

            // Picks one of three texts by server time: a countdown to StartTime before the start,
            // a countdown to EndTime while running, and a fixed text once ended. With StartTime
            // 1000 and now 940, the first branch formats 60 remaining.
            if (now < _curCommonActivityVo.StartTime)

            {

                _txtTime.text = string.Format(LanguageManager.GetWord(1000489), Util.FormatTime(_curCommonActivityVo.StartTime - now, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));

            }

            else if (now < _curCommonActivityVo.EndTime)

            {

                _txtTime.text = string.Format(LanguageManager.GetWord(1000491), Util.FormatTime(_curCommonActivityVo.EndTime - now, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000492)));

            }

            else

            {

                _txtTime.text = LanguageManager.GetWord(1000493);

            }

        }, true);



    }



    protected override void InitUI()

    {

        base.InitUI();



        _txtTime = _go.Search<Text>("tipTime");

        _txtTip = _go.Search<Text>("tip");



        _imgHeadList = new List<IconHelper>(2);

        _imgBackList = new List<GameObject>(2);

        _txtNameList = new List<Text>(2);

        for (int i = 0; i < 2; i++)

        {

            IconHelper headhelper = new IconHelper(_go.Search("head" + i), false);

            _imgHeadList.Add(headhelper);

            _imgBackList.Add(_go.Search("head" + i, "back"));

            _txtNameList.Add(_go.Search<Text>("head" + i, "name"));

        }



        _btnHelper = new ButtonHelper(_go.Search("btnHelp"));

        _btnHelper.SetClickEvent(() =>

        {

            ViewManager.Get<WndPopup>().Show("规则", LanguageManager.GetWord(770002), false, null);

        });

        _callPanel = _go.Search("callPanel");

        _backPanel = _go.Search("backPanel");

        _donePanel = _go.Search("donePanel");

        _txtMyCallCode = _callPanel.Search<Text>("callCode");

        _inputCallCode = _backPanel.Search<InputField>("callCode");

        _btnConfirmOrCopy = new ButtonHelper(_go.Search("btnConfirm"));

        _btnConfirmOrCopy.SetClickEvent(() =>

        {

            // The button has three roles: when a friend is bound it asks for confirmation and then
            // requests unbinding; with RecallType 2 it submits the typed code; otherwise it copies
            // the player's own recall code.
            if (_curCommonActivityVo.FriendId > 0)  //已绑定

            {

                WndAlert wnd = UIManager.Instance.GetWndIntance<WndAlert>();

                string message = string.Format(LanguageManager.GetWord(770001, _curCommonActivityVo.FriendName, ConfigManager.GetConfig<ConfigConstconfig>(720002).ConstValue));

                string leftBtnLabel = LanguageManager.GetWord(1000040);

                string rightBtnLabel = LanguageManager.GetWord(1000041);

                wnd.Show(message, leftBtnLabel, rightBtnLabel, null, (o) => { _commonActivityMsg.ReqFriendRecallBindCancel(_curCommonActivityVo.Id); }, true);

            }

            else  //未绑定

            {

                if (_curCommonActivityVo.RecallType == 2) //绑定好友

                {

                    // An empty input sends nothing; the input is cleared only after a request has
                    // been sent.
                    if (!string.IsNullOrEmpty(_inputCallCode.text))

                    {

                        _commonActivityMsg.ReqFriendRecallBind(_curCommonActivityVo.Id, _inputCallCode.text);

                        _inputCallCode.text = "";

                    }

                }

                else

                {

                    int result = Util.CopyText(_curCommonActivityVo.RecallCode);

                    // The tip is shown only when CopyText returns 1; any other result is silent.
                    if (result == 1)

                        QuickTips.ShowMsg("已复制到粘贴板");

                }

            }

        });



        _showItemDic = new Dictionary<Transform, TaskItem>();

        GameObject goScroller = _go.Search("ScrollView");

        // Raycasts are enabled on the scroll view before the GridScroller is attached and given
        // its row prefab and grid.
        goScroller.RaycastEnabled();

        _gridScroller = goScroller.AddComponent<GridScroller>();

        _gridScroller.MoveType = UIPageViewScrollType.Vertical;

        _gridScroller._itemPrefab = goScroller.SearchIncludeChildren("item");

        _gridScroller._grid = goScroller.Search<RectTransform>("grid");

        _gridScroller.Init(OnScrollChange);

    }



    private void OnScrollChange(Transform trans, int index)

    {

        // The first time a transform appears it is wrapped in a TaskItem; after that the same item
        // gets new data as the index changes.
        if (!_showItemDic.ContainsKey(trans))

        {

            TaskItem task = new TaskItem(trans.gameObject);

            _showItemDic.Add(trans, task);

        }



        TaskItem item = _showItemDic[trans];

        // The index comes from the scroller and is valid only while _taskList matches the count
        // passed to UpdateItemCount.
        item.SetData(_taskList[index]);

    }



    private void UpdateInfo()

    {

        // Exactly one panel is activated per known state: done when FriendId > 0, back (code
        // input) for RecallType 2, call (own code) for RecallType 1. Any other RecallType with no
        // friend leaves the panels as they were.
        if (_curCommonActivityVo.FriendId > 0) //已绑定

        {

            _callPanel.SetActive(false);

            _backPanel.SetActive(false);

            _donePanel.SetActive(true);

            _btnConfirmOrCopy.SetName("解除");

        }

        else  //未绑定

        {

            if (_curCommonActivityVo.RecallType == 2) //绑定好友

            {

                _callPanel.SetActive(false);

                _backPanel.SetActive(true);

                _donePanel.SetActive(false);

                _btnConfirmOrCopy.SetName("确定");

            }

            else if (_curCommonActivityVo.RecallType == 1)  //被绑定

            {

                _callPanel.SetActive(true);

                _backPanel.SetActive(false);

                _donePanel.SetActive(false);

                _txtMyCallCode.text = _curCommonActivityVo.RecallCode;

                _btnConfirmOrCopy.SetName("复制");

            }

        }



        _txtTip.text = _curCommonActivityVo.Info.Tips;



        // The back marker on head 0 shows for RecallType 2 and the one on head 1 for RecallType 1,
        // so at most one is visible.
        _imgBackList[0].SetActive(_curCommonActivityVo.RecallType == 2);

        _imgBackList[1].SetActive(_curCommonActivityVo.RecallType == 1);



        _txtNameList[0].text = RoleControl.SelfData._name;

        _imgHeadList[0].SetIcon("ui/bossicon", ConfigManager.GetConfig<ConfigHeadicon>(RoleControl.SelfPlayerData.head_id).HeadIcon);



        // A bound friend shows their configured head icon and name; otherwise a fixed placeholder
        // icon and text fill slot 1.
        if (_curCommonActivityVo.FriendId > 0)

        {

            _imgHeadList[1].SetIcon("ui/bossicon", ConfigManager.GetConfig<ConfigHeadicon>(_curCommonActivityVo.FriendHeadId).HeadIcon);

            _txtNameList[1].text = _curCommonActivityVo.FriendName;

        }

        else

        {

            _imgHeadList[1].SetIcon("ui/commonactivity", "hyzh_07");

            _txtNameList[1].text = "尚未绑定";

        }

    }



    /// <summary>
    /// UpdateInfo runs first, and the item count is set only after _taskList is replaced, so
    /// OnScrollChange never indexes the old list with the new count.
    /// </summary>
    private void ListenCommonActivityDetailUpdate(object obj)

    {

        UpdateInfo();

        _taskList = _curCommonActivityVo.GetSortingTaskList();

        _gridScroller.UpdateItemCount(_taskList.Count);

    }



    protected override void RegistEvents()

    {

        RegistEvent(EventEnum.OnCommonActivityDetailUpdate, ListenCommonActivityDetailUpdate);

    }



    protected override void SetParam(params object[] paramlist)

    {

        base.SetParam(paramlist);

        // paramlist must contain an int activity id at 0 and a bool at 1; the matching activity is
        // cast with as, so a different activity type gives null.
        int id = (int)paramlist[0];

        _isCombineService = (bool)paramlist[1];

        _curCommonActivityVo = _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == id) as CommonActivityFriendRecallVo;

        // An already visible window re-runs OnShow to request fresh details for the new activity;
        // otherwise making it visible starts the normal show.
        if (IsVisible)

        {

            OnShow();

        }

        else

        {

            IsVisible = true;

        }

    }



    protected override void OnShow()

    {

        base.OnShow();

        _panelList.Foreach(panel => panel.OnViewShow());

        // The reply to this request raises the detail-update event, which fills the panels and the
        // task list.
        _commonActivityMsg.ReqActivityInfo(_curCommonActivityVo.Id);

        _timer.Start(true);

    }



    protected override void OnEndShow()

    {

        base.OnEndShow();

        // Copies WndCommonActivity's sorting order once showing has ended, so this window draws on
        // that window's layer.
        sortingOrder = ViewManager.Get<WndCommonActivity>().sortingOrder;

    }



    protected override void OnHide()

    {

        base.OnHide();

        _panelList.Foreach(panel => panel.OnViewHide());

        _timer.Stop();

    }



    public override void Dispose()

    {

        base.Dispose();

        _panelList.ForeachDispose();

        _panelList.Clear();

        // Only row items and head icons are disposed; the back markers and name texts are scene
        // objects and need no disposal.
        _showItemDic.Values.ForeachDispose();

        _showItemDic.Clear();

        _imgHeadList.ForeachDispose();

        _imgHeadList.Clear();

        _btnHelper.Dispose();

        _btnConfirmOrCopy.Dispose();

        _timer.Dispose();

    }



    /// <summary>
    /// One task row with a solo reward (item0) and a joint reward (item1). Each reward icon either
    /// claims its reward or shows an item tip, and a highlight effect marks any reward that can be
    /// claimed.
    /// </summary>
    private class TaskItem : BaseItemView

    {

        private FriendRecallTaskVo _vo;

        private Text _txtDes;

        private Text _txtProgress;

        private IconHelper _imgAloneReward;

        private IconHelper _imgTogetherReward;

        private UIEffectHelper _effectHelper;



        public TaskItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)

        {

            InitView();

        }



        protected override void InitView()

        {

            base.InitView();

            CommonActivityModel model = ModelManager.Get<CommonActivityModel>();

            _effectHelper = new UIEffectHelper();

            _txtDes = _go.Search<Text>("txtCondition");

            _txtProgress = _go.Search<Text>("txtProgress");

            _imgAloneReward = new IconHelper(_go.Search("item0"), true);

            _imgTogetherReward = new IconHelper(_go.Search("item1"), true);

            _imgAloneReward.SetClickEvent(go =>

            {

                if (_vo == null)

                    return;

                // The parent activity is looked up in the list of all types by the task's
                // ActivityID, so the click works for both common and combined activities.
                CommonActivityFriendRecallVo vo = model.ActivityHelper.GetActivityList(CommonActivityTypeEnum.All).FirstOrDefault(v => v.Id == _vo.Info.ActivityID) as CommonActivityFriendRecallVo;

                // Whether the reward is already taken comes from the parent's AloneRewardTook
                // list; if the task says it is gettable, a claim is sent with reward kind 0, and
                // otherwise the tip for the reward item is shown.
                if (vo != null && _vo.IsAloneRewardGettable(vo.AloneRewardTook.Contains(_vo.Info.ID)))

                {

                    ModelManager.Get<CommonActivityMsg>().ReqActivityRewardTook(_vo.Info.ActivityID, _vo.Info.ID, 0);

                    return;

                }

                ConfigItemBase config = ConfigManager.GetConfig<ConfigItemBase>(_vo.AloneReward[0]);

                ViewManager.Get<WndTemplateItemTip>().Show(config);

            });

            _imgTogetherReward.SetClickEvent(go =>

            {

                if (_vo == null)

                    return;

                CommonActivityFriendRecallVo vo = model.ActivityHelper.GetActivityList(CommonActivityTypeEnum.All).FirstOrDefault(v => v.Id == _vo.Info.ActivityID) as CommonActivityFriendRecallVo;

                // Same as the solo reward, but it checks TogetherRewardTook and sends reward kind
                // 1.
                if (vo != null && _vo.IsTogetherRewardGettable(vo.TogetherRewardTook.Contains(_vo.Info.ID)))

                {

                    ModelManager.Get<CommonActivityMsg>().ReqActivityRewardTook(_vo.Info.ActivityID, _vo.Info.ID, 1);

                    return;

                }

                ConfigItemBase config = ConfigManager.GetConfig<ConfigItemBase>(_vo.TogetherReward[0]);

                ViewManager.Get<WndTemplateItemTip>().Show(config);

            });

        }



        public void SetData(FriendRecallTaskVo vo)

        {

            _vo = vo;

            // Gives the row a name derived from its hash code, which the effect paths below use to
            // address this row's two reward icons.
            _go.name = "item" + _go.GetHashCode();



            CommonActivityFriendRecallVo commonVo = ModelManager.Get<CommonActivityModel>().ActivityHelper.GetActivityList(CommonActivityTypeEnum.All).FirstOrDefault(v => v.Id == _vo.Info.ActivityID) as CommonActivityFriendRecallVo;



            _txtDes.text = vo.Info.Desc;

            // Shows progress over target for the player and for the friend, each colored by
            // whether it has reached the target. With MyProgress 3 and Times 5, the first line
            // shows 3/5 in the not-reached color.
            _txtProgress.text = string.Format("我的进度：<color=#{4}>{0}/{1}</color>\n仙友进度：<color=#{5}>{2}/{3}</color>", vo.MyProgress, vo.Info.Times, vo.FriendProgress, vo.Info.Times,

                vo.MyProgress >= vo.Info.Times ? "2da336" : "f25c67", vo.FriendProgress >= vo.Info.Times ? "2da336" : "f25c67");



            // Reward arrays hold the item id at 0, the count at 1, and a bind flag at 2, where 1
            // shows the bind mark.
            ConfigItemBase config = ConfigManager.GetConfig<ConfigItemBase>(vo.AloneReward[0]);

            _imgAloneReward.SetIcon(config.Folder, config.Icon);

            _imgAloneReward.SetNum(vo.AloneReward[1], 24);

            _imgAloneReward.SetQuality(config.Quality);

            _imgAloneReward.SetIconBindVisible(vo.AloneReward[2] == 1);

            // A missing parent activity counts as not taken, so no mask or lock is shown.
            bool isAloneTook = (commonVo != null && commonVo.AloneRewardTook.Contains(_vo.Info.ID));

            _imgAloneReward.SetIconMask("ui/legendroad", "biaoqianyemengban");

            _imgAloneReward.SetIconMaskVisible(isAloneTook);

            _imgAloneReward.SetIconLock("ui/reward", "yiqiandao");

            _imgAloneReward.SetIconLockVisible(isAloneTook);



            config = ConfigManager.GetConfig<ConfigItemBase>(vo.TogetherReward[0]);

            _imgTogetherReward.SetIcon(config.Folder, config.Icon);

            _imgTogetherReward.SetNum(vo.TogetherReward[1], 24);

            _imgTogetherReward.SetQuality(config.Quality);

            _imgTogetherReward.SetIconBindVisible(vo.TogetherReward[2] == 1);

            bool isTogetherTook = (commonVo != null && commonVo.TogetherRewardTook.Contains(_vo.Info.ID));

            _imgTogetherReward.SetIconMask("ui/legendroad", "biaoqianyemengban");

            _imgTogetherReward.SetIconMaskVisible(isTogetherTook);

            _imgTogetherReward.SetIconLock("ui/reward", "yiqiandao");

            _imgTogetherReward.SetIconLockVisible(isTogetherTook);



            // An effect is added when the reward can be claimed and removed otherwise, so a
            // recycled row does not keep the previous task's highlight.
            if (vo.IsAloneRewardGettable(isAloneTook))

            {

                _effectHelper.AddEffect<WndCommonActivityFriendRecall>("ui_dituzhiyin", "ScrollView/grid/" + _go.name + "/item0");

            }

            else

            {

                _effectHelper.RemoveEffect("ScrollView/grid/" + _go.name + "/item0");

            }



            if (vo.IsTogetherRewardGettable(isTogetherTook))

            {

                _effectHelper.AddEffect<WndCommonActivityFriendRecall>("ui_dituzhiyin", "ScrollView/grid/" + _go.name + "/item1");

            }

            else

            {

                _effectHelper.RemoveEffect("ScrollView/grid/" + _go.name + "/item1");

            }

        }



        public override void Dispose()

        {

            _imgAloneReward.Dispose();

            _imgTogetherReward.Dispose();

            _effectHelper.Dispose();

        }

    }

}
