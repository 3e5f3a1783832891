/*
 * Team member card in the formation window: setting teamData shows the card and fills level, fight
 * point, name, head icon and career icon, while null hides it. Contain tests horizontal overlap
 * with another object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class FormationRoleItem : BaseFormationItem
{
    GameObject _isLeaderImg;
    GameObject _isleaveImg;
    Image _roleIcon;
    Image _indexImg;
    Image _campIcon;
    Image _isBattle;
    Text _levelTxt;
    Text _fightPointTxt;
    Text _nameTxt;

    TeamPlayer _teamData;
    public TeamPlayer teamData
    {
        get {
            return _teamData;
        }
        set {
            // A null value hides the card but keeps the previous _teamData.
            if(value != null)
            {
                _go.SetActive(true);
                _teamData = value;
                UpdateItem();
            }
            else
            {
                _go.SetActive(false);
            }
        }
    }

    public FormationRoleItem(GameObject go) : base(go)
    {
    }
    

    public bool Contain(GameObject other)
    {
        // Only local x is compared: x 100 against 140 gives 40, true; against 150 gives 50, false.
        // Objects with the same name never match.
        if (Mathf.Abs((other.transform.localPosition - _go.transform.localPosition).x) < 50.0f && other.name != _go.name)
            return true;

        return false;
    }

    public override void UpdateItem()
    {
        base.UpdateItem();
        _levelTxt.text = "Lv " + _teamData.level;
        _fightPointTxt.text = LanguageManager.GetWord(1000845) + _teamData.fightpoint;
        _nameTxt.text = _teamData.name;

        int _id;
        // An attendant takes its head from the monster's ResID and shows the battle mark; a player
        // uses the career model's ModelId and hides it.
        if (_teamData.attendant_templateid > 0)
        {
            var monsterConfig = ConfigManager.GetConfig<ConfigMonster>(_teamData.attendant_templateid);
            _id = monsterConfig.ResID;

            _isBattle.gameObject.SetActive(true);
        }
        else
        {
            var careerConfigData = ConfigManager.GetConfig<ConfigCareerconfig>(_teamData.modelid);

            _id = careerConfigData.ModelId;
            _isBattle.gameObject.SetActive(false);
        }

        LoadHeadIcon(_roleIcon, _id);

        // The career icon reaches _campIcon through LoadSpriteCallBack.
        CareerUtil.GetCareerIconSprite(_teamData.career, LoadSpriteCallBack, "");
    }

    /// <summary>
    /// Called from the base constructor, after _go is stored.
    /// </summary>
    protected override void InitView()
    {
        base.InitView();
        _isLeaderImg = UGUITools.Find(_go, "infoTop/icons/teamStateIcon");
        _isleaveImg = UGUITools.Find(_go, "infoTop/icons/leaveIcon");
        _roleIcon = UGUITools.GetComponent<Image>(_go, "infoTop/icons/roleIcon");
        _indexImg = UGUITools.GetComponent<Image>(_go, "infoTop/icons/teamPosIcon");
        _campIcon = UGUITools.GetComponent<Image>(_go, "infoTop/icons/campIcon");
        _levelTxt = UGUITools.GetComponent<Text>(_go, "infoTop/texts/lvl");
        _fightPointTxt = UGUITools.GetComponent<Text>(_go, "infoTop/texts/fightPoint");
        _nameTxt = UGUITools.GetComponent<Text>(_go, "infoTop/texts/name");
        _isBattle = UGUITools.GetComponent<Image>(_go, "infoTop/icons/isBattle");
    }

    /// <summary>
    /// Puts the loaded career sprite, or null for a non-sprite result, on the camp icon.
    /// </summary>
    void LoadSpriteCallBack(object obj, string p)
    {
        var sprite = obj as Sprite;
        UGUITools.SetSprite(_campIcon, sprite);
    }

    /// <summary>
    /// Looks up resId in ConfigResmodel and loads its HeadIcon from the boss icon package; with no
    /// config nothing loads, and a non-sprite result leaves the old sprite in place.
    /// </summary>
    void LoadHeadIcon(Image head, int resId)
    {
        const string pack = ("ui/bossicon");
        string name = "";

        var config = ConfigManager.GetConfig<ConfigResmodel>(resId);
        if (config != null)
        {
            name = config.HeadIcon;
            System.Action<UnityEngine.Object, string> ac = null;
            ac = (UnityEngine.Object obj, string p) =>
            {
                var spIc = obj as Sprite;
                if (spIc == null)
                    return;
                UGUITools.SetSprite(head, spIc);                
            };
            ResourceManager.LoadAsset(pack, ac, name);
        }
    }
}
