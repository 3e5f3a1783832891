/*
 * Shows a popup health bar for one selected target: a non-normal monster or another player. Game
 * events choose the target through the SelectedRoleBaseData setter. Each non-null assignment
 * refreshes the nested BloodInfoItem and pushes a hide deadline forward. A repeating hide timer
 * clears the selection once that deadline passes, so a target that keeps taking damage stays on
 * screen. In guild boss scenes a second timer polls GuildBossModel for boss HP, and the bar reads
 * HP from that model instead of the role. BloodInfoItem splits a monster's max HP into several
 * stacked bars and fades a damage overlay. When HP reaches zero it raises OnBossInfoBloodEmpty,
 * which clears the selection after a configured delay.
 */
using System;
using System.Collections.Generic;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using ProtoBuf.Net;
using UnityEngine;
using UnityEngine.UI;

public class WndBossInfo : WndBase
{
    private BloodInfoItem _bloodInfoItem;
    private RoleBaseData _selectedRoleBaseData;
    private Timer _guildBossHpTimer;

    private int _hideTime;
    private Timer _hideTimer;
    /// <summary>
    /// Setter only: every assignment redraws the bar, including null, which hides it. A non-null
    /// value resets the deadline to server time plus config constant 6 and restarts the hide timer.
    /// Assigning null leaves the timer as it is.
    /// </summary>
    private RoleBaseData SelectedRoleBaseData
    {
        set
        {
            _selectedRoleBaseData = value;
            UpdateBloodInfoItem();

            if (value != null)
            {
                _hideTime = Util.GetServerTime() + (int)ConfigManager.GetConfig<ConfigConstconfig>(6).ConstValue;
                _hideTimer.Start();
            }
        }
    }

    private GameObject _containerGo;
    private TweenUIPosition _tweenUIPosition;
    /// <summary>
    /// The container sits at _showPos normally and tweens toward _hidePos, 110 units higher, when
    /// the main UI hides its fight controls.
    /// </summary>
    private readonly Vector3 _showPos = new Vector3(0, -360, 0);
    private readonly Vector3 _hidePos = new Vector3(0, -250, 0);

    public override void Init()
    {
        _uiLayerConfig = UIConfig.UILayer.popup;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _containerGo = UnityUtils.Search(_go, "BloodInfoItem");
        _bloodInfoItem = new BloodInfoItem(_containerGo);
        _guildBossHpTimer = new Timer();
        // Polls boss HP from the guild boss model once per tick. The window redraws when the
        // resulting HP events arrive, not from this callback.
        _guildBossHpTimer.Set(1, i =>
        {
            ModelManager.Get<GuildBossModel>().RequestBossHp();
        }, true);
        _hideTimer = new Timer();
        // Each tick compares server time with the deadline set by the setter. Once it is past, the
        // selection is cleared and the timer stops itself until the next selection.
        _hideTimer.Set(1, i =>
        {
            if (Util.GetServerTime() > _hideTime)
            {
                SelectedRoleBaseData = null;
                _hideTimer.Stop();
            }
        }, true);
    }

    private void UpdateBloodInfoItem()
    {
        _bloodInfoItem.UpdateBloodInfo(_selectedRoleBaseData);
    }

    private void UpdatePos()
    {
        UnityUtils.Search<RectTransform>(_containerGo).anchoredPosition = _showPos;
    }

    #region EventListener
    /// <summary>
    /// 监听场景初始化
    /// </summary>
    /// <param name="obj"></param>
    private void ListenSceneInit(object obj)
    {
        IsVisible = SceneControl.IsInBattleScene;
    }

    /// <summary>
    /// 监听所有角色初始化
    /// </summary>
    /// <param name="obj"></param>
    private void ListenAllRoleInit(object obj)
    {
        SelectedRoleBaseData = null;
    }

    private void ListenTargetSelected(object obj)
    {
        // MOBA 5v5 and 3v3 scenes never show this bar on target selection.
        if (SceneControl.CurScene.SceneId == SceneConst.Scene_Moba_5v5 || SceneControl.CurScene.SceneId == SceneConst.Scene_Moba_3v3)
        {
            return;
        }
        RoleBase role = obj as RoleBase;
        if (role == null) { return; }
        if (role.RoleBaseData != null && RoleControl.SelfData != null)
        {
            if (role.RoleBaseData._objType == ObjType.MONSTER)
            {
                RoleMonster roleMonster = obj as RoleMonster;
                if (roleMonster != null)
                {
                    // Normal-type monsters are skipped; only other monster types reach the setter.
                    // A monster whose object is not a RoleMonster is also ignored.
                    if (ConfigManager.GetConfig<ConfigMonster>(roleMonster.RoleBaseData._templateId).Type == MonsterType.MonsterTypeNormal)
                    {
                        return;
                    }
                    SelectedRoleBaseData = roleMonster.RoleBaseData;
                }
            }
            else if (role.RoleBaseData._objType == ObjType.OtherPlayer && !SceneControl.IsInGuildManorBattleScene)
            {
                SelectedRoleBaseData = role.RoleBaseData;
            }
        }
    }

    private void ListenCharHpUpdate(object obj)
    {
        RoleBase role = obj as RoleBase;
        if (role == null) { return; }

        if (_selectedRoleBaseData == null)
        {
            return;
        }
        // Only updates for the role already on display are accepted. Reassigning it both redraws
        // the HP and extends the hide deadline.
        if (_selectedRoleBaseData != null && role._id != _selectedRoleBaseData._id)
        {
            return;
        }
        SelectedRoleBaseData = role.RoleBaseData;
    }

    private void ListenGuildBossBloodChange(object obj)
    {
        RoleBase role = obj as RoleBase;
        if (role == null) { return; }
        if (_selectedRoleBaseData != null && role.RoleBaseData._id == _selectedRoleBaseData._id)
        {
            SelectedRoleBaseData = role.RoleBaseData;
        }
    }

    private void ListenBossInfoBloodEmpty(object obj)
    {
        // The clear is scheduled with no check of which target is shown when the timeout fires.
        // Whatever is selected at that moment is dropped.
        Timer.StartTimeOut((float)ConfigManager.GetConfig<ConfigConstconfig>(260021).ConstValue, i =>
        {
            SelectedRoleBaseData = null;
        });
    }

    private void ListenHitByMainRole(object obj)
    {
        RoleBaseData roleBaseData = obj as RoleBaseData;
        if (roleBaseData == null)
        {
            return;
        }

        // Hitting the target already shown returns early. It neither redraws the bar nor extends
        // its hide deadline.
        if (_selectedRoleBaseData != null && roleBaseData._id == _selectedRoleBaseData._id)
        {
            return;
        }

        if (roleBaseData is RoleMonsterData)
        {
            // A monster with no config entry logs an error and is not selected.
            var monster = ConfigManager.GetConfig<ConfigMonster>(roleBaseData._templateId);
            if (monster == null)
            {
                Log.LogError($"Could not found ConfigMonster of id[{roleBaseData._templateId}]");
                return;
            }

            if (monster.Type == MonsterType.MonsterTypeNormal)
            {
                return;
            }
        }

        SelectedRoleBaseData = roleBaseData;
    }

    /// <summary>
    /// 主UI显示状态改变
    /// </summary>
    /// <param name="obj"></param>
    private void OnMainUIStateChange(object obj)
    {
        if (!SceneControl.IsInBattleScene)
        {
            return;
        }
        // The tween component is added to the container on first use and configured once: 0.3
        // duration, linear.
        if (_tweenUIPosition == null)
        {
            _tweenUIPosition = UGUITools.AddMissingComponent<TweenUIPosition>(_containerGo);
            _tweenUIPosition.duration = .3f;
            _tweenUIPosition.method = Tweener.Method.Linear;
        }
        // The tween is reset before from and to are changed. States other than the two handled
        // here replay the previous direction.
        _tweenUIPosition.ResetToBeginning();
        var state = (Function2IconState)obj;
        if (state == Function2IconState.ShowIconAndHideFight)
        {
            _tweenUIPosition.@from = _showPos;
            _tweenUIPosition.to = _hidePos;
        }
        else if (state == Function2IconState.ShowIconAndFight)
        {
            _tweenUIPosition.@from = _hidePos;
            _tweenUIPosition.to = _showPos;
        }
        _tweenUIPosition.PlayForward();
    }

    #endregion
    protected override void RegistEvents()
    {
        base.RegistEvents();
        RegistEvent(EventEnum.InitAllRole, ListenAllRoleInit);
        RegistEvent(EventEnum.OnTargetSelected, ListenTargetSelected);
        RegistEvent(EventEnum.onCharHpUpdate, ListenCharHpUpdate);
        RegistEvent(EventEnum.OnGuildBossBloodChange, ListenGuildBossBloodChange);
        RegistEvent(EventEnum.OnBossInfoBloodEmpty, ListenBossInfoBloodEmpty);
        RegistEvent(EventEnum.OnHitByMainRole, ListenHitByMainRole);
        RegistEvent(EventEnum.OnMainUIStateChange, OnMainUIStateChange);
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateBloodInfoItem();
        // Showing always snaps the container back to _showPos, undoing any offset left by an
        // earlier tween.
        UpdatePos();
        // HP polling runs only while the window is visible in a guild boss scene, and it stops
        // when the window is shown elsewhere or hidden.
        if (SceneControl.IsInGuildBossScene)
        {
            _guildBossHpTimer.Start();
        }
        else
        {
            _guildBossHpTimer.Stop();
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        // The field is cleared directly, bypassing the setter, so hiding neither redraws the bar
        // nor restarts the hide timer. The next OnShow draws the bar with null and hides it.
        _selectedRoleBaseData = null;
        _guildBossHpTimer.Stop();
        _hideTimer.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();
        _guildBossHpTimer.Dispose();
        _bloodInfoItem.Dispose();
        _hideTimer.Dispose();
    }

    /// <summary>
    /// Draws one target's name, icon, level, HP slider, remaining bar count and damage fade. It
    /// caches per-target flags when the target id changes and redraws HP on every update.
    /// </summary>
    private class BloodInfoItem : Disposable, IVisible
    {
        /// <summary>
        /// Length of the damage fade, in the units of ServerTime.seconds, against which
        /// _minusEndTime is compared.
        /// </summary>
        private const int BloodMinusTime = 500;
        private readonly GuildBossModel _guildBossModel;

        private bool _isGuildBoss;
        private bool _isMonster;
        private bool _isSameCamp;
        private readonly GameObject _go;
        private readonly Text _txtName;
        private readonly Slider _sliderBlood;
        private readonly Image _imgBloodMinus;
        private readonly GameObject _bloodNumLayout;
        /// <summary>
        /// Pool of digit slots. Entry 0 is the template from the prefab and later entries are
        /// clones of it; index i shows the i-th character of the count string from the left.
        /// </summary>
        private readonly List<GameObject> _bloodNumItemList;
        /// <summary>
        /// 个位数 ~ ... unit
        /// </summary>
        private readonly List<IconHelper> _imgBloodNumList;
        private readonly IconHelper _imgIcon;
        private readonly IconHelper _imgBlood;
        private readonly IconHelper _imgBloodNext;
        private readonly Timer _bloodMinusTimer;
        /// <summary>
        /// Full slider width, read once from the slider's sizeDelta and used to size the damage
        /// overlay as a fraction of one bar.
        /// </summary>
        private readonly float _bloodWidth;

        private ulong _minusEndTime;
        private float _beginBloodWidth;
        private RoleBaseData _roleBaseData;
        /// <summary>
        /// HP from the previous update, used to detect a drop. It is reset when the target changes
        /// so switching targets never plays a damage fade.
        /// </summary>
        private double _lastHp;

        /// <summary>
        /// 怪物血量显示条数
        /// </summary>
        private int _maxBloodNum;
        /// <summary>
        /// 剩余血量条数
        /// </summary>
        private int _bloodNum;

        public BloodInfoItem(GameObject gameObject)
        {
            _go = gameObject;
            _guildBossModel = ModelManager.Get<GuildBossModel>();
            _txtName = UnityUtils.Search<Text>(_go, "name");
            _sliderBlood = UnityUtils.Search<Slider>(_go, "Slider");
            _imgBloodMinus = UnityUtils.SearchIncludeChildren<Image>(_sliderBlood, "bloodMinus");
            _bloodWidth = UnityUtils.Search<RectTransform>(_sliderBlood).sizeDelta.x;
            _imgIcon = new IconHelper(UnityUtils.Search(_go, "icon"), false);
            _imgBlood = new IconHelper(UnityUtils.Search<Image>(_go, "Slider", "Fill"), false);
            _imgBloodNext = new IconHelper(UnityUtils.Search<Image>(_go, "bloodNext"), false);
            _bloodNumLayout = UnityUtils.Search(_go, "bloodNumLayout");
            _bloodNumItemList = new List<GameObject>() { UnityUtils.Search(_bloodNumLayout, "itemNum") };
            _imgBloodNumList = new List<IconHelper>()
            {
                new IconHelper(UnityUtils.Search<Image>(_bloodNumLayout, "itemNum/num"), false)
            };

            float minusTime = BloodMinusTime;
            _bloodMinusTimer = new Timer();
            // Ticks every 0.01 and sets the overlay alpha to the time left divided by
            // BloodMinusTime, so it fades from 1 to 0. The end time is compared first, so the
            // unsigned subtraction never underflows.
            _bloodMinusTimer.Set(.01f, i =>
            {
                if (_minusEndTime < ServerTime.seconds)
                {
                    StopBloodMinus();
                    return;
                }

                _imgBloodMinus.SetActive(true);
                float percent = (_minusEndTime - ServerTime.seconds) / minusTime;
                var newColor = _imgBloodMinus.color;
                newColor.a = percent;
                _imgBloodMinus.color = newColor;
            }, true);
        }

        /// <summary>
        /// 更新血条信息
        /// </summary>
        /// <param name="newRoleBaseData"></param>
        public void UpdateBloodInfo(RoleBaseData newRoleBaseData)
        {
            SetVisible(newRoleBaseData != null);
            if (newRoleBaseData == null)
            {
                _roleBaseData = null;
                return;
            }

            // Per-target data (flags, icon, name, level, bar count, last HP) is rebuilt only when
            // the id changes; repeated updates for one target only redraw HP.
            if (_roleBaseData == null || newRoleBaseData._id != _roleBaseData._id)
            {
                var newRole = ControlManager.Get<RoleControl>().GetRole(newRoleBaseData._id);
                _isGuildBoss = RoleControl.CheckIsGuildBoss(newRoleBaseData._templateId);
                _isMonster = newRoleBaseData._objType == ObjType.MONSTER;
                // Same-camp status is checked only for other players. It picks the non-monster bar
                // sprite.
                _isSameCamp = newRoleBaseData._objType == ObjType.OtherPlayer && RoleControl.MainRole.IsSameCamp(newRole);
                _imgIcon.SetIcon("ui/bossicon", newRoleBaseData.IconUrl);
                // Guild bosses show the level and HP held by GuildBossModel rather than the role
                // data's own values.
                _txtName.text = string.Format("{0}  Lv.{1}", newRoleBaseData._name, _isGuildBoss ? _guildBossModel.bossLevel : newRoleBaseData._level);
                _lastHp = _isGuildBoss ? _guildBossModel.bossCurHp : newRoleBaseData.Life;
                if (newRoleBaseData is RoleMonsterData)
                {
                    var config = ConfigManager.GetConfig<ConfigMonster>(newRoleBaseData._templateId);
                    if (config == null)
                    {
                        Log.LogError($"Could not found ConfigMonster of id[{newRoleBaseData._templateId}]");
                    }
                    else
                    {
                        _maxBloodNum = config.bloodnum;
                    }
                }
                else
                {
                    _maxBloodNum = 1;
                }

                // A configured bar count of 0 becomes 1 so the division by _maxBloodNum in
                // SetBloodInfo stays finite.
                if (_maxBloodNum == 0)
                {
                    _maxBloodNum = 1;
                }
            }

            _roleBaseData = newRoleBaseData;
            SetBloodInfo(_isGuildBoss ? _guildBossModel.bossCurHp : newRoleBaseData.Life, _isGuildBoss ? _guildBossModel.bossMaxHp : newRoleBaseData.MaxLife);
        }

        private void SetBloodInfo(double hp, double maxHp)
        {
            // For ordinary monsters the slider shows only the current bar; players and guild
            // bosses show hp over maxHp. Example: maxHp 1000 in 4 bars gives 250 per bar. At hp
            // 600 the slider is 100/250 = 0.4 and ceil(2.4) gives 3 bars. At hp 500 the remainder
            // is 0, so the slider shows a full bar and 2 bars remain.
            double singleBloodHp = maxHp / _maxBloodNum;
            float percent = _isMonster && !_isGuildBoss ? (float)((hp > 0 && hp % singleBloodHp == 0 ? singleBloodHp : hp % singleBloodHp) / singleBloodHp) : (float)(hp / maxHp);
            // 剩余血条数
            _bloodNum = Math.Min((int)Math.Ceiling(hp / singleBloodHp), _maxBloodNum);
            // Bar sprites cycle through 10 numbered colors: 3 bars gives sprite 3, and 10 or 20
            // bars give sprite 10 instead of 0.
            int spriteId = _bloodNum % 10;
            if (spriteId == 0)
            {
                spriteId = 10;
            }

            if (_isMonster)
            {
                _imgBlood.SetIcon("ui/mainui", $"bossHead_xue{spriteId}");
                UpdateBloodNumInfo(_bloodNum);
            }
            else
            {
                _imgBlood.SetIcon("ui/mainui", _isSameCamp ? "bossHead_xue6" : "bossHead_xue1");
            }
            _bloodNumLayout.SetActive(_isMonster && _bloodNum > 1);


            // 下一周期血条颜色
            if (_isMonster && _bloodNum > 1)
            {
                // The bar beneath uses the previous sprite number and wraps from 1 to 10, so each
                // bar differs from the next.
                int nextId = spriteId - 1;
                if (nextId == 0)
                {
                    nextId = 10;
                }
                _imgBloodNext.SetIcon("ui/mainui", $"bossHead_xue{nextId}");
            }
            _imgBloodNext.SetVisible(_isMonster && _bloodNum > 1);

            _sliderBlood.value = percent;
            // Any running fade is stopped first, so each HP update restarts the overlay from full
            // alpha.
            StopBloodMinus();
            if (hp < _lastHp)
            {
                // The overlay width is the HP lost as a fraction of one bar. A loss of 600 to 400
                // with 250 per bar asks for 0.8.
                StartBloodMinus((float)((_lastHp - hp) / singleBloodHp));
            }
            _lastHp = hp;
            if (hp <= 0)
            {
                // The event is raised on every update at zero HP or below, not only the first, and
                // the window schedules a clear for each one.
                EventManager.Send(EventEnum.OnBossInfoBloodEmpty, null);
            }
        }

        private void StartBloodMinus(float percent)
        {
            // The overlay is clamped to the empty part of the slider. In the example above the
            // slider is at 0.6, so 0.8 becomes 0.4.
            if (percent + _sliderBlood.value > 1)
            {
                percent = 1 - _sliderBlood.value;
            }
            _minusEndTime = ServerTime.seconds + BloodMinusTime;
            var minusSize = _imgBloodMinus.rectTransform.sizeDelta;
            minusSize.x = _bloodWidth * percent;
            _imgBloodMinus.rectTransform.sizeDelta = minusSize;
            _beginBloodWidth = minusSize.x;
            var color = _imgBloodMinus.color;
            color.a = 1;
            _imgBloodMinus.color = color;
            _bloodMinusTimer.Start();
        }

        private void StopBloodMinus()
        {
            _bloodMinusTimer.Stop();
            _imgBloodMinus.SetActive(false);
        }

        private void UpdateBloodNumInfo(int bloodNum)
        {
            string digits = bloodNum.ToString();
            int len = digits.Length;
            // The pool only grows: when more digits are needed, all existing slots are shown and
            // clones of slot 0 are added. With fewer digits, surplus slots are hidden, not
            // destroyed.
            if (len > _bloodNumItemList.Count)
            {
                _bloodNumItemList.Foreach(v => v.SetActive(true));
                int addCount = len - _bloodNumItemList.Count;
                for (int i = 0; i < addCount; i++)
                {
                    GameObject item = UnityEngine.Object.Instantiate(_bloodNumItemList[0]);
                    UnityUtils.AddChild(_bloodNumLayout, item, true);
                    _bloodNumItemList.Add(item);
                    _imgBloodNumList.Add(new IconHelper(UnityUtils.Search<Image>(item, "num"), false));
                }
            }
            else
            {
                _bloodNumItemList.Foreach((v, index) => v.SetActive(index < len));
            }

            for (int i = 0; i < len; i++)
            {
                // Each slot gets the sprite named after its digit character. For example, 12 bars
                // sets slot 0 to num1 and slot 1 to num2.
                _imgBloodNumList[i].SetIcon("ui/num", $"num{digits[i]}", true);
            }
        }

        public void SetVisible(bool isVisible)
        {
            // The Unity object test skips SetActive once the GameObject has been destroyed. The
            // fade timer is still stopped.
            if (_go)
            {
                _go.SetActive(isVisible);
            }

            if (!isVisible)
            {
                _bloodMinusTimer.Stop();
            }
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            _imgIcon.Dispose();
            _imgBlood.Dispose();
            _imgBloodNext.Dispose();
            _bloodMinusTimer.Dispose();
            _imgBloodNumList.ForeachDispose();
            _imgBloodNumList.Clear();
            _bloodNumItemList.Clear();
            _roleBaseData = null;
        }
    }
}
