/*
 * A clickable life-skill icon. A click marks it selected, shows the selection image and reports
 * the icon through callback. Locking shows the lock image, hides the icon and level, clears any
 * selection and sets the name to word 1000006. Unlocking hands the refresh to UpdateView.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using System;

public class LifeSkillIcon : BaseSubView 
{
    private Image _selectImage;

    private IconHelper _skillIcon;

    private Image _lockImage;

    private Text _nameTxt;

    private Text _lvTxt;

    private bool _isSelect;

    public Action<LifeSkillIcon> callback;

    /// <summary>
    /// Repeated values are ignored. Before InitView the image is null, so only the flag is stored,
    /// and InitView applies it later.
    /// </summary>
    public bool IsSelect
    {
        set 
        {
            if (_isSelect == value)
                return;
            _isSelect = value;
            if (_selectImage)
            {
                _selectImage.gameObject.SetActive(_isSelect);
            }
        }
    }

    private bool _isLocked;

    public bool isLocked
    {
        set
        {
            // Unchanged values are ignored, so setting false on a new icon never calls SetLocked.
            if (value == _isLocked)
                return;
            _isLocked = value;
            
            SetLocked(_isLocked);
        }
    }

    public LifeSkillIcon(GameObject go = null)
        : base(go)
    {

    }

    protected override void InitView()
    {
        base.InitView();

        _selectImage = GetComponent<Image>("selected0");
        _selectImage.gameObject.SetActive(_isSelect);

        _skillIcon = new IconHelper(GetComponent<Image>("icon0"), true);

        _lockImage = GetComponent<Image>("lock0");

        _nameTxt = GetComponent<Text>("name0");

        _lvTxt = GetComponent<Text>("lv");

        UIButton.Get(gameObject)._onClick = OnClickHandler;
    }

    void SetLocked(bool locked)
    {
        if (_lockImage)
            _lockImage.gameObject.SetActive(locked);
        if (_skillIcon != null)
            _skillIcon.SetVisible(!locked);
        if (_lvTxt)
            _lvTxt.gameObject.SetActive(!locked);
        // A locked icon cannot stay selected, so the selection image is hidden as well.
        if (locked && _isSelect)
            IsSelect = false;
        if (locked)
        {
            _nameTxt.text = LanguageManager.GetWord(1000006);
        }
        else
        {
            UpdateView();
        }
    }

    void UpdateView()
    { 
    }

    void OnClickHandler(GameObject go)
    {
        IsSelect = true;

        if (callback != null)
        {
            callback(this);
        }
    }

    /// <summary>
    /// Clears the selection and removes the callback, so a reused icon stops reporting clicks until
    /// a new callback is assigned.
    /// </summary>
    public void Clear()
    {
        IsSelect = false;
        callback = null;
    }
}
