using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The login window's jobs, run through the whole start as the program runs them: the server name opens the
// server list, the enter button connects to the listed server and sends the login request, and the server's login
// answer for an account without a role opens role creation, whose create button sends the create request; for an
// account with a role, the game asks to enter, makes its own role, enters the map the server names and opens the
// main city's windows.
[Collection("Engine")]
public class LoginTests
{
    [Fact]
    public void ClickingTheServerNameOpensTheServerListShowingTheListedServer()
    {
        using (var game = new Game(null))
        {
            UIInput.Click(game.LoginChild("firstView/textGroup/serverText"));

            object serverList = game.View("WndServerList");
            Assert.True(EngineLoop.RunUntil(() => game.Visible(serverList) && game.Go(serverList) != null, 10));
            Transform window = game.Go(serverList).transform;
            // It opens on the recommended tab, which holds new servers only; the listed servers (status normal) are on
            // the tab of the first page, the one title not selected.
            var others = new List<GameObject>();
            Transform titles = window.FindChild("left/scrowView/grid");
            for (int i = 0; i < titles.childCount; i++)
                if (titles.GetChild(i).gameObject.activeSelf && !titles.GetChild(i).FindChild("imgSelect").gameObject.activeSelf)
                    others.Add(titles.GetChild(i).gameObject);
            Assert.Single(others);
            UIInput.Click(others[0]);

            // The page's row shows both listed servers; the second tapped becomes the login's server.
            Transform row = window.FindChild("content/scrowView/grid/0/normalTemplate");
            foreach (var (item, server) in new[] { ("template", "test"), ("template1", "test2") })
            {
                Text name = row.FindChild(item + "/txtContainer/serverName").GetComponent<Text>();
                Assert.Equal(server, name.text);
                Assert.True(name.gameObject.activeInHierarchy);
            }
            UIInput.Click(row.FindChild("template1").gameObject);
            dynamic login = game.Managed("ModelManager", "LoginModel");
            Assert.Equal("test2", (string)login.serverInfo.loginServerInfo.name);
        }
    }

    [Fact]
    public void EnterConnectsToTheListedGateAndSendsTheSdkLoginRequest()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            using (var game = new Game(((IPEndPoint)listener.LocalEndpoint).Port))
            {
                using (TcpClient client = Server.SignInAndEnter(game, listener))
                {
                    object msg = Server.ReadMsg(game, client);
                    Assert.Equal("MsgRequestAbroadLogin", msg.GetType().Name);
                    Assert.Equal("1", game.Field(msg, "uid"));
                    Assert.Equal(1u, game.Field(msg, "foreserverid"));
                    Assert.Equal(0u, game.Field(msg, "justauth"));
                }
            }
        }
        finally
        {
            listener.Stop();
        }
    }

    [Fact]
    public void LoginAnswerForANewAccountOpensRoleCreationWhoseButtonSendsTheCreateRequest()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            using (var game = new Game(((IPEndPoint)listener.LocalEndpoint).Port))
            {
                using (TcpClient client = Server.SignInAndEnter(game, listener))
                {
                    Assert.Equal("MsgRequestAbroadLogin", Server.ReadMsg(game, client).GetType().Name);

                    // The server's answer: logged in (result 0), an account with no role yet (isnew 0).
                    object answer = Activator.CreateInstance(game.Assembly.GetType("game_common.net_msg.MsgResponseLogin"));
                    answer.GetType().GetField("account_id").SetValue(answer, 7u);
                    Server.Reply(game, client, answer);

                    // The role-creation stage loads, its camera's entry runs, and the window opens over it.
                    object window = game.View("WndCreateRoleII");
                    Assert.True(EngineLoop.RunUntil(() => game.Visible(window) && game.Go(window) != null && game.Go(window).activeInHierarchy, 10));
                    Assert.False(game.Visible(game.View("WndLogin")));
                    Transform wnd = game.Go(window).transform;

                    // The player picks the female role (the listed creation entry's second career, 1), names the role
                    // and presses create: the request goes to the server with the name and that career.
                    UIInput.Click(wnd.FindChild("sex/nv").gameObject);
                    wnd.FindChild("textGroup/nameInputField").GetComponent<InputField>().text = "a";
                    UIInput.Click(wnd.FindChild("enterButton").gameObject);
                    object create = Server.ReadMsg(game, client);
                    Assert.Equal("MsgRequestCreateRole", create.GetType().Name);
                    Assert.Equal("a", game.Field(create, "player_name"));
                    Assert.Equal(1, game.Field(create, "model_id"));
                    Assert.Equal(1, game.Field(create, "sex"));
                }
            }
        }
        finally
        {
            listener.Stop();
        }
    }

    [Fact]
    public void LoginAnswerForAnAccountWithARoleEntersTheWorld()
    {
        // World: the login answer for an account with a role (the game asks to enter), the role's own player, then
        // map 99 to enter. Its errors and exceptions are heard from the login window on.
        var errors = new List<string>();
        using (var world = new World((condition, stack, type) =>
        {
            if (type == LogType.Error || type == LogType.Exception) errors.Add(condition);
        }))
        {
            Game game = world.Game;
            // The game made it its own role, under the player id the login answer gave.
            object role = world.Static("RoleControl", "MainRole");
            Assert.Equal("RoleSelf", role.GetType().Name);
            Assert.Equal(World.PlayerId, game.Field(role, "_id"));

            // The map's scene is made from the map's config, its stage prefab (the package holds the simple one) is
            // loaded and placed, and its pathfinding grid (one walkable cell) is read.
            Type sceneBase = world.Type("SceneBase");
            object scene = world.Static("SceneControl", "CurScene");
            var stage = (GameObject)sceneBase.GetField("_goScene", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scene);
            Assert.Equal(99, game.Field(scene, "SceneId"));
            Assert.Equal("99_simple", stage.name.Replace("(Clone)", ""));
            Assert.True(stage.activeInHierarchy);
            Assert.Equal(1, sceneBase.GetMethod("GetNodeCount").Invoke(scene, null));
            Assert.True((bool)sceneBase.GetMethod("CanWalk", new[] { typeof(int), typeof(int) }).Invoke(scene, new object[] { 0, 0 }));

            // The world runs on (its timed checks included) with the server connected.
            EngineLoop.Run(5);
            Assert.Same(scene, world.Static("SceneControl", "CurScene"));
            // The main city's windows are open from their prefabs.
            foreach (string name in new[] { "WndHUDText", "WndFunctionIcon", "WndActivityNotice", "WndCommonActivityEntrance",
                "WndJoystick", "WndRoleAndPetInfo", "WndSmallChat", "WndSmallMapIcon", "WndSceneSkill", "WndTaskTeam",
                "WndWalkOrHandup", "WndFightFigure" })
            {
                object wnd = game.View(name);
                Assert.True(game.Visible(wnd) && game.Go(wnd) != null && game.Go(wnd).activeInHierarchy, name);
            }
            // Signing in, entering and running on logged no error, apart from the SDK login's own traces.
            Assert.Empty(errors.FindAll(e => !e.StartsWith("请求SDK登入接口") && !e.StartsWith("ParseUser Length")
                && !e.StartsWith("####userName")));
        }
    }
}
