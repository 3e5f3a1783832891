/*
 * Wraps one title list item. The constructor finds the Text, select and redPoint children, hides
 * the selection mark and hooks the button click. Setting titleInfo redraws the name and red point,
 * IsSelected only toggles the mark, and a click just hands this object to OnClickCallback, so
 * selection is left to the owner. Missing children are skipped by null checks.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One title under an expanded type of the title list; a click selects it and reports it.
/// </summary>
public class TitleNameBtn
{
    private GameObject _go;
    private Text _nameText;
    private GameObject _selectedGo;
    private GameObject _redPointGo;
    private TitleInfo _titleInfo;
    private bool _isSelected;

    public System.Action<TitleNameBtn> OnClickCallback;

    public TitleNameBtn(GameObject go)
    {
        _go = go;
        _nameText = UGUITools.GetComponent<Text>(go, "Text");
        _selectedGo = UGUITools.Find(go, "select");
        _redPointGo = UGUITools.Find(go, "redPoint");
        if (_selectedGo != null)
        {
            _selectedGo.SetActive(false);
        }
        // Assigning the handler, rather than adding it, replaces any click handler already set on
        // this button.
        UIButton.Get(go)._onClick = OnClick;
    }

    public GameObject gameObject
    {
        get { return _go; }
    }

    public TitleInfo titleInfo
    {
        get { return _titleInfo; }
        set
        {
            _titleInfo = value;
            UpdateView();
        }
    }

    public bool IsSelected
    {
        get { return _isSelected; }
        set
        {
            // Changes only the mark; clearing the previously selected item is up to the caller.
            _isSelected = value;
            if (_selectedGo != null)
            {
                _selectedGo.SetActive(value);
            }
        }
    }

    /// <summary>
    /// Reads notRead only when run, so a later change to it shows only after the next call, for
    /// example after RemoveTitleFromNotReadBy.
    /// </summary>
    public void UpdateView()
    {
        if (_titleInfo == null)
        {
            return;
        }
        if (_nameText != null)
        {
            _nameText.text = _titleInfo.Name;
        }
        if (_redPointGo != null)
        {
            _redPointGo.SetActive(_titleInfo.notRead);
        }
    }

    private void OnClick(GameObject go)
    {
        if (OnClickCallback != null)
        {
            OnClickCallback(this);
        }
    }
}
