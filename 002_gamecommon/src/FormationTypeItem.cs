/*
 * Formation choice in the formation list: setting structData works out whether the formation is
 * open, greys closed ones, then shows name, level with element label, in-use mark and icon. The
 * red point is always hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class FormationTypeItem : BaseFormationItem
{
    Image _bgImg;
    Image _iconImg;
    Image _itemBgImg;
    Text _nameTxt;
    Text _levelTxt;
    GameObject _isUsed;
    TeamModel _tModel;
    FormationModel _fModel;
    GameObject _redPointGo;

    FormationTypeData _structData;
    /// <summary>
    /// FormationTypeData is a struct, so the getter returns a copy; edits reach the item only when
    /// assigned back through the setter.
    /// </summary>
    public FormationTypeData structData
    {
        get
        {
            return _structData;
        }
        set
        {
            _structData = value;
            // Closed when there is no sync data or isopen is not 1.
            _isOpen = (_structData.syncData != null && _structData.syncData.isopen == 1);
            UGUITools.SetGray(_bgImg.gameObject, !_isOpen);
            UGUITools.SetGray(_itemBgImg.gameObject, !_isOpen);
            UpdateItem();
        }
    }

    bool _isOpen;
    public bool isOpen
    {
        get
        {
            return _isOpen;
        }
        set
        {
            // Greys icon and background only; the item background keeps the state set by
            // structData.
            _isOpen = value;
            UGUITools.SetGray(_iconImg.gameObject, !_isOpen);
            UGUITools.SetGray(_bgImg.gameObject, !_isOpen);
        }
    }
    
    public FormationTypeItem(GameObject go) : base(go)
    {
        
    }

    public override void UpdateItem()
    {
        base.UpdateItem();
        // Missing sync data or level 0 both display as level 1.
        int _level = _structData.syncData == null || _structData.syncData.level == 0 ? 1 : _structData.syncData.level;
        _nameTxt.text = _structData.configData.Name;
        _levelTxt.text = _level + LanguageManager.GetWord(1000285) + FormationUtil.typeToChineseChar[_structData.configData.WuXingType];
        // Shows the in-use mark when the player's current formation id equals this config's ID.
        _isUsed.gameObject.SetActive(RoleControl.SelfData.SyncData.player.formation_data.using_formation_id == _structData.configData.ID);

        LoadAsset("ui/skillicon", _structData.configData.Icon, _iconImg);
        UGUITools.SetGray(_iconImg.gameObject, !_isOpen);
        UpdateRedPointState();
    }

    protected override void InitView()
    {
        base.InitView();
        _bgImg = UGUITools.GetComponent<Image>(_go, "bg");
        _iconImg = UGUITools.GetComponent<Image>(_go, "itemCell/icon");
        _itemBgImg = UGUITools.GetComponent<Image>(_go, "itemBg");
        _nameTxt = UGUITools.GetComponent<Text>(_go, "infoGo/name");
        _levelTxt = UGUITools.GetComponent<Text>(_go, "infoGo/level");
        _isUsed = UGUITools.Find(_go, "isBattle");
        _redPointGo = UGUITools.Find(_go, "redPoint");
        _tModel = ModelManager.Get<TeamModel>();
        _fModel = ModelManager.Get<FormationModel>();
    }

    void UpdateRedPointState()
    {
        _redPointGo.SetActive(false);
    }

    /// <summary>
    /// Bundles a formation's config, its attribute description config and its server state, where
    /// null server state counts as closed.
    /// </summary>
    public struct FormationTypeData
    {
        public ConfigFormationconfig configData;
        public ConfigFormationattridescconfig attriConfigData;
        public game_common.net_msg.FormaitonStruct syncData;
    }
}
