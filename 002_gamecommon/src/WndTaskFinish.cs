/*
 * Shows the task-finished effect for about a second, then hides itself. The first show loads the
 * effect through UIEffectHelper at _pos and caches the loaded object in _effectGo; later shows
 * re-enable that cached object instead of loading it again. Each path schedules a one-second
 * timeout that deactivates the effect and sets IsVisible to false. OnHide also asks the helper to
 * hide its effect.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using DG.Tweening;

public class WndTaskFinish : WndBase
{
    private Vector2 _pos = new Vector2(0, 240);
    private Image _finishImg;
    private TweenPosition _tweenPos;
    private GameObject _effectGo;

    private UIEffectHelper _strengthEffect;

    protected override void InitUI()
    {
        base.InitUI();
        _strengthEffect = new UIEffectHelper();
    }

    private void PlayEffect()
    {
        if (_effectGo != null)
        {
            // Switching the object off before on re-activates it even if it is still active from
            // the previous show.
            _effectGo.SetActive(false);
            _effectGo.SetActive(true);
            float delay = 1;

            TimerManager.SetTimeOut(delay, (time) =>
            {
				if (_effectGo != null) {
					_effectGo.SetActive (false);
				}
                IsVisible = false;
            });
        }
        else
        {
            _strengthEffect.AddEffect<WndTaskFinish>("b_ui_renwuwancheng", "", _pos, (go) =>
            {
                   _effectGo = go;
                   TimerManager.SetTimeOut(1, (time) =>
                   {
					   if (_effectGo != null) {
						   _effectGo.SetActive (false);
					   }
                       IsVisible = false;
                   });
            });
        }

    }

    private void TweenFinish()
    {
        TimerManager.Regist(0.8f, DelayCallback, 1);
    }

    private void DelayCallback(int i)
    {
        UIManager.Instance.HideWnd<WndTaskFinish>();
        TimerManager.UnRegist(i);
    }

    protected override void OnShow()
    {
        base.OnShow();
        PlayEffect();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _strengthEffect.HideEffect("");
    }

    public override void Dispose()
    {
        base.Dispose();
        _strengthEffect.Dispose();
    }
}
