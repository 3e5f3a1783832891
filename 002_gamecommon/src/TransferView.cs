/*
 * Drives the career-transfer page of the role window. InitView builds tab buttons, attribute rows,
 * skill icons and the eye and soul slots from the prefab. SwitchView then picks one of three
 * layouts from the selected tab and fills it from TransferModel and the task model. OnShow
 * registers four event handlers and calls UpdateView, which runs ShowModel, UpdateToggle and
 * SwitchView in that order; UpdateToggle resets _tabIndex to the player's current level before
 * SwitchView reads it, so every refresh jumps back to that level's tab. _taskInfo is filled by the
 * task refreshers and read by the transfer button, and OnHide unregisters the handlers and tears
 * down the preview and effect timer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;
using DG.Tweening;

/// <summary>
/// 转职界面
/// </summary>
public class TransferView : EquipSubView
{
    /// <summary>
    /// Used both as the number of tab buttons (btn0 plus five clones) and as the number of
    /// attribute rows, so changing it changes both.
    /// </summary>
    private const int MAX_ATTRS_ITEM = 6;

    //Model
    private TransferModel model;

    /// <summary>
    /// Zero-based tab index: tab i shows transfer level i + 1. It is set by UpdateToggle on every
    /// refresh and by HandleTabChange on clicks.
    /// </summary>
    private int _tabIndex;

    //UI
    private GameObject _goRight, _goLeft;

    private Image _imgNewHead;
    /// <summary>
    /// _textCareer shows the career before the selected level, and _textNewCareer the career that
    /// level grants.
    /// </summary>
    private Text _textCareer, _textNewCareer;
    //
    private Text _textStage;
    private Text _textStageName, _textTaskName, _textTaskContent;//右边
    private Button _btnStage;
    private Button _btnTransfer, _btnBuy;
    private GameObject _goBtns;
    private Text _textBtnTransfer;
    /// <summary>
    /// Red tip on the transfer button, shown while the model reports the transfer task finished.
    /// </summary>
    private GameObject _goStageTip;
    private GameObject _roleDisplay;

    private GameObject _goTransfered;
    private GameObject _goTask;

    private GameObject _goSkills;

    /// <summary>
    /// _tabBtns and _tabRedPoints are parallel lists indexed by tab, so index i in both belongs to
    /// level i + 1.
    /// </summary>
    private List<ButtonHelper> _tabBtns = new List<ButtonHelper>();
    private List<GameObject> _tabRedPoints = new List<GameObject>();
    private List<Image> _listSkills = new List<Image>();
    //
    private List<GameObject> _listAtts = new List<GameObject>();
    /// <summary>
    /// Parallel to _listAtts: index i holds the name, value and "+add" texts of row attriText(i +
    /// 1).
    /// </summary>
    private List<Text> _listAttNames = new List<Text>();
    private List<Text> _listAttValue = new List<Text>();
    private List<Text> _listAttAdd = new List<Text>();

    //
    private GameObject _goTaskLeft;
    /// <summary>
    /// Left-side copies of the task widgets, used instead of the right-side ones on the level-four
    /// and level-five layouts.
    /// </summary>
    private GameObject _goTaskL;
    private Image _imgNewHeadL;
    private Text _textCareerL, _textNewCareerL;
    private GameObject _goOpenSys;
    private Text _textOpenSys;
    private Text _textStageL;
    private Text _textStageNameL, _textTaskNameL, _textTaskContentL;

    private GameObject _goTransferedL;

    //++++++++++++Task+++++++++++++++++
    private TaskItemInfo _taskInfo;

    //
    private GameObject _goFourView;//四转界面
    /// <summary>
    /// Twelve eye slots; slot i shows the i-th entry returned for level four, round one.
    /// </summary>
    private List<GameObject> _listEyesNext = new List<GameObject>();
    private List<GameObject> _listEyesLight = new List<GameObject>();
    private List<GameObject> _listEyesPoint = new List<GameObject>();
    private List<Text> _listEyesName = new List<Text>();

    //
    private GameObject _goFiveView;//五转界面
    private Button _btnSoul0;
    private Button _btnSoul1;
    private Button _btnSoul2;

    /// <summary>
    /// Six soul slots; slot i shows the i-th entry of the level-five round in _curSoulRound.
    /// </summary>
    private List<Image> _listSoulItem = new List<Image>();
    private List<GameObject> _listSoulLight = new List<GameObject>();
    private List<GameObject> _listSoulPoint = new List<GameObject>();
    /// <summary>
    /// Soul round shown on the level-five layout (1 to 3). It picks which config rows
    /// UpdateSoulView loads and is passed to the tip window on a soul click.
    /// </summary>
    private int _curSoulRound = 1;

    //
    private GameObject _goEffectRoot;
    /// <summary>
    /// Instance of the success effect, cached after the first load so later successes only re-show
    /// _goEffectRoot.
    /// </summary>
    private GameObject _goEffect;

    /// <summary>
    /// Id of the pending hide-effect timer, or -1 when none has been registered.
    /// </summary>
    private int _timerEffect = -1;
    /// <summary>
    /// Created on the first ShowModel call and reused afterwards.
    /// </summary>
    private UIColoringModel dyeRoleDisplay = null;

    //构造
    public TransferView(GameObject go)
        :base(go)
    {
        model = ModelManager.Get<TransferModel>();
    }

    protected override void InitView()
    {
        base.InitView();
        _goRight = GetGameObject("right");
        _goLeft = GetGameObject("left");
        _roleDisplay = GetGameObject("left/roleDisplay");
        _imgNewHead = GetComponent<Image>("right/GoNewHead/imgHead");
        _textCareer = GetComponent<Text>("right/textCareer");
        _textNewCareer = GetComponent<Text>("right/textCareerNew");

        _goTransfered = GetGameObject("right/imgTransfered");
        _goTask = GetGameObject("right/GoTask");
        _textStage = GetComponent<Text>("right/GoTask/textStageNum");
        _textStageName = GetComponent<Text>("right/GoTask/textStageName");

        _textTaskName = GetComponent<Text>("right/GoTask/textTaskName");
        _textTaskContent = GetComponent<Text>("right/GoTask/textTaskContent");
        _btnStage = GetComponent<Button>("right/GoTask/btnStage");
        // Opens the stage-requirements window.
        _btnStage.onClick.AddListener(OnClickStage);

        _goBtns = GetGameObject("GoBtns");
        _btnTransfer = GetComponent<Button>("GoBtns/btnTransfer");
        _btnTransfer.onClick.AddListener(OnClickTransfer);

        _btnBuy = GetComponent<Button>("GoBtns/btnBuy");
        _btnBuy.onClick.AddListener(OnClickBuy);
        
        _textBtnTransfer = GetComponent<Text>("GoBtns/btnTransfer/Text");
        _goStageTip = GetGameObject("GoBtns/btnTransfer/imgStageTip");

        // Only btn0 exists in the prefab; the other tabs are cloned from it below.
        GameObject togglesObj = UGUITools.Find(_gameObject, "toggles");
        GameObject btn0 = UGUITools.Find(_gameObject, "toggles/btn0");
        ButtonHelper btnControl0 = new ButtonHelper(btn0);
        btnControl0.SetClickEvent(() =>
        {
            if (_tabIndex != 0)
                HandleTabChange(0);

        });

        // Each tab's red point is its "tip" child, added in the same order as the button so both
        // lists share indices.
        _tabRedPoints.Add(btn0.transform.FindChild("tip").gameObject);
        _tabBtns.Add(btnControl0);
        for (int i = 1; i < MAX_ATTRS_ITEM; ++i)
        {
            // Copies the loop variable so each click lambda captures its own index instead of the
            // shared loop counter.
            int curIndex = i;
            GameObject toggle = GameObject.Instantiate(btn0);
            toggle.name = "btn" + i;
            toggle.transform.SetParent(togglesObj.transform);
            // SetParent keeps the world position by default, so local position and scale are reset
            // to match the original button.
            toggle.transform.localPosition = Vector3.zero;
            toggle.transform.localScale = Vector3.one;

            ButtonHelper btnControl = new ButtonHelper(toggle);
            // Label is a Chinese numeral plus a localized word; for i = 1 the numeral is for 2.
            // btn0 keeps its prefab label.
            btnControl.SetName(TransferModel.GetChineseNum(1 + curIndex) + LanguageManager.GetWord(1002238));
            btnControl.SetClickEvent(() =>
            {
                if (_tabIndex != curIndex)
                    HandleTabChange(curIndex);
            });
            _tabRedPoints.Add(toggle.transform.FindChild("tip").gameObject);
            _tabBtns.Add(btnControl);
        }

        _goSkills = GetGameObject("GoSkills");
        // Four fixed skill slots; index is copied so each click passes its own slot number.
        for (int i = 0; i < 4; i++)
        {
            int index = i;
            Image imgSkill = GetComponent<Image>(string.Format("GoSkills/skillItem{0}/skillIcon", i));
            _listSkills.Add(imgSkill);

            ButtonHelper btnSkill = new ButtonHelper(imgSkill.gameObject);
            btnSkill.SetClickEvent(() =>
            {
                OnClickSkill(index);
            });
        }
        // Rows are named from 1 but stored from index 0, and start hidden until UpdateAttView
        // fills them.
        for (int i = 1; i <= MAX_ATTRS_ITEM; i++)
        {
            GameObject goAtt = GetGameObject("right/attriGroup/attriText" + i);
            goAtt.SetActive(false);
            _listAtts.Add(goAtt);

            _listAttNames.Add(goAtt.transform.FindChild("desText").GetComponent<Text>());
            _listAttValue.Add(goAtt.transform.FindChild("countText").GetComponent<Text>());
            _listAttAdd.Add(goAtt.transform.FindChild("addText").GetComponent<Text>());
        }

        _goEffectRoot = GetGameObject("GoEffect");

        _goTaskLeft = GetGameObject("GoLeftTaskView");

        _goTaskL = GetGameObject("GoLeftTaskView/GoTaskL");
        _imgNewHeadL = GetComponent<Image>("GoLeftTaskView/GoNewHeadL/imgHead");
        _textCareerL = GetComponent<Text>("GoLeftTaskView/GoNewCareer/textCareer");
        _textNewCareerL = GetComponent<Text>("GoLeftTaskView/GoNewCareer/textCareerNew");
        _goOpenSys = GetGameObject("GoLeftTaskView/GoOpenSys");
        _textOpenSys = GetComponent<Text>("GoLeftTaskView/GoOpenSys/textSysName");
        _textStageL = GetComponent<Text>("GoLeftTaskView/GoTaskL/textStageNum");
        _textStageNameL = GetComponent<Text>("GoLeftTaskView/GoTaskL/textStageName");
        _textTaskNameL = GetComponent<Text>("GoLeftTaskView/GoTaskL/textTaskName");
        _textTaskContentL = GetComponent<Text>("GoLeftTaskView/GoTaskL/textTaskContent");

        _goTransferedL = GetGameObject("GoLeftTaskView/imgTransferedL");

        _goFourView = GetGameObject("GoFourView");
        // Twelve fixed eye slots, each wired to OnClickEye with its own index.
        for (int i = 0; i < 12; i++)
        {
            int index = i;
            GameObject eyeItem = GetGameObject(string.Format("GoFourView/GoEyes/eyeItem{0}", index));
            GameObject eyeLight = GetGameObject(string.Format("GoFourView/GoEyes/eyeItem{0}/eyeLight", index));
            GameObject eyeSelect = GetGameObject(string.Format("GoFourView/GoEyes/eyeItem{0}/eyeSelect", index));
            GameObject goPoint = GetGameObject(string.Format("GoFourView/GoEyes/eyeItem{0}/imgPoint", index));
            Text txtName = GetComponent<Text>(string.Format("GoFourView/GoEyes/eyeItem{0}/textEyeName", index));

            _listEyesNext.Add(eyeSelect);
            _listEyesLight.Add(eyeLight);
            _listEyesName.Add(txtName);
            _listEyesPoint.Add(goPoint);


            ButtonHelper btnEyes = new ButtonHelper(eyeItem);
            btnEyes.SetClickEvent(() =>
            {
                OnClickEye(index);
            });
        }

        _goFiveView = GetGameObject("GoFiveView");
        _btnSoul0 = GetComponent<Button>("GoFiveView/GoSoulLevels/soulLevel0");
        _btnSoul0.onClick.AddListener(OnClickBtnSoul0);
        _btnSoul1 = GetComponent<Button>("GoFiveView/GoSoulLevels/soulLevel1");
        _btnSoul1.onClick.AddListener(OnClickBtnSoul1);
        _btnSoul2 = GetComponent<Button>("GoFiveView/GoSoulLevels/soulLevel2");
        _btnSoul2.onClick.AddListener(OnClickBtnSoul2);
        // Six fixed soul slots, each wired to OnClickSoul with its own index.
        for (int i = 0; i < 6; i++)
        {
            int index = i;
            Image imgSouls = GetComponent<Image>(string.Format("GoFiveView/GoSouls/soulItem{0}/soulImg", index));
            GameObject goSoulLight = GetGameObject(string.Format("GoFiveView/GoSouls/soulItem{0}/soulLight", index));
            GameObject goPoint = GetGameObject(string.Format("GoFiveView/GoSouls/soulItem{0}/imgPoint", index));

            _listSoulItem.Add(imgSouls);
            _listSoulLight.Add(goSoulLight);
            _listSoulPoint.Add(goPoint);
            ButtonHelper btnSoul = new ButtonHelper(imgSouls.gameObject);
            btnSoul.SetClickEvent(() =>
            {
                OnClickSoul(index);
            });
        }
    }
    //监听背包更新
    private void ListenBagUpdate(object obj)
    {
        // A bag change triggers a full refresh, which also resets the tab to the player's current
        // level.
        UpdateView();
    }

    private void ListenTaskInfoUpdate(object obj)
    {
        // Both the right and left task widgets are refreshed, whichever layout is visible, so
        // _taskInfo ends as set by the left refresh.
        UpdateTaskView();
        UpdateLeftTaskView();
    }
    //
    private void AddListener()
    {
        EventManager.Regist(EventEnum.OnCareerTransferChange, OnCareerTransferChange);
        EventManager.Regist(EventEnum.OnCareerTransferSuc, OnCareerTransferSuc);
        EventManager.Regist(EventEnum.bagUpdate, ListenBagUpdate);
        EventManager.Regist(EventEnum.OnTaskItemInfoUpdate, ListenTaskInfoUpdate);
    }
    //
    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.OnCareerTransferChange, OnCareerTransferChange);
        EventManager.UnRegist(EventEnum.OnCareerTransferSuc, OnCareerTransferSuc);
        EventManager.UnRegist(EventEnum.bagUpdate, ListenBagUpdate);
        EventManager.UnRegist(EventEnum.OnTaskItemInfoUpdate, ListenTaskInfoUpdate);
    }

    private void OnEffectLoaded(GameObject go)
    {
        // Load callback from WndRole.AddEffect: keeps the instance for reuse and starts the hide
        // timer.
        _goEffect = go;
        _goEffect.SetActive(true);
        AddEffectTimer();
    }
    private void OnCareerTransferSuc(object obj)
    {
        // Ignores success events while this page is not shown.
        if (!isActive)
        {
            return;
        }
        _goEffectRoot.SetActive(true);
        // The first success loads the effect through WndRole under "goTransfer/GoEffect"; later
        // ones reuse _goEffect and only restart the timer.
        if(_goEffect == null)
        {
            WndRole wndRole = ViewManager.Get<WndRole>();
            wndRole.AddEffect("sfx/prefabs/ui_zhuanzhichenggong_01", "goTransfer/GoEffect", Vector2.zero, OnEffectLoaded);
        }
        else
        {
            AddEffectTimer();
        }
    }
    private void AddEffectTimer()
    {
        // Cancels any pending timer first, so a new success restarts the countdown instead of
        // being hidden early by an older timer.
        if(_timerEffect != -1)
        {
            TimerManager.UnRegist(_timerEffect);
        }
        _timerEffect = TimerManager.Regist(3, id=> {
            // Null check because the timer may fire after the view's objects are gone.
            if(_goEffectRoot != null)
            {
                _goEffectRoot.SetActive(false);
            }        
        });
    }
    //
    protected override void OnShow()
    {
        base.OnShow();
        // Listeners are registered before the first refresh so no event that lands during it is
        // missed.
        AddListener();
        UpdateView();

        ///展示转职按钮的提示
        ShowTransferBtnTip();
    }
    public void OnCareerTransferChange(object obj)
    {
        // Skips the refresh once the view's GameObject is gone.
        if (gameObject == null)
            return;
        UpdateView();
    }
    //刷新模型
    public void UpdateView()
    {
        ShowModel();
        UpdateToggle();
        SwitchView();
    }

    private void SwitchView()
    {
        // Level-five tab: the standard right/left panels and skills are hidden, and the left task
        // view plus the soul layout are shown.
        if (_tabIndex == TransferModel.TRANSFER_FIVE_LEVEL - 1)
        {
            _goRight.SetActive(false);
            _goLeft.SetActive(false);
            _goSkills.SetActive(false);
            _goTaskLeft.SetActive(true);
            _goFourView.SetActive(false);
            _goFiveView.SetActive(true);
            // Opens on the round matching the player's progress. For example, level 5 at stage 2
            // gives round 2, while stage 4 or any other level gives round 1.
            if (model.TransferLevel == TransferModel.TRANSFER_FIVE_LEVEL && model.TransferStage < 4)
            {
                _curSoulRound = model.TransferStage;
            }
            else
            {
                _curSoulRound = 1;
            }
            // RefreshLeftView must run before UpdateSoulView; it resets _taskInfo and fills the
            // left task texts.
            RefreshLeftView();
            UpdateSoulView();
        }
        else if (_tabIndex == TransferModel.TRANSFER_FOUR_LEVEL - 1)
        {
            _goRight.SetActive(false);
            _goLeft.SetActive(false);
            _goSkills.SetActive(false);
            _goTaskLeft.SetActive(true);
            _goFourView.SetActive(true);
            _goFiveView.SetActive(false);
            RefreshLeftView();
            UpdateLuckView();
        }
        else
        {
            // Other tabs use the standard layout; _goSkills is not set here because
            // UpdateSkillView, called from RefreshView, decides it.
            _goRight.SetActive(true);
            _goLeft.SetActive(true);
            _goTaskLeft.SetActive(false);
            _goFourView.SetActive(false);
            _goFiveView.SetActive(false);
            RefreshView();
        }
    }
    //隐藏
    protected override void OnHide()
    {
        base.OnHide();
        _goEffectRoot.SetActive(false);
        // Dropping _taskInfo means the transfer button does nothing until the next refresh sets it
        // again.
        _taskInfo = null;
        RemoveListener();
        // Disposes the role preview only when a model is loaded; ShowModel rebuilds it on the next
        // show.
        if (null != dyeRoleDisplay.uiModel)
        {
            dyeRoleDisplay.Dispose();
        }

        // Cancels the pending effect timer so it does not fire while hidden.
        if (_timerEffect != -1)
        {
            TimerManager.UnRegist(_timerEffect);
        }
    }

    public override void OnDispose()
    {
        base.OnDispose();
        // Clears every widget list built in InitView and cancels the effect timer.
        _tabBtns.Clear();
        _tabRedPoints.Clear();
        _listSkills.Clear();
        _listAtts.Clear();
        _listAttNames.Clear();
        _listAttValue.Clear();
        _listAttAdd.Clear();
        _listEyesLight.Clear();
        _listEyesNext.Clear();
        _listEyesPoint.Clear();
        _listEyesName.Clear();

        _listSoulItem.Clear();
        _listSoulLight.Clear();
        _listSoulPoint.Clear();

        if (_timerEffect != -1)
        {
            TimerManager.UnRegist(_timerEffect);
        }
    }

    /// <summary>
    /// 设置转职按钮提示显隐
    /// </summary>
    public void ShowTransferBtnTip()
    {
        if (_goStageTip != null)
        {
            // The tip is shown exactly when the model reports the current transfer task finished.
            _goStageTip.SetActive(model.IsCareerTransferTaskFinish());
        }
        UpdateTabBtnsTip();
    }
    /// <summary>
    /// 更新按钮提示
    /// </summary>
    private void UpdateTabBtnsTip()
    {
        // All red points are cleared first; at most the current level's tab is lit again, and only
        // for levels four and five. For example, TransferLevel 4 uses _tabRedPoints[3].
        for(int i = 0; i < _tabRedPoints.Count; ++i)
        {
            _tabRedPoints[i].SetActive(false);
        }
        int tabIndex = model.TransferLevel;
        if(tabIndex == TransferModel.TRANSFER_FOUR_LEVEL)
        {
            _tabRedPoints[tabIndex-1].SetActive(model.IsHaveLuckCanLight());
        }
        else if (tabIndex == TransferModel.TRANSFER_FIVE_LEVEL)
        {
            _tabRedPoints[tabIndex-1].SetActive(model.IsHaveSoulCanLight());
        }
    }
    //初始化模型
    private void ShowModel()
    {
        // Returns early when a model is already shown, so repeated refreshes do not rebuild the
        // preview.
        if (dyeRoleDisplay != null && null != dyeRoleDisplay.uiModel)
        {
            return;
        }
        if(dyeRoleDisplay == null)
        {
            dyeRoleDisplay = new UIColoringModel(_roleDisplay);
        }
        // Uses the local player's fashion data, so the preview wears the player's current outfit.
        PlayerFashionData data = PlayerFashionData.GetSelfPlayerFashionDataInstance();
        dyeRoleDisplay.ShowCompleteBody(data, 600, 450, new Vector3(), true, 1f, true, 180f, 0f);
    }
    //点击[完成要求]
    private void OnClickStage()
    {
        ViewManager.Get<WndTransferStage>().IsVisible = true;
    }
    //点击 一键转职
    private void OnClickTransfer()
    {
        // _taskInfo is null when there is no current task or after OnHide, and then the click does
        // nothing.
        if(_taskInfo == null)
        {
            return;
        }

        // A completable task records its id as LastFinishTaskId and requests completion.
        // NPC-dialog tasks do nothing, matching the greyed button in the left view. Any other task
        // sends the navigate-to-task event and hides the role window.
        if(_taskInfo.TaskState == TaskItemInfo.CAN_COMPLETE)
        {
            model.LastFinishTaskId = _taskInfo.taskId;
            ModelManager.Get<TaskModel>().RequestFinishTask(_taskInfo.taskId);
        }
        else if (_taskInfo.deployItemInfo.type == ShortcutAccess.AccessTypeNPCDialog
            || _taskInfo.deployItemInfo.type == ShortcutAccess.AccessTypeNPCDialog2)
        {
            return;
        }
        else
        {
            _taskInfo.evt.Send(InsideEventType.TransformToTask, _taskInfo.taskId);
            UIManager.Instance.HideWnd<WndRole>();//暂时关闭角色界面，避免导寻到npc后界面顶层显示
        }
        
    }
    private void OnClickBuy()
    {
        // Reads the stage-1 config of the player's current level, not the selected tab. A
        // OneKeyCost of 0 means nothing can be bought; otherwise a confirm dialog shows the cost
        // and sends the spend request.
        ConfigCareertransfer config = model.GetTransferData(model.TransferLevel, 1);
        if (config.OneKeyCost == 0)
        {
            return;
        }
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(1801), config.OneKeyCost),
            () => { model.MsgRequestSpendTransfer(); });
    }
    //点击技能
    private void OnClickSkill(int index)
    {
        // Uses the last-stage config of the selected tab's level, the same one UpdateSkillView
        // draws icons from, so slot index matches SkillList index.
        int curToggleIndex = _tabIndex+1;
        int maxStage = model.GetMaxStage(curToggleIndex);
        ConfigCareertransfer config = model.GetTransferData(curToggleIndex, maxStage);
        if(config.SkillList == null || config.SkillList.Count == 0)
        {
            return;
        }
        if(index < config.SkillList.Count)
        {
            int skillId = config.SkillList[index];
            SkillLevelInfo item = new SkillLevelInfo(skillId);
            // Each effect formula is evaluated at the skill's level and its result stored at the
            // same index. The description is then formatted with these values as its {0}, {1}…
            // arguments, and slots whose formula fails stay null.
            object[] skillLevel = new object[10];
            // 增加技能等级变化
            for (int i = 0; i < item.SkillDesc.Effect.Count; i++)
            {
                object value;
                if (RPNUtil.GetFormulaResult(item.SkillDesc.Effect[i], out value, item.level))
                {
                    skillLevel[i] = value;
                }
            }
            string desc = item.SkillDesc.Des;
            string skillName = string.Format(desc, skillLevel);
            UIManager.Instance.GetWndIntance<WndSkillItemTip>().Show(skillName, skillId);
        }
    }
    //
    private void HandleTabChange(int index)
    {
        // Negative indices are ignored; clicking the already selected tab is filtered out by the
        // caller.
        if(index < 0)
        {
            return;
        }
        _tabIndex = index;
        _tabBtns.Selected(_tabIndex);
        SwitchView();
    }

    //
    private void UpdateToggle()
    {
        for(int i = 0; i < _tabBtns.Count; i++)
        {
            // Only tabs up to the player's current level are visible. For example, TransferLevel 3
            // shows btn0 to btn2.
            _tabBtns[i].BasePanel.SetActive(i < model.TransferLevel);
        }
        _tabIndex = model.TransferLevel - 1;
        _tabBtns.Selected(_tabIndex);
    }
    //刷新界面
    public void RefreshView()
    {
        int level = _tabIndex + 1;
        // Cleared so a stale task from another tab is not used; UpdateTaskView assigns it again
        // when a current task exists.
        _taskInfo = null;
        ConfigCareertransfer config = model.GetTransferData(level, 1);
        if (config == null)
            return;
        if (config.HeadIconId > 0)
        {
            HeaderUtil.SetHeadIcon(_imgNewHead, config.HeadIconId);
        }
        _textNewCareer.text = config.CareerName;
        // The "from" career is the stage-1 career name of the previous level; level 1 falls back
        // to the player's base career.
        if (level > 1)
        {
            _textCareer.text = model.GetTransferData(level - 1, 1).CareerName;
        }
        else
        {
            //获取玩家，而非角色界面上预览的玩家
            _textCareer.text = CareerUtil.GetCareerName(ModelManager.Get<RoleModel>().SelfScenePlayer.player.career);
        }

        // A level counts as done when it is below the current level, or when the current level's
        // state is TRANSFER_COMPLETE. Done levels show the transferred stamp and hide the task and
        // buttons.
        if (level < model.TransferLevel || model.TransferState == TransferModel.TRANSFER_COMPLETE)
        {
            _goTask.SetActive(false);
            _goBtns.SetActive(false);
            _goTransfered.SetActive(true);
        }
        else
        {
            // Otherwise the stage name and buy button come from the player's current level and
            // stage, not from the stage-1 config read above.
            config = model.GetTransferData(model.TransferLevel, model.TransferStage);

            _goTask.SetActive(true);
            _goBtns.SetActive(true);
            _goTransfered.SetActive(false);
            _btnBuy.SetActive(config.OneKeyCost > 0);
            _textStage.text = string.Format(LanguageManager.GetWord(1002239), TransferModel.GetChineseNum(model.TransferStage));
            _textStageName.text = config.StageName;
        }

        // Called in both branches, so the task texts and _taskInfo refresh even on a completed
        // tab.
        UpdateTaskView();
        UpdateAttView();
        UpdateSkillView();
    }
    //更新属性
    private void UpdateAttView()
    {
        // Hides every row first, so rows left over from a tab with more attributes do not stay
        // visible.
        for (int i = 0; i < MAX_ATTRS_ITEM; i++)
        {
            _listAtts[i].SetActive(false);
        }

        int level = _tabIndex + 1;

        Dictionary<int, int> allAttrs = new Dictionary<int, int>();//这阶段属性
        Dictionary<int, int> nextAttrs = new Dictionary<int, int>();//已获得的阶段属性
        // For a done level, totals over all stages are shown without an add column. In progress
        // past stage 1, totals are shown plus the current stage's values as "+N". At stage 1, only
        // that stage's values are shown.
        if (level < model.TransferLevel || model.TransferState == TransferModel.TRANSFER_COMPLETE)
        {
            allAttrs = model.GetAllAttValues(level, TransferModel.MAX_STAGE);
        }
        else
        {
            if (model.TransferStage > 1)
            {
                //从第二阶段开始，需要属性叠加
                allAttrs = model.GetAllAttValues(level, model.TransferStage);
                nextAttrs = model.GetCurStageAttValues(level, model.TransferStage);
            }
            else
            {
                allAttrs = model.GetCurStageAttValues(level, model.TransferStage);
            }
        }

        int showIndex = 0;
        foreach (var kv in allAttrs)
        {
            // Attributes beyond the sixth are not shown; showIndex still counts them.
            if (showIndex < MAX_ATTRS_ITEM)
            {
                _listAtts[showIndex].SetActive(true);
                _listAttNames[showIndex].text = AttriUtil.GetAttriNameById(kv.Key);
                _listAttValue[showIndex].text = AttriUtil.GetAttriValue(kv.Key, kv.Value);

                // For example, a key present in both maps with value 30 in nextAttrs shows "+30";
                // keys missing from it get an empty add text.
                if (nextAttrs.ContainsKey(kv.Key))
                {
                    _listAttAdd[showIndex].text = "+" + nextAttrs[kv.Key];
                }
                else
                {
                    _listAttAdd[showIndex].text = "";
                }
            }

            showIndex++;
        }

    }
    //刷新技能
    private void UpdateSkillView()
    {
        int level = _tabIndex + 1;
        // Skills come from the last-stage config of the level, and only the first four fit the
        // fixed slots.
        int maxStage = model.GetMaxStage(level);
        ConfigCareertransfer config = model.GetTransferData(level, maxStage);
        if (config.SkillList == null || config.SkillList.Count == 0)
        {
            _goSkills.SetActive(false);
            return;
        }
        _goSkills.SetActive(true);
        for (int i = 0; i < 4; i++)
        {
            if (i < config.SkillList.Count)
            {
                _listSkills[i].transform.parent.SetActive(true);

                ConfigSkillconfig skillConfig = ConfigManager.GetConfig<ConfigSkillconfig>(config.SkillList[i]);
                // A missing skill config logs an error and stops the loop, so later slots keep
                // their previous state.
                if(skillConfig == null)
                {
                    Log.LogError("找不到技能id ： " + config.SkillList[i]);
                    break;
                }
                int index = i;
                // Loads the icon asynchronously; index is copied so the callback writes to its own
                // slot, and the slot is checked before the sprite is set.
                ResourceManager.LoadAsset("ui/skillicon", (UnityEngine.Object obj, string p) =>
                {
                    if (_listSkills[index] == null)
                        return;
                    UGUITools.SetSprite(_listSkills[index], obj as Sprite);

                }, skillConfig.IconName);
            }
            else
            {
                _listSkills[i].transform.parent.SetActive(false);
            }
        }
    }
    //任务相关
    private void UpdateTaskView()
    {
        // A task id of 0 means no current transfer task: a placeholder title is shown and
        // _taskInfo stays null.
        int taskId = model.GetCurTaskId();
        int maxStage = model.GetMaxStage(model.TransferLevel);
        // The stage-requirements button is shown only when the current level has more than one
        // stage.
        _btnStage.SetActive(maxStage > 1);
        if (taskId == 0)
        {
            _textTaskName.text = LanguageManager.GetWord(1002240);
            _textTaskContent.text = "";
        }
        else
        {
            ConfigTaskconfig taskCfg = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
            _taskInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[taskId];
            _textTaskName.text = TaskUtil.TaskTitle(taskId);
            if (taskCfg != null)
            {
                _textTaskContent.text = taskCfg.Content;
            }
            else
            {
                _textTaskContent.text = "";
            }
            // The right-side view never greys the button; only UpdateLeftTaskView does.
            _btnTransfer.SetGray(false);

            UpdateTransferBtnText(taskId, maxStage);
        }
    }
    //刷新 任务按钮对应的名称
    private void UpdateTransferBtnText(int taskId, int maxStage)
    {
        // Completable on the last task of the final stage uses one label, completable otherwise a
        // second, and not completable a third. For example, with maxStage 3, TransferStage 3 and
        // taskId equal to stageLastTask, word 1002241 is shown.
        int stageLastTask = model.GetStageLastTask();
        if (_taskInfo.TaskState == TaskItemInfo.CAN_COMPLETE)
        {
            if (maxStage == model.TransferStage && taskId == stageLastTask)
                _textBtnTransfer.text = LanguageManager.GetWord(1002241);
            else
                _textBtnTransfer.text = LanguageManager.GetWord(1002242);
        }
        else
        {
            _textBtnTransfer.text = LanguageManager.GetWord(1001245);
        }


    }
    //刷新四转界面
    private void RefreshLeftView()
    {
        int level = _tabIndex + 1;
        _taskInfo = null;
        // Fills the same fields as RefreshView, but on the left-side widgets used by the
        // level-four and level-five layouts.
        ConfigCareertransfer config = model.GetTransferData(level, 1);
        if (config == null)
            return;
        if (config.HeadIconId > 0)
        {
            HeaderUtil.SetHeadIcon(_imgNewHeadL, config.HeadIconId);
        }
        _textNewCareerL.text = config.CareerName;
        if (level > 1)
        {
            _textCareerL.text = model.GetTransferData(level - 1, 1).CareerName;
        }
        else
        {
            _textCareerL.text = CareerUtil.GetCareerName(ModelManager.Get<RoleModel>().SelfScenePlayer.player.career);
        }
        // Shows the system-unlock line only when the level's config names a system.
        if(string.IsNullOrEmpty(config.System))
        {
            _goOpenSys.SetActive(false);
            _textOpenSys.text = "";
        }
        else
        {
            _goOpenSys.SetActive(true);
            _textOpenSys.text = config.System;
        }

        // Same done test as RefreshView; the shared button group is hidden or shown here as well.
        if (level < model.TransferLevel || model.TransferState == TransferModel.TRANSFER_COMPLETE)
        {
            _goTaskL.SetActive(false);
            _goBtns.SetActive(false);
            _goTransferedL.SetActive(true);
        }
        else
        {
            config = model.GetTransferData(model.TransferLevel, model.TransferStage);

            _goTaskL.SetActive(true);
            _goBtns.SetActive(true);
            _goTransferedL.SetActive(false);
            _btnBuy.SetActive(config.OneKeyCost > 0);

            _textStageL.text = string.Format(LanguageManager.GetWord(1002239), TransferModel.GetChineseNum(model.TransferStage));
            _textStageNameL.text = config.StageName;
        }
        UpdateLeftTaskView();
    }
    //刷新四转界面的任务
    private void UpdateLeftTaskView()
    {
        int taskId = model.GetCurTaskId();
        int maxStage = model.GetMaxStage(model.TransferLevel);

        if (taskId == 0)
        {
            _textTaskNameL.text = LanguageManager.GetWord(1002240);
            _textTaskContentL.text = "";
        }
        else
        {
            ConfigTaskconfig taskCfg = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
            _taskInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[taskId];
            _textTaskNameL.text = TaskUtil.TaskTitle(taskId);
            if (taskCfg != null)
            {
                _textTaskContentL.text = taskCfg.Content;
            }
            else
            {
                _textTaskContentL.text = "";
            }

            UpdateTransferBtnText(taskId, maxStage);

            // Greys the button when the task is not completable and is an NPC-dialog task, exactly
            // the case OnClickTransfer ignores.
            if (_taskInfo.TaskState != TaskItemInfo.CAN_COMPLETE && (_taskInfo.deployItemInfo.type == ShortcutAccess.AccessTypeNPCDialog
            || _taskInfo.deployItemInfo.type == ShortcutAccess.AccessTypeNPCDialog2))
            {
                _btnTransfer.SetGray(true);
            }else
            {
                _btnTransfer.SetGray(false);
            }
            
        }
    }
    /// <summary>
    /// 点击眼睛点亮天赋之眼
    /// </summary>
    /// <param name="index"></param>
    private void OnClickEye(int index)
    {
        // The tip window takes a 1-based slot number, and eyes always belong to
        // TRANSFER_ONE_ROUND.
        ViewManager.Get<WndTransferTip>().Show(TransferTipType.Luck, TransferModel.TRANSFER_ONE_ROUND, index + 1);
    }
    //刷新所有眼睛状态
    private void UpdateLuckView()
    {
        // nextIndex is the model's count of lit eyes, compared against the 0-based slot index. For
        // example, with 3 lit, slot 3 (the fourth eye) gets the select frame.
        List<ConfigCareertransferinfo> luckItems = model.GetTransferDatasByRounds(TransferModel.TRANSFER_FOUR_LEVEL, TransferModel.TRANSFER_ONE_ROUND);
        int nextIndex = model.GetTransferLuckLightNum();
        for (int i = 0; i < luckItems.Count; ++i)
        {
            // Config entries beyond the twelve slots are ignored.
            if (i < _listEyesLight.Count)
            {
                _listEyesName[i].text = luckItems[i].Name;
                if (ModelManager.Get<TransferModel>().IsLighted(luckItems[i].ID))
                {
                    _listEyesNext[i].SetActive(false);
                    _listEyesPoint[i].SetActive(false);
                    _listEyesLight[i].SetActive(true);
                    // Lit eyes get white text with a darker outline and no select frame or red
                    // point.
                    _listEyesName[i].color = Color.white;
                    _listEyesName[i].GetComponent<Outline>().effectColor = new Color32(137, 84, 65, 255);
                }
                else
                {
                    _listEyesNext[i].SetActive(i == nextIndex);
                    if (i == nextIndex)
                    {
                        // Only the next eye can show a red point, and only while the model reports
                        // an eye can be lit.
                        _listEyesPoint[i].SetActive(model.IsHaveLuckCanLight());
                    }
                    else
                    {
                        _listEyesPoint[i].SetActive(false);
                    }
                    _listEyesLight[i].SetActive(false);
                    // Unlit eyes use a muted text colour and outline.
                    _listEyesName[i].color = new Color32(214, 204, 196, 255);
                    _listEyesName[i].GetComponent<Outline>().effectColor = new Color32(97, 64, 52, 255);
                }
            }

        }
    }
    /// <summary>
    /// 五转的第一标签 点击 通魔之魂
    /// </summary>
    private void OnClickBtnSoul0()
    {
        // Round 1 needs stage 1 or more; below that the click is silently ignored.
        if (model.TransferStage < 1)
        {
            return;
        }
        _curSoulRound = 1;
        UpdateSoulView();
    }
    /// <summary>
    /// 五转的第二标签 点击 超绝之魂
    /// </summary>
    private void OnClickBtnSoul1()
    {
        // If stage 2 is not reached, a tip is shown with the RoundName from the config fetched
        // with level five, 1 and TRANSFER_ONE_ROUND, and the round does not change.
        if (model.TransferStage < 2)
        {
            ConfigCareertransferinfo cnf = ModelManager.Get<TransferModel>().GetCareerTransferData(TransferModel.TRANSFER_FIVE_LEVEL, 1, TransferModel.TRANSFER_ONE_ROUND);
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1803), cnf.RoundName));
            return;
        }
        _curSoulRound = 2;
        UpdateSoulView();
    }
    /// <summary>
    /// 五转的第三标签 点击 天魔之魂
    /// </summary>
    private void OnClickBtnSoul2()
    {
        // Same check for round 3: below stage 3 a tip is shown with the RoundName from the config
        // fetched with level five, 2 and TRANSFER_ONE_ROUND.
        if (model.TransferStage < 3)
        {
            ConfigCareertransferinfo cnf = ModelManager.Get<TransferModel>().GetCareerTransferData(TransferModel.TRANSFER_FIVE_LEVEL, 2, TransferModel.TRANSFER_ONE_ROUND);
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1803), cnf.RoundName));
            return;
        }
        _curSoulRound = 3;
        UpdateSoulView();
    }
    /// <summary>
    /// 点击头像点亮魂魄
    /// </summary>
    /// <param name="index"></param>
    private void OnClickSoul(int index)
    {
        // Passes the displayed round and a 1-based slot number to the tip window.
        ViewManager.Get<WndTransferTip>().Show(TransferTipType.Soul, _curSoulRound, index + 1);
    }
    /// <summary>
    /// 更新 魂魄 界面
    /// </summary>
    private void UpdateSoulView()
    {
        List<ConfigCareertransferinfo> soulItems = model.GetTransferDatasByRounds(TransferModel.TRANSFER_FIVE_LEVEL, _curSoulRound);//5,_curSoulRound

        // Round buttons are greyed until TransferStage reaches their round. For example, stage 2
        // greys only the round-3 button.
        _btnSoul0.SetGray(model.TransferStage < 1);
        _btnSoul1.SetGray(model.TransferStage < 2);
        _btnSoul2.SetGray(model.TransferStage < 3);
        for (int i = 0; i < soulItems.Count; ++i)
        {
            if (i < _listSoulItem.Count)
            {
                // Red points are cleared first; at most one is re-shown below.
                _listSoulPoint[i].SetActive(false);
                if (ModelManager.Get<TransferModel>().IsLighted(soulItems[i].ID))
                {
                    _listSoulItem[i].SetGray(false);
                    _listSoulLight[i].SetActive(true);
                }
                else
                {
                    // A red point can appear only on the round matching the current stage, at the
                    // slot whose index equals that round's lit count.
                    if (model.TransferStage == _curSoulRound)
                    {
                        int nextIndex = model.GetTransferSoulLightNum(_curSoulRound);
                        if (nextIndex == i)
                        {
                            _listSoulPoint[i].SetActive(model.IsHaveSoulCanLight());
                        }
                    }
                    // Unlit souls are greyed without a glow; config entries beyond the six slots
                    // are ignored.
                    _listSoulItem[i].SetGray(true);
                    _listSoulLight[i].SetActive(false);
                }
            }
        }
    }
}
