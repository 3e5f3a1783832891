/*
 * Wraps one pet-skill tab cell on the Moba prepare screen. SetGo binds the cell's GameObject, icon
 * and border images, and sends button clicks to the owner's callback with this wrapper. SetSkill
 * stores an id and fills the icon, and IsSelected shows or hides the border.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MobaPreparePetSkillTabItemView
{
    GameObject _go;
    Image _icon;
    Image _border;
    Action<MobaPreparePetSkillTabItemView> _onClick;
    int _skillid;
    
    #region public api
    public void SetActive(bool v)
    {
        if (null != _go)
        {
            _go.SetActive(v);
        }
    }
    public void SetGo(GameObject go, Action<MobaPreparePetSkillTabItemView>  onClick)
    {
        _go = go;
        _onClick = onClick;
        _icon = UGUITools.GetComponent<Image>(_go, "icon");
        _border = UGUITools.GetComponent<Image>(_go, "border");
        // The border starts hidden, because selection is shown only through its active state,
        // which IsSelected reads back.
        if (_border.gameObject.activeSelf)
        {
            _border.gameObject.SetActive(false);
        }
        UIButton.Get(_go)._onClick = OnClick;
    }

    public int SkillID
    {
        get { return _skillid; }
    }
    public void SetSkill(int skillid)
    {
        // The id is stored before the null check, so SkillID stays current even when no GameObject
        // is bound.
        _skillid = skillid;
        if (null == _go)
        {
            return;
        }
        if (!_go.activeSelf)
        {
            _go.SetActive(true);
        }

        SkillIconUtil.FillImage(_icon, skillid, true);
    }

    public bool IsSelected
    {
        get
        {
            return null != _border && _border.gameObject.activeSelf;
        }
        set
        {
            if (null != _border)
            {
                _border.gameObject.SetActive(value);
            }
        }
    }
    #endregion

    #region private methods
    void OnClick(GameObject go)
    {
        if (_onClick != null)
        {
            _onClick(this);
        }
    }
    #endregion
}
