/*
 * Shows one skill's icon and name. Setting templateId looks the skill up in config and fills both,
 * or hides the view when the id is unknown.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillRecommendIcon:BaseSubView
{
    private Image _skillIcon;
    private Text _text;

    private int _templateId;

    public int templateId
    {
        get { return _templateId; }
        set
        {
            // Setting the same id again does nothing, so a hidden icon is shown again only when
            // the caller sets isActive.
            if (_templateId == value)
                return;
            _templateId = value;
            UpdateTemplate();
        }
    }

    protected override void InitView()
    {
        base.InitView();
        _skillIcon = GetComponent<Image>("icon");
        _text = GetComponent<Text>("Text");
    }

    /// <summary>
    /// 刷新数据
    /// </summary>
    private void UpdateTemplate()
    {
        var temp = ConfigManager.GetConfig<ConfigSkillconfig>(_templateId);
        if (null == temp)
        {
            Log.LogError("找不到技能id  + "+_templateId);
            isActive = false;
            return;
        }
        SkillIconUtil.FillImage(_skillIcon,temp,false);
        _text.text = temp.Name;
    }
}
