/*
 * Shows one skill icon in a scroll list and greys it when the matrix model reports the skill
 * inactive.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class MatrixSkillItemEx : UIScrollItem
{
    private GameObject _root;
    private int _skillId;
    private IconHelper _iconHelper;
    private Image _icon;

    private MatrixModel _matirxModel;
    public MatrixSkillItemEx(GameObject go):base(go)
    {
        _root = go;
        _iconHelper = new IconHelper(_root);
        _icon = Search<Image>(_root, "icon");
        _matirxModel = ModelManager.Get<MatrixModel>();
    }
    public override void SetData(object data)
    {
        // data must be a boxed int skill id, or the cast throws.
        _skillId = (int)data;
        var skillData = ConfigManager.GetConfig<ConfigSkillconfig>(_skillId);
        // The grey state is applied inside the callback given to SetIcon, so it runs whenever
        // IconHelper invokes that callback.
        _iconHelper.SetIcon("ui/skillicon", skillData.IconName, false, ()=>
        {
            bool isActive = _matirxModel.IsSkillActive(_skillId);
            _icon.SetGray(!isActive);
        });
    }

    public int GetSkillId()
    {
        return _skillId;
    }

    public override void Dispose()
    {
        _iconHelper.Dispose();
    }
}
