/*
 * Shows one artifact passive skill as a cell in a scrolling list, with its icon, its level number
 * and a tooltip on tap. SetData stores the ConfigArtifactpassive row in _baseData and loads the
 * icon. Once the icon is set, it is greyed unless IsSkillActive finds the skill among the
 * ArtifactModel's current passive skills. The click handler registered in the constructor reads
 * _baseData, so it works only after SetData has run. It builds the tip text with GetTipDesc,
 * passing the same active check.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class Artifact_SkillItem : UIScrollItem
{
    BRIBETEC.UI.IconHelper _skillIcon;
    Image _icon;
    Text _levelText;
    ConfigArtifactpassive _baseData;
    ArtifactModel _artifactModel;

    public Artifact_SkillItem(GameObject go)
        : base(go)
    {
        _icon = Search<Image>(_root, "icon");
        UIUtil.SetClickFunc(_icon, a =>
           {
               var config = ConfigManager.GetConfig<ConfigSkillconfig>(_baseData.skillid);
               UIManager.Instance.GetWndIntance<WndSkillItemTip>().Show(GetTipDesc(IsSkillActive()), config.ID);
           });
        _skillIcon = new BRIBETEC.UI.IconHelper(_icon);
        _levelText = Search<Text>(_root, "text");
        _artifactModel = ModelManager.Get<ArtifactModel>();
    }

    /// <summary>
    /// Scans the model's current passive list and looks up each entry's config by id. A match needs
    /// both the config's skillid and the entry's lv to equal this cell's. For example, a cell for
    /// skill 500 at level 2 is active only if some entry at lv 2 maps to a config with skillid 500;
    /// the same skill held at level 3 does not count.
    /// </summary>
    public bool IsSkillActive()
    {
        var bActive = false;
        var list = _artifactModel.CurArtifactPassiveSkillList;
        for (int i = 0; i < list.Count; i++)
        {
            var skillData = list[i];
            var config = ConfigManager.GetConfig<ConfigArtifactpassive>(skillData.id);
            if (config.skillid == _baseData.skillid && skillData.lv == _baseData.level)
            {
                bActive = true;
                break;
            }
        }
        return bActive;
    }

    /// <summary>
    /// Returns an empty string when the skill config is missing. When inactive, the text is a
    /// heading, the description, a heading, and the unlock condition put into a localized format.
    /// When active, the text is the description, optionally followed by a preview of the next tier.
    /// </summary>
    public string GetTipDesc(bool active = false)
    {
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
        var config = ConfigManager.GetConfig<ConfigSkillconfig>(_baseData.skillid);
        if (config != null)
        {
            var desc = _baseData.description;
            if (!active)
            {
                stringBuilder.Append(string.Format("<color=#13dfdd>{0}</color>", LanguageManager.GetWord(1001925)));
                stringBuilder.Append("\n");
                stringBuilder.Append(desc);
                stringBuilder.Append("\n\n");
                stringBuilder.Append(string.Format("<color=#13dfdd>{0}</color>", LanguageManager.GetWord(1001926)));
                stringBuilder.Append("\n");
                stringBuilder.Append(string.Format(LanguageManager.GetWord(1001927), _baseData.condition));
            }
            else
            {
                stringBuilder.Append(desc);
                stringBuilder.Append("\n");
                stringBuilder.Append("\n");
                var conditionValue = 0;
                // A condition that is not numeric leaves conditionValue at 0, so it still gets the
                // preview. For example, "3" shows the preview and "8" shows only the description.
                int.TryParse(_baseData.condition, out conditionValue);
                if (conditionValue <= 5)
                {
                    // The preview is always the last passive config for this skill's place.
                    var list = _artifactModel.GetArtifactPassiveSkills(_baseData.place);
                    var nextConfig = list[list.Count - 1];
                    stringBuilder.Append(string.Format("<color=#13dfdd>{0}</color>", LanguageManager.GetWord(1001928)));
                    stringBuilder.Append("\n");
                    var desc1 = nextConfig.description;
                    stringBuilder.Append(desc1);
                    stringBuilder.Append("\n");
                    stringBuilder.Append("\n");
                    stringBuilder.Append(string.Format("<color=#13dfdd>{0}</color>", LanguageManager.GetWord(1001929)));
                    stringBuilder.Append("\n");
                    stringBuilder.Append(string.Format(LanguageManager.GetWord(1001927), nextConfig.condition));
                }

            }
        }
        return stringBuilder.ToString();
    }

    public override void SetData(object obj)
    {
        // The `as` cast leaves _baseData null for any other data type.
        _baseData = obj as ConfigArtifactpassive;
        var identity = ConfigManager.GetConfig<ConfigSkillconfig>(_baseData.skillid);
        // The grey state is applied inside the icon-load callback, so it is set only after the
        // sprite is in place.
        _skillIcon.SetIcon("ui/skillicon", identity.IconName, false, () =>
        {
            _icon.SetGray(!IsSkillActive());
        });
        _levelText.text = _baseData.level.ToString();
    }

    public override void Dispose()
    {
        _skillIcon.Dispose();
    }
}
