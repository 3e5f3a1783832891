/*
 * Drives one header row of a collapsible two-level list built from GameObjects under a shared
 * content object. The constructor looks up the row's parts and routes its click to
 * OnClickCallback. Title rows are cloned on demand from the content's titleNameBtn template and
 * kept in titleBtnList for reuse. Setting TitleInfoList or IsChildShown refreshes those rows:
 * UpdateTitleNameList binds the data and PlaceNameBtns restacks the rows directly beneath the
 * header. A click on a row goes through OnNameBtnClick, which moves the single highlight and
 * forwards the row to the constructor's callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A title type in the collapsible title list. When its children are shown, one TitleNameBtn per
/// title of the type sits right after it in the content; clicking one selects it and reports it.
/// </summary>
public class TitleTypeBtn
{
    private GameObject _contentGo;
    private GameObject _go;
    private GameObject _nameTemplate;
    private Text _text;
    private GameObject _selectedGo;
    private GameObject _redPointGo;
    private Action<TitleNameBtn> _onNameBtnClick;

    private List<TitleInfo> _titleInfoList = new List<TitleInfo>();
    private bool _isSelected;
    private bool _isChildShown;

    public List<TitleNameBtn> titleBtnList = new List<TitleNameBtn>();
    public TitleNameBtn _selectedNameBtn;
    public Action<TitleTypeBtn> OnClickCallback;

    public TitleTypeBtn(GameObject contentGo, GameObject go, Action<TitleNameBtn> onNameBtnClick)
    {
        _contentGo = contentGo;
        _go = go;
        _onNameBtnClick = onNameBtnClick;
        // The template is looked up under the content object, not under this button, so every type
        // button in the same content clones the same template.
        _nameTemplate = UGUITools.Find(contentGo, "titleNameBtn");
        _text = UGUITools.GetComponent<Text>(go, "Text");
        _selectedGo = UGUITools.Find(go, "select");
        _redPointGo = UGUITools.Find(go, "redPoint");
        // The select and redPoint markers are optional. When either is absent, IsSelected only
        // stores its state and NotRead does nothing.
        if (_selectedGo != null)
        {
            _selectedGo.SetActive(false);
        }
        if (_redPointGo != null)
        {
            _redPointGo.SetActive(false);
        }
        UIButton.Get(go)._onClick = OnClick;
    }

    public string text
    {
        get { return _text != null ? _text.text : string.Empty; }
        set
        {
            if (_text != null)
            {
                _text.text = value;
            }
        }
    }

    public List<TitleInfo> TitleInfoList
    {
        get { return _titleInfoList; }
        set
        {
            // A null list is replaced by an empty one so the loops in UpdateTitleNameList can read
            // Count. While the children are hidden, the rows are not rebuilt until IsChildShown is
            // set to true.
            _titleInfoList = value ?? new List<TitleInfo>();
            if (_isChildShown)
            {
                UpdateTitleNameList();
            }
        }
    }

    public bool NotRead
    {
        set
        {
            if (_redPointGo != null)
            {
                _redPointGo.SetActive(value);
            }
        }
    }

    public bool IsSelected
    {
        get { return _isSelected; }
        set
        {
            _isSelected = value;
            if (_selectedGo != null)
            {
                _selectedGo.SetActive(value);
            }
        }
    }

    /// <summary>
    /// Shows or hides the titles of this type under it.
    /// </summary>
    public bool IsChildShown
    {
        get { return _isChildShown; }
        set
        {
            _isChildShown = value;
            if (value)
            {
                UpdateTitleNameList();
            }
            else
            {
                // Hiding only deactivates the rows; they stay in titleBtnList and in the content
                // for reuse.
                for (int i = 0; i < titleBtnList.Count; i++)
                {
                    titleBtnList[i].gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// One name button per title, in list order right after this type button.
    /// </summary>
    public void UpdateTitleNameList()
    {
        // Rows are reused by position. With 5 pooled rows and 3 titles, rows 0 to 2 get the titles
        // and the second loop hides rows 3 and 4. With 7 titles, two new rows are cloned.
        for (int i = 0; i < _titleInfoList.Count; i++)
        {
            TitleNameBtn btn;
            if (i < titleBtnList.Count)
            {
                btn = titleBtnList[i];
            }
            else
            {
                btn = new TitleNameBtn(UGUITools.AddChild(_contentGo, _nameTemplate));
                btn.OnClickCallback = OnNameBtnClick;
                titleBtnList.Add(btn);
            }
            btn.titleInfo = _titleInfoList[i];
            // The highlight is tied to the row object, not to the title, so after the list changes
            // the same slot stays highlighted with whatever title it now holds.
            btn.IsSelected = btn == _selectedNameBtn;
            btn.gameObject.SetActive(_isChildShown);
        }
        for (int i = _titleInfoList.Count; i < titleBtnList.Count; i++)
        {
            titleBtnList[i].gameObject.SetActive(false);
        }
        PlaceNameBtns();
    }

    /// <summary>
    /// Moves this button, then its titles, to the end of the content.
    /// </summary>
    public void SetAsLastSibling()
    {
        _go.transform.SetAsLastSibling();
        PlaceNameBtns();
    }

    private void PlaceNameBtns()
    {
        // Every pooled row, including hidden ones, takes the next sibling index after this button.
        // With the button at index 3, the rows go to 4, 5, 6 and so on. A caller that moves this
        // button must therefore call SetAsLastSibling or UpdateTitleNameList to bring the rows
        // along.
        int index = _go.transform.GetSiblingIndex();
        for (int i = 0; i < titleBtnList.Count; i++)
        {
            titleBtnList[i].gameObject.transform.SetSiblingIndex(++index);
        }
    }

    private void OnNameBtnClick(TitleNameBtn btn)
    {
        // Clicking the row that is already selected keeps it selected and still calls the callback
        // again.
        if (_selectedNameBtn != null && _selectedNameBtn != btn)
        {
            _selectedNameBtn.IsSelected = false;
        }
        _selectedNameBtn = btn;
        btn.IsSelected = true;
        if (_onNameBtnClick != null)
        {
            _onNameBtnClick(btn);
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
