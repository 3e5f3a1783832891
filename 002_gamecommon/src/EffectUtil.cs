using UnityEngine;



using System.Collections.Generic;





/// <summary>
/// 特效使用工具
/// </summary>
public static class EffectUtil
{
    /// <summary>
    /// Effects shown in a window, keyed by the window's hash code and then by "effectPath_addPath",
    /// so the same effect is created only once per window.
    /// </summary>
    private static Dictionary<int, Dictionary<string, GameObject>> _module_effect_dic
            = new Dictionary<int, Dictionary<string, GameObject>>();


    /// <summary>
    /// 模型特效ID
    /// </summary>
    private static Dictionary<int, GameObject> _uiModelEffectDic = new Dictionary<int, GameObject>();

    /// <summary>
    /// Ids handed out by ShowUIModelEffect come from the range 1 to int.MaxValue.
    /// </summary>
    private static UniqueIdManager _uniqueIdMgr = new UniqueIdManager(1, int.MaxValue);

    /// <summary>
    /// 显示场景的特效
    /// </summary>
    /// <param name="wndInstance"></param>
    /// <param name="effectPath"></param>
    /// <param name="pos"></param>
    /// <returns> 如没有找到对应模块的特效，会新增一条记录 </returns>
    public static void ShowEffect<T>(T wndInstance, string effectPath, string addPath, Vector2 pos,
            System.Action<GameObject> callback = null) where T : WndBase
    {
        GameObject objEffect = null;

        int wndHashCode = wndInstance.GetHashCode();

        Dictionary<string, GameObject> mapValue = null;
        if (!_module_effect_dic.TryGetValue(wndHashCode, out mapValue))
        {
            Dictionary<string, GameObject> newMap = new Dictionary<string, GameObject>();
            _module_effect_dic.Add(wndHashCode, newMap);
            mapValue = newMap;
        }

        // Both paths make up the key, so one effect file attached at two points counts as two
        // effects.
        string effectKey = string.Format("{0}_{1}", effectPath, addPath);
        // A null entry means loading is still in progress: a second call before the load ends does
        // nothing, and its callback is never run.
        if (!mapValue.TryGetValue(effectKey, out objEffect))
        {
            // 先占坑，添加了effect，就会设置为特效obj
            mapValue[effectKey] = null;
            // The entry is filled in only when AddEffect calls back. A HideEffect in the meantime
            // clears the placeholder; an object loaded for a cleared entry, or for one a later
            // show has filled, is destroyed, not shown.
            wndInstance.AddEffect(effectPath, addPath, pos, (t) =>
            {
                GameObject placeholder = null;
                if (!mapValue.TryGetValue(effectKey, out placeholder) || null != placeholder)
                {
                    GameObject.DestroyImmediate(t);
                    return;
                }
                mapValue[effectKey] = t;
                if (null != callback)
                {
                    callback(t);
                }
            });
        }
        else
        {
            if (null != objEffect)
            {
                // Turning the object off and on again restarts the effect, so a repeated show
                // plays it from the start.
                objEffect.SetActive(false);
                objEffect.SetActive(true);
                if (null != callback)
                {
                    callback(objEffect);
                }
            }
        }
    }

    /// <summary>
    /// 隐藏所属模块下的特效
    /// </summary>
    /// <typeparam name="T"> 被创建特效的模块类型 </typeparam>
    /// <param name="wndType">模块句柄</param>
    public static void HideEffect<T>(T wndType) where T : WndBase
    {
        // An unknown window still gets an empty map added here, so the dictionary keeps an entry
        // for every window that was hidden.
        int wndHashCode = wndType.GetHashCode();

        Dictionary<string, GameObject> mapValue = null;
        if (!_module_effect_dic.TryGetValue(wndHashCode, out mapValue))
        {
            Dictionary<string, GameObject> newMap = new Dictionary<string, GameObject>();
            _module_effect_dic.Add(wndHashCode, newMap);
            mapValue = newMap;
        }

        foreach (KeyValuePair<string, GameObject> iter in mapValue)
        {
            GameObject item = iter.Value;
            // Placeholder entries still loading are null here; the map is cleared anyway.
            GameObject.DestroyImmediate(item);
        }

        mapValue.Clear();
    }

    /// <summary>
    /// 展示UI模型特效
    /// </summary>
    /// <param name="effectPath">特效资源路径</param>
    /// <param name="callback">特一展示出的回调</param>
    /// <returns> 用于删除该特效的ID, -1 表示显示特效功能没有成功 </returns>
    public static int ShowUIModelEffect(string effectPath, Transform boneTrans, Vector3 pos, System.Action<GameObject> callback  = null)
    {
        // The id is returned before the asset has loaded and is held with no object until then;
        // if loading fails or boneTrans is null, it keeps no object, and HideUIModelEffect with
        // this id only forgets it.
        int uniqueId = _uniqueIdMgr.GetUniqueId();
        _uiModelEffectDic.Add(uniqueId, null);
        ResourceManager.LoadAsset(effectPath, (Object o, string p) =>
        {
            if (null == o)
            {
               Log.LogError("null == o");
                return;
            }
            // A hide before the load ends has forgotten the id, so the effect is not made.
            if (null == boneTrans || !_uiModelEffectDic.ContainsKey(uniqueId))
            {
                return;
            }
            GameObject objEffect = Object.Instantiate(o) as GameObject;

            if (null != boneTrans)
            {
                Transform lastParentTrans = boneTrans;
                objEffect.transform.SetParent(lastParentTrans, false);
                objEffect.SetActive(true);
                objEffect.transform.localPosition = pos;
                // Moves the effect and its children onto layer 15 so it renders with the UI model.
                Util.ChangeLayer(objEffect, 15, true);
            }

            if (null != callback)
            {
                callback(objEffect);
            }
            _uiModelEffectDic[uniqueId] = objEffect;
        }, "");

        return uniqueId;
    }

    /// <summary>
    /// 隐藏UI模型特效
    /// </summary>
    /// <param name="uniqueId">删掉指定UniqueId的特效</param>
    public static void HideUIModelEffect(int uniqueId)
    {
        // Hiding before the load finishes forgets the id, so the effect that loads afterward is not
        // made.
        if ( _uiModelEffectDic.ContainsKey(uniqueId) )
        {
            GameObject objEff = _uiModelEffectDic[uniqueId];
            if (null != objEff)
            {
                GameObject.DestroyImmediate(objEff);
            }
            _uiModelEffectDic.Remove(uniqueId);
        }
    }
}
