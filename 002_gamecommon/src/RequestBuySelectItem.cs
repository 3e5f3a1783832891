/*
 * A tile for one request-buy category that shows its name, count and icon. The count comes from
 * StallWantedTypeData. The name, icon and SubType2 come from StallNewModel.subType2ConfigMap,
 * keyed by the data's subtype.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using game_common.net_msg;
using BRIBETEC.UI;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 求购物品列表的按钮
/// </summary>
public class RequestBuySelectItem : UIScrollItem
{
    // 图标
    private IconHelper _iconHelper;
    // 名字文本
    private Text _nameText;
    // 数量文本
    private Text _numText;

    private int _subType;
    /// <summary>
    /// 动态数据：数量
    /// </summary>
    private StallWantedTypeData _dynamicData;
    /// <summary>
    /// 基础数据：名字，图标
    /// </summary>
    private ConfigStallnewconfig _baseData;

    public RequestBuySelectItem(GameObject go) : base(go)
    {
        this.ccj = go;
        _iconHelper = new IconHelper(UGUITools.Find(ccj, "itemCell"), true);
        _nameText = UGUITools.GetComponent<Text>(ccj, "name");
        _numText = UGUITools.GetComponent<Text>(ccj, "num");
    }

    public override void SetData(object obj)
    {
        _dynamicData = (obj as StallWantedTypeData);
		Dictionary<int, ConfigStallnewconfig> dic = ModelManager.Get<StallNewModel>().subType2ConfigMap;
        int key = _dynamicData.subtype;
        // If the subtype has no config, _baseData keeps what it held before, so the previous name
        // and icon are shown again.
        if (dic.ContainsKey(key))
        {
            _baseData = dic[key];
        }
        _nameText.text = _baseData.Name;
        _numText.text = String.Format(LanguageManager.GetWord(1002201), _dynamicData.num);
        string folder = _baseData.Folder;
        string icon = _baseData.Icon;
        // An empty folder uses the single-argument SetIcon; otherwise the icon is looked up in
        // that folder.
        if (folder != String.Empty)
        {
            _iconHelper.SetIcon(folder, icon);
        }
        else
        {
            _iconHelper.SetIcon(icon);
        }
    }



    /// <summary>
    /// Returns the SubType2 of the config set by the last SetData.
    /// </summary>
    public int GetSubType2()
    {
        return _baseData.SubType2;
    }

    public ConfigStallnewconfig GetBaseData()
    {
        return _baseData;
    }

    public StallWantedTypeData GetDynamicData()
    {
        return _dynamicData;
    }

    public void Dispose()
    {
        _iconHelper.Dispose();
    }
}
