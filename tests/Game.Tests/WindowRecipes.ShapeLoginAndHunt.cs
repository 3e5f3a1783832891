using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

static partial class WindowRecipes
{
    // How the game's callers show these windows (window class name → what to do before/instead of setting visible).
    static partial void AddShapeLoginAndHunt(Dictionary<string, Action<World>> recipes)
    {
        // ShapeArtifactPanel's finger button, in the shape window opened on its artifact tab (ShapeTab.Artifact).
        recipes["WndArtifactFinger"] = w =>
        {
            ShowThroughUi(w, "WndShape", Enum.ToObject(w.Type("ShapeTab"), 2));
            UIInput.Click(w.Shown("WndShape").FindChild("artifactPanel/leftPanel/fingerBtn").gameObject);
        };
        // LoginSceneControlII, once the server's login answer names an account with no role (isnew 0): the creation
        // stage loads and its camera's entry runs, then the window shows. Once it hides, the login answer for an account
        // with a role and the unloading of the stage that the next scene change sends bring the city back.
        recipes["WndCreateRoleII"] = w =>
        {
            dynamic answer = w.Msg("MsgResponseLogin");
            answer.account_id = World.PlayerId;
            w.Reply(answer);
            AfterHide = back =>
            {
                dynamic entered = back.Msg("MsgResponseLogin");
                entered.account_id = World.PlayerId;
                entered.isnew = 1;
                back.Reply(entered);
                back.Read("MsgRequestLoginScene");
                SendEvent(back, "OnUnloadUnusedAssets", null);
            };
        };
        // WndLogin, on the login answer in the review build: shown through the UI manager.
        recipes["WndCreateRoleTemp"] = w => ShowThroughUi(w, "WndCreateRoleTemp");
        // SceneHunte's progress window, in the hunt's map (139) once the server puts the own player on defence (its
        // field 27); back to normal, the server moves the player back to the main city.
        recipes["WndHunteProcess"] = w =>
        {
            w.EnterMap(139);
            BattleJobsTests.HuntState(w, 1);
            AfterHide = back => { BattleJobsTests.HuntState(back, 0); back.EnterMap(99); };
        };
    }
}
