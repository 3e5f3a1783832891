/*
 * Shows one reward item in the daily-recharge scroll list: an item cell with its count and bind
 * mark, plus a highlight effect for items named in a config list. The effect is loaded
 * asynchronously through the WndEverydayRecharge window and cached per item. It is replayed when
 * the item is reused, and destroyed on hide or dispose.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// 日充值奖励项
/// </summary>
public class EverydayRechargeRewardItem : UIScrollItem
{
    private TemplateItemCell _coreCell;

    private string _effectPath;
    private Dictionary<string, GameObject> _effectDic = new Dictionary<string, GameObject>();

    public EverydayRechargeRewardItem(GameObject go) : base(go)
    {
        this.ccj = go;
        _coreCell = new TemplateItemCell();
        _coreCell.go = ccj;
        _effectPath = "sfx/prefabs/ui_zhuangbeikegoumai";
    }

    public override void SetData(System.Object obj)
    {
        // The data is a list of at least three ints: item id, count, and a bind flag where 1 shows
        // the bind mark.
        List<int> data = (List<int>)obj;
        int goodId = data[0];
        int count = data[1];
        int bind = data[2];
        _coreCell.templateId = goodId;
        _coreCell.count = count;
        _coreCell.SetBindVisible(bind == 1);
        // The object is named after the item id so that the effect's anchor path below can find
        // it.
        this.ccj.name = goodId.ToString();
        if (IsShowEffect(goodId))
        {
            ShowEffect(new Vector2(0, 0));
        }
        else
        {
            HideEffect();
        }
    }

    private bool IsShowEffect(int goodId)
    {
        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(340007);

        // ConstList of that const config row is a comma-separated list of the item ids that get
        // the effect.
        List<int> itemList = StringUtil.FormatStr2IntList(constConfig.ConstList, ',');
        return itemList.Contains(goodId);
    }

    private void ShowEffect(Vector2 pos)
    {
        GameObject go = null;
        if (!_effectDic.TryGetValue(_effectPath, out go))
        {
            // A null placeholder stops repeated SetData calls from requesting the effect again
            // before the load callback fills it in.
            _effectDic[_effectPath] = null;
            ViewManager.Get<WndEverydayRecharge>().AddEffect(_effectPath, string.Format("content/scrollView/scrollGrid/{0}", ccj.name), pos, t =>
            {
                _effectDic[_effectPath] = t;
            });
        }
        else
        {
            if (null != go)
            {
                // Turning the loaded effect off and on again replays it.
                go.SetActive(false);
                go.SetActive(true);
            }
        }

    }
    
    public void HideEffect()
    {
        if (_effectDic.ContainsKey(_effectPath))
        {
            GameObject.DestroyImmediate(_effectDic[_effectPath]);
            _effectDic.Remove(_effectPath);
        }
    }

    public override void Dispose()
    {
        _coreCell.Dispose();
        HideEffect();

    }
}
