/*
 * Keeps one flag: it is set when the player dies in a battle scene and cleared when a non-battle
 * scene loads. Both handlers are registered in Init, so nothing changes before Init runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class CopyFailedModel : ModelBase
{
    public bool showCopyFailed = false;

    public override void Init()
    {
        base.Init();
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
        EventManager.Regist(EventEnum.onSelfDead, OnSelfDead);
    }

    private void OnSceneLoaded(object obj)
    {
        if (showCopyFailed && !SceneControl.IsInBattleScene)
        {
            showCopyFailed = false;
        }
    }

    private void OnSelfDead(object obj)
    {
        if (SceneControl.IsInBattleScene)
        {
            showCopyFailed = true;
        }
    }
}
