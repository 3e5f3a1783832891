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

// The login window's two jobs, run through the whole start as the program runs them: the server name opens the
// server list, and the enter button connects to the listed server and sends the login request.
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
