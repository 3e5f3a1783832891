/*
 * Shows one artifact upgrade entry in a scroll list: the constructor finds the icon and selection
 * images under the root and starts unselected, SetData stores the config row and loads its icon,
 * and SetSelect toggles the highlight. _isSelect survives SetData, so a reused item keeps its
 * highlight when it is rebound to new data.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

/// <summary>
/// 选择神器item
/// </summary>
public class ArtifactFingerItem : UIScrollItem
{
    private GameObject _root;
    private IconHelper _iconHelper;
    private Image _selectIcon;
    private bool _isSelect;
    private ConfigArtifactupgrade _data;

    public ConfigArtifactupgrade Data
    {
        get { return _data; }
    }

    public ArtifactFingerItem(GameObject go) : base(go)
    {
        _root = go;
        Image iconSpr = Search<Image>(_root, "icon");
        _iconHelper = new IconHelper(iconSpr);
        _selectIcon = Search<Image>(_root, "select");
        SetSelect(false);
    }

    /// <summary>
    /// 设置选中
    /// </summary>
    /// <param name="selected"></param>
    public void SetSelect(bool selected)
    {
        _isSelect = selected;
        SetActive(_selectIcon.gameObject, selected);
    }

    public void Reset()
    {
        SetActive(_selectIcon.gameObject, false);
    }

    public override void SetData(object data)
    {
        // Reset hides the highlight first, and the branch below restores it from _isSelect. The
        // data must be a ConfigArtifactupgrade, because the as-cast gives null otherwise and
        // _data.Icon is read below.
        Reset();
        _data = data as ConfigArtifactupgrade;

        if (_isSelect)
        {
            SetActive(_selectIcon.gameObject, true);
        }
        else
        {
            SetActive(_selectIcon.gameObject, false);
        }
        _iconHelper.SetIcon(_data.Icon);
    }

    public ConfigArtifactupgrade GetData()
    {
        return _data;
    }

    public override void Dispose()
    {
        _iconHelper.Dispose();
    }
}
