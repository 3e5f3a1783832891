/*
 * Shows one partner entry in a scrollable list. The constructor caches the child widgets once
 * through InitView, and SetItem fills them each time the entry is bound, using a monster config, a
 * lock state and a fight state. The config record stays in cmonster so list click handlers can
 * read the partner id from the item.
 */
using UnityEngine;
using UnityEngine.UI;

public class PartnertItem : BaseItemView
{
    GameObject _go;
    GameObject _iconGo;
    GameObject _lockGo;
    GameObject _addGo;
    GameObject _tipIcon;
    GameObject _bg;
    Image _iconImg;

    Text _nameTxt;
    Text _levelTxt;

    GameObject _isBattled;
    Image careImg;
    Image _isBattledIndex;

    public ConfigMonster cmonster;

    LockState _lockStae;

    public PartnertItem(GameObject go, ScrollRect scrollRect = null)
        : base(go, scrollRect)
    {
        _go = go;
        InitView();
    }

    public override void Selected(bool value)
    {
        base.Selected(value);
    }

    protected override void InitView()
    {
        base.InitView();
        _nameTxt = UGUITools.GetComponent<Text>(_go, "infoGo/name");
        _levelTxt = UGUITools.GetComponent<Text>(_go, "infoGo/level");
        _isBattled = UGUITools.Find(_go, "isBattle");
        _iconGo = UGUITools.Find(_go, "itemCell");
        _addGo = UGUITools.Find(_go, "add");
        _tipIcon = UGUITools.Find(_go, "tipIcon");
        _bg = UGUITools.Find(_go, "bg");
        _iconImg = UGUITools.GetComponent<Image>(_go, "itemCell/icon");
        // This runs once, from the constructor. The 0.83 shrink and the 2-unit upward nudge are
        // applied to the current transform, so a second call would move the icon up again.
        _iconImg.transform.localScale = new Vector3(0.83f, 0.83f, 1f);
        _iconImg.transform.localPosition = new Vector3(_iconImg.transform.localPosition.x, _iconImg.transform.localPosition.y + 2, _iconImg.transform.localPosition.z);
        careImg = UGUITools.GetComponent<Image>(_go, "imgIconDi/imgIcon");
        _isBattledIndex = UGUITools.GetComponent<Image>(_go, "isBattle/num");
        _tipIcon.SetActive(true);
        _iconGo.SetActive(true);
    }

    public void SetItem(ConfigMonster _cmonster, LockState lockState, PartnerState fightState, bool isNotice,int carId,int fight_pos)
    {
        cmonster = _cmonster;
        ConfigResmodel m = ConfigManager.GetConfig<ConfigResmodel>(cmonster.ResID);
        // When no resource config exists, the icon keeps whatever sprite it already had.
        if(m != null)
            UGUITools.SetImageSprite(_iconImg, "ui/bossicon", m.HeadIcon);
        _nameTxt.text = cmonster.Name;

        UGUITools.SetGray(_bg, lockState == LockState.canAdd);
        if (lockState == LockState.canAdd)
        {
            _levelTxt.text = LanguageManager.GetWord(1001670);
        }
        else
        {
            // The level text is a localized word followed by the player's own level from
            // RoleControl.SelfData, not a value from the monster config.
            _levelTxt.text = LanguageManager.GetWord(1001671) + RoleControl.SelfData._level;
        }
        _tipIcon.SetActive(isNotice);

        _isBattled.SetActive(lockState == LockState.unlock && fightState == PartnerState.fight);

        if (fightState == PartnerState.fight && _isBattled != null)
        {
            // The badge sprite is named by the position number: fight_pos 2 loads sprite "2" from
            // ui/partner.
            UGUITools.SetImageSprite(_isBattledIndex, "ui/partner", fight_pos.ToString());
        }
        CareerUtil.GetCareerIconSprite(careImg, carId);
      

    }
}
