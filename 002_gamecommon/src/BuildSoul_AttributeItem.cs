/*
 * Fills one scroll-list row for a build-soul attribute. The row data is a string: the part before
 * '@' holds a config ID and a rank, and the part after '@' is the value text. The value takes that
 * rank's quality colour only once the equipment part selected for build-soul has reached the row's
 * config rank. Until then it keeps a fixed default colour.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using game_common.net_msg;



public class BuildSoul_AttributeItem : UIScrollItem
{
    GameObject _root;
    private Text _nameText;
    private Text _conditionText;
    private Text _attributeText;
    private int _index;
    private ConfigEquipzhuling _curBaseData;
    private EquipModel _equipModel;
    private EquipGridData _gridInfo;

    public BuildSoul_AttributeItem(GameObject go):base(go) {
        _root = go;
        _nameText = UGUITools.GetComponent<Text>(_root, "name");
        _conditionText = UGUITools.GetComponent<Text>(_root, "state");
        _attributeText = UGUITools.GetComponent<Text>(_root, "value");
        _equipModel = ModelManager.Get<EquipModel>();
    }

    public override void SetData(object data)
    {
        base.SetData(data);
        // Expects a string like "12,3@+50". Splitting gives ["12,3", "+50"], so temp becomes [12,
        // 3]: 12 is the attribute's config ID and 3 is the rank used for colouring.
        string str = (string)data;
        string[] strArray = str.Split('@');
        string idArr = strArray[0];
        List<int> temp = StringUtil.FormatStr2ListInt(idArr, ',');
        ConfigEquipzhuling nextBaseData = ModelManager.Get<EquipModel>().GetEquipZhuLingBaseDataById(temp[0]);

        // 8 is the fallback rank for a row not yet reached, and it selects the fixed colour below.
        int rank = 8;
        Util.SetActiveExt(_conditionText.gameObject, true);
        _gridInfo = EquipUtil.GetEquipGridInfo(EquipUtil.Select_Equip_BuildSoul_Part);
        if (_gridInfo != null)
        {
            _curBaseData = _equipModel.GetEquipZhuLingBaseDataById((int)_gridInfo.zhuling_id);
            // The row counts as reached when the part's current config rank is at least the row's
            // config rank; only then does the rank come from the data.
            if (_curBaseData != null && _curBaseData.Rank >= nextBaseData.Rank) {
                rank = temp[1];
            }
            // The condition text stays visible only while the row's condition is unmet. Without
            // grid info it stays shown from the activation above.
            Util.SetActiveExt(_conditionText.gameObject, !_equipModel.IsBuildSoulAttachCondition(temp[0]));
        }

        // Wraps {0} in a rich-text colour tag. A rank of 8, whether the fallback or given by the
        // data, swaps in a fixed colour instead of a quality colour.
        string qualitystr = "<color=#"+ Quality.GetQualityColorStr(rank) + ">{0}</color>";
        if (rank==8) {
            qualitystr = "<color=#a79a8e>{0}</color>";
        }
        string valueStr = string.Format(qualitystr, strArray[1]);
        _attributeText.text = valueStr;
        _nameText.text = nextBaseData.Title;
        _conditionText.text = nextBaseData.ConditionDesc;
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
