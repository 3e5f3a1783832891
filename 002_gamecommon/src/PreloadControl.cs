/*
 * Groups preload asset paths from ConfigPreload by scene type during Init, then at once starts
 * loading the group keyed by enterGame (-2); the other groups are only stored here.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PreloadControl : ControlBase
{
    /// <summary>
    /// Values match ConfigPreload.sceneType and serve as keys of _map.
    /// </summary>
    enum LoadSceneType
    {
        enterGame = -2,
		all = -1,
		mainCity = 0,
		copy = 1,
    }

    private Dictionary<int, List<string>> _map = new Dictionary<int, List<string>>();

    public override void Init()
    {
        base.Init();

        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigPreload>();

        for(int i=0;i< list.Count; i++)
        {
            ConfigPreload cfg = list[i] as ConfigPreload;
            int key = cfg.sceneType;

            if(!_map.ContainsKey(key))
            {
                _map.Add(key, new List<string>());
            }

            var temp = _map[key];
            string path = cfg.path;

            // A repeated path for the same scene type produces a warning but is still added, so it
            // appears twice in that list.
            if (temp.Contains(path))
            {
                Debug.LogWarning("类型重复: " + cfg.ID);
            }

            temp.Add(path);
        }

        EventManager.Regist(EventEnum.onWndLoadingShow, OnWndLoadingShow);

        EnterGamePreload();
    }

    void EnterGamePreload()
    {
        if (!_map.ContainsKey((int)LoadSceneType.enterGame))
            return;

        List<string> list = _map[(int)LoadSceneType.enterGame];

        for(int i=0;i<list.Count;i++)
        {
            ResourceManager.LoadAsset(list[i]);
        }
    }

    private void OnWndLoadingShow(object obj)
    {
        
    }
}
