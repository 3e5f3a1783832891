/*
 * Toggles the king battle windows on each scene load, using only the scene flags checked at that
 * moment. It shows WndWhoIsKing in the match scene, asks for the battle start time in the battle
 * scene, and hides WndWhoIsKingInfo outside the match scene.
 */
using UnityEngine;

public class WhoIsKingControl : ControlBase
{
    private WhoIsKingMsg _whoIsKingMsg;

    public WhoIsKingControl()
    {
        _whoIsKingMsg = ModelManager.Get<WhoIsKingMsg>();
    }

    public override void Init()
    {
        base.Init();
        InitEvent();
    }

    void InitEvent()
    {
        EventManager.Regist(EventEnum.onSceneLoaded, ListenSceneChange);
    }

    void ListenSceneChange(object obj)
    {
        // Visibility is assigned on every scene load, so the window is also switched off when
        // leaving the match scene.
        ViewManager.Get<WndWhoIsKing>().IsVisible = SceneControl.IsInWhoIsKingMatchScene;
        if (SceneControl.IsInWhoIsKingBattleScene)
        {
            _whoIsKingMsg.ReqKingBattleStartTime();
        }
        if (!SceneControl.IsInWhoIsKingMatchScene)
        {
            UIManager.Instance.HideWnd<WndWhoIsKingInfo>();
        }
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }
}
