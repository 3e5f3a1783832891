/*
 * Scroll-list cell for one magic weapon skill icon. SetData parses the skill id from a string and
 * loads the icon named in ConfigSkillconfig from ui/skillicon through IconHelper. Once the icon
 * has loaded, it is greyed out unless MagicWeaponModel reports the skill as active.
 */
using UnityEngine;
using BRIBETEC.UI;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
public class MagicWeaponSkillItemEx:UIScrollItem
{
    GameObject _root;
    int _skillId;
    IconHelper _iconHelper;
    Image _icon;
    MagicWeaponModel _magicWeaponModel;

    public MagicWeaponSkillItemEx(GameObject go):base(go)
    {
        _root = go;
        _iconHelper = new IconHelper(_root, true);
        _icon = this.Search<Image>(_root, "icon");
        _magicWeaponModel = ModelManager.Get<MagicWeaponModel>();
    }

    public override void SetData(object data)
    {
        // The data must be a string holding an integer, otherwise the parse throws.
        _skillId = int.Parse((string)data);
        ConfigSkillconfig skillBase = ConfigManager.GetConfig<ConfigSkillconfig>(_skillId);
        // Grey state is applied in the load callback, after the sprite is set.
        _iconHelper.SetIcon("ui/skillicon", skillBase.IconName, false, () => 
        {
            bool isActive = _magicWeaponModel.IsSkillActive(_skillId);
            _icon.SetGray(!isActive);
        });
    }

    public int GetSkillId()
    {
        return _skillId;
    }

    public override void Dispose()
    {
        // Releases the IconHelper created in the constructor.
        _iconHelper.Dispose();
    }
}
