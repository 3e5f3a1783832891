/*
 * Wraps one skill icon cell. SetData records the skill id, clears the extra text and loads the
 * icon asynchronously; AddDesc then sets the extra text. A click opens the skill tip window with
 * both values. The click handler is bound in the constructor and cleared by OnDispose.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetNewSkillCell
{
    private PetNewLogicMain _pModel;
    private GameObject _go;

    public GameObject go
    {
        get { return _go; }
    }

    private Image _skillIcon;
    private int _skillId;

    private string _extendDesc;

    public PetNewSkillCell(GameObject go)
    {
        _pModel = ModelManager.Get<PetNewLogicMain>();
        _go = go;
        _skillIcon = UGUITools.GetComponent<Image>(_go, "icon");
        UIEventListener.Get(_go)._onClick = SelfBtnClicked;
    }

    public void OnDispose()
    {
        UIEventListener.Get(_go)._onClick = null;
    }


    public void SetData(int skillId)
    {
        _skillId = skillId;
        _extendDesc = string.Empty;
        ConfigSkillconfig skillConfig = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
        if (skillConfig == null)
        {
            Log.LogError(string.Format("Skillconfig配表不存在该技能:{0}", skillId));
            return;
        }

        // The icon stays hidden until the sprite named by the config's IconName finishes loading
        // from ui/skillicon.
        _skillIcon.gameObject.SetActive(false);
        ResourceManager.LoadAsset("ui/skillicon",(o, s) =>
        {
            Sprite sprite = o as Sprite;
            UGUITools.SetSprite(_skillIcon,sprite);
            _skillIcon.gameObject.SetActive(true);
        },skillConfig.IconName);
    }

    public void AddDesc(string newDesc)
    {
        _extendDesc = newDesc;
    }

    private void SelfBtnClicked(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndSkillTip>().Show(_skillId, _extendDesc, false);
    }

}
