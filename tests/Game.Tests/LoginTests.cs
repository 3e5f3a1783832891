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
            // It opens on the recommended tab, which holds new servers only; the listed server (status normal) is on
            // the tab of the first page, the one title not selected.
            var others = new List<GameObject>();
            Transform titles = window.FindChild("left/scrowView/grid");
            for (int i = 0; i < titles.childCount; i++)
                if (titles.GetChild(i).gameObject.activeSelf && !titles.GetChild(i).FindChild("imgSelect").gameObject.activeSelf)
                    others.Add(titles.GetChild(i).gameObject);
            Assert.Single(others);
            UIInput.Click(others[0]);

            Text name = window.FindChild("content/scrowView/grid/0/normalTemplate/template/txtContainer/serverName").GetComponent<Text>();
            Assert.Equal("test", name.text);
            Assert.True(name.gameObject.activeInHierarchy);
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
                using (TcpClient client = SignInAndEnter(game, listener))
                {
                    object msg = ReadMsg(game, client);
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
                using (TcpClient client = SignInAndEnter(game, listener))
                {
                    Assert.Equal("MsgRequestAbroadLogin", ReadMsg(game, client).GetType().Name);

                    // The server's answer: logged in (result 0), an account with no role yet (isnew 0).
                    object answer = Activator.CreateInstance(game.Assembly.GetType("game_common.net_msg.MsgResponseLogin"));
                    answer.GetType().GetField("account_id").SetValue(answer, 7u);
                    Reply(game, client, answer);

                    // The role-creation stage loads, its camera's entry runs, and the window opens over it.
                    object window = game.View("WndCreateRoleII");
                    Assert.True(EngineLoop.RunUntil(() => game.Visible(window) && game.Go(window) != null && game.Go(window).activeInHierarchy, 10));
                    Assert.False(game.Visible(game.View("WndLogin")));
                    Transform wnd = game.Go(window).transform;

                    // The player names the role and presses create: the request goes to the server with the name and
                    // the career first selected (the first career of the listed creation entry, the male one).
                    wnd.FindChild("textGroup/nameInputField").GetComponent<InputField>().text = "a";
                    UIInput.Click(wnd.FindChild("enterButton").gameObject);
                    object create = ReadMsg(game, client);
                    Assert.Equal("MsgRequestCreateRole", create.GetType().Name);
                    Assert.Equal("a", game.Field(create, "player_name"));
                    Assert.Equal(0, game.Field(create, "model_id"));
                    Assert.Equal(0, game.Field(create, "sex"));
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
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            using (var game = new Game(((IPEndPoint)listener.LocalEndpoint).Port))
            {
                using (TcpClient client = SignInAndEnter(game, listener))
                {
                    Assert.Equal("MsgRequestAbroadLogin", ReadMsg(game, client).GetType().Name);

                    // The server's answer: logged in (result 0), an account with a role (isnew 1): the game asks to
                    // enter the scene with the role's id.
                    object answer = Activator.CreateInstance(game.Assembly.GetType("game_common.net_msg.MsgResponseLogin"));
                    answer.GetType().GetField("account_id").SetValue(answer, 7u);
                    answer.GetType().GetField("isnew").SetValue(answer, 1);
                    Reply(game, client, answer);
                    object enter = ReadMsg(game, client);
                    Assert.Equal("MsgRequestLoginScene", enter.GetType().Name);
                    Assert.Equal(7u, game.Field(enter, "playerid"));

                    // The server sends the role's own player (field 2: the player id) with all it holds, as it first
                    // sends it; then the map to enter (the main city).
                    Type scenePlayer = game.Assembly.GetType("game_common.net_msg.ScenePlayer");
                    var self = new MemoryStream();
                    self.Write(new byte[] { 2 << 3, 7 }, 0, 2);
                    byte[] held = FullSync(scenePlayer, 3);
                    self.Write(held, 0, held.Length);
                    object adder = Activator.CreateInstance(game.Assembly.GetType("game_common.net_msg.NetObjAdder"));
                    adder.GetType().GetField("uid").SetValue(adder, 1u);
                    adder.GetType().GetField("objtype").SetValue(adder, game.Field(Activator.CreateInstance(scenePlayer), "MsgId"));
                    adder.GetType().GetField("stream").SetValue(adder, self.ToArray());
                    object update = Activator.CreateInstance(game.Assembly.GetType("game_common.net_msg.MsgUpdateNetObj"));
                    ((System.Collections.IList)game.Field(update, "adders")).Add(adder);
                    Reply(game, client, update);

                    // The game makes it its own role, under the player id the login answer gave.
                    object role = null;
                    Assert.True(EngineLoop.RunUntil(() => (role = game.Assembly.GetType("RoleControl").GetProperty("MainRole").GetValue(null)) != null, 10));
                    Assert.Equal("RoleSelf", role.GetType().Name);
                    Assert.Equal(7u, game.Field(role, "_id"));

                    // The map to enter: its scene is made from the map's config, its stage prefab (the package holds
                    // the simple one) is loaded and placed, and its pathfinding grid (one walkable cell) is read.
                    object map = Activator.CreateInstance(game.Assembly.GetType("game_common.net_msg.MsgMapUrl"));
                    map.GetType().GetField("playerid").SetValue(map, 7u);
                    map.GetType().GetField("mapid").SetValue(map, 99);
                    map.GetType().GetField("sceneid").SetValue(map, 1u);
                    map.GetType().GetField("pos").SetValue(map, Activator.CreateInstance(game.Assembly.GetType("game_common.net_msg.Point3")));
                    Reply(game, client, map);
                    Type sceneBase = game.Assembly.GetType("SceneBase");
                    FieldInfo stage = sceneBase.GetField("_goScene", BindingFlags.NonPublic | BindingFlags.Instance);
                    object scene = null;
                    Assert.True(EngineLoop.RunUntil(() => (scene = game.Assembly.GetType("SceneControl").GetProperty("CurScene").GetValue(null)) != null
                        && stage.GetValue(scene) != null, 10));
                    Assert.Equal(99, game.Field(scene, "SceneId"));
                    Assert.Equal("99_simple", ((GameObject)stage.GetValue(scene)).name.Replace("(Clone)", ""));
                    Assert.True(((GameObject)stage.GetValue(scene)).activeInHierarchy);
                    Assert.Equal(1, sceneBase.GetMethod("GetNodeCount").Invoke(scene, null));
                    Assert.True((bool)sceneBase.GetMethod("CanWalk", new[] { typeof(int), typeof(int) }).Invoke(scene, new object[] { 0, 0 }));

                    // The world runs on (its timed checks included) with the server connected.
                    EngineLoop.Run(5);
                    Assert.Same(scene, game.Assembly.GetType("SceneControl").GetProperty("CurScene").GetValue(null));
                    // The main city's windows are open from their prefabs.
                    foreach (string name in new[] { "WndHUDText", "WndFunctionIcon", "WndActivityNotice", "WndCommonActivityEntrance",
                        "WndJoystick", "WndRoleAndPetInfo", "WndSmallChat", "WndSmallMapIcon", "WndSceneSkill", "WndTaskTeam",
                        "WndWalkOrHandup", "WndFightFigure" })
                    {
                        object wnd = game.View(name);
                        Assert.True(game.Visible(wnd) && game.Go(wnd) != null && game.Go(wnd).activeInHierarchy, name);
                    }
                }
            }
        }
        finally
        {
            listener.Stop();
        }
    }

    /// <summary>The device's sign-in, then enter: its SDK reports itself initialised, and the login the window asked for
    /// is answered with the account fields the login request carries (name, uid, ext with sign and time stamp). Returns
    /// the game's connection to the test's server.</summary>
    static TcpClient SignInAndEnter(Game game, TcpListener listener)
    {
        game.SdkLogin("name=&uid=1&ext={\"suidSignStr\":\"\",\"timestamp\":\"\"}");
        var accept = listener.AcceptTcpClientAsync();
        UIInput.Click(game.LoginChild("firstView/enterButton"));
        Assert.True(EngineLoop.RunUntil(() => accept.IsCompleted, 10));
        return accept.Result;
    }

    /// <summary>The next message the game sent: a 12-byte header (marker 251 0, total length, fragment index, message
    /// id), then the protobuf body, read back through the game's own message reader.</summary>
    static object ReadMsg(Game game, TcpClient client)
    {
        byte[] header = new byte[12];
        Assert.True(EngineLoop.RunUntil(() => client.Available >= header.Length, 10));
        NetworkStream stream = client.GetStream();
        stream.ReadTimeout = 5000;
        ReadAll(stream, header);
        Assert.Equal(new byte[] { 251, 0 }, new[] { header[0], header[1] });
        byte[] body = new byte[BitConverter.ToUInt16(header, 2) - header.Length];
        ReadAll(stream, body);
        return game.Assembly.GetType("ProtoBuf.Net.MsgSerializer").GetMethod("Unserialize", new[] { typeof(uint), typeof(byte[]) })
            .Invoke(null, new object[] { BitConverter.ToUInt32(header, 8), body });
    }

    /// <summary>A server message in the game's wire format: marker 251 0, total length, fragment index 0, message id,
    /// then the body written by the game's own serializer.</summary>
    static void Reply(Game game, TcpClient client, object msg)
    {
        var body = (MemoryStream)game.Assembly.GetType("ProtoBuf.Net.MsgSerializer").GetMethod("Serialize").Invoke(null, new[] { msg });
        var packet = new MemoryStream();
        packet.Write(new byte[] { 251, 0 }, 0, 2);
        packet.Write(BitConverter.GetBytes((ushort)(12 + body.Length)), 0, 2);
        packet.Write(BitConverter.GetBytes(0), 0, 4);
        packet.Write(BitConverter.GetBytes((uint)game.Field(msg, "MsgId")), 0, 4);
        body.WriteTo(packet);
        client.GetStream().Write(packet.ToArray(), 0, (int)packet.Length);
    }

    /// <summary>A synced object as the server first sends it, in protobuf wire form: every message it holds is present
    /// (to the given depth), every synced map and list a full sync of no entries, every other field its default.</summary>
    static byte[] FullSync(Type type, int depth)
    {
        var body = new MemoryStream();
        foreach (FieldInfo field in type.GetFields())
        {
            object member = Array.Find(field.GetCustomAttributes(false), a => a.GetType().Name == "ProtoMemberAttribute");
            if (member == null || field.FieldType.Namespace != type.Namespace || !field.FieldType.IsClass)
                continue;
            if (field.FieldType.Name == "SyncMap" || field.FieldType.Name == "SyncVector")
                WriteField(body, (int)member.GetType().GetProperty("Tag").GetValue(member), new byte[] { 8, 1, 16, 0 });
            else if (depth > 0)
                WriteField(body, (int)member.GetType().GetProperty("Tag").GetValue(member), FullSync(field.FieldType, depth - 1));
        }
        return body.ToArray();
    }

    /// <summary>A length-delimited protobuf field.</summary>
    static void WriteField(Stream stream, int number, byte[] value)
    {
        WriteVarint(stream, (uint)(number << 3 | 2));
        WriteVarint(stream, (uint)value.Length);
        stream.Write(value, 0, value.Length);
    }

    static void WriteVarint(Stream stream, uint value)
    {
        for (; value >= 0x80; value >>= 7)
            stream.WriteByte((byte)(value | 0x80));
        stream.WriteByte((byte)value);
    }

    static void ReadAll(Stream stream, byte[] buffer)
    {
        for (int read = 0; read < buffer.Length;)
        {
            int n = stream.Read(buffer, read, buffer.Length - read);
            Assert.True(n > 0);
            read += n;
        }
    }
}
