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
// answer for an account without a role opens role creation, whose create button sends the create request.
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
                // The device's sign-in: its SDK reports itself initialised, and the login the window asked for is
                // answered with the account fields the login request carries (name, uid, ext with sign and time stamp).
                game.SdkLogin("name=&uid=1&ext={\"suidSignStr\":\"\",\"timestamp\":\"\"}");
                var accept = listener.AcceptTcpClientAsync();
                UIInput.Click(game.LoginChild("firstView/enterButton"));
                Assert.True(EngineLoop.RunUntil(() => accept.IsCompleted, 10));
                using (TcpClient client = accept.Result)
                {
                    // The first message: a 12-byte header (marker 251 0, total length, fragment index, message id),
                    // then the protobuf body, read back through the game's own message reader.
                    byte[] header = new byte[12];
                    Assert.True(EngineLoop.RunUntil(() => client.Available >= header.Length, 10));
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 5000;
                    ReadAll(stream, header);
                    Assert.Equal(new byte[] { 251, 0 }, new[] { header[0], header[1] });
                    byte[] body = new byte[BitConverter.ToUInt16(header, 2) - header.Length];
                    ReadAll(stream, body);
                    object msg = game.Assembly.GetType("ProtoBuf.Net.MsgSerializer").GetMethod("Unserialize", new[] { typeof(uint), typeof(byte[]) })
                        .Invoke(null, new object[] { BitConverter.ToUInt32(header, 8), body });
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
                game.SdkLogin("name=&uid=1&ext={\"suidSignStr\":\"\",\"timestamp\":\"\"}");
                var accept = listener.AcceptTcpClientAsync();
                UIInput.Click(game.LoginChild("firstView/enterButton"));
                Assert.True(EngineLoop.RunUntil(() => accept.IsCompleted, 10));
                using (TcpClient client = accept.Result)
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

    /// <summary>The next message the game sent, read back through its own message reader.</summary>
    static object ReadMsg(Game game, TcpClient client)
    {
        byte[] header = new byte[12];
        Assert.True(EngineLoop.RunUntil(() => client.Available >= header.Length, 10));
        NetworkStream stream = client.GetStream();
        stream.ReadTimeout = 5000;
        ReadAll(stream, header);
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
