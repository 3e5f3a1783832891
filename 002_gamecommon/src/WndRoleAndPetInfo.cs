/*
 * Main-screen header for the player's own role. It combines a RoleHeadView for portrait, level, HP
 * and buffs with a VIP badge, a VIP-experience countdown, a claimable VIP experience pool and the
 * current attack mode. Init registers the global event handlers, and each handler guards against
 * UI pieces that InitUI has not built yet, so events may arrive before the UI exists. OnShow hands
 * the in-fight flag from SetParam to the role view and redraws the VIP and attack-mode parts;
 * later VIP and pool events redraw only while the window is visible. A per-player local save holds
 * a time before which the pool's glow effect stays hidden for non-VIP players.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class WndRoleAndPetInfo : WndBase {

    private RoleHeadView _role;
    private VIPModel _vipModel;
    private AttackStateModel _attackStateModel;
    private BagModel _bagModel;

    /// <summary>
    /// Cached from the showWorldIcon event so InitUI can apply it when the event came before the
    /// role view existed.
    /// </summary>
    private int _iconFlag;

    private GameObject _imgLvContainerGo;
    private GameObject _vipExperienceGo;
    private Image _imgVipRecharge;
    private Image _imgVipLv0;
    private Image _imgVipLv1;
    private Text _txtVipExperienceCD;
    /// <summary>
    /// Id of the one-second VIP experience countdown timer; it is unregistered before each new
    /// registration so only one countdown runs.
    /// </summary>
    private int _vipExperienceTimerId;
    private GameObject _vipBtnGo;
    private GameObject _vipTip;
    /// <summary>
    /// Set only through SetParam and passed to the role view in OnShow; ClearOnChangeRole resets it
    /// to false.
    /// </summary>
    private bool _isInFight;
    private Text _txtFightState;
    private Image _imgAttackMode;
    private GameObject _vipCanGetExpGo;
    private GameObject _vipExpPoolFullEffectGo;
    private Image _imgVipQiu;

    private bool _canSelfSelectAtkMode = true;

    /// <summary>
    /// Suffix of the local save key; it is prefixed with the player id as "{id}-{key}", so each
    /// character on the device keeps its own suppression time.
    /// </summary>
    private string _saveKey = "warmExpPoolFullEffect";

    public override void Init() {
        // Layer, window type and dependency are set before anything is built; nothing in this
        // class unregisters the handlers below, so they keep firing while the window is hidden.
        this.DependentList.Add("ui/bossicon");

        _uiLayerConfig = UIConfig.UILayer.mainui;
        this.wndType = WndType.NoBg;

        _vipModel = ModelManager.Get<VIPModel>();
        _attackStateModel = ModelManager.Get<AttackStateModel>();
        _bagModel = ModelManager.Get<BagModel>();

        RegistEvent();
    }

    void ShowWorldIcon(object obj) {
        // The payload must be a boxed int; the value is kept even when the role view is not built
        // yet.
        _iconFlag = (int)obj;
        if (_role != null) {
            _role.ShowWorldIcon(_iconFlag);
        }
    }

    protected override void InitUI() {
        base.InitUI();
        _role = new RoleHeadView(GetGameObject("roleInfo"));
        // Reapplies any icon flag that was received before the UI existed.
        _role.ShowWorldIcon(_iconFlag);
        _vipBtnGo = GetGameObject("vip");
        UIButton.Get(_vipBtnGo)._onClick = VipBtnClickHandler;

        _vipTip = GetGameObject("vip/tip");
        // The tip, the experience countdown and the pool button start hidden; UpdateVipView and
        // UpdateExpPoolView turn them on as the state allows.
        Util.SetActiveExt(_vipTip, false);

        _imgLvContainerGo = GetGameObject("vip/imgVipContainer");
        _imgVipRecharge = GetComponent<Image>("vip/imgVipRecharge");
        _imgVipLv0 = GetComponent<Image>("vip/imgVipContainer/imgVipLv0");
        _imgVipLv1 = GetComponent<Image>("vip/imgVipContainer/imgVipLv1");
        _vipExperienceGo = GetGameObject("vip/vipExperience");
        _vipExperienceGo.SetActive(false);
        _txtVipExperienceCD = GetComponent<Text>("vip/vipExperience/Text");

        _vipCanGetExpGo = GetGameObject("vip/vipCanGetExp");
        _imgVipQiu = GetComponent<Image>("vip/vipCanGetExp/imgQiu");
        UIButton.Get(_vipCanGetExpGo)._onClick = VipCanGetExpClickHandler;
        _vipCanGetExpGo.SetActive(false);

        _txtFightState = GetComponent<Text>("attackStateObj/txtFightState");
        _imgAttackMode = GetComponent<Image>("attackStateObj/imgBg");
        var _fightState = GetGameObject("attackStateObj");
        UIButton.Get(_fightState)._onClick = FightStateBtnClickHandler;

        var _facebook = GetGameObject("facebook");
        // A click sends OnThumbsupSuccess first, then asks the SDK to open the page.
        UIButton.Get(_facebook)._onClick = delegate (GameObject x) {
            EventManager.Send(EventEnum.OnThumbsupSuccess);
            var link = "YOUR_FACEBOOK_PAGE_ID";
            SDK.HW_OpenFacebookPage(link);
        };

    }    

    #region UpData

    private void InitSelfData(object obj) {
        if (_role != null) {
            _role.UpdateSelfInfo();
        }
    }

    private void onSceneLoadedHander(object ob) {
        if (_vipBtnGo != null) {
            // The VIP button is hidden in the guild manor battle scene and in review builds;
            // UpdateVipView applies the same rule.
            _vipBtnGo.SetActive(!SceneControl.IsInGuildManorBattleScene && !Define._isReviewVersion);
        }
    }

    private void UpdateBlood(object obj) {
        if (_role == null)
            return;
        var sp = RoleControl.SelfData.SyncData;
        // HP is drawn only once the synced fight attributes exist.
        if (sp.final_fight_attr != null && _role != null)
            _role.SetBloodBar(sp.final_fight_attr.hp, sp.final_fight_attr.max_hp, true);
    }

    private void UpdateLevel(object obj) {
        if (_role == null)
            return;
        var sp = RoleControl.SelfData.SyncData;
        if (sp.final_fight_attr != null)
            _role.UpdateLevelInfo();
    }

    private void UpdateBuffState(object obj) {
        if (_role != null)
            _role.UpdateBuffInfos();
    }

    private void ShowDoubleActIcon(object obj) {
        if (_role != null)
            _role.ShowDoubleActIcon();
    }

    private void ShowSaveExpIcon(object obj) {
        if (_role != null)
            _role.ShowSaveExpIcon();
    }

    #endregion

    #region RegistEvent
    private void RegistEvent() {
        EventManager.Regist(EventEnum.OnChangeMyLevel, UpdateLevel);
        EventManager.Regist(EventEnum.onCharHpUpdate, UpdateBlood);
        EventManager.Regist(EventEnum.selfPlayerCreated, InitSelfData);
        EventManager.Regist(EventEnum.onBuffChange, UpdateBuffState);   //buff 改变
        EventManager.Regist(EventEnum.showWorldIcon, ShowWorldIcon);
        EventManager.Regist(EventEnum.OnDoubleActivityChange, ShowDoubleActIcon);
        EventManager.Regist(EventEnum.OnSaveExpChange, ShowSaveExpIcon);
        EventManager.Regist(EventEnum.onSceneLoaded, onSceneLoadedHander);
        EventManager.Regist(EventEnum.OnVipInfoUpdate, OnVipInfoUpdate);
        EventManager.Regist(EventEnum.onAttackModeChanged, OnAttackModeChanged);
        EventManager.Regist(EventEnum.OnVipExpPoolUpdate, OnVipExpPoolUpdate);
    }

    void FightStateBtnClickHandler(GameObject go) {
        UIManager.Instance.ShowWnd<WndChangeAttackState>();
    }

    void VipBtnClickHandler(GameObject go) {
        UIManager.Instance.GetWndIntance<WndMoneyChange>().ShowVipPanel();
    }

    private void VipCanGetExpClickHandler(GameObject go) {
        // Non-VIP players get a confirm dialog that leads to the VIP panel; VIP players get an
        // alert whose confirm calls MsgRequestTakeExpPool.
        bool _isVip = _vipModel.isVip;
        string expStr = _bagModel.ConvertCountToStringDesc(_vipModel.vipExpPoolValue);

        if (!_isVip) {
            UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo(
                LanguageManager.GetWord(1000042),
                LanguageManager.GetWord(700001, expStr),
                () => {
                    UIManager.Instance.GetWndIntance<WndMoneyChange>().ShowVipPanel();
                }
            );
        } else {
            UIManager.Instance.GetWndIntance<WndAlert>().Show(
                LanguageManager.GetWord(700002, expStr),
                "取消", "可领取",
                null,
                (object o) => {
                    _vipModel.MsgRequestTakeExpPool();
                }
            );
        }

        // A click while the glow effect is showing stores the time returned for 23:59:59 as the
        // suppression time. UpdateExpPoolView will not replay the effect for a non-VIP until
        // server time passes that point; for VIP players it stays visible.
        if (_vipExpPoolFullEffectGo != null && _vipExpPoolFullEffectGo.activeSelf) {
            LocalSaveUtil.SetLocalDateToInt(string.Format("{0}-{1}", RoleControl.SelfPlayerID, _saveKey), Util.GetUtcTimeByHourAndMin(23, 59, 59));

            if (!_isVip) {
                _vipExpPoolFullEffectGo.SetActive(false);
            }
        }
    }

    void UpdateVipView() {
        if (_vipBtnGo != null) {
            _vipBtnGo.SetActive(!SceneControl.IsInGuildManorBattleScene && !Define._isReviewVersion);
        }

        // Everything below needs the badge images; before InitUI they are null, so only the button
        // visibility above is applied.
        if (_imgLvContainerGo == null || _imgVipRecharge == null || _imgVipLv0 == null || _imgVipLv1 == null) {
            return;
        }

        if (_vipTip != null) {
            var _isShowTip = _vipModel.IsShowVipTip();
            Util.SetActiveExt(_vipTip, _isShowTip);
        }

        ResourceManager.AddRef("ui/mainui");
        // NOT_VIP shows the vip0 sprite alone, INVALID_VIP swaps the level digits for the recharge
        // image, and VALID_VIP draws the level as digit sprites.
        if (_vipModel.vipState == VipState.NOT_VIP) {
            _imgLvContainerGo.gameObject.SetActive(true);
            _imgVipRecharge.gameObject.SetActive(false);
            _imgVipLv1.gameObject.SetActive(false);
            ResourceManager.LoadAsset("ui/mainui", delegate (UnityEngine.Object sp, string p) {
                UGUITools.SetSprite(_imgVipLv0, sp as Sprite);
            }, "vip0");
        } else if (_vipModel.vipState == VipState.INVALID_VIP) {
            _imgLvContainerGo.gameObject.SetActive(false);
            _imgVipRecharge.gameObject.SetActive(true);
        } else if (_vipModel.vipState == VipState.VALID_VIP) {
            _imgLvContainerGo.gameObject.SetActive(true);
            _imgVipRecharge.gameObject.SetActive(false);
            // The level is split into tens and ones: level 12 loads vip1 into the first image and
            // vip2 into the second, while level 7 loads vip7 into the first and hides the second.
            int _vipLv = _vipModel.vipLv;
            int _vipLv0 = _vipLv / 10;
            int _vipLv1 = _vipLv % 10;
            if (_vipLv0 > 0) {
                _imgVipLv1.gameObject.SetActive(true);
                ResourceManager.LoadAsset("ui/mainui", delegate (UnityEngine.Object sp, string p) {
                    UGUITools.SetSprite(_imgVipLv0, sp as Sprite);
                }, "vip" + _vipLv0);
                ResourceManager.LoadAsset("ui/mainui", delegate (UnityEngine.Object sp, string p) {
                    UGUITools.SetSprite(_imgVipLv1, sp as Sprite);
                }, "vip" + _vipLv1);
            } else {
                ResourceManager.LoadAsset("ui/mainui", delegate (UnityEngine.Object sp, string p) {
                    UGUITools.SetSprite(_imgVipLv0, sp as Sprite);
                }, "vip" + _vipLv);
                _imgVipLv1.gameObject.SetActive(false);
            }
        }

        //体验VIP倒计时
        ulong _vipLeftTime = (ulong)_vipModel.vipEndTime - ServerTime.seconds / 1000;
        // Remaining time is the end time minus ServerTime.seconds / 1000. Each tick recomputes it
        // with the same formula, and its starting value is passed as the timer's third argument.
        if (_vipModel.isVipExperience && _vipModel.isVip) {
            // Any earlier countdown is removed first so repeated VIP updates do not stack timers.
            TimerManager.UnRegist(_vipExperienceTimerId);
            _vipExperienceTimerId = TimerManager.Regist(1f, (int id) => {
                var _time = (ulong)_vipModel.vipEndTime - ServerTime.seconds / 1000;
                if (_time <= 0) {
                    VipExperieceOverdue();
                } else {
                    VipExperienceCDView(_time);
                }
            }, (int)_vipLeftTime);
            _vipExperienceGo.SetActive(true);
        } else {
            // A player who is not on a VIP experience goes straight to the overdue path, which
            // also refreshes the pool view.
            VipExperieceOverdue();
        }
    }

    private void VipExperieceOverdue() {
        // Ending the experience stops the countdown, hides it and redraws the pool button.
        TimerManager.UnRegist(_vipExperienceTimerId);
        _vipExperienceGo.SetActive(false);

        UpdateExpPoolView();
    }

    private void UpdateExpPoolView(bool forceExpPool = false) {
        // The pool button shows when forced or when the pool holds any experience.
        bool _show = false;
        if (forceExpPool) {
            _show = true;
        } else if (_vipModel.vipExpPoolValue > 0) {
            _show = true;
        }
        _vipCanGetExpGo.SetActive(_show);

        if (_show) {
            float _total = _vipModel.vipExpPoolTotalExpValue;
            // Fill is pool over total: 300 of 1000 gives 0.3 on the orb image.
            float _maxValue = _vipModel.vipExpPoolValue / _total;
            _imgVipQiu.fillAmount = _maxValue;

            if (_vipModel.vipExpPoolValue > 0) {
                // With no save the stored value reads as 0, so the time test lets the effect show.
                var _lastSaveTime = LocalSaveUtil.GetLocalDateToInt(string.Format("{0}-{1}", RoleControl.SelfPlayerID, _saveKey), 0);
                var _current = Util.GetServerTime();
                bool _isTimeOverlap = _current > _lastSaveTime;

                // VIP players always get the effect, whatever the saved time.
                if (_vipModel.isVip) {
                    _isTimeOverlap = true;
                }

                if (_isTimeOverlap) {
                    // The effect is created once through AddEffect's callback and scaled to 0.6;
                    // later passes switch the existing object off and on again.
                    if (_vipExpPoolFullEffectGo == null) {
                        AddEffect("sfx/prefabs/ui_xitongyindao", "vip/vipCanGetExp/imgQiu", Vector2.zero, delegate (GameObject go) {
                            _vipExpPoolFullEffectGo = go;
                            _vipExpPoolFullEffectGo.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                        });
                    } else {
                        _vipExpPoolFullEffectGo.SetActive(false);
                        _vipExpPoolFullEffectGo.SetActive(true);
                    }
                }
            }
        }
    }

    // 倒计时剩余 143s -> 2:23
    private void VipExperienceCDView(float leftTime) {
        var _strT = Util.FormatTime(leftTime, TimeFormatType.Min_Sec);
        _txtVipExperienceCD.text = LanguageManager.GetWord(103064, _strT);
    }

    private void OnVipInfoUpdate(object obj) {
        // Hidden windows skip the redraw; OnShow calls UpdateVipView anyway, so the badge catches
        // up when the window is shown again.
        if (IsVisible) {            
            UpdateVipView();
        }
    }

    private void OnVipExpPoolUpdate(object obj) {
        // Also guards against events that arrive before InitUI built the pool button.
        if (!IsVisible || _vipCanGetExpGo == null) {
            return;
        }

        UpdateExpPoolView();
    }

    #endregion

    private void OnAttackModeChanged(object obj) {
        var _mode = _attackStateModel.curAttackMode;
        if (_txtFightState != null && _imgAttackMode != null) {
            // The mode's integer value indexes both attackNameList and attackBgNameList, so both
            // lists must cover every mode.
            _txtFightState.text = AttackStateModel.attackNameList[(int)_mode];

            ResourceManager.AddRef("ui/common");
            ResourceManager.LoadAsset("ui/common", delegate (UnityEngine.Object sp, string path) {
                // A null asset leaves the previous background in place.
                if (sp != null) {
                    UGUITools.SetSprite(_imgAttackMode, sp as Sprite);
                }
            }, AttackStateModel.attackBgNameList[(int)_mode]);
        }
    }

    //显示面板时调用的函数
    protected override void OnShow() {
        base.OnShow();
        // Relies on InitUI having created the role view, and on SetParam having run first when a
        // fight flag is passed.
        _role.isInFight = this._isInFight;
        _role.OnShow();
        UpdateVipView();
        // Called with null to draw the current mode even when no change event has fired.
        OnAttackModeChanged(null);

    }

    //带参数的show面板时会调用的函数，第一个参数是是否处于战斗中
    protected override void SetParam(params object[] paramlist) {
        base.SetParam(paramlist);
        // The first parameter must be a bool; any other type makes the cast throw.
        _isInFight = (bool)paramlist[0];
    }

    //清除面板时调用的函数
    protected override void OnHide() {
        base.OnHide();
        _role.OnHide();
    }

    public override void ClearOnChangeRole() {
        base.ClearOnChangeRole();
        // With the role view dropped, the role-dependent handlers above skip their work.
        _role = null;
        _isInFight = false;
        _canSelfSelectAtkMode = true;
        // Stops the experience countdown before disposing so it no longer ticks afterwards.
        TimerManager.UnRegist(_vipExperienceTimerId);

        this.Dispose();
    }
       
}
