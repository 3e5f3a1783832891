/*
 * Shows one gem hole of the chosen slot in the refine panel: a locked look with template id 0 when
 * the hole is empty, or the inlaid gem's template icon when a StoneInfo is given.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;


public class StoneRefine_StoneItem
{
    private int _gridIndex;

    private StoneInfo _dynamicData;

    private GameObject _root;

    private TemplateItemCell _cell;

    private GameObject _unlockGo;

    private GameObject _tipGo;

    private bool _isOpen = false;

    private EquipModel _equipModel;

    public StoneRefine_StoneItem(GameObject go)
    {
        _equipModel = ModelManager.Get<EquipModel>();

        _root = go;

        GameObject iconGo = UGUITools.Find(_root, "iconCell");
        _cell = new TemplateItemCell();
        _cell.go = iconGo;
        _cell._onClick = null;
        _cell.listener._onClick = (g) =>
        {

        };

        _unlockGo = UGUITools.Find(_root, "lockImg");
        _tipGo = UGUITools.Find(_root, "tip");
        Util.SetActiveExt(_tipGo, false);

        Reset();
    }

    private void Reset()
    {
        _cell.templateId = 0;
        Util.SetActiveExt(_unlockGo, true);
        Util.SetActiveExt(_tipGo, false);
    }

    /// <summary>
    /// Always resets first, so passing null after a gem returns the cell to the locked look.
    /// </summary>
    public void SetData(StoneInfo si)
    {
        Reset();
        _dynamicData = si;
        if (null != _dynamicData)
        {
            _cell.templateId = si.item_id;
            Util.SetActiveExt(_unlockGo, false);
            _isOpen = true;
        }
    }

    public void SetGridIndex(int gridIndex)
    {
        _gridIndex = gridIndex;
    }

    public void Dispose()
    {
        _cell.Dispose();
    }
}
