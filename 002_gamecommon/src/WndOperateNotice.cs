/*
 * Shows a pop-up notice on the main UI layer whose content comes from the ConfigPayguide entry
 * chosen by the level passed to SetParam. On show it starts an auto-hide timeout, bobs the content
 * panel with a ping-pong position tween near a matching function icon, and loads four sprites from
 * the operatenotice bundle. The confirm button hides the window and opens the screen named in the
 * config; the close button only hides it. Hiding cancels any pending timeout, stops the tween and
 * sends OnOneOperateNoticeEnd.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using BRIBETEC.Base.Utils;

public class WndOperateNotice : WndBase
{
    private GameObject _contentGo;
    private TweenUIPosition _tweenUIPosition;
    private RectTransform _contentRT;

    private int _hideTimerId = 0;
    private int _pingPongIndex = 0;

    private int _triggerLevel;
    private ConfigPayguide _baseData;

    private Image _flagIcon;
    private Image _titleIcon;
    private Image _mainIcon;
    private Image _priceIcon;

    private Button _sureBtn;
    private Button _closeBtn;

    private GameObject _targetGo;

    private int _leftSeconds = 20;

    public override void Init()
    {
        _uiLayerConfig = UIConfig.UILayer.mainui;
        wndType = WndType.NoBg;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _contentGo = GetGameObject("content");
        _contentRT=_contentGo.GetComponent<RectTransform>();

        _flagIcon = GetComponent<Image>("content/item/flagIcon");
        _titleIcon = GetComponent<Image>("content/item/titleIcon");
        _mainIcon = GetComponent<Image>("content/item/mainIcon");
        _priceIcon = GetComponent<Image>("content/item/priceIcon");

        _sureBtn = GetComponent<Button>("content/item/sureBtn");
        // Visibility is turned off before the jump, so the notice is already hidden when the
        // target window opens.
        _sureBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
            DoSomething();
        });

        _closeBtn = GetComponent<Button>("content/item/closeBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });

        // AddMissingComponent reuses an existing TweenUIPosition on content; each leg lasts 0.5
        // with linear easing.
        _tweenUIPosition=_contentGo.AddMissingComponent<TweenUIPosition>();
        _tweenUIPosition.duration = 0.5f;
        _tweenUIPosition.method = Tweener.Method.Linear;
    }

    protected void BeginTimer()
    {
        if (_leftSeconds != 0)
        {
            // Each timeout captures a generation number; OnHide and later BeginTimer calls
            // increase _hideTimerId, so a timeout left over from an earlier show returns without
            // hiding. A _leftSeconds of 0 turns auto-hide off.
            int timerId = ++_hideTimerId;
            Timer.StartTimeOut(_leftSeconds, (Int32 i) =>
            {
                if (timerId != _hideTimerId)
                    return;
                _tweenUIPosition.StopAllCoroutines();
                IsVisible = false;
            });
        }
    }

    void DoSomething()
    {
        if (_baseData != null)
        {
            // OpenWnd has the form OpenWnd:WindowName,value. Example: OpenWnd:WndReward,5 gives
            // jumpArr OpenWnd:WndReward and 5, then jumpArr2 OpenWnd and WndReward, so WndReward
            // is shown with 5; without a comma value stays 0.
            string[] jumpArr=_baseData.OpenWnd.Split(',');
            string[] jumpArr2 = jumpArr[0].Split(':');
            int value  = 0;

            if (jumpArr.Length > 1)
            {
                value = StringUtil.Str2Int(jumpArr[1]);
            }

            // Only WndMoneyChange and WndReward are handled; any other name does nothing.
            if (jumpArr2[0] == "OpenWnd")
            {
                if (jumpArr2[1] == "WndMoneyChange")
                {
                    UIManager.Instance.ShowWnd<WndMoneyChange>(value);
                }
                else if (jumpArr2[1] == "WndReward")
                {
                    ViewManager.Get<WndReward>().Show(value);
                }
            }
        }
    }

    protected void AddEvent()
    {

    }

    protected void RemoveEvent()
    {

    }

    private void BeginAction()
    {
        // Reads _baseData set by SetParam, so SetParam must run before the window shows. With a
        // function icon for moduleName, the panel moves between a point 732 left of the icon and
        // 15 units below it; otherwise it uses a fixed spot at x -170.
        if (ViewManager.Get<WndFunctionIcon>().FunctionIconDic.ContainsKey((_baseData.moduleName)))
        {
            _targetGo = ViewManager.Get<WndFunctionIcon>().FunctionIconDic[(_baseData.moduleName)].Go;

            Vector3 endVec = new Vector3(_targetGo.transform.localPosition.x -732, (_targetGo.transform.localPosition.y), _targetGo.transform.localPosition.z);

            _tweenUIPosition.from = new Vector3(endVec.x, endVec.y-15, endVec.z);
            _tweenUIPosition.to = endVec;
        }
        else
        {
            _tweenUIPosition.from = new Vector3(-170, -50, 0);
            _tweenUIPosition.to = new Vector3(-170, -35, 0);
        }

        // Stopping and resetting first makes each show restart from the from position; with
        // _pingPongIndex at 0 the first Play call passes true.
        _tweenUIPosition.StopAllCoroutines();
        _tweenUIPosition.ResetToBeginning();
        _tweenUIPosition.SetFinishedCallback(ActionCallBack);
        _pingPongIndex = 0;

        _tweenUIPosition.Play(_pingPongIndex % 2 == 0);
    }

    void ActionCallBack()
    {
        // Each finish flips the argument to Play, so the tween alternates between Play(true) and
        // Play(false) until stopped; the callback is set again after each Play.
        _pingPongIndex++;

        _tweenUIPosition.Play(_pingPongIndex % 2 == 0);
        _tweenUIPosition.SetFinishedCallback(ActionCallBack);
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);

        // Without a parameter _triggerLevel keeps its previous value, and the config lookup runs
        // either way.
        if (paramlist.Length >= 1)
        {
            _triggerLevel = (int)paramlist[0];
        }

        _baseData = ConfigManager.GetConfig<ConfigPayguide>(_triggerLevel);
    }

    void SetData()
    {
        if (_baseData == null)
            return;

        // All four sprites come from the ui/operatenotice bundle under names taken from the
        // config, and each image is set to its sprite's native size once that load completes.
        ResourceManager.LoadAsset("ui/operatenotice", (UnityEngine.Object obj, string p) =>
        {
            UGUITools.SetSprite(_flagIcon, obj as Sprite);
            _flagIcon.SetNativeSize();
        }, _baseData.CornerPic);

        ResourceManager.LoadAsset("ui/operatenotice", (UnityEngine.Object obj, string p) =>
        {
            UGUITools.SetSprite(_titleIcon, obj as Sprite);
            _titleIcon.SetNativeSize();
        }, _baseData.TopPic);

        ResourceManager.LoadAsset("ui/operatenotice", (UnityEngine.Object obj, string p) =>
        {
            UGUITools.SetSprite(_mainIcon, obj as Sprite);
            _mainIcon.SetNativeSize();
        }, _baseData.MiddlePic);

        ResourceManager.LoadAsset("ui/operatenotice", (UnityEngine.Object obj, string p) =>
        {
            UGUITools.SetSprite(_priceIcon, obj as Sprite);
            _priceIcon.SetNativeSize();
        }, _baseData.BottomPic);
    }

    protected override void OnShow()
    {
        base.OnShow();

        // BeginAction runs before SetData, so the tween is already moving while the sprites load.
        AddEvent();
        BeginTimer();

        BeginAction();
        SetData();
    }

    protected override void OnHide()
    {
        base.OnHide();

        RemoveEvent();

        // Increasing the generation number turns any pending timeout from BeginTimer into a no-op.
        _hideTimerId++;
        _tweenUIPosition.StopAllCoroutines();

        EventManager.Send(EventEnum.OnOneOperateNoticeEnd, null);
    }
} 
