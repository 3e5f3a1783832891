/*
 * Detail panel for a life skill. InitView looks up the current and next value texts, the name and
 * description texts and the skill icon image under this view's object, and LoadSprite fills that
 * icon from a sprite asset.
 */
using UnityEngine;
using UnityEngine.UI;

public class LifeSkillNormalInfoView : BaseSkillSubView
{
    private Text _curNumTxt;
    private Text _nextNumTxt;
    private Text _skillNameTxt;
    private Text _skillDesTxt;
    private Image _skillIcon;
 
    public LifeSkillNormalInfoView(GameObject go = null) : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _curNumTxt = GetComponent<Text>("texts/curNum");
        _nextNumTxt = GetComponent<Text>("texts/nextNum");
        _skillNameTxt = GetComponent<Text>("texts/skillName");
        _skillDesTxt = GetComponent<Text>("texts/skillDes");
        _skillIcon = GetComponent<Image>("skillIcon");
    }

    private void LoadSprite(string name)
    {
        // Requests the named asset from ui/skillicon and sets it as the icon's sprite in the
        // callback; a loaded object that is not a Sprite is passed on as null.
        ResourceManager.LoadAsset("ui/skillicon", (Object obj, string p) =>
        {
            UGUITools.SetSprite(_skillIcon, obj as Sprite);
        }, name);
    }


    private void UpdateView()
    {
    }

    private string GetLangage(int level)
    {
  
        return "";
    }

    private int GetSkillValue(int level)
    {

        return 0;
    }

    protected override void InitEvent()
    {
        base.InitEvent();
    }
}
