/*
 * Wraps one role-skill slot on the Moba prepare screen. It is built like the pet-skill tab cell,
 * except that the border is a plain GameObject and the skill's config is looked up on every
 * SetSkill. The owner calls SetGo once to bind the cell and its click callback, then calls
 * SetSkill whenever the chosen skill changes; Cfgskill exposes the config that was looked up.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MobaPrepareRoleSkillItemView
{
    GameObject _go;
    GameObject _border;
    Image _icon;
    Action<MobaPrepareRoleSkillItemView> _onClick;

    int _skillid;
    ConfigSkillconfig _cfgskill;

    #region public api
    public void SetGo(GameObject go, Action<MobaPrepareRoleSkillItemView>  onClick)
    {
        _go = go;
        _onClick = onClick;
        _icon = UGUITools.GetComponent<Image>(_go, "icon");
        _border = UGUITools.Find(_go, "border");
        if (_border.activeSelf)
        {
            _border.SetActive(false);
        }
        UIButton.Get(_go)._onClick = OnClick;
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

    #region helper methods
    public void SetActive(bool v)
    {
        if (null != _go)
        {
            _go.SetActive(v);
        }
    }
    public bool IsSelected
    {
        get
        {
            return null != _border && _border.activeSelf;
        }
        set
        {
            if (null != _border)
            {
                _border.SetActive(value);
            }
        }
    }
    public int SkillID
    {
        get { return _skillid; }
    }
    public ConfigSkillconfig Cfgskill
    {
        get { return _cfgskill; }
    }
    public void SetSkill(int skillid)
    {
        _skillid = skillid;
        // The config is looked up before the null check on _go, so SkillID and Cfgskill are
        // current even for an unbound slot.
        _cfgskill = ConfigManager.GetConfig<ConfigSkillconfig>(_skillid);
        if (null == _go)
        {
            return;
        }
        if (!_go.activeSelf)
        {
            _go.SetActive(true);
        }

        // An id with no config entry leaves the icon object hidden and skips FillImage.
        _icon.gameObject.SetActive(null != _cfgskill);

        if (_cfgskill != null)
        {
            SkillIconUtil.FillImage(_icon, skillid, true);
        }
    }
    #endregion
}
