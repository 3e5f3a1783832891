/*
 * A list entry that binds four recommended-skill icons to the children skills/skillItem0 to
 * skillItem3, and reports its height with a fixed gap above and below.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SkillRecommendItem : BaseMomentItem
{
    private List<SkillRecommendIcon> _skilliconList = new List<SkillRecommendIcon>();

    /// <summary>
    /// This count must match the number of skillItemN children, because each one is looked up by
    /// index.
    /// </summary>
    private const int SKILL_ITEM_COUNT = 4;
    private const int CONTENT_GAP = 10;

    private Text _desText;
    private RectTransform _skillsRt;
    private RectTransform _bgRt;
    private float _height;

    protected override void InitView()
    {
        base.InitView();
        _desText = GetComponent<Text>("des");
        _skillsRt = GetGameObject("skills").GetComponent<RectTransform>();
        _bgRt = GetGameObject("bg").GetComponent<RectTransform>();

        SkillRecommendIcon skillRecommendIcon;
        for (int i = 0; i < SKILL_ITEM_COUNT; i++)
        {
            skillRecommendIcon = new SkillRecommendIcon();
            skillRecommendIcon.gameObject = GetGameObject("skills/skillItem" + i);
            _skilliconList.Add(skillRecommendIcon);
        }
    }

    private void UpdateSkillIcons(List<int> skillList)
    {
        // Icons past the end of skillList are hidden, and ids after the fourth are ignored. With
        // two ids, icons 0 and 1 are shown and icons 2 and 3 are hidden.
        for (int i = 0; i < _skilliconList.Count; i++)
        {
            if (i < skillList.Count)
            {
                // The icon is activated before its id is set, because an unchanged id does not
                // trigger a refresh that could re-show it.
                _skilliconList[i].isActive = true;
                _skilliconList[i].templateId = skillList[i];
            }
            else
            {
                _skilliconList[i].isActive = false;
            }
        }
    }

    public override float GetHeight()
    {
        // Adds 10 above and 10 below, so a content height of 80 gives 100.
        return _height + CONTENT_GAP*2;
    }
}
