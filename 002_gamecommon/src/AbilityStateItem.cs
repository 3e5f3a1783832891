/*
 * Drives one level slot in the ability-state panel. SetData compares the slot's level with the
 * level of the state config the player currently holds, then shows or removes a highlight effect
 * on the slot. The effect is loaded asynchronously through WndRole.AddEffect and placed under the
 * slot's state1 node. It is cached per path in _effectDic until HideEffect or Dispose destroys it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AbilityStateItem : UIHelper {
    GameObject _panel;
    private AbilityStateModel _abilityStateModel;
    private Image _state1;
    //当前技能等级
    int _level;
    private string _effectPath = "sfx/prefabs/ui_jingjiexitong_item";
    /// <summary>
    /// Maps an effect path to its loaded object; a key whose value is still null marks a load that
    /// has not returned yet.
    /// </summary>
    Dictionary<string, GameObject> _effectDic = new Dictionary<string, GameObject>();
    public AbilityStateItem(GameObject go) {
        _abilityStateModel = ModelManager.Get<AbilityStateModel>();
        _panel = go;
        SetClickFunc(_panel, (arg) => {

        }, null);
        _state1 = Search<Image>(_panel, new string[] { "state1" });                
    }

    public void SetData(int stateLevel) {
		
		_level = stateLevel;
        int curstateId = _abilityStateModel.AbilityStateId;
        // Example: if the current state config has level 3, slots set to levels 1 to 3 show the
        // effect and a slot set to level 4 hides it.
        ConfigStatelevel config = ConfigManager.GetConfig<ConfigStatelevel>(curstateId);
        //当前等级已经激活
        if (_level <= config.level)
        {
            ShowEffect(_effectPath, Vector2.zero);
        }
        else {
            HideEffect(_effectPath);
        }
	}

    private void ShowEffect(string effectPath, Vector2 pos)
    {
        GameObject effectGo = null;
        // A repeated SetData while the load is pending finds the null entry, so it neither starts
        // a second load nor toggles anything.
        if (!_effectDic.TryGetValue(effectPath, out effectGo))
        {
            //先把字典设置为null，防止异步加回调返回前在此调用加载特效方法，导致重复添加
            _effectDic[effectPath] = null;

            ViewManager.Get<WndRole>().AddEffect(effectPath, string.Format("abilityState/leftPanel/items/{0}/state1", _panel.name), pos,
                (t) =>
                {
                    _effectDic[effectPath] = t;
                });
        }
        else
        {
            if (null != effectGo)
            {
                // An effect that is already loaded is switched off and on again instead of being
                // loaded a second time.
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
        HideEffect(_effectPath);
    }

}
