/*
 * Renders one row of a damage ranking: rank and name, a formatted damage value, an optional
 * captain flag placed just after the name text, and a drop icon. SetData fills the texts, stores
 * the row's player id and then reruns CheckIsWorldBossDrop. CheckIsWorldBossDrop shows the drop
 * icon when the row's player holds top hate on the world boss drop monster, or shares a non-zero
 * team id with that player. It can also be called on its own to refresh the icon against current
 * role data. The drop icon is built lazily by cloning the captain flag object and is released in
 * Dispose.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class DamageInfoItem : BaseItemView
{
    //-------------------------------------
    public Text _txtName;
    public Text _txtDamage;
    /// <summary>
    /// Found by child name in InitView and kept inactive until ShowCaptainFlag(true). Its object is
    /// also the template that CheckIsWorldBossDrop clones for the drop icon.
    /// </summary>
    public GameObject _goImgCaptainFlag;         // 队长标识
    public Image _imgCaptainFlag;
    //-------------------------------------

    private IconHelper _iconDrop;

    /// <summary>
    /// Player id from the last SetData. CheckIsWorldBossDrop compares it with the boss's top-hate
    /// id and uses it to look up this row's role for the team match.
    /// </summary>
    private uint _playerId;
    
    /// <summary>
    /// Mirrors the flag's active state so ShowCaptainFlag can skip repeat calls and SetData knows
    /// whether to re-place the flag. It starts false, which matches the flag being deactivated in
    /// InitView.
    /// </summary>
    private bool _isShowCaptainFlag;

    private BagModel _bagModel = null;

    //-------------------------------------

    public DamageInfoItem(GameObject go) : base(go)
    {
        _bagModel = ModelManager.Get<BagModel>();
        
        InitView();
    }

    private void InitView()
    {
        _txtName = GetComponent<Text>("name");
        _txtDamage = GetComponent<Text>("score");

        _goImgCaptainFlag = GetGameObject("imgCaptainFlag");
        _goImgCaptainFlag.SetActive(false);
        _imgCaptainFlag = _goImgCaptainFlag.GetComponent<Image>();
    }

    public void ShowCaptainFlag(bool isShow)
    {
        if (_isShowCaptainFlag == isShow)
        {
            return;
        }
        _isShowCaptainFlag = isShow;
        _goImgCaptainFlag.SetActive(isShow);
        // The flag sits right after the rendered name: the name's anchor plus its preferred width
        // on x. For example, a name at (10, 0) with preferred width 120 puts the flag at (130, 0).
        _imgCaptainFlag.rectTransform.anchoredPosition = _txtName.rectTransform.anchoredPosition + new Vector2(_txtName.preferredWidth, 0f);
    }
    
    public void SetData(int idx, DamageInfoData data)
    {
        if (data == null)
        {
            return;
        }

        // A reused row is reactivated here so the drop check at the end, which returns early on
        // inactive rows, still runs.
        if (!Active)
        {
            Active = true;
        }

        if (!data.isSelf)
        {
            // idx is zero-based, so idx 0 shows as rank 1, followed by two spaces and the name.
            _txtName.text = string.Format("{0}  {1}", idx + 1, data.name);
            _txtDamage.text = string.Format("{0}", formatDamage(data.value));
        }
        else
        {
            // The local player's row wraps both texts in the same rich-text color tag to set it
            // apart.
            _txtName.text = string.Format("<color=#f7fa55>{0}  {1}</color>", idx + 1, data.name);
            _txtDamage.text = string.Format("<color=#f7fa55>{0}</color>", formatDamage(data.value));
        }

        // A new name can change the preferred width, so a visible flag is moved to follow the new
        // text end.
        if (_isShowCaptainFlag)
        {
            _imgCaptainFlag.rectTransform.anchoredPosition = _txtName.rectTransform.anchoredPosition + new Vector2(_txtName.preferredWidth, 0f);
        }

        _playerId = data.playerId;
        // Whether the drop icon shows depends on the new player id, so it is rechecked on every
        // SetData.
        CheckIsWorldBossDrop();
    }

    public void CheckIsWorldBossDrop()
    {
        if (!Active)
        {
            return;
        }
        WorldBossControl worldbossControl = ControlManager.Get<WorldBossControl>();
        RoleControl roleControl = ControlManager.Get<RoleControl>();
        // Both stay 0 when the boss, its sync data or its fight info is missing. A zero team id
        // disables the team match below.
        uint maxHateId = 0;
        int teamId = 0;
        RoleMonster  monster = roleControl.MonsterList.FirstOrDefault(v => v.RoleBaseData._id == worldbossControl.BossDropId);
        if (monster != null && monster.RoleBaseData.SyncData != null && monster.RoleBaseData.SyncData.fight_info != null)
        {
            maxHateId = monster.RoleBaseData.SyncData.fight_info.max_hate_uid;
            RolePlayerBase maxHateRole = roleControl.GetRole<RolePlayerBase>(maxHateId);
            if (maxHateRole != null && maxHateRole.RoleBaseData.SyncData != null && maxHateRole.RoleBaseData.SyncData.teamdata != null)
            {
                teamId = maxHateRole.RoleBaseData.SyncData.teamdata.teamid;
            }
        }
        RolePlayerBase roleSelf = roleControl.GetRole<RolePlayerBase>(_playerId);
        // The teamId != 0 test keeps two teamless players from counting as teammates.
        bool isTeam = teamId != 0 && roleSelf != null && roleSelf.RoleBaseData.SyncData != null && roleSelf.RoleBaseData.SyncData.teamdata != null && roleSelf.RoleBaseData.SyncData.teamdata.teamid == teamId;
      
        // With no boss found, maxHateId stays 0. The monster != null test stops a row whose player
        // id is 0 from matching.
        if (worldbossControl.IsInBossDropScene() && monster != null && (_playerId == maxHateId || isTeam))
        {
            if (_iconDrop == null)
            {
                // The clone carries the captain flag's Image and is parented under this row. It
                // keeps the flag's y but moves to x = -110, to the left of the row.
                GameObject goNew = UnityEngine.Object.Instantiate(_goImgCaptainFlag);
                BRIBETEC.Base.Utils.UnityUtils.AddChild(_go.transform, goNew, true);
                Image imgMine = BRIBETEC.Base.Utils.UnityUtils.Search<Image>(goNew);
                Vector2 pos = _imgCaptainFlag.rectTransform.anchoredPosition;
                pos.x = -110f;
                imgMine.rectTransform.anchoredPosition = pos;
                _iconDrop = new IconHelper(imgMine, true);
                // The icon sprite is set once when the icon is created; later checks only toggle
                // visibility.
                _iconDrop.SetIcon("ui/itemicon_zhanshi_clothes_80", "", false, null);
                // Pressing and releasing the icon broadcasts OnDown and OnUp through the event
                // manager.
                UIButton.Get(_iconDrop.GetIconImage().gameObject)._onDown = (GameObject o) =>
                {
                    EventManager.Send(EventEnum.OnDown);
                };
                UIButton.Get(_iconDrop.GetIconImage().gameObject)._onUp = (GameObject o) =>
                {
                    EventManager.Send(EventEnum.OnUp);
                };
            }
            _iconDrop.SetVisible(true);
        }else
        {
            // A row that never qualified has no icon yet, so there is nothing to hide.
            if (_iconDrop != null)
            {
                _iconDrop.SetVisible(false);
            }

        }
    }

    private string formatDamage(double damage)
    {
        // The cast truncates toward zero before formatting, so fractional damage is dropped;
        // 1234.9 is formatted as 1234.
        return _bagModel.ConvertCountToStringDesc((long)damage);
    }

    public override void Dispose()
    {
        base.Dispose();

        // The reference is cleared after disposing so a later check cannot toggle a released icon.
        if (_iconDrop != null) _iconDrop.Dispose();
        _iconDrop = null;
    }
}
