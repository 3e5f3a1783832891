/*
 * Loads skill icon sprites from ui/skillicon into Images, looked up by icon name, by skill config
 * or by skill id. Each overload narrows down to the icon-name one.
 */
using UnityEngine;
using UnityEngine.UI;

public static class SkillIconUtil
{
    public static void FillImage(Image image, string skillIconName, bool setNativeSize = true)
    {
        if(null == image || string.IsNullOrEmpty(skillIconName))
        {
            return;
        }

        // Loading is asynchronous: the sprite and native size are applied in the callback, not
        // before FillImage returns.
        ResourceManager.LoadAsset("ui/skillicon", (obj, path)=>{
            var sprite = obj as Sprite;
            UGUITools.SetSprite(image, sprite);
            if( setNativeSize )
            {
                image.SetNativeSize();
            }            
        }, skillIconName);
    }

    public static void FillImage(Image image, ConfigSkillconfig cfgSkill, bool setNativeSize = true)
    {
        if (null == image || null == cfgSkill)
        {
            return;
        }
        FillImage(image, cfgSkill.IconName, setNativeSize);
    }

    public static void FillImage(Image image, int skillid, bool setNativeSize=true)
    {
        var cfgSkill = ConfigManager.GetConfig<ConfigSkillconfig>(skillid);
        // The image is disabled when the id has no config, so an unknown id leaves nothing
        // showing; the config overload then returns early.
        image.enabled = null != cfgSkill;
        FillImage(image, cfgSkill, setNativeSize);
    }
}
