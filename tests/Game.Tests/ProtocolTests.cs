/*
 * Checks the message layer of game_common.net_msg. A guild data response written by its own Write
 * is read back whole through MsgSerializer, and an unknown message id reads back as null. A field
 * the message lacks is kept in the Lua extend table while the fields after it are still read. A
 * message too large for one package, sent by a TcpConnector to a loopback echo server, reaches the
 * router's listener exactly once. Pump drives the connector's timers and the router, so the
 * connection, sending and dispatch steps advance only while it runs.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Net;
using UnityEngine;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void MessageWrittenByItsWriteComesBackThroughMsgSerializer()
    {
        // Registration comes before Unserialize so that sent.MsgId maps to a message type; an id
        // with no mapping gives null, as the next test shows.
        GuildMsg_register.Register();

        var sent = new MsgResponseGetGuildData();
        sent.result = 7;
        sent.sync_guild_data = new SyncGuildData();
        sent.sync_guild_data.guild_id = 42;
        sent.sync_guild_data.guild_name = "Lions";
        sent.sync_guild_data.baned_players.Add(3u);
        sent.sync_guild_data.baned_players.Add(900000u);
        sent.sync_guild_data.self_mem_data = new GuildMemberData();
        sent.sync_guild_data.self_mem_data.player_id = 1234567u;
        sent.sync_guild_data.self_mem_data.name = "Ann";

        MemoryStream bytes = MsgSerializer.Serialize(sent);
        Msg read = MsgSerializer.Unserialize(sent.MsgId, bytes);

        var got = Assert.IsType<MsgResponseGetGuildData>(read);
        Assert.Equal(7, got.result);
        Assert.Equal(42, got.sync_guild_data.guild_id);
        Assert.Equal("Lions", got.sync_guild_data.guild_name);
        Assert.Equal(new uint[] { 3u, 900000u }, got.sync_guild_data.baned_players.ToArray());
        Assert.Equal(1234567u, got.sync_guild_data.self_mem_data.player_id);
        Assert.Equal("Ann", got.sync_guild_data.self_mem_data.name);
    }

    [Fact]
    public void UnknownIdGivesNoMessage()
    {
        // The body is a valid protobuf field (tag byte 8 is field 1 as a varint, value 1), so the
        // null can only come from the id.
        Assert.Null(MsgSerializer.Unserialize(0xDEADBEEFu, new byte[] { 8, 1 }));
    }

    [Fact]
    public void UnknownFieldGoesToTheLuaExtendTableAndTheFieldsAfterItStillArrive()
    {
        // LuaManager is started at most once per process; the extend table needs a live LuaEnv.
        if (LuaManager.Instance.LuaEnv == null)
        {
            EngineSettings.StreamingAssetsPath = Path.Combine(Player.FindRoot(), "002_gamecommon", "data", "StreamingAssets");
            EngineSettings.PersistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "protocol-tests-" + Guid.NewGuid().ToString("N"))).FullName;
            LuaManager.Instance.Init();
        }

        var ms = new MemoryStream();
        var writer = new ProtoWriter(ms, ProtoBuf.Meta.RuntimeTypeModel.Default, null);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);   // no such field in the message
        ProtoWriter.WriteInt32(55, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);   // result
        ProtoWriter.WriteInt32(3, writer);
        // Close flushes the writer into ms; without it the reader below could find the stream
        // empty or cut short.
        writer.Close();

        var msg = new MsgResponseGetGuildData();
        // Rewinds past the bytes just written so Read starts at the first field header.
        ms.Position = 0;
        msg.Read(new ProtoReader(ms, ProtoBuf.Meta.RuntimeTypeModel.Default, null));

        Assert.NotNull(msg.extend);
        // The unknown field 9 made the message create its extend table, and msg_id holds the
        // message's own id.
        Assert.Equal(msg.MsgId, msg.extend.Get<uint>("msg_id"));
        Assert.Equal(3, msg.result);
        // Field 3 never appears in the bytes, so the nested data stays null instead of becoming an
        // empty object.
        Assert.Null(msg.sync_guild_data);
    }

    [Fact]
    public void MessageLargerThanOnePackageSentByTheConnectorComesBackWholeThroughItsReceiver()
    {
        GuildMsg_register.Register();
        // The far side sends back every byte it gets, so the connector's own receiver reads what its sender framed.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var connector = new TcpConnector();
        var received = new System.Collections.Generic.List<MsgResponseGetGuildData>();
        MsgHandler onMsg = (msg, from) => received.Add((MsgResponseGetGuildData)msg);
        MsgRouter.instance.AddMsgListener<MsgResponseGetGuildData>(onMsg);
        TcpClient echo = null;
        try
        {
            connector.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            Assert.True(Pump(() => listener.Pending()));
            echo = listener.AcceptTcpClient();
            NetworkStream stream = echo.GetStream();
            _ = stream.CopyToAsync(stream);
            // Connect only starts the connection; the state reaches CS_CONNECTED as Pump runs the
            // timers.
            Assert.True(Pump(() => connector.State == BaseConnector.CS_CONNECTED));

            // 30000 entries of 3 bytes each: about 90 kB, more than one package holds.
            var sent = new MsgResponseGetGuildData();
            sent.result = 7;
            sent.sync_guild_data = new SyncGuildData();
            sent.sync_guild_data.guild_id = 42;
            for (uint i = 0; i < 30000; i++)
                sent.sync_guild_data.baned_players.Add(100000u + i);
            // About 90 kB goes out, so the receiver must join several packages before it can
            // decode one message.
            connector.SendMsg(sent);

            Assert.True(Pump(() => received.Count > 0));
            // Waits half a second more with a condition that is never true, so a second copy of
            // the message would arrive before Assert.Single counts.
            Pump(() => false, 0.5);
            var got = Assert.Single(received);
            Assert.Equal(7, got.result);
            Assert.Equal(42, got.sync_guild_data.guild_id);
            Assert.Equal(sent.sync_guild_data.baned_players.ToArray(), got.sync_guild_data.baned_players.ToArray());
        }
        finally
        {
            // The router is a shared singleton; the listener is removed so later tests do not add
            // to this test's list.
            MsgRouter.instance.RemoveMsgListener<MsgResponseGetGuildData>(onMsg);
            connector.Close();
            echo?.Dispose();
            listener.Stop();
        }
    }

    /// <summary>The parts of Main.Update that a connection runs on (its connect timers, the router), frame by frame,
    /// until the condition holds or the wall-clock seconds pass.</summary>
    static bool Pump(Func<bool> done, double seconds = 10)
    {
        var clock = System.Diagnostics.Stopwatch.StartNew();
        while (clock.Elapsed.TotalSeconds < seconds)
        {
            // Each pass runs one engine frame, advances the timer clock and then dispatches queued
            // messages, so done sees this frame's results.
            EngineLoop.RunFrame();
            TimerManager.UpdateTime();
            Singleton<TimerManager>.instance.Update();
            MsgRouter.instance.Update();
            if (done())
                return true;
            // Gives the socket threads time to move bytes between frames without spinning the CPU.
            Thread.Sleep(10);
        }
        return false;
    }
}
