/*
 * Plays a short partner-obtained card. ShowResModelCard stores a resource model id and makes the
 * window visible. OnShow fills the card image, name, description and career icon from that config
 * and starts a 3-second timer that closes the window; any mouse-down closes it as well. An effect
 * is loaded once, asynchronously: ShowGetEffect hides it and a 0.5-second timer shows it again, so
 * it appears shortly after each showing. OnHide cancels both timers and hides both effects.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class WndParnterGetShow : WndBase
{
    
    Text lblname;
    Text lblBottom;
    Text lblContent;
    Image imgJob;
    Image imgIconDi;
    Image imgPartner;

    string showName = string.Empty;
    string showDesc = string.Empty;

    int resModelId;
    int carId;
    int timerId;
    int showeffectTimeId;
    bool isLoading;

    GameObject _getEffect;
    GameObject _hasEffect;


    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        lblBottom = GetComponent<Text>("lblRight");
        lblContent = GetComponent<Text>("contentText");

        lblname = GetComponent<Text>("lblName");
        imgJob = GetComponent<Image>("imgIconDi/imgIcon");

        imgIconDi = GetComponent<Image>("imgIconDi");
        imgPartner = GetComponent<Image>("imgPartner");

        GetGameObject("mask").SetActive(true);

        EventManager.Regist(EventEnum.OnMouseClickDown, this.OnClick);

        this.CheckShowEffect();              
    }

    #region ShowCard

    public void ShowMonsterCard(int monsterId)
    {
    }

    public void ShowResModelCard(int _resModelId)
    {
        // The id is stored before the window becomes visible because OnShow builds the card from
        // resModelId.
        resModelId = _resModelId;
        IsVisible = true;
    }
    #endregion

    protected override void OnShow()
    {
        base.OnShow();

        ConfigResmodel _resModelConfigModel = ConfigManager.GetConfig<ConfigResmodel>(resModelId);
        if (_resModelConfigModel != null)
        {            
            UGUITools.SetImageSprite(imgPartner, "ui/partner", _resModelConfigModel.CardIcon);            
            lblname.text = this.showName;
            lblBottom.text = this.showDesc;
            CareerUtil.GetCareerIconSprite(imgJob, carId, "ui/partner");
        }

        // Cancels any countdown left from a previous showing so only one close timer runs.
        if(this.timerId > 0)
        {
            TimerManager.UnRegist(this.timerId);
            this.timerId = 0;
        }

        this.timerId = TimerManager.Regist(3f, TimerUpHander);

        // Re-runs the effect sequence only once the window's transform exists.
        if (this.CachedTramsform != null)
        {
            CheckShowEffect();     
        }
    }

   
  
    void CheckShowEffect()
    {
        // While the effect prefab is still loading, a second call would start another load, so it
        // returns early.
        if (isLoading)
        {
            return;
        }
  
        ShowGetEffect();
       
        if (_hasEffect == null)
        {
            isLoading = true;

            AddEffect("sfx/prefabs/ui_zhizunge", "", new Vector2(5, 0),
                (GameObject go) =>
                {
                    _hasEffect = go;

                    // The newly loaded effect starts hidden when the first effect is absent or
                    // currently shown. The 0.5-second timer started by ShowGetEffect is what turns
                    // it on.
                    if (_getEffect == null || _getEffect.activeSelf == true)
                    {
                        _hasEffect.SetActive(false);
                    }
                    _hasEffect.transform.localScale = new Vector3(1, 1.05f, 1);

                    isLoading = false;
                    return;

                });
        }
    }


    protected override void OnEndShow()
    {
        if (_getEffect != null)
        {
            _getEffect.GetComponent<SortingOrderRenderer>()._forceRebuildAll = true;
        }
    }

  
    void ShowGetEffect()
    {
        if (_getEffect != null)
        {
            _getEffect.gameObject.SetActive(true);
        }
        if (_hasEffect != null)
        {
            _hasEffect.gameObject.SetActive(false);
        }

        // Unregistering first keeps repeated calls from stacking timers, and each call restarts
        // the 0.5-second delay.
        TimerManager.UnRegist(showeffectTimeId);
        showeffectTimeId = TimerManager.Regist(0.5f, ShowHasEffect);
    }

    void ShowHasEffect(int timerId)
    {
        if (_hasEffect != null)
        {
            _hasEffect.gameObject.SetActive(true);
            if (_hasEffect.GetComponent<SortingOrderRenderer>() != null)
            {
                _hasEffect.GetComponent<SortingOrderRenderer>()._forceRebuildAll = true;
            }
        }
    }

    protected override void OnHide()
    {
        base.OnHide();

        if (timerId > 0)
        {
            TimerManager.UnRegist(timerId);
            timerId = 0;
        }

        if (showeffectTimeId > 0)
        {
            TimerManager.UnRegist(showeffectTimeId);
        }
        // The id is reset even when no timer was registered, so the next ShowGetEffect starts from
        // zero.
        showeffectTimeId = 0;

        if (_getEffect != null)
        {
            _getEffect.gameObject.SetActive(false);
        }
        if (_hasEffect != null)
        {
            _hasEffect.gameObject.SetActive(false);
        }
    }

    void TimerUpHander(int timerId)
    {
        // The expiring timer closes the window the same way a click does.
        OnClick(null);
    }

    void OnClick(System.Object obj)
    {
        // Every mouse-down anywhere, registered in InitUI, reaches this handler, so clicking the
        // screen dismisses the card.
        if (IsVisible)
        {
            IsVisible = false;
        }
    }


    public override void Dispose()
    {
        base.Dispose();
               
        _getEffect = null;
        _hasEffect = null;
    }
}
