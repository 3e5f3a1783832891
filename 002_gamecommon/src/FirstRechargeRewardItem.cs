/*
 * Renders one reward slot in the first-recharge window's horizontal scroll list. SetData takes a
 * [templateId, count] pair, hands it to a TemplateItemCell bound to the same GameObject, and
 * renames the object to the template id. When that id is in the id list of const config 330001, a
 * UIComModel on the "display" child plays a fixed effect prefab. Otherwise any existing model is
 * torn down, so a recycled slot does not keep an effect from its previous data.
 */
using System.Collections.Generic;
using UnityEngine;

public class FirstRechargeRewardItem : UIScrollItem
{
    private TemplateItemCell _coreCell;
    private string _effectPath;
    private Dictionary<string, GameObject> _effectDic = new Dictionary<string, GameObject>();
    private GameObject _displayGo;
    private UIComModel _uiModel;

    public FirstRechargeRewardItem(GameObject go) : base(go)
    {
        ccj = go;
        _coreCell = new TemplateItemCell();
        _coreCell.go = ccj;
        _effectPath = "sfx/prefabs/ui_zhuangbeikegoumai";
        _displayGo = UGUITools.Find(ccj, "display");
    }

    public override void SetData(object obj)
    {
        // obj must be a List<int> with at least two entries: index 0 is the template id and index
        // 1 the count. For example, {1001, 5} shows template 1001 with count 5 and names the
        // object "1001".
        var cell = (List<int>)obj;
        int templateId = cell[0];
        int count = cell[1];
        _coreCell.templateId = templateId;
        _coreCell.count = count;
        this.ccj.name = templateId.ToString();

        if (IsShowEffect(templateId))
        {
            ShowUIModel();
        }
        else
        {
            DisposeUIModel();
        }
    }

    private bool IsShowEffect(int goodId)
    {
        var config = ConfigManager.GetConfig<ConfigConstconfig>(330001);
        var constSerialList = StringUtil.FormatStr2IntList(config.ConstList);
        return constSerialList.Contains(goodId);
    }

    public override void Dispose()
    {
        _coreCell.Dispose();
        DisposeUIModel();
    }

    private void ShowUIModel()
    {
        if (ccj != null)
        {
            // Disposing first keeps at most one model per slot when SetData runs repeatedly on the
            // same item.
            this.DisposeUIModel();
            _uiModel = UGUITools.AddMissingComponent<UIComModel>(this._displayGo);
            _uiModel.SetParam(90, 90, new Vector3(0f, 0f, 0f));
            var effectSize = 0.02f;
            var posY = 1.52f;
            var posX = 0f;

            _uiModel.CreateModel(_effectPath, 15, false, effectSize, false, () =>
            {
                _uiModel.SetOrthographicSize(0.88f);
                _uiModel.SetRaycastTarget(false);
            }, posX, posY, UIComModel.AnimationType.OnlyShow, true);
        }
    }

    public void DisposeUIModel()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
    }
}
