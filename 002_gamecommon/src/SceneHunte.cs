/*
 * Main-type scene whose player control also needs self data, a hidden hunt-process window, a
 * non-Defend hunt state and the base permission.
 */
using game_common.net_msg;
using UnityEngine;

public class SceneHunte : SceneMain {
    WndHunteProcess wndProcess;
    public SceneHunte(int sceneId)
        : base(sceneId) {
        wndProcess = ViewManager.Get<WndHunteProcess>();
    }

    public override bool CanControl {
        get { return RoleControl.SelfData != null && !wndProcess.IsVisible && RoleControl.SelfData.hunteState != HuntePlayerState.Defend && base.CanControl; }
    }
}
