/*
 * Drives one button of the battle skill bar: skill icon, cooldown mask and countdown, lock and
 * forbid overlays, and, for the ultimate skill, an anger fill with an artifact effect. SetInfo
 * binds a skill config and a total cooldown, and the owner must then call Update each frame.
 * Update polls the main role's cooldown and, while a canPress skill is held, retries use every 0.1
 * seconds. Down and click events lead to TrySendUseSkill, which checks scene and role state,
 * raises willUseSkill, then raises onAttckTrigger if the skill is usable and off cooldown. The
 * role model and control are static and shared by all icons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// 技能bar的icon
/// </summary>
public class SceneSkillIcon : BaseSubView
{
    /// <summary>
    /// One 0.1 second value serves three uses: the hold-repeat interval, the smallest cooldown
    /// change that refreshes the display, and the step of the sub-second countdown text.
    /// </summary>
    private const float DELAY_CLICK_INTERVAL = 0.1f;

    /// <summary>
    /// cd遮罩
    /// </summary>
    private Image _mask;
    /// <summary>
    /// 技能图标
    /// </summary>
    private Image _skillIcon;
    /// <summary>
    /// 剩余cd时间
    /// </summary>
    private Text _leftTimeText;
    /// <summary>
    /// 技能类型
    /// </summary>
    private Image _skillTypeName;
    /// <summary>
    /// 锁定
    /// </summary>
    private Image _locked;
    /// <summary>
    /// 能量图标
    /// </summary>
    private Image _energyImg;
    /// <summary>
    /// 点击按钮
    /// </summary>
    private Button _useBtn;
    /// <summary>
    /// 待机特效
    /// </summary>
    private GameObject _waitingEff;
    /// <summary>
    /// 准备就绪
    /// </summary>
    private GameObject _readyEff;
    /// <summary>
    /// 神器技能特效
    /// </summary>
    private GameObject _arifactEff;
    /// <summary>
    /// 点击特效
    /// </summary>
    private GameObject _clickEff;
    /// <summary>
    /// 怪物对白一
    /// </summary>
    private Image _imageMonsterWord;
    /// <summary>
    /// 猎手对白一
    /// </summary>
    private Image _imagePlayerWord;
    /// <summary>
    /// 怪物对白箭头
    /// </summary>
    private Image _imageMonsterArrow;
    /// <summary>
    /// 猎手对白箭头
    /// </summary>
    private Image _imagePlayerArrow;
    /// <summary>
    /// 怪物对白面板
    /// </summary>
    private Image _imageMonsterBg;
    /// <summary>
    /// 猎手对白面板
    /// </summary>
    private Image _imagePlayerBg;
    /// <summary>
    /// 能量不足
    /// </summary>
    private Image _imgNoEnergy;
    /// <summary>
    /// 特效中
    /// </summary>
    private bool _showingEffect;
    public ConfigSkillconfig Config{get{return _skillInfo;}}
    /// <summary>
    /// buff对应的skillBar的技能信息
    /// </summary>
    private ConfigSkillconfig _skillInfo;

    /// <summary>
    /// cd总时间
    /// </summary>
    private float _totleCD;
    /// <summary>
    /// 当前cd
    /// </summary>
    private float _currentCD;
    /// <summary>
    /// 是否在cd中
    /// </summary>
    private bool _isCD;
    /// <summary>
    /// 是否锁定
    /// </summary>
    private bool _islocked;
    public bool IsLocked
    {
        get { return _islocked; }
        set
        {
            // Assigning the current value returns early, so SetLocked runs only on a real change;
            // because _islocked starts false, a first assignment of false never touches the
            // overlays.
            if (_islocked == value)
            {
                return;
            }
            _islocked = value;
            SetLocked(value);
        }
    }
    /// <summary>
    /// 不够能量的颜色
    /// </summary>
    private UnityEngine.Color _enoughColor = new UnityEngine.Color(1f, 1f, 1f);
    /// <summary>
    /// 足够能量的颜色
    /// </summary>
    private UnityEngine.Color _noneColor = new UnityEngine.Color(0.243137255f, 0.270588235f, 0.772549020f);
    /// <summary>
    /// 不够能量颜色组建
    /// </summary>
    private UIBlendColor _noneEnergy;
    /// <summary>
    /// 禁用遮罩图片
    /// </summary>
    private Image _forbid;

    /// <summary>
    /// 点击事件监听
    /// </summary>
    private UIDragEventListener _dragComp;

    /// <summary>
    /// arpgmodel
    /// </summary>
    private static RoleModel _roleModel;
    /// <summary>
    /// arpg控制
    /// </summary>
    private static RoleControl _roleControl;

    /// <summary>
    /// 鼠标或手指是否在技能图标上
    /// </summary>
    private bool _isDown;

    /// <summary>
    /// 是否可连续按
    /// </summary>
    private bool _canPress;
    private float _delayClick;

    /// <summary>
    /// The list and packers are reused for every use attempt instead of being allocated each time.
    /// Slot 0 gets the role id and slot 1 the skill id, both overwritten on each attempt, so a
    /// listener that keeps the list will later see newer values.
    /// </summary>
    private List<object> _tmpWillUseSkillParamList = new List<object>() { new UintPacker(), new IntPacker() };
    private IntPacker _intPacker = new IntPacker();
    private string _skillIconName = "";
    private string _skillName = "";

    /// <param name="go">gameObject</param>
    public SceneSkillIcon(GameObject go = null):base(go)
    {
        
    }

    /// <summary>
    /// 手抬起
    /// </summary>
    public void Hide()
    {
        // Clears only the held flag, which stops Update's hold-to-repeat; it does not change the
        // icon's visibility.
        _isDown = false;
    }

    /// <summary>
    /// 显示特效
    /// </summary>
    /// <param name="show">是否显示</param>
    public void ShowEffect(bool show)
    {
        // The flag is stored even before the waiting effect has loaded, and WaitEffectLoadCallBack
        // applies it when the effect arrives.
        _showingEffect = show;
        if (null != _waitingEff)
        {
            _waitingEff.SetActive(_showingEffect);
        }
    }

    /// <summary>
    /// 检查buff状态
    /// </summary>
    public void CheckBuffState()
    {
        // The forbid overlay gets alpha 0 when the main role can use the skill and alpha 1
        // otherwise; with no role or no bound skill it is left as it was.
        if(RoleControl.MainRole == null || Config == null){
            return;
        }
        if(RoleControl.MainRole.CanUseSkill(Config.ID))
        {
            var color = _forbid.color;
            color.a = 0;
            _forbid.color = color;
            return;
        }
        var color2 = _forbid.color;
        color2.a = 1;
        _forbid.color = color2;
    }

    /// <summary>
    /// 等待特效加载回调
    /// </summary>
    /// <param name="eff">待机特效</param>
    public void WaitEffectLoadCallBack(GameObject eff)
    {
        if (eff == null)
        {
            return;
        }
        _waitingEff = eff;
        _waitingEff.SetActive(_showingEffect);
    }

    /// <summary>
    /// 点击特效加载回调
    /// </summary>
    /// <param name="eff">点击特效</param>
    public void ClickEffectLoadCallBack(GameObject eff)
    {
        if (eff == null)
        {
            return;
        }
        _clickEff = eff;
        _clickEff.SetActive(true);
        // The click effect is turned on here and switched off again at the end of the frame by the
        // HideEffect coroutine run on Main's instance.
        Main.Instance.StartCoroutine(HideEffect(_clickEff));
    }

    /// <summary>
    /// 就绪特效加载回调
    /// </summary>
    /// <param name="eff">准备就绪特效</param>
    public void ReadyEffectLoadCallBack(GameObject eff)
    {
        if (eff == null)
        {
            return;
        }
        _readyEff = eff;
        _readyEff.SetActive(true);
        Main.Instance.StartCoroutine(HideEffect(_readyEff));
    }

    /// <summary>
    /// 神器就绪特效回调
    /// </summary>
    /// <param name="eff">神器就绪特效</param>
    public void ArifactEffectLoadCallback(GameObject eff)
    {
        if(null == eff)
        {
            return;
        }
        _arifactEff = eff;
        _arifactEff.SetActive(true);
        Main.Instance.StartCoroutine(HideEffect(_arifactEff));
    }

    /// <summary>
    /// 视图初始化
    /// </summary>
    protected override void InitView()
    {
        base.InitView();


        // The first icon to initialize fills these static fields, and every later icon reuses
        // them.
        if(_roleModel == null){
            _roleModel = ModelManager.Get<RoleModel>();
        }
        if(_roleControl == null){
            _roleControl = ControlManager.Get<RoleControl>();
        }

        _mask = GetComponent<Image>("mask");

        _leftTimeText = GetComponent<Text>("leftTime");
        _leftTimeText.gameObject.SetActive(true);

        _skillIcon = GetComponent<Image>("skillIcon");
        _skillTypeName = GetComponent<Image>("skillType");

        if(_skillTypeName != null)
        {
            _skillTypeName.gameObject.SetActive(false);
        }

        _energyImg = GetComponent<Image>("energy");

        // The energy fill starts empty; only an ultimate skill fills it later in
        // OnAngerValueUpdate.
        _energyImg.fillAmount = 0;
        _useBtn = GetComponent<Button>("");

        _locked = GetComponent<Image>("locked");
        // IsLocked is still false here, so the lock image is hidden by alpha while its object
        // stays active; later lock changes only adjust alpha.
        _locked.SetImageShowByAlpha(IsLocked);
        _locked.gameObject.SetActive(true);

        // Reuses the blend component if the icon already has one and adds one otherwise; it starts
        // at the white full-energy color.
        _noneEnergy = _skillIcon.gameObject.GetComponent<UIBlendColor>();
        if(_noneEnergy == null){
            _noneEnergy = _skillIcon.gameObject.AddComponent<UIBlendColor>();
        }

        _noneEnergy.color = _enoughColor;
        _forbid = GetComponent<Image>("forbid");
        _imgNoEnergy = GetComponent<Image>("imgNoEnergy");
        if(_imgNoEnergy != null)
        {
            _imgNoEnergy.gameObject.SetActive(false);
        }
        // 加载职业神器能量图标
        RoleSelfData roleData = RoleControl.MainRole.RoleBaseData;         
        // The view reads the main role's career while it is being built, so the main role must
        // exist before InitView runs.
        int _career = roleData.SyncData.career;
        string _imgName = GetCareerArifactEnergyImgName(_career);
        ResourceManager.LoadAsset("ui/skillicon", (p, o)=>{
            _energyImg.SetSprite(p as Sprite);
        }, _imgName);
    }
    
    /// <summary>
    /// Two career groups map to two energy image names; any other career returns an empty string,
    /// which is still passed to the asset load.
    /// </summary>
    private string GetCareerArifactEnergyImgName(int careerId)
    {
        if(
            careerId == (int)Career.CAREER_WARRIOR ||
            careerId == (int)Career.CAREER_MAGICIAN ||
            careerId == (int)Career.CAREER_CHAPSTICKS)
        {
            return "zhuangtai2";
        }
        else if(
            careerId == (int)Career.CAREER_RANGER ||
            careerId == (int)Career.CAREER_JUGGLER)
        {
            return "zhuangtai3";
        }
        return "";
    }

    /// <summary>
    /// 初始化监听
    /// </summary>
    protected override void InitEvent()
    {
        // Down and Up track the hold state used by Update's repeat; Down also makes an immediate
        // attempt for canPress skills, and Click makes an attempt in every case.
        UIButton.Get(_useBtn.gameObject)._onDown = OnBtnSkillIconDown;
        UIButton.Get(_useBtn.gameObject)._onUp = OnBtnSkillIconUp;
        UIButton.Get(_useBtn.gameObject)._onClick = OnBtnSkillIconClick;
    }

    /// <summary>
    /// 按钮点击事件
    /// </summary>
    /// <param name="go">gameObject</param>
    private void OnBtnSkillIconClick(GameObject go)
    {
        TrySendUseSkill();
    }

    /// <summary>
    /// 尝试发送使用技能
    /// 处于战斗场景、不在特殊活动状态、不在等待战斗开始且技能未锁定时
    /// 发送使用技能事件
    /// </summary>
    public void TrySendUseSkill()
    {        
        //使用技能时取消自动战斗
        if(_roleControl.AutoFightType == (int)SKILL_AUTO_FIGHT_STATE.Auto_State_Fight)
        {
            _roleControl.SetAutoFight((int)SKILL_AUTO_FIGHT_STATE.Auto_State_Manual, false);
        }
        if(!SceneControl.IsInBattleScene)
        {
            return;
        }
        if(RoleControl.MainRole.IsInSpecialActivityStatus) //英灵夜无法使用技能
        {
            return;
        }
        if(RoleControl.MainRole.IsWaitingBattleStart)
        {
            return;
        }
        // With no skill bound or the skill locked, only the buttons whose objects are named skill4
        // and skill6 show a tip; any other button ignores the tap without feedback.
        if (_skillInfo == null || IsLocked)
        {
            if(gameObject.name == "skill4")
            {
                QuickTips.ShowMsg(LanguageManager.GetError(38018));        
            }
            if(gameObject.name == "skill6")
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000836));
            }
            return;
        }
        int skillId = _skillInfo.ID;
        RoleSelf self = RoleControl.MainRole;
        (_tmpWillUseSkillParamList[0] as UintPacker)._ui = self._id;
        (_tmpWillUseSkillParamList[1] as IntPacker)._i = skillId;
        // willUseSkill is raised before the usability and cooldown checks, so listeners also hear
        // about attempts that are then rejected.
        EventManager.Send(EventEnum.willUseSkill, _tmpWillUseSkillParamList);

        if(!self.CanUseSkill(skillId))
        {
            return;
        }
        // The cooldown is read live from the role rather than from the cached _currentCD, so it is
        // exact even between display refreshes.
        float curCD = self.GetSkillCD(skillId);
        if(curCD > 0)
        {
            return;
        }
        _intPacker._i = _skillInfo.ID;
        EventManager.Send(EventEnum.onAttckTrigger, _intPacker);

        if(_clickEff != null)
        {
            // Switching the effect off and then on restarts it from its start, and it is hidden
            // again after 2 seconds.
            _clickEff.gameObject.SetActive(false);
            _clickEff.gameObject.SetActive(true);
            UIEffectTimeManager.AddEffectHideTime(_clickEff,2.0f);
        }
    }

    /// <summary>
    /// 大招按钮按下状态
    /// </summary>
    /// <param name="go">gameObject</param>
    private void OnBtnSkillIconDown(GameObject go)
    {
        _isDown = true;
        if (_canPress)
        {
            // Resetting the timer makes Update's first repeat come a full 0.1 seconds after this
            // immediate attempt.
            _delayClick = DELAY_CLICK_INTERVAL;
            TrySendUseSkill();
        }
    }

    /// <summary>
    /// 大招按钮抬起状态
    /// </summary>
    /// <param name="go">gameObject</param>
    private void OnBtnSkillIconUp(GameObject go)
    {
        _isDown = false;
    }

    /// <param name="info">技能info</param>
    /// <param name="maxEnergy">最大能量</param>
    public void SetInfo(ConfigSkillconfig info, float maxEnergy, float total_cd)
    {
        // canPress is cleared first, so a missing main role or a null info leaves hold-repeat off.
        _canPress = false;
        if(RoleControl.MainRole == null){
            return;
        }
        // Every call unlocks the icon; a caller that wants it locked must set IsLocked after
        // SetInfo.
        IsLocked = false;
        // With the same skill and the same total cooldown, only canPress and the forbid overlay
        // are refreshed; the icon, cooldown display and energy fill are kept.
        if (_skillInfo != null && info != null && _skillInfo.ID == info.ID && total_cd == _totleCD)
        {
            _canPress = _skillInfo.canPress == 1;
            CheckBuffState();
            return;
        }
        _skillInfo = info;
        // The energy image is hidden whenever a different skill, or null, is bound, although
        // OnAngerValueUpdate still updates its fill.
        _energyImg.gameObject.SetActive(false);
        if(_skillInfo != null)
        {
            _canPress = _skillInfo.canPress == 1;
            if (null != gameObject)
            {
                // Normal skills keep a press scaling factor of 1, and every other subtype uses
                // 0.7.
                if (_skillInfo.SubType == (int)SkillSubType.SkillNormal)
                {
                    UIButton.Get(_useBtn.gameObject)._scalingFactor = 1f;
                }
                else
                {
                    UIButton.Get(_useBtn.gameObject)._scalingFactor = 0.7f;
                }            
            }
        }

        _totleCD = total_cd;

        if (null != gameObject)
        {
            UpdateSkillIconView();
        }
    }

    /// <summary>
    /// 设置锁定状态
    /// </summary>
    /// <param name="value">是否锁定</param>
    private void SetLocked(bool value)
    {
        // Locking hides the icon, mask and countdown by alpha and shows the lock image; unlocking
        // sets the subtype name again.
        _skillIcon.SetImageShowByAlpha(!value);
        _mask.SetImageShowByAlpha(!value);
        _leftTimeText.SetImageShowByAlpha(!value);
        _locked.SetImageShowByAlpha(value);
        if (value)
        {
            SetSkillNameIcon("txt_weikaiqi");
        }
        else
        {
            UpdateSkillTypeName();
        }
    }

    private void UpdateSkillTypeName()
    {
        // Normal skills and an unbound icon get no subtype name.
        if (_skillInfo != null && _skillInfo.SubType != (int)SkillSubType.SkillNormal)
        {
            SetSkillNameIcon(SkillLearnUtil.GetSkillSubTypeImageName((SkillSubType)_skillInfo.SubType));
        }
    }

    /// <summary>
    /// 更新技能icon视图
    /// </summary>
    private void UpdateSkillIconView()
    {
        // This uses the _currentCD cached by the last Update; binding a new skill does not reset
        // it.
        SetLeftTimeText(_currentCD);
        UpdateMask();
        SetSkillIcon(_skillInfo != null ? _skillInfo.IconName : null);
        UpdateSkillTypeName();
        
        CheckBuffState();
        // The anger handler is called directly with null data so the energy fill matches the new
        // skill at once.
        OnAngerValueUpdate(null);
    }

    /// <summary>
    /// 帧update
    /// </summary>
    /// <param name="delTime">delTime</param>
    public void Update(float delTime)
    {
        if(_skillInfo != null)
        {
            // The role is polled every frame, but the display is refreshed only when the cooldown
            // has moved by at least 0.1. For example, a cached 3.0 with a live 2.95 is skipped,
            // while a live 2.9 refreshes.
            float curCD = RoleControl.MainRole.GetSkillCD(_skillInfo.ID);
            if(Mathf.Abs(_currentCD- curCD) >= DELAY_CLICK_INTERVAL)
            {
                // The value is rounded to tenths, so 2.94 becomes 2.9. At 1 or more the text uses
                // "f0", which rounds (2.9 shows "3"); below 1 it uses one decimal, such as "0.4".
                _currentCD = Mathf.Round(curCD *10) /10f;
                // _totleCD is the total stored by SetInfo, which UpdateMask raises from 0 to 0.1,
                // so the fill is the share of the full cooldown still left.
                _mask.fillAmount = _currentCD / _totleCD;

                if(0 != _currentCD)
                {
                    if(_currentCD >= 1)
                    {
                        _leftTimeText.text = _currentCD.ToString("f0");
                    }
                    else
                    {
                        _leftTimeText.text = _currentCD.ToString("f1");
                    }
                }
                else
                {
                    _leftTimeText.text = "";
                }
            }
        }

        // The repeat timer runs even with no skill bound; each time it passes zero it resets to
        // 0.1 and makes an attempt only while the button is held and the skill has canPress.
        _delayClick -= Time.deltaTime;
        if (_delayClick < 0)
        {
            _delayClick = DELAY_CLICK_INTERVAL;
            if (_isDown && _canPress)
            {
                TrySendUseSkill();
            }
        }
    }

    /// <summary>
    /// 隐藏特效
    /// </summary>
    /// <param name="go">gameObject</param>
    /// <returns>IEnumerator</returns>
    private IEnumerator HideEffect(GameObject go)
    {
        // Waiting for the end of the frame keeps the effect active for the frame in which it was
        // shown.
        yield return new WaitForEndOfFrame();
        go.SetActive(false);
    }
    /// <summary>
    /// 设置技能icon
    /// </summary>
    /// <param name="skillIcon">技能icon名</param>
    private void SetSkillIcon(string skillIcon)
    {
        if (string.IsNullOrEmpty(skillIcon))
        {
            return;
        }
        // An icon name equal to the last one set skips reloading the same sprite.
        if (_skillIconName.GetHashCode() == skillIcon.GetHashCode())
        {
            return;
        }
        _skillIconName = skillIcon;
        if (_skillIcon != null)
            _skillIcon.SetImageSprite("ui/skillicon", skillIcon);
    }
    /// <summary>
    /// 技能名称icon
    /// </summary>
    /// <param name="name">icon名字</param>
    private void SetSkillNameIcon(string name)
    {
        // Empty names and a repeat of the last stored name are ignored.
        if (string.IsNullOrEmpty(name))
        {
            return;
        }
        if (_skillName.GetHashCode() == name.GetHashCode())
        {
            return;
        }
        _skillName = name;
    }

    /// <summary>
    /// 剩余cd
    /// </summary>
    /// <param name="leftTime">剩余时间</param>     
    private float _curShow;   
    private void SetLeftTimeText(float leftTime)
    {
        // Zero or less shows blank text. One or more is truncated to whole seconds (2.7 shows
        // "2"). Below one it is truncated to tenths, so 0.37 gives (int)3.7 = 3, times 0.1 = 0.3.
        // _curShow skips rewriting text that has not changed.
        if (leftTime <= 0)
        {
            _leftTimeText.text = "";
            return;
        }
        if (leftTime >= 1)
        {
            var secTi = (int)leftTime;
            if(_curShow != secTi)
            {
                _curShow = secTi;
                _leftTimeText.text = _curShow.ToString();
            }
        }
        else
        {
            var floagTi = (int)(leftTime * 10) * DELAY_CLICK_INTERVAL;
            if(_curShow != floagTi)
            {
                _curShow = floagTi;
                _leftTimeText.text = _curShow.ToString();
            }
        }
    }
    /// <summary>
    /// 刷新cd遮罩
    /// </summary>
    private void UpdateMask()
    {
        // A zero total becomes 0.1 so the division below cannot be by zero; clamping the current
        // value into 0 to total keeps the fill between 0 and 1.
        if (_totleCD == 0)
        {
            _totleCD = 0.1f;
        }
        if (_currentCD < 0)
        {
            _currentCD = 0;
        }
        if (_currentCD > _totleCD)
        {
            _currentCD = _totleCD;
        }
        _mask.fillAmount = _currentCD / _totleCD;
    }

    private float _curShowAnger;
    private void OnAngerValueUpdate(object data)
    {
        //更新怒气能量值
        var angerValue = RoleControl.MainRole.RoleBaseData.SyncData.final_fight_attr.anger_value;
        var maxAngerValue = RoleControl.MainRole.RoleBaseData.SyncData.final_fight_attr.anger_value_max;
        // A zero maximum is treated as 1. The ratio is computed before the unbound check, but only
        // an ultimate skill uses it.
        if (maxAngerValue == 0)
        {
            maxAngerValue = 1;
        }
        float energyVal = angerValue / maxAngerValue;
        if (_skillInfo == null) return;

        if (_skillInfo.skillOrder == (int)SCDSkillOrder.ULTIMATE_SKILL)
        {
            _energyImg.fillAmount = energyVal;

            // At full energy the artifact effect is shown for 2 seconds unless the icon is locked,
            // and each refresh at full restarts that timing; below full the effect is hidden.
            if(energyVal >= 1.0f)
            {
                if(_arifactEff != null && !_islocked)
                {
                    _arifactEff.SetActive(true);
                    UIEffectTimeManager.AddEffectHideTime(_arifactEff,2.0f);
                }
            }
            else
            {
                if(_arifactEff != null)
                {
                    _arifactEff.SetActive(false);
                }
            }        
        }
    }
}
