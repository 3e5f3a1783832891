/*
 * Drives one of three showcase slots in the first-recharge window. SetIndex must be called before
 * SetData, because the index decides how the data names are chosen and which item child the
 * effects attach under. SetData stores the names and rebuilds a UIComModel under "roleDisplay",
 * then asks WndFirstRecharge to attach a bottom effect and a title effect. _effectDic records each
 * effect path, so a later call replays the existing effect instead of requesting another. Dispose
 * releases the model and destroys both recorded effects.
 */
using System.Collections.Generic;
using UnityEngine;

public class FirstRechargeShowItem
{
    private string _bottomPath = "sfx/prefabs/b_ui_shouchong_dizuo";
    private string _topPath = "sfx/prefabs/b_ui_shouchong_zitixingmang";
    private GameObject _root;
    private GameObject _displayPanel;
    private Vector2 _bottomPos = new Vector2(0f, 10f);
    private Dictionary<string, GameObject> _effectDic = new Dictionary<string, GameObject>();
    private UIComModel _uiModel;
    private List<string> _datas;
    private int _index;

    public FirstRechargeShowItem(GameObject go)
    {
        _root = go;
        _displayPanel = UGUITools.Find(_root, "roleDisplay");
    }

    private void UpdateModel()
    {
        UIModelDispose();
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(_displayPanel);
        _uiModel.SetParam(450, 450, new Vector3(0f, 0f, 0f));
        var effectPath = string.Empty;
		float effectSize = 1f, posY = 1f;
        int career = RoleControl.SelfData.SyncData.career;
        int sex = RoleControl.SelfData.SyncData.sex;
        // The index picks the name. Index 0 chooses by the player's career (code 2000 takes the
        // first name). Index 1 chooses by sex (0 takes the first name). Both of these need at
        // least two names. Index 2 always takes the first name from the prefab/char folder. Any
        // other index leaves the path empty.
        if (_index == 0)
        {
            effectPath = string.Format("sfx/prefabs/{0}", career == 2000 ? _datas[0] : _datas[1]);
            effectSize = career == 2000 ? 1.7f : 1.6f;
            posY = 1.5f;
        }
        else if (_index == 1)
        {
            effectPath = string.Format("sfx/prefabs/{0}", sex == 0 ? _datas[0] : _datas[1]);
            effectSize = sex == 0 ? 1.55f : 1.75f;
            posY = -0.2f;
        }
        else if(_index == 2)
        {
            effectPath = string.Format("prefab/char/{0}", _datas[0]);
            effectSize = 3.8f;
            posY = 0.2f;
        }

        _uiModel.CreateModel(effectPath, 15, false, effectSize, false, () =>
        {
        }, 180, posY, UIComModel.AnimationType.OnlyShow, true);

        ShowEffect(_bottomPath, "bottom", _bottomPos);
        ShowEffect(_topPath, "title", Vector2.zero);
    }

    private void UIModelDispose()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }
        _uiModel = null;
    }

    public void SetData(List<string> datas)
    {
        _datas = datas;
        UpdateModel();
    }

    public void SetIndex(int index)
    {
        _index = index;
    }

    private void ShowEffect(string effectPath, string fixName, Vector2 pos)
    {
        GameObject effectGo;
        if (!_effectDic.TryGetValue(effectPath, out effectGo))
        {
            // A null placeholder marks the load as pending. A second call before the callback
            // fires therefore neither requests the effect again nor toggles it. The callback later
            // stores the real object.
            _effectDic[effectPath] = null;

            // The attach path comes from the slot index, so index 1 with "title" gives
            // content/item/item2/title.
            ViewManager.Get<WndFirstRecharge>().AddEffect(effectPath, string.Format("content/item/item{0}/{1}", _index + 1, fixName), pos,
                (t) => { _effectDic[effectPath] = t; });
        }
        else
        {
            if (null != effectGo)
            {
                // Turning the loaded effect off and on again restarts it.
                effectGo.SetActive(false);
                effectGo.SetActive(true);
            }
        }
    }

    public void HideEffect(string effectPath)
    {
        if (_effectDic.ContainsKey(effectPath))
        {
            GameObject.DestroyImmediate(_effectDic[effectPath]);
            _effectDic.Remove(effectPath);
        }
    }

    public void Dispose()
    {
        UIModelDispose();
        HideEffect(_bottomPath);
        HideEffect(_topPath);
    }
}
