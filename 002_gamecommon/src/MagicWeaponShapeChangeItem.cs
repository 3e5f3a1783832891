/*
 * Displays one transformation form (a ConfigTrump row) as a cell in a scrolling list. SetData
 * fills the name, icon and quality border, then asks MagicWeaponModel for the form's dynamic data
 * by changerId. With no dynamic data, the stars are hidden and the state text shows the level
 * requirement or a ready message. With dynamic data, up to twelve stars are lit. A flag marks the
 * form the current weapon uses, and a tip shows when the model says the form can be applied.
 * GetBaseData hands back the stored row.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

//法宝
public class MagicWeaponShapeChangeItem : UIScrollItem
{
    GameObject _root;
    IconHelper _iconHelper;
    GameObject _selectGo;
    private ConfigTrump _baseData;
    private Text _nameText;
    private GameObject _huaXingGo;
    private Text _stateText;
    private GameObject _starPanel;
    private List<GameObject> _starList;
    private GameObject _tipGo;

    private MagicWeaponModel _magicWeaponModel;

    public MagicWeaponShapeChangeItem(GameObject go)
        : base(go)
    {
        _root = go;
        _iconHelper = new IconHelper(Search(_root, "CommonItemCell"), true);
        _selectGo = Search(_root, "selectBorder");

        _nameText = Search<Text>(_root, "name");
        _stateText = Search<Text>(_root, "state");
        _huaXingGo = Search(_root, "huaXingFlag");
        SetSelect(false);
        _starPanel = Search(_root, "starPanel");
        _starList = new List<GameObject>();
        // Cached in order, so index i holds the object named star(i+1).
        for (int i = 1; i <= 12; i++)
        {
            var star = Search(_starPanel, "star" + i);
            _starList.Add(star);
        }
        _tipGo = Search(_root, "tip");
        Util.SetActiveExt(_tipGo, false);
        _magicWeaponModel = ModelManager.Get<MagicWeaponModel>();
    }

    public void SetSelect(bool selected)
    {
        SetActive(_selectGo, selected);
    }

    /// <summary>
    /// Clamps quality into the table's range 0 to 7 and returns that entry. For example, -3 gives
    /// "white", 5 gives "p-cheng" and 20 gives "p-cai".
    /// </summary>
    public string GetBorderName(int quality)
    {
        string[] resname = { "white", "p-lv", "p-lan", "p-zi", "p-jin", "p-cheng", "p-fen", "p-cai" };
        if (quality < 0)
        {
            quality = 0;
        }
        else if (quality >= resname.Length)
        {
            quality = resname.Length - 1;
        }
        return resname[quality];
    }

    public override void SetData(object data)
    {
        _baseData = data as ConfigTrump;
        _nameText.text = _baseData.Name;
        _iconHelper.SetIcon(_baseData.Icon, "");
        _iconHelper.SetIconBorder("ui/common", GetBorderName(_baseData.Quality));
        ChangerStruct dynmaic = _magicWeaponModel.GetChangerDynamicData(_baseData.changerId);
        ConfigTrump currentTrump = ConfigManager.GetConfig<ConfigTrump>(_magicWeaponModel.GetMagicWeaponId());

        // Shown only when dynamic data exists, the current weapon's config exists, and its
        // changerId equals the dynamic data's type.
        Util.SetActiveExt(_huaXingGo, dynmaic != null && currentTrump != null && currentTrump.changerId == dynmaic.type);
        // Cleared first because the cell is reused for different rows and would otherwise keep the
        // last row's text and tip.
        _stateText.text = string.Empty;
        Util.SetActiveExt(_tipGo, false);
        if (null == dynmaic)
        {
            Util.SetActiveExt(_starPanel, false);
            // With no dynamic data, the requirement comes from the conversion config. For example,
            // NeedLevel 60 at role level 45 shows the requirement text filled with 60.
            ConfigTrumpchanger currentChanger = _magicWeaponModel.GetMagicWeaponConversionBaseData(_baseData.ID, 0);
            int level = RoleControl.SelfData._level;
            if (level < currentChanger.NeedLevel)
            {
                _stateText.text = string.Format(LanguageManager.GetWord(1001921), currentChanger.NeedLevel);
            }
            else
            {
                _stateText.text = LanguageManager.GetWord(1001701);
            }
        }
        else
        {
            Util.SetActiveExt(_starPanel, true);
            // Lights stars 0 to min(star, 12) - 1, and the next loop hides the rest. For example,
            // star 4 shows indices 0 to 3 and hides 4 to 11. A star count above 12 skips the
            // hiding loop and leaves all twelve lit.
            for (var i = 0; i < dynmaic.star; i++)
            {
                if (i >= 12)
                {
                    break;
                }
                Util.SetActiveExt(_starList[i], true);
            }
            for (var j = dynmaic.star; j < _starList.Count; j++)
            {
                Util.SetActiveExt(_starList[j], false);
            }

            // More than six stars puts the panel at y -46.54 instead of -60, keeping the same x.
            if(dynmaic.star>6)
            {
                _starPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(109.6f, -46.54f);
            }
            else
            {
                _starPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(109.6f, -60f);
            }


        }
        // The tip is decided last, so it overrides the earlier reset to hidden.
        var canHuaXing = _magicWeaponModel.IsCanHuaXing(_baseData);
        Util.SetActiveExt(_tipGo, canHuaXing);
    }

    public ConfigTrump GetBaseData()
    {
        return _baseData;
    }

    public override void Dispose()
    {
        _iconHelper.Dispose();
    }
}
