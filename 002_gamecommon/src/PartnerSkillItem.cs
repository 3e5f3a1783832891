/*
 * Skill slot in a partner skill list. InitView scales the slot to 88% and finds its icon, text and
 * border, and SetItemBySkill fills the icon from the skill config.
 */
using UnityEngine;
using UnityEngine.UI;

public class PartnerSkillItem : BaseItemView
{
    private Image _skillTip;

    private GameObject _go;
    private Image _icon;
    private Text _openLev;
    private Image _border;
    /// <summary>
    /// Stays -1 until SetItemBySkill is called.
    /// </summary>
    public int skillId = -1;
    public PartnerSkillItem(GameObject go, ScrollRect scrollRect = null): base(go, scrollRect)
    {
        _go = go;
        InitView();
    }

    /// <summary>
    /// A skill ID of 0 or less shows the "tip" child; that child is looked up on the first call.
    /// skillId is stored before the config lookup, so an unknown ID or a blank icon name is still
    /// recorded. In that case an error is logged and the icon keeps its previous sprite.
    /// </summary>
    public void SetItemBySkill(int sId = -1)
    {
        if(_skillTip == null)
        {
            _skillTip = UGUITools.GetComponent<Image>(_go, "tip"); 
        }
        if (_skillTip != null)
        {
            _skillTip.gameObject.SetActive(sId <= 0);
        }
        _icon.gameObject.SetActive(true);
        skillId = sId;
        var config = ConfigManager.GetConfig<ConfigSkillconfig>(sId);
        if(config == null)
        {
            Log.LogError(string.Format("Skillconfig配表不存在该技能:{0}",sId));
            return;
        }
        if (string.IsNullOrEmpty(config.IconName))
        {
            Log.LogError(string.Format("Skillconfig配表不存在该技能id={0}的图标:{1}", sId, config.IconName));
            return; 
        }
        UGUITools.SetImageSprite(_icon, "ui/skillicon", config.IconName, true, null);
    }
    protected override void InitView()
    {
        base.InitView();

        _go.transform.localScale = new Vector3(0.88f, 0.88f, 0.88f);

        _icon = UGUITools.GetComponent<Image>(_go, "icon");
        _openLev = UGUITools.GetComponent<Text>(_go, "text");
        _border = UGUITools.GetComponent<Image>(_go, "border");
        
    }
}
