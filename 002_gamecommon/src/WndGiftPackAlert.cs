/*
 * A popup that queues level gift-pack alerts and shows them one at a time, lowest level first,
 * sliding each one in from the right. AddAlert stores one ConfigReward per level, but only if the
 * level is above the last level shown and the reward is not yet got. While the popup is hidden,
 * Update shows the next alert when no quick-use window is visible and the scene is loaded and not
 * a battle scene. RewardUpdate removes rewards already got, then moves to the next alert or hides
 * the popup. The use button and the close button also move to the next alert.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using BRIBETEC;

public class WndGiftPackAlert : WndBase
{
    private Button _closeBtn;
    private UIButton _useBtn;
    private Text _itemNameText;
    private Text _btnText;
    private Image _icon;
    private Image _border;

    private Vector2 _defPos = Vector2.zero;

    /// <summary>
    /// The level of the last alert shown. AddAlert ignores that level and anything below it until
    /// ClearOnChangeRole resets it to 0.
    /// </summary>
    private int _curLevel = 0;

    /// <summary>
    /// Static, so the queue is shared by every instance and survives the window being hidden. It is
    /// cleared only on role change.
    /// </summary>
    private static readonly Dictionary<int, ConfigReward> _alertDict = new Dictionary<int, ConfigReward>();

    private RewardModel _rewardMod = null;
    private WndQuickUseItem _wndquickuse = null;


    private ConfigReward _cfg = null;




    public override void Init()
    {
        base.Init();

        _disposeOnSceneDispose = true;
        _uiLayerConfig = UIConfig.UILayer.popup;
        _rewardMod = ModelManager.Get<RewardModel>();

        _wndquickuse = ViewManager.Get<WndQuickUseItem>();

        EventManager.Regist(EventEnum.RewardUpdate, OnRewardUpdate);
    }

    public override void ClearOnChangeRole()
    {
        _curLevel = 0;
        _alertDict.Clear();
        base.ClearOnChangeRole();
    }

    private void OnRewardUpdate(object obj)
    {
        if (_alertDict.Count <= 0)
        {
            if (IsVisible)
            {
                IsVisible = false;
            }
            return;
        }
        else
        {
            // The keys are copied first because entries are removed inside the loop, and removing
            // from a Dictionary while enumerating it throws.
            var k = new List<int>(_alertDict.Keys);
            foreach (var item in k)
            {
                ConfigReward cfg = null;
                if (_alertDict.TryGetValue(item, out cfg) && _rewardMod.HasGot(cfg.ID))
                {
                    _alertDict.Remove(item);
                }
            }

            // 如果此界面没显示，则不需要轮播
            if (!IsVisible)
            {
                return;
            }

            // If pruning emptied the queue, the visible popup is hidden.
            if (_alertDict.Count <= 0)
            {
                IsVisible = false;
                return;
            }

            // The shown reward was just got, so the popup moves on. If CheckNext refuses, the
            // current alert stays on screen.
            if (_cfg != null && _rewardMod.HasGot(_cfg.ID))
            {
                CheckNext();
            }
        }
    }

    public void AddAlert(int lev, ConfigReward cfg)
    {
        // For example, with _curLevel 30, AddAlert(25, ...) is ignored and AddAlert(40, ...) is
        // queued. Adding the same level twice keeps the later config.
        if (lev <= _curLevel)
        {
            return;
        }

        if (_rewardMod.HasGot(cfg.ID))
        {
            return;
        }

        _alertDict[lev] = cfg;
    }

    protected override void InitUI()
    {
        base.InitUI();

        // The starting position is saved here as the target that every slide-in tween returns to.
        _defPos = CachedTramsform.anchoredPosition;
        _closeBtn = this.GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);
        _useBtn = UIButton.Get(GetGameObject("useBtn"));
        _useBtn._onClick = OnClickUse;
        _itemNameText = this.GetComponent<Text>("itemText");
        _btnText = this.GetComponent<Text>("useBtn/Text");
        _btnText.text = LanguageManager.GetWord(1000077);
        _icon = this.GetComponent<Image>("CommonItemCell/icon");
        _border = this.GetComponent<Image>("CommonItemCell/border");
        _border.enabled = false;
    }

    protected override void OnShow()
    {
        base.OnShow();
        // This reference is paired with the RemoveRef in OnHide.
        ResourceManager.AddRef("ui/itemicon_w_hezi", false);
        ResourceManager.LoadAsset("ui/itemicon_w_hezi", Oniconloaded, "");
        DoTween();
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneInit);
    }

    protected override void OnHide()
    {
        ResourceManager.RemoveRef("ui/itemicon_w_hezi", true);
        _cfg = null;
        EventManager.UnRegist(EventEnum.onSceneLoaded, OnSceneInit);
        base.OnHide();
    }

    private void Oniconloaded(UnityEngine.Object obj, string path)
    {
        UGUITools.SetSprite(_icon, obj as Sprite);
        _icon.SetNativeSize();
    }

    public override void Update()
    {
        // Update only acts while the popup is hidden. While it is visible, clicks and RewardUpdate
        // decide when to advance.
        if (IsVisible)
        {
            return;
        }

        if (_wndquickuse != null && _wndquickuse.IsVisible)
        {
            return;
        }

        if (_alertDict.Count > 0)
        {
            CheckNext();
        }
    }

    private void OnClickUse(GameObject go)
    {
        ViewManager.Get<WndReward>().Show(2);
        if (_alertDict.Count <= 0)
        {
            IsVisible = false;
        }
        else
        {
            // False means the scene is not ready or is a battle scene. The popup then hides but
            // keeps its queue, and Update shows it again later.
            if (CheckNext() == false)
            {
                IsVisible = false;
            }
        }
    }

    private void CloseBtnClickHandler()
    {
        if (_alertDict.Count <= 0)
        {
            IsVisible = false;
        }
        else if (CheckNext() == false)
        {
            IsVisible = false;
        }
    }

    private bool CheckNext()
    {
        if (_alertDict.Count <= 0)
        {
            return false;
        }

        // Nothing is shown while there is no scene or the scene is still loading.
        if (null == SceneControl.CurScene || SceneControl.CurScene.LoadProgress < 1.0f)
        {
            return false;
        }

        if (SceneControl.IsInBattleScene)
        {
            return false;
        }

        // Finds the smallest queued level. With keys {40, 35, 50}, 35 is shown and becomes
        // _curLevel, so a later AddAlert for 30 is ignored while 40 and 50 stay queued.
        int maxLev = int.MaxValue;
        var e = _alertDict.GetEnumerator();
        while (e.MoveNext())
        {
            if (maxLev > e.Current.Key)
            {
                maxLev = e.Current.Key;
            }
        }

        _cfg = _alertDict[maxLev];
        _alertDict.Remove(maxLev);

        _curLevel = maxLev;

        DoTween();

        return true;
    }

    private void DoTween()
    {
        // When visible, this sets the text and slides the popup from 200 units to the right back
        // to _defPos over 0.4 seconds. When hidden, it only sets IsVisible to true.
        if (IsVisible)
        {
            if (null != CachedTramsform)
            {
                // A null _cfg shows empty text.
                _itemNameText.text = (null == _cfg ? string.Empty : _cfg.Desp);
                CachedTramsform.SetX(_defPos.x + 200);
                TweenUIPosition.Begin(CachedGo, 0.4f, _defPos);
            }
        }
        else
        {
            IsVisible = true;
        }
    }

    private void OnSceneInit(object obj)
    {
        if (IsVisible == false)
        {
            return;
        }

        // Loading into a battle scene hides the popup. The queue is kept, and CheckNext refuses to
        // show alerts while in battle.
        if (SceneControl.IsInBattleScene)
        {
            IsVisible = false;
        }
    }
}
