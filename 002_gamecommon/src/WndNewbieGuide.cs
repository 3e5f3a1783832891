/*
 * Shows a newbie-guide overlay that spotlights one UI control per step and waits for the player to
 * act on it. ShowClickGuide lays a copy of the target over it and forwards the copy's down, up and
 * click events to the real control. ShowDownAndDragGuide instead moves the real control under this
 * window until it is pressed, then puts it back. Both store the step, target and finish callback,
 * hand their layout work to AddCallback, and set IsVisible. OnShow applies mask strength, input
 * blocking, AI and auto-task stops from the step config, and OnHide undoes them along with timers,
 * the copy and any moved control.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class WndNewbieGuide : WndBase
{
    /// <summary>
    /// X positions for the girl image in UpdateImgDes; the right value is paired with a flipped
    /// rotation, the left one with no rotation.
    /// </summary>
    private const float GirlPosXLeft = -287;
    private const float GirlPosXRight = 266;

    /// <summary>
    /// Mask colour used when the step's needMask is non-zero; it has the same RGB as the weak
    /// colour but alpha 130 of 255 instead of 1.
    /// </summary>
    private Color _forceColor = new Color32(21, 58, 96, 130);

    private Color _weakColor = new Color32(21, 58, 96, 1);

    /// <summary>
    /// Passed to TimerManager in OnShow as the delay after which a guide shown in a battle scene
    /// hides itself.
    /// </summary>
    private const int _battleGuideTime = 20;

    private Image _imgBg;
    private Image _imgFinger;
    /// <summary>
    /// Finger effect instance created by AddFingerEff once its load callback runs; it stays null
    /// until then, so every use checks for null.
    /// </summary>
    private GameObject _imgEff;

    #region  图片情表现引导口说
    private GameObject _imgDescGo;
    private RectTransform _girlRect;
    private Text _imgTxtDesc;
    #endregion

    #region 气泡表现提示引导口说
    private GameObject _txtDesGo;
    private RectTransform _txtDesTr;
    private Text _txtDesc;
    private Image _txtBg;
    #endregion

    private Sprite[] _clickSps;

    /// <summary>
    /// Rectangle highlight, active only when the step's effectType is RectEff.
    /// </summary>
    private NewBieGuideEffect _guideEffect;

    /// <summary>
    /// Id of the battle auto-hide timer; 0 means none is registered, which OnHide checks before
    /// unregistering.
    /// </summary>
    private int _timeId;

    private GameObject _mask;
    private Image _imgMask;

    /// <summary>
    /// Id of the timer that fakes a click after autoFinishTime; it is cancelled on hide, on role
    /// change and before a new one is registered.
    /// </summary>
    private int _autoFinishTimerId;

    private NewbieGuideModel _guideModel;
    /// <summary>
    /// Set once StopAutoTask gets past its battle-scene check, so ResetAutoTask only restores auto
    /// tasks after a stop.
    /// </summary>
    private bool stopAutoTask = false;

    /// <summary>
    /// Remembers that CheckStopAi sent 1 to SendStopOrStartAI, so CheckResetAi sends the matching 0
    /// exactly once.
    /// </summary>
    private bool _stopAi = false;

    /// <summary>
    /// Registers the three events that must be heard even while the window is hidden; the move and
    /// scene-loaded events are registered only between OnShow and OnHide.
    /// </summary>
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        _guideModel = ModelManager.Get<NewbieGuideModel>();
        EventManager.Regist(EventEnum.firstLoadedScene, OnFirstLoadedScene);
        EventManager.Regist(EventEnum.onSceneInited, OnSceneInited);
        EventManager.Regist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
    }

    void OnFirstLoadedScene(object obj)
    {
        // Sends 0, the same value CheckResetAi uses to undo a stop, when the first scene is the
        // guide scene or the listed dungeon.
        if (SceneControl.IsInGuideScene || RoleControl.SelfData.SyncData.syncselfset.dungeonid == 240003)
            ModelManager.Get<NewbieGuideModel>().SendStopOrStartAI(0);
    }

    void OnSceneInited(object obj)
    {
        // For a guideType 2 step, a scene change resets an unfinished paragraph's steps and hides
        // the window, so that paragraph can run again.
        if (_step == null) return;

        if (_guideModel.allGuideDic.ContainsKey(_step.paragraphId))
        {
            NewBieGuide.NewbieGuideParagraph paragraph = _guideModel.allGuideDic[_step.paragraphId];

            if (!paragraph.isFinish && _step.stepCfg.guideType == 2)
            {
                ResetCurNewbieParagraph();
            }
        }

        if (_step.stepCfg.guideType == 2)
        {
            IsVisible = false;
        }
    }

    protected override void InitUI()
    {
        base.InitUI();
        _imgBg = GetComponent<Image>("imgBg");
        _imgFinger = GetComponent<Image>("imgFinger");

        _imgDescGo = GetGameObject("imgDescBg");
        _girlRect = GetGameObject("imgDescBg/girl").GetComponent<RectTransform>();
        _imgTxtDesc = GetComponent<Text>("imgDescBg/txtDesc");
        // The two finger sprites are kept in this order and handed to the ImageSwaper in
        // SetFinger.
        var sps = new List<Sprite>();
        var sp = ResourceManager.GetAsset("ui/guide", "dianji");
        sps.Add(sp as Sprite);
        sp = ResourceManager.GetAsset("ui/guide", "dianji_down");
        sps.Add(sp as Sprite);
        _clickSps = sps.ToArray();
        // Starts loading the finger effect; until its callback runs, ShowEffect skips every
        // _imgEff part.
        AddFingerEff();

        _guideEffect = new NewBieGuideEffect();
        _guideEffect.gameObject = GetGameObject("buttonEffect");
        _guideEffect.isActive = true;

        _guideEffect.Show();

        _txtDesGo = GetGameObject("textDesc");
        _txtDesTr = _txtDesGo.GetComponent<RectTransform>();
        _txtBg = GetComponent<Image>("textDesc/bg");
        _txtDesc = GetComponent<Text>("textDesc/Text");
        // _imgMask and _mask refer to the same imgBg object as _imgBg; OnShow changes its colour
        // and raycast blocking per step.
        _imgMask = GetComponent<Image>("imgBg");
        _mask = GetGameObject("imgBg");

        UIEventListener.Get(_mask)._onClick = MaskClickHandler;
    }

    void MaskClickHandler(GameObject go)
    {
        // Only a forced (guideType 0) step shows the tip, since only then does OnShow make the
        // mask catch raycasts.
        if (_step.stepCfg.guideType == 0)
            QuickTips.ShowMsg(18045);

    }

    /// <summary>
    /// Drops the finish callback so a later OnBtnClick does not report completion, and marks all
    /// steps of the current paragraph unfinished.
    /// </summary>
    void ResetCurNewbieParagraph()
    {
        if (_step != null)
        {
            _endCallback = null;
            int id = _step.paragraphId;
            if (_guideModel.allGuideDic.ContainsKey(id))
            {
                NewBieGuide.NewbieGuideParagraph paragraph = _guideModel.allGuideDic[id];
                paragraph.ResetStepFinishState();

            }
        }
    }


    /// <summary>
    /// Global mouse-down hook that only acts during a click guide (_copyRt set). Presses inside the
    /// copy are left to the copy's own listener; a press outside a guideType 1 step abandons the
    /// paragraph and hides the window.
    /// </summary>
    void MouseClickDownHandler(object data)
    {
        if (!IsVisible)
            return;
        if (CachedGo == null)
            return;

        if (_copyRt != null)
        {
            var isIn = RectTransformUtility.RectangleContainsScreenPoint(_copyRt, Input.mousePosition, Main.Instance.UICamera);
            if (isIn) return;
            if (_step.stepCfg.guideType == 1)
            {
                ResetCurNewbieParagraph();
                IsVisible = false;
            }
        }
    }

    /// <summary>
    /// ClearDrag must run before ClearClick, because ClearClick nulls _sourRt and ClearDrag would
    /// then have to fall back to looking up the goJoystick child.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        GlobalDefine.isForceNewbieGuiding = false;
        TimerManager.UnRegist(_autoFinishTimerId);
        if (null != _imgEff)
        {
            _imgEff.SetActive(false);
        }
        UnRegistEvent();
        CheckResetAi();
        ClearDrag();
        ClearClick();
        ResetAutoTask();
        if (_timeId != 0)
        {
            TimerManager.UnRegist(_timeId);
            _timeId = 0;
        }
    }

    /// <summary>
    /// Reads _step without a null check, so ShowClickGuide or ShowDownAndDragGuide has to set the
    /// step before IsVisible becomes true.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        RegistEvent();
        CheckStopAi();
        if (SceneControl.IsInBattleScene)
            _timeId = TimerManager.Regist(_battleGuideTime, (int id) => { IsVisible = false; }, true, 1);
        if (_step.stepCfg.needMask == 0)
            _imgMask.color = _weakColor;
        else
            _imgMask.color = _forceColor;
        // guideType 0 is forced: the mask blocks input, the global forced flag is set and auto
        // tasks stop. Types 1 and 2 let clicks pass through the mask.
        if (_step.stepCfg.guideType == 0)
        {
            _imgMask.raycastTarget = true;
            GlobalDefine.isForceNewbieGuiding = true;
            StopAutoTask();
        }
        else if (_step.stepCfg.guideType == 1)
        {
            _imgMask.raycastTarget = false;
        }
        else if (_step.stepCfg.guideType == 2)
        {
            _imgMask.raycastTarget = false;
        }
    }

    /// <summary>
    /// Skipped in battle. The flag is set before the null-role check, so ResetAutoTask still clears
    /// the task list's stop flag even if the role was missing.
    /// </summary>
    private void StopAutoTask()
    {
        if (SceneControl.IsInBattleScene)
        {
            return;
        }
        stopAutoTask = true;
        RoleSelf roleSelf = RoleControl.MainRole;
        if (roleSelf == null)
            return;
        // Only a role whose rest_state is 0 is told to stop moving.
        if (roleSelf.RoleBaseData.SyncData.rest_state == 0)
            roleSelf.StopMove();
        TaskModel taskModel = ModelManager.Get<TaskModel>();
        taskModel.taskItemInfoList.StopAutoNextTask();
    }

    private void ResetAutoTask()
    {
        // Always clears the task list's stop flag, but only resumes the automatic next task when
        // the current paragraph's autoTask is 1.
        if (stopAutoTask)
        {
            stopAutoTask = false;
            TaskModel taskModel = ModelManager.Get<TaskModel>();
            taskModel.taskItemInfoList.stopAutoTask = false;
            if (_step != null)
            {
                if (_step.paragraphCfg.autoTask == 1)
                    taskModel.taskItemInfoList.AutoNextTask();
            }
        }
    }

    private void CheckStopAi()
    {
         
        if (_step == null || _step.stepCfg.param.Count <= 0)
        {
            return;
        }
        // AI is stopped only when the step's first parameter contains the WndSceneSkill class name
        // and the scene is a guile scene. With an empty param list the method returns early.
        if (_step.stepCfg.param[0].Contains(typeof(WndSceneSkill).Name) && SceneControl.IsGuileScene)
        {
            ModelManager.Get<NewbieGuideModel>().SendStopOrStartAI(1);
            _stopAi = true;
        }
    }

    private void CheckResetAi()
    {
        if (_stopAi)
        {
            ModelManager.Get<NewbieGuideModel>().SendStopOrStartAI(0);
            _stopAi = false;
        }
    }

    private void UnRegistEvent()
    {
        // Mirrors RegistEvent, so handlers added on show are removed on every hide.
        EventManager.UnRegist(EventEnum.onRoleMove, OnRoleMove);
        EventManager.UnRegist(EventEnum.onSceneLoaded, OnSceneLoaded);
    }

    private void RegistEvent()
    {
        EventManager.Regist(EventEnum.onRoleMove, OnRoleMove);
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
    }

    private void OnSceneLoaded(object obj)
    {
        if (_step == null) return;

        // changeSceneOption 0 ignores scene loads, 1 hides the guide on entering a battle scene,
        // and 2 hides it on entering a non-battle scene.
        if (_step.changeSceneOption == 0) return;

        if (_step.changeSceneOption == 1 && SceneControl.IsInBattleScene)
        {
            IsVisible = false;
            return;
        }

        if (_step.changeSceneOption == 2 && !SceneControl.IsInBattleScene)
        {
            IsVisible = false;
            return;
        }
    }

    private void OnSkillKeyDown(object obj)
    {
        // keyCode 0 means the step has no key. Otherwise obj must be a boxed KeyCode, and a match
        // through GetKeyCode hides the guide.
        if (_step == null || _step.keyCode == 0) return;
        var key = (KeyCode)obj;

        if (key == GetKeyCode(_step.keyCode))
        {
            IsVisible = false;
        }
    }

    private void OnRoleMove(object obj)
    {
        // The first role move during a joystick guide clears the flag set by StopJoyStick.
        if (_isJoystickGuide && IsVisible)
        {
            _isJoystickGuide = false;
            if (CachedTramsform == null)
                return;
        }
    }

    /// <summary>
    /// Maps a step's key number to a Unity key. For example, 5 gives Space, 6 gives Q, and anything
    /// outside 1 to 6 gives None.
    /// </summary>
    public KeyCode GetKeyCode(int key)
    {
        switch (key)
        {
            case 1:
                return UnityEngine.KeyCode.Alpha1;
            case 2:
                return UnityEngine.KeyCode.Alpha2;
            case 3:
                return UnityEngine.KeyCode.Alpha3;
            case 4:
                return UnityEngine.KeyCode.Alpha4;
            case 5:
                return UnityEngine.KeyCode.Space;
            case 6:
                return UnityEngine.KeyCode.Q;
            default:
                return UnityEngine.KeyCode.None;
        }
    }

    public override void Dispose()
    {
        base.Dispose();
        _imgEff = null;
    }

    #region 按住，拖拽 才教学
    /// <summary>
    /// Moves the real control rather than copying it, so a press reaches the control's own
    /// handlers.
    /// </summary>
    public void ShowDownAndDragGuide(RectTransform rt, System.Action finishCallback, NewBieGuide.NewbieGuideStep step)
    {
        ClearCallback();
        _endCallback = finishCallback;
        _sourRt = rt;
        _step = step;
        AddCallback(delegate ()
        {
            // Parent, sibling index and anchored position are saved here so OnDragAndDown or
            // ClearDrag can restore the control exactly.
            _sourParent = rt.parent;
            _btnIndex = rt.GetSiblingIndex();
            _lastPos = rt.anchoredPosition;
            if (rt.name == "goJoystick")
            {
                var img = UGUITools.GetComponent<Image>(rt.gameObject, "imgTouch");
                img.raycastTarget = true;
                StopJoyStick();
            }

            // The group's blocksRaycasts value is saved and forced true so the moved control can
            // receive the press; OnDragAndDown restores the saved value.
            var canvasGp = rt.GetComponent<CanvasGroup>();
            if (null != canvasGp)
            {
                _blocksRaycasts = canvasGp.blocksRaycasts;
                canvasGp.blocksRaycasts = true;
            }

            // worldPositionStays keeps the control at the same screen spot after the move into
            // this window, at sibling index 1.
            _sourRt.SetParent(CachedTramsform, true);
            _sourRt.SetSiblingIndex(1);

            _imgFinger.rectTransform.position = rt.position;
            // Uses the (0,180,0,1) rotation that the flipped layouts also use; ShowClickGuide
            // resets the finger to (0,0,0,1).
            _imgFinger.rectTransform.localRotation = new Quaternion(0, 180, 0, 1);
            var pos = _imgFinger.rectTransform.anchoredPosition + new Vector2(50, 50);
            var tween = TweenUIPosition.Begin(_imgFinger.gameObject, 2, pos);
            tween.style = Tweener.Style.Loop;
            ShowDesc();
            // Assigning _onDown replaces any earlier down handler on that listener; OnDragAndDown
            // removes itself on the first press.
            UIEventListener.Get(rt.gameObject)._onDown = OnDragAndDown;
        });

        IsVisible = true;
    }

    private void OnDragAndDown(GameObject go)
    {
        // One-shot handler: it unsubscribes, stops the finger loop, restores raycast settings and
        // puts the control back before the callback runs.
        UIEventListener.Get(go)._onDown -= OnDragAndDown;
        TweenUIPosition tween = null;
        if (null != _imgFinger)
        {
            tween = _imgFinger.gameObject.GetComponent<TweenUIPosition>();
        }
        if (null != tween)
        {
            tween.enabled = false;
        }
        if (null != _sourRt)
        {
            var group = _sourRt.GetComponent<CanvasGroup>();
            if (group != null)
            {
                group.blocksRaycasts = _blocksRaycasts;
                _blocksRaycasts = false;
            }

            var img = UGUITools.GetComponent<Image>(_sourRt.gameObject, "imgTouch");
            if (img != null)
            {
                img.raycastTarget = false;
            }
        }

        if (null != _sourParent)
        {
            var gTr = go.transform;
            gTr.SetParent(_sourParent, true);
            gTr.SetSiblingIndex(_btnIndex);
            (gTr as RectTransform).anchoredPosition = _lastPos;
            // Nulling _sourParent stops ClearDrag in OnHide from restoring the control a second
            // time.
            _sourParent = null;
        }
        if (_endCallback != null)
        {
            _endCallback.Invoke();
            _endCallback = null;
        }
        IsVisible = false;
    }

    private void ClearDrag()
    {
        if (null != _imgFinger)
        {
            var tween = _imgFinger.gameObject.GetComponent<TweenUIPosition>();
            if (null != tween)
            {
                tween.enabled = false;
            }
        }

        // Only reached if the window hides before the press; the moved control is put back under
        // its original parent.
        if (null != _sourParent)
        {
            // If _sourRt is already gone, the goJoystick child of this window is assumed to be the
            // moved control.
            var imgTouchTr = null != _sourRt ? _sourRt : GetChildTransform("goJoystick");
            if (null != imgTouchTr)
            {
                imgTouchTr.SetParent(_sourParent, true);
                imgTouchTr.SetSiblingIndex(_btnIndex);
                imgTouchTr.anchoredPosition = _lastPos;
                var img = UGUITools.GetComponent<Image>(imgTouchTr.gameObject, "imgTouch");
                if (img != null)
                {
                    img.raycastTarget = false;
                }
            }
            _sourParent = null;
        }
    }

    /// <summary>
    /// Sets the flag that OnRoleMove clears and tells WndJoystick to ignore its pointer-over check
    /// once.
    /// </summary>
    private void StopJoyStick()
    {
        _isJoystickGuide = true;
        var joy = ViewManager.Get<WndJoystick>();
        joy._ignorePointerOverGoOnce = true;
    }
    #endregion

    #region 点击才教学
    private Int32 _btnIndex;
    private Transform _sourParent;
    private Vector2 _lastPos;

    private bool _isJoystickGuide;
    private bool _blocksRaycasts;

    private System.Action _endCallback;

    /// <summary>
    /// The copy shown in click guides. _sourRt is the real target in both guide kinds, and
    /// _listener is attached to the copy.
    /// </summary>
    private RectTransform _copyRt;
    private RectTransform _sourRt;
    private UIEventListener _listener;
    NewBieGuide.NewbieGuideStep _step;
    #endregion

    public void ShowClickGuide(RectTransform tr, System.Action clickEndCallback, 
        NewBieGuide.NewbieGuideStep step)
    {
        ClearCallback();
        // Puts back any control still moved by an unfinished drag guide before the click guide
        // starts.
        ClearDrag();
        _endCallback = clickEndCallback;
        _sourRt = tr;
        _step = step;
        AddCallback(delegate ()
        {
            if (null == CachedGo)
                return;


            // A previous copy is destroyed before the new one is made, so at most one copy exists.
            DestoryCopyRt();
            if (tr.gameObject == null)
                return;
            var go = UGUITools.AddChild(CachedGo, tr.gameObject);
            _copyRt = go.GetComponent<RectTransform>();
            // Aligns the copy over the original before the effect, finger and description are
            // placed relative to it.
            ResetCopyRtPos(tr, _copyRt);
            ShowEffect();
            SetFinger(_copyRt);
            ShowDesc();

            SpecialActionNeedDel();

            _imgFinger.rectTransform.localRotation = new Quaternion(0, 0, 0, 1);
            
            _listener = UIEventListener.Get(_copyRt.gameObject);
            _listener._onClick = OnBtnClick;
            _listener._onDown = OnBtnDown;
            _listener._onUp = OnBtnUp;
            // A positive autoFinishTime makes the timer call OnBtnClick(null), which forwards a
            // click to the real control and finishes the step without player input.
            if (_step.stepCfg.autoFinishTime > 0)
            {
                TimerManager.UnRegist(_autoFinishTimerId);
                _autoFinishTimerId = TimerManager.Regist(_step.stepCfg.autoFinishTime, 
                    (int id) => { TimerManager.UnRegist(_autoFinishTimerId); OnBtnClick(null); }, 1);
            }
        });
        IsVisible = true;
    }

    public void SpecialActionNeedDel()
    {
        // For step 26 only, when the target is named btnGo, the copy's label is swapped to another
        // localized word if it shows the first one. The real button keeps its text.
        if(_step.Id == 26)
        {
            if (null != _copyRt && _sourRt.name == "btnGo")
            {
                var text = UGUITools.GetComponent<Text>(_copyRt.gameObject, "Text");
                if (null != text)
                {
                    if(text.text == LanguageManager.GetWord(1001634))
                    {
                        text.text = LanguageManager.GetWord(1001635);
                    }
                }
            }
        }
    }

    private void OnBtnDown(GameObject go)
    {
        if (null != _sourRt)
        {
            // Replays the copy's pointer data on every UIEventListener and UIButton of the real
            // control, so the original reacts to presses it never received directly.
            var listeners = _sourRt.gameObject.GetComponents<UIEventListener>();
            if (listeners != null && listeners.Length > 0)
            {
                for (int i = 0; i < listeners.Length; i++)
                {
                    listeners[i].OnPointerDown(_listener._pointEventData);
                }
            }

            var buttons = _sourRt.gameObject.GetComponents<UIButton>();
            if (buttons != null && buttons.Length > 0)
            {
                for (int i = 0; i < buttons.Length; i++)
                {
                    buttons[i].OnPointerDown(_listener._pointEventData);
                }
            }
        }
    }

    private void OnBtnUp(GameObject go)
    {
        // Relies on _sourRt still being set, which stays true until ClearClick.
        var listeners = _sourRt.gameObject.GetComponents<UIEventListener>();
        if (listeners != null && listeners.Length > 0)
        {
            for (int i = 0; i < listeners.Length; i++)
            {
                listeners[i].OnPointerUp(_listener._pointEventData);
            }
        }

        var buttons = _sourRt.gameObject.GetComponents<UIButton>();
        if (buttons != null && buttons.Length > 0)
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].OnPointerUp(_listener._pointEventData);
            }
        }

    }
    
    private void DestoryCopyRt()
    {
        if (null != _copyRt)
        {
            GameObject.Destroy(_copyRt.gameObject);
            _copyRt = null;
        }
    }

    private void OnBtnClick(GameObject go)
    {
        if (null != _sourRt)
        {
            // Every component implementing IPointerClickHandler is collected first, then each is
            // sent the copy's last pointer data.
            var eventEnums = new List<IPointerClickHandler>();
            var components = new List<Component>();
            _sourRt.gameObject.GetComponents<Component>(components);
            if (components != null)
            {
                for (int i = 0; i < components.Count; i++)
                {
                    if (components[i] is IPointerClickHandler)
                    {
                        eventEnums.Add(components[i] as IPointerClickHandler);
                    }
                }
            }

            for (int i = 0; i < eventEnums.Count; i++)
            {
                eventEnums[i].OnPointerClick(_listener._pointEventData);
            }
        }
        // Hiding before the callback means any guide the callback shows next is not hidden again
        // by this method.
        IsVisible = false;
        if (_endCallback != null)
        {
            _endCallback.Invoke();
        }
    }

    private void ClearClick()
    {
        // Resets a paused time scale to 1 whenever a click guide is cleared.
        if (Time.timeScale == 0)
        {
            Time.timeScale = 1;
        }
        if (null != _listener)
        {
            _listener._onClick -= OnBtnClick;
            _listener._onDown -= OnBtnDown;
            _listener._onUp -= OnBtnUp;
        }
        if (null != _imgFinger)
        {
            ImageSwaper.Get(_imgFinger.gameObject).enabled = false;
        }
        _imgDescGo.gameObject.SetActive(false);
        DestoryCopyRt();
        _sourRt = null;
        if (null != _imgEff)
        {
            _imgEff.SetActive(false);
        }

        _listener = null;
    }

    /// <summary>
    /// Copies layout fields, then converts the original's world position to a screen point and back
    /// into this window's local space. This lets the copy overlay the original whatever its parent.
    /// </summary>
    private void ResetCopyRtPos(RectTransform sourRt, RectTransform copyRtTr)
    {
        copyRtTr.anchorMin = sourRt.anchorMin;
        copyRtTr.anchorMax = sourRt.anchorMax;
        copyRtTr.pivot = sourRt.pivot;
        copyRtTr.sizeDelta = sourRt.rect.size;
        copyRtTr.localScale = sourRt.localScale;

        var uiCamera = Main.Instance.UICamera;
        Vector2 pos = uiCamera.WorldToScreenPoint(sourRt.position);

        Vector2 closestPoint;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(CachedTramsform, pos, uiCamera, out closestPoint);
        copyRtTr.localPosition = closestPoint;
        // Any Tweener carried over onto the copy is disabled so it cannot move the copy off the
        // original.
        Tweener tween = copyRtTr.GetComponent<Tweener>();
        if (null != tween)
        {
            tween.enabled = false;
        }
        copyRtTr.localScale = sourRt.localScale;
        copyRtTr.SetSiblingIndex(1);
    }

    private void SetFinger(RectTransform copyRt)
    {
        SetEffectPosToTargetPos(_imgFinger.rectTransform, copyRt);
        var swap = ImageSwaper.Get(_imgFinger.gameObject);
        swap._sprites = _clickSps;
        swap.Reset();
    }

    /// <summary>
    /// The load callback hides the new effect and then calls ShowEffect, so a step set before
    /// loading finished still gets its effect.
    /// </summary>
    private void AddFingerEff()
    {
        if (null == _imgEff)
        {
            AddEffect("sfx/prefabs/ui_shouzhidianji", "imgFinger", 
                new Vector2(0, 0), delegate(GameObject eff)
            {
                _imgEff = eff;
                _imgEff.SetActive(false);
                ShowEffect();
            });
        }
    }

    /// <summary>
    /// Values match the step's effectType numbers: 0 none, 1 finger, 2 rectangle.
    /// </summary>
    private enum NewbieGuideEffectType
    {
        None = 0,
        FingerEff,
        RectEff,
    }

    private void ShowEffect()
    {
        if (_step == null)
        {
            return;
        }
        if (null != _imgEff)
        {
            // The finger effect, finger image and its sprite swapper are on only for FingerEff,
            // and the rectangle highlight only for RectEff.
            NewbieGuideEffectType step = (NewbieGuideEffectType)_step.effectType;
            _imgEff.SetActive(step == NewbieGuideEffectType.FingerEff);
        }
        _guideEffect.isActive = _step.effectType == (int)NewbieGuideEffectType.RectEff;

        _imgFinger.gameObject.SetActive(_step.effectType == (int)NewbieGuideEffectType.FingerEff);

        ImageSwaper.Get(_imgFinger.gameObject).enabled = (_step.effectType == (int)NewbieGuideEffectType.FingerEff);

        // Positioning needs a copy, so drag guides stop here after the on/off toggles.
        if (_copyRt == null)
            return;
        if (_step.effectType == (int)NewbieGuideEffectType.FingerEff)
        {
            if (null != _imgEff)
            {
                // Offsets the effect to (-half width, +half height) of the finger image; for a
                // 100x80 finger that is (-50, 40).
                var w = _imgFinger.rectTransform.rect.width / 2;
                var h = _imgFinger.rectTransform.rect.height / 2;
                UIUtil.SetXY(_imgEff.GetComponent<RectTransform>(), -w, h);
            }

        }
        else if (_step.effectType == (int)NewbieGuideEffectType.RectEff)
        {
            SetEffectPosToTargetPos(_guideEffect.rectTransfrom, _copyRt);
            // A zero effWidth or effHeight falls back to the copy's own size.
            var effW = _step.effWidth == 0 ? _copyRt.rect.width : _step.effWidth;
            var effH = _step.effHeight == 0 ? _copyRt.rect.height : _step.effHeight;
            UIUtil.SetWH(_guideEffect.rectTransfrom, effW, effH);
        }
    }

    /// <summary>
    /// Gives the effect the target's pivot and anchors, then offsets from the target's anchored
    /// position. For example, with pivot (0.5,0.5), a 200x100 target and a 60x40 effect: w = 0*200
    /// + 0.5*60 = 30, yRate is 0 so h = -20, giving target + (30, -20). With pivot y 0 the result
    /// would be h = -50; with pivot y 1 it would be h = 50 - 40 = 10.
    /// </summary>
    private void SetEffectPosToTargetPos(RectTransform effectRt, RectTransform targetRt)
    {
        float targetW = targetRt.rect.width;
        float targetH = targetRt.rect.height;
        float childTrW = effectRt.rect.width;
        float childTrH = effectRt.rect.height;

        effectRt.pivot = targetRt.pivot;
        effectRt.anchorMax = targetRt.anchorMax;
        effectRt.anchorMin = targetRt.anchorMin;
        float w = ((0.5f - effectRt.pivot.x) * targetW) + (effectRt.pivot.x * childTrW);

        float h = 0f;
        float yRate = 0.5f - effectRt.pivot.y;
        if (yRate > 0)
        {
            h = -(targetH / 2.0f);
        }
        else if (yRate < 0)
        {
            h = (targetH / 2.0f) - childTrH;
        }
        else
        {
            h = -childTrH / 2.0f;
        }

        effectRt.anchoredPosition = new Vector3(targetRt.anchoredPosition.x + w, targetRt.anchoredPosition.y + h);
    }

    private void ShowDesc()
    {
        // An empty or null description hides both panels. descType 1 uses the image panel, and any
        // other value uses the bubble.
        if (_step == null || (string.IsNullOrEmpty(_step.des)))
        {
            HideDes();
            HideImgDes();
            return;
        }

        if (_step.descType == 1)
        {
            HideDes();
            UpdateImgDes();
        }
        else
        {
            HideImgDes();
            UpdateTextDes();
        }
    }

    private void HideDes()
    {
        _txtDesGo.SetActive(false);
    }

    private void HideImgDes()
    {
        _imgDescGo.SetActive(false);
    }

    private void UpdateTextDes()
    {
        _txtDesGo.SetActive(true);
        _txtDesc.text = _step.des;

        // Sizes follow the text. For example, a preferredHeight of 40 gives a text height of 44
        // and a background height of 70.
        UIUtil.SetHeight(_txtDesc.rectTransform, _txtDesc.preferredHeight + 4);
        UIUtil.SetHeight(_txtBg.rectTransform, _txtDesc.preferredHeight + 30);

        // A non-zero descPos places the bubble directly and rotates its background by
        // descDirectionY. Otherwise the bubble is laid out beside _copyRt.
        if (_step.descPos != Vector2.zero)
        {
            _txtDesTr.anchoredPosition = _step.descPos;
            var rolation = new Quaternion(0, _step.descDirectionY, 0, 1);
            _txtBg.rectTransform.localRotation = rolation;
        }
        else
        {
            const int sp = 70;
            var txtBgW = _txtBg.rectTransform.rect.width;
            var txtBgH = _txtBg.rectTransform.rect.height;

            Vector2 offsetPos = _step.offsetPos;
            if (offsetPos == Vector2.zero)
            {
                // Default gap is half the bubble width plus 70. For example, a 300-wide bubble on
                // a target on the right half gives screen x - 220 - 150; on the left half it gives
                // x + 370, and the background is flipped.
                var w = (txtBgW / 2) + sp;
                offsetPos = new Vector2(w, 0);
            }

            Vector2 pos = Main.Instance.UICamera.WorldToScreenPoint(_copyRt.position);
            Quaternion rolation;
            if (pos.x > GlobalDefine.UI_WIDTH / 2f)
            {
                rolation = new Quaternion(0, 0, 0, 1);
                pos = pos - offsetPos - new Vector2(txtBgW / 2, 0);
            }
            else
            {
                rolation = new Quaternion(0, 180, 0, 1);
                pos = pos + offsetPos + new Vector2(txtBgW / 2, 0);
            }
            // If the bubble's top would pass UI_HEIGHT, y is pulled down to UI_HEIGHT minus half
            // the bubble height.
            if (pos.y + txtBgH > GlobalDefine.UI_HEIGHT)
            {
                pos = new Vector2(pos.x, GlobalDefine.UI_HEIGHT - txtBgH / 2);
            }
            _txtBg.rectTransform.localRotation = rolation;
            Vector2 closestPoint;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(CachedTramsform, pos, Main.Instance.UICamera, out closestPoint);
            _txtDesTr.localPosition = closestPoint;
        }
    }

    private void UpdateImgDes()
    {
        _imgDescGo.SetActive(true);
        _imgTxtDesc.text = _step.des;
        RectTransform descTr = _imgDescGo.GetComponent<RectTransform>();
        descTr.anchoredPosition = _step.descPos;
        // Compares the panel's x against the anchor-dependent value. With anchorMax.x 0.5 the
        // threshold is 0, so a panel at x -100 gets the girl flipped at x 266.
        double rightPosX = (0.5 - descTr.anchorMax.x) * GlobalDefine.UI_WIDTH;
        bool isPositveX = descTr.anchoredPosition.x < rightPosX;
        if(isPositveX)
        {
            _girlRect.localRotation = new Quaternion(0, 180, 0, 1);
            UIUtil.SetX(_girlRect, GirlPosXRight);
        }
        else
        {
            _girlRect.localRotation = new Quaternion(0, 0, 0, 1);
            UIUtil.SetX(_girlRect, GirlPosXLeft);
        }
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();

        // Cancels any pending auto-finish so it cannot forward a click after the role changes.
        TimerManager.UnRegist(_autoFinishTimerId);
    }
}
