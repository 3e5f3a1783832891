/*
 * Scroll list item for one gift reward. The item cell spans the whole item object, and the data
 * arrives as an int list.
 */
using System.Collections.Generic;
using UnityEngine;
public class VipGiftRewardItem : UIScrollItem
{
    private TemplateItemCell _coreCell;
    private string _effectPath;
    private GameObject _displayGo;
    private UIComModel _uiModel;
    private Dictionary<string, GameObject> _effectDic = new Dictionary<string, GameObject>();
    public VipGiftRewardItem(GameObject go) : base(go)
    {
        this.ccj = go;
        _coreCell = new TemplateItemCell();
        _coreCell.go = go;
        _effectPath = "sfx/prefabs/ui_zhuangbeikegoumai";
        // The display child is where `ShowUIModel` attaches its model component.
        _displayGo = UGUITools.Find(go, "display");
    }

    public override void SetData(object obj)
    {
        // Expects at least three entries: good ID, count and bind flag. For example, [1001, 5, 1]
        // sets template 1001 with count 5, shows the bind mark and renames the object "1001".
        List<int> list = (List<int>)obj;
        int goodId = list[0];
        int count = list[1];

        _coreCell.templateId = goodId;
        _coreCell.count = count;
        int bindFlag = list[2];
        // Only a flag of exactly 1 shows the bind mark; any other value hides it.
        _coreCell.SetBindVisible(bindFlag == 1);

        ccj.name = goodId + "";
    }

    private bool IsShowEffect(int goodId)
    {
        // True when the good ID appears in the comma-separated list of constant config 330001.
        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(330001);
        List<int> tmpList = StringUtil.FormatStr2IntList(config.ConstList, ',');
        return tmpList.Contains(goodId);
    }

    public override void Dispose()
    {
        _coreCell.Dispose();
    }

    void ShowUIModel()
    {
        if (ccj != null)
        {
            // Disposes any earlier model first, so one `UIComModel` at most is held per item.
            DisposeUIModel();
            _uiModel = UGUITools.AddMissingComponent<UIComModel>(_displayGo);
            _uiModel.SetParam(90, 90, new Vector3(0f, 0f, 0f));
            float startScale = 0.02f;
            float middleScale = 1.52f;
            float endScale = 0f;
            _uiModel.CreateModel(_effectPath, 15, false, startScale, false, () =>
            {
                // After the model is created, the camera size is set to 0.88 and raycasts are
                // turned off.
                _uiModel.SetOrthographicSize(1.0f * 0.88f);
                _uiModel.SetRaycastTarget(false);
            }, endScale, middleScale, UIComModel.AnimationType.OnlyShow, true, null);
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
