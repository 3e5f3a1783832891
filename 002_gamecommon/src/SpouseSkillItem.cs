/*
 * Skill cell in a spouse skill list. SetData shows the skill icon, puts the caller's description
 * and the configured skill name into the two texts, and toggles a lock image. Clicking the icon
 * opens the partner skill tip for the stored id.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpouseSkillItem : DailyActivityItemBase
{
    private PartnerSkillItem _skillIcon;

    private GameObject _lockImage;

    private Text txtname;
    Text text;
    int skillId;

    public SpouseSkillItem(GameObject _gameObject, int index)
        : base(_gameObject, index)
    {
        Init();
    }

    void Init()
    {
        _lockImage = GetGameObject(@"CommonItemCell/lock");
        text = GetComponent<Text>(@"CommonItemCell/text");
        txtname= GetComponent<Text>(@"txtname");

        this._skillIcon = new PartnerSkillItem(GetGameObject(@"CommonItemCell"), null);

        UIEventListener.Get(_skillIcon.gameObject)._onClick = OnClickHandler;

    }

    public void SetData(int skill_id,int is_open,string desc)
    {
        skillId = skill_id;
        _skillIcon.SetItemBySkill(skill_id);

        var config = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);

        if (config != null)
        {
            txtname.text = desc;
            text.text = config.Name;
        }

        // When is_open equals 1 the lock shows and the skill-name text hides; any other value does
        // the reverse.
        _lockImage.SetActive(is_open == 1);
        text.gameObject.SetActive(!(is_open == 1));
    }

    void OnClickHandler(GameObject go)
    {
        if(skillId<=0)
        {
            return;
        }
        UIManager.Instance.ShowWnd<WndPartnerSkillTip>().Show(skillId);
    }
}
