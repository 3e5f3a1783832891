/*
 * Scroll-list entry for one wing config. SetData fills the name, icon and a quality border, and
 * marks the entry when its change data belongs to the wing in WingDetailInfo. It then shows either
 * the required-level text or one star per change level. The red tip follows WingModel.IsCanHuaXing
 * for this config, and GetBaseData returns the bound config to callers.
 */
using System.Collections.Generic;
using game_common;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;


/// <summary>
/// 神翼换变item
/// </summary>
public class WingShapeChangeItem : UIScrollItem
{
    GameObject _root;
    IconHelper _iconHelper;
    GameObject _selectGo;
    ConfigWingconfig _baseData;
    Text _nameText;
    GameObject _huaXingGo;
    Text _stateText;

    GameObject _starPanel;
    List<GameObject> _starList;
    GameObject _tipGo;
    WingModel _wingModel;
    public WingShapeChangeItem(GameObject go) : base(go)
    {
        _root = go;
        _iconHelper = new IconHelper(Search(_root,"CommonItemCell"));
        _selectGo = Search(_root, "selectBorder");
        _nameText = Search<Text>(_root, "name");
        _stateText = Search<Text>(_root, "state");
        _huaXingGo = Search(_root, "huaXingFlag");
        SetSelect(false);

        _starPanel = Search(_root, "starPanel");
        _starList = new List<GameObject>();
        // Expects twelve star children, star1 to star12, which SetData lights by index.
        for (int i = 1; i <= 12; i++)
        {
            GameObject starGo = Search(_starPanel, "star" + i);
            _starList.Add(starGo);
        }
        _tipGo = Search(_root, "tip");
        Util.SetActiveExt(_tipGo, false);
        _wingModel = ModelManager.Get<WingModel>();
    }
    public void SetSelect(bool selected)
    {
        SetActive(_selectGo, selected);
    }

    /// <summary>
    /// Clamps quality into the table range. Example: -1 gives "white", 9 gives "p-cai" and 3 gives
    /// "p-zi".
    /// </summary>
    public string GetBorderName(int quality)
    {
        string[] arr = new string[] { "white", "p-lv", "p-lan", "p-zi", "p-jin", "p-cheng", "p-fen", "p-cai" };
        if (quality < 0)
        {
            quality = 0;
        }
        else if (quality >= arr.Length)
        {
            quality = arr.Length - 1;
        }
        return arr[quality];
    }

    public override void SetData(object data)
    {
        _baseData = data as ConfigWingconfig;

        _nameText.text = _baseData.Name;
        _iconHelper.SetIcon(_baseData.Icon);
        _iconHelper.SetIconBorder("ui/common", GetBorderName(_baseData.Quality));

        var huanHuaData = _wingModel.GetChangeDynamicData(_baseData.ID);
        // The flag shows only when change data exists and its wing_id equals the wing_id in
        // WingDetailInfo.
        Util.SetActiveExt(_huaXingGo, huanHuaData != null && _wingModel.WingDetailInfo.wing_id == huanHuaData.wing_id);

        //等级、是否幻化状态
        _stateText.text = string.Empty;
        Util.SetActiveExt(_tipGo, false);
        // Without change data, the stars are hidden. The role level is compared with NeedLevel of
        // the level-0 conversion config, and the required level is shown when the role is below
        // it.
        if (huanHuaData == null)
        {
            Util.SetActiveExt(_starPanel, false);
            ConfigWingconversion config = _wingModel.GetWingConversionBaseData(_baseData.ID, 0);
            int needLevel = RoleControl.SelfData._level;
            if(needLevel<config.NeedLevel)
            {
                _stateText.text = string.Format(LanguageManager.GetWord(1001921), config.NeedLevel);
            }
            else
            {
                _stateText.text = LanguageManager.GetWord(1001701);
            }
          
        }
        else
        {
            Util.SetActiveExt(_starPanel, true);
            // Lights the first level stars, capped at twelve, then hides the rest. Example: level
            // 8 lights stars 1 to 8 and hides 9 to 12.
            for (int i = 0; i < huanHuaData.level; i++)
            {
                if (i >= 12)
                {
                    break;
                }
                Util.SetActiveExt(_starList[i], true);
            }
            for (int i = huanHuaData.level; i < _starList.Count; i++)
            {
                Util.SetActiveExt(_starList[i], false);
            }
            // Above six stars the panel sits higher, at y -46.54 instead of -60.
            if (huanHuaData.level > 6)
            {
                _starPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(109.6f, -46.54f);
            }
            else
            {
                _starPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(109.6f, -60f);
            }
        }   

        bool canHuaXing = _wingModel.IsCanHuaXing(_baseData);
        Util.SetActiveExt(_tipGo, canHuaXing);
    }
    public ConfigWingconfig GetBaseData()
    {
        return _baseData;
    }

    public override void Dispose()
    {
        _iconHelper.Dispose();
    }
}
