/*
 * Renders one matrix entry in the transformation list. It shows the name, an icon with a quality
 * border, a flag when this entry's transformation is the one in use, a twelve-star level row, a
 * state text and a tip marker. SetData branches on whether the matrix model holds transformation
 * data for the entry. Without it, the stars hide and the state text depends on the role level
 * against the level-0 requirement. With it, the stars light up to the current level. Selection
 * highlighting is driven from outside through SetSelect.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

public class MatrixShapeChangeItem : UIScrollItem
{
    private GameObject _root;

    private IconHelper _iconHelper;

    private GameObject _selectGo;

    private ConfigMatrix _baseData;

    private Text _nameText;

    private GameObject _huaXingGo;

    private Text _stateText;

    private GameObject _starPanel;
    private List<GameObject> _starList;

    private GameObject _tipGo;

    private MatrixModel _matrixModel;
    /// <summary>
    /// Starts unselected and caches star1 to star12, so list index i holds the object named
    /// star(i+1).
    /// </summary>
    public MatrixShapeChangeItem(GameObject go) : base(go)
    {
        _root = go;
        _iconHelper = new IconHelper(Search(_root, "CommonItemCell"));
        _selectGo = Search(_root, "selectBorder");
        _nameText = Search<Text>(_root, "name");
        _stateText = Search<Text>(_root, "state");

        _huaXingGo = Search(_root, "huaXingFlag");
        SetSelect(false);

        _starPanel = Search(_root, "starPanel");
        _starList = new List<GameObject>();
        for (int i = 1; i <= 12; i++)
        {
            GameObject starObj = Search(_starPanel, "star" + i);
            _starList.Add(starObj);
        }
        _tipGo = Search(_root, "tip");
        Util.SetActiveExt(_tipGo, false);
        _matrixModel = ModelManager.Get<MatrixModel>();
    }

    public void SetSelect(bool selected)
    {
        SetActive(_selectGo, selected);
    }

    /// <summary>
    /// Maps quality to a border sprite name and clamps out-of-range values. Example: -1 gives
    /// "white" and 9 gives "p-cai", the last of the eight names.
    /// </summary>
    public string GetBorderName(int quality)
    {
        string[] borderNames = {"white", "p-lv", "p-lan", "p-zi", "p-jin", "p-cheng", "p-fen", "p-cai"};
        if (quality < 0)
        {
            quality = 0;
        }
        else if (quality >= borderNames.Length)
        {
            quality = borderNames.Length - 1;
        }
        return borderNames[quality];
    }
    public override void SetData(object data)
    {
        _baseData = data as ConfigMatrix;
        _nameText.text = _baseData.Name;
        _iconHelper.SetIcon(_baseData.Icon);
        _iconHelper.SetIconBorder("ui/common", GetBorderName(_baseData.Quality));
        var transDynamicData = _matrixModel.GetTransDynamicData(_baseData.ID);
        // The flag shows only when transformation data exists and its matrix_id equals the model's
        // current matrix id.
        Util.SetActiveExt(_huaXingGo, transDynamicData != null && _matrixModel.MaxtrixId == transDynamicData.matrix_id);
        // State text and tip are reset so values from an earlier SetData call do not carry over.
        _stateText.text = string.Empty;
        Util.SetActiveExt(_tipGo, false);
        if (transDynamicData == null)
        {
            Util.SetActiveExt(_starPanel, false);
            // The level-0 transformation config supplies the required role level. A role below it
            // gets the formatted requirement text, and any other role gets a different language
            // entry.
            var matrixTransBaseData = _matrixModel.GetMatrixTransBaseData(_baseData.ID, 0);
            var roleLevel = RoleControl.SelfData._level;
            if (roleLevel < matrixTransBaseData.NeedLevel)
            {
                _stateText.text = string.Format(LanguageManager.GetWord(1001921), matrixTransBaseData.NeedLevel);
            }
            else
            {
                _stateText.text = LanguageManager.GetWord(1001701);
            }
        }
        else
        {
            Util.SetActiveExt(_starPanel, true);
            // Levels above 12 light all twelve stars. The hiding loop starts at lv, so with lv at
            // 12 or more it runs zero times.
            for (int i = 0; i < transDynamicData.lv; i++)
            {
                if (i >= 12)
                {
                    break;
                }
                Util.SetActiveExt(_starList[i], true);
            }
            for (int i = transDynamicData.lv; i < _starList.Count; i++)
            {
                Util.SetActiveExt(_starList[i], false);
            }

            // With more than six stars the panel's y moves from -60 to -46.54, which is 13.46
            // higher.
            if (transDynamicData.lv > 6)
            {
                _starPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(109.6f, -60 + 13.46f);
            }
            else
            {
                _starPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(109.6f, -60);
            }
        }

        // The model's IsCanHuaXing check decides the tip, replacing the reset made above.
        bool canHuaXing = _matrixModel.IsCanHuaXing(_baseData);
        Util.SetActiveExt(_tipGo, canHuaXing);
    }
    public ConfigMatrix GetBaseData()
    {
        return _baseData;
    }
    public override void Dispose()
    {
        _iconHelper.Dispose();
    }
}
