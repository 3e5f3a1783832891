using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>The game server's part over the loopback socket, in the game's wire format.</summary>
static class Server
{
    /// <summary>The device's sign-in, then enter: its SDK reports itself initialised, and the login the window asked for
    /// is answered with the account fields the login request carries (name, uid, ext with sign and time stamp). Returns
    /// the game's connection to the test's server.</summary>
    public static TcpClient SignInAndEnter(Game game, TcpListener listener)
    {
        game.SdkLogin("name=&uid=1&ext={\"suidSignStr\":\"\",\"timestamp\":\"\"}");
        var accept = listener.AcceptTcpClientAsync();
        UIInput.Click(game.LoginChild("firstView/enterButton"));
        Assert.True(World.Until(() => accept.IsCompleted));
        return accept.Result;
    }

    /// <summary>The next message the game sent: a 12-byte header (marker 251 0, total length, fragment index, message
    /// id), then the protobuf body, read back through the game's own message reader.</summary>
    public static object ReadMsg(Game game, TcpClient client)
    {
        byte[] header = new byte[12];
        Assert.True(World.Until(() => client.Available >= header.Length));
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
    public static void Reply(Game game, TcpClient client, object msg)
    {
        var body = (MemoryStream)game.Assembly.GetType("ProtoBuf.Net.MsgSerializer").GetMethod("Serialize").Invoke(null, new[] { msg });
        Send(client, (uint)game.Field(msg, "MsgId"), body.ToArray());
    }

    /// <summary>A server message whose body is already in wire form, framed as <see cref="Reply"/> frames one.</summary>
    public static void Send(TcpClient client, uint msgId, byte[] body)
    {
        var packet = new MemoryStream();
        packet.Write(new byte[] { 251, 0 }, 0, 2);
        packet.Write(BitConverter.GetBytes((ushort)(12 + body.Length)), 0, 2);
        packet.Write(BitConverter.GetBytes(0), 0, 4);
        packet.Write(BitConverter.GetBytes(msgId), 0, 4);
        packet.Write(body, 0, body.Length);
        // Each message goes out at once, not held back to join the next one (Nagle), since frames do not wait for it.
        client.NoDelay = true;
        client.GetStream().Write(packet.ToArray(), 0, (int)packet.Length);
    }

    /// <summary>A synced object as the server first sends it, in protobuf wire form: every message it holds is present
    /// (to the given depth), every synced map and list a full sync of no entries, every other field its default; the
    /// field left out, if one is given, is absent.</summary>
    public static byte[] FullSync(Type type, int depth, FieldInfo leftOut = null)
    {
        var body = new MemoryStream();
        foreach (FieldInfo field in type.GetFields())
        {
            object member = Array.Find(field.GetCustomAttributes(false), a => a.GetType().Name == "ProtoMemberAttribute");
            if (member == null || field == leftOut || field.FieldType.Namespace != type.Namespace || !field.FieldType.IsClass)
                continue;
            if (field.FieldType.Name == "SyncMap" || field.FieldType.Name == "SyncVector")
                WriteField(body, (int)member.GetType().GetProperty("Tag").GetValue(member), new byte[] { 8, 1, 16, 0 });
            else if (depth > 0)
                WriteField(body, (int)member.GetType().GetProperty("Tag").GetValue(member), FullSync(field.FieldType, depth - 1, leftOut));
        }
        return body.ToArray();
    }

    /// <summary>A protobuf field: a varint (a number), or length-delimited (bytes).</summary>
    public static byte[] Field(int number, object value)
    {
        var body = new MemoryStream();
        if (value is byte[] bytes)
            WriteField(body, number, bytes);
        else
        {
            WriteVarint(body, (ulong)(number << 3));
            WriteVarint(body, (ulong)Convert.ToInt64(value));
        }
        return body.ToArray();
    }

    /// <summary>A sync map's change as the server sends it: not full (1: false), the count (2), then each entry added or
    /// modified (1: true), its key (1) and its value (2: a number or bytes).</summary>
    public static byte[] MapDelta(params (int key, object value)[] entries)
    {
        var fields = new System.Collections.Generic.List<byte[]> { Field(1, 0), Field(2, entries.Length) };
        foreach (var (key, value) in entries)
            fields.AddRange(new[] { Field(1, 1), Field(1, key), Field(2, value) });
        return Cat(fields.ToArray());
    }

    /// <summary>A sync map's change that takes one entry away: not full (1: false), one entry (2: 1), not added (1: false),
    /// its key (1).</summary>
    public static byte[] MapRemoval(int key) => Cat(Field(1, 0), Field(2, 1), Field(1, 0), Field(1, key));

    public static byte[] Cat(params byte[][] parts)
    {
        var all = new MemoryStream();
        foreach (byte[] part in parts) all.Write(part, 0, part.Length);
        return all.ToArray();
    }

    /// <summary>A length-delimited protobuf field.</summary>
    static void WriteField(Stream stream, int number, byte[] value)
    {
        WriteVarint(stream, (uint)(number << 3 | 2));
        WriteVarint(stream, (uint)value.Length);
        stream.Write(value, 0, value.Length);
    }

    public static void WriteVarint(Stream stream, ulong value)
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

/// <summary>The whole start, signed in and entered into the world as the program does it, the test playing the game
/// server: the login answer for account 7 with a role, the role's own player in full, then map 99 (the main city),
/// whose stage is loaded. The game's types are those of the assembly the plugins layer loaded: reach them by name
/// (<see cref="New"/>, <see cref="Model"/>) and their public members through dynamic.</summary>
sealed class World : IDisposable
{
    /// <summary>Runs the game until the condition holds, within the wall-clock seconds too: the game's socket work can lag
    /// its frames on a busy machine.</summary>
    public static bool Until(Func<bool> done, double seconds = 10)
    {
        var clock = System.Diagnostics.Stopwatch.StartNew();
        while (!EngineLoop.RunUntil(done, 0.5f))
            if (clock.Elapsed.TotalSeconds > seconds)
                return false;
        return true;
    }

    public const uint PlayerId = 7;
    readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
    public readonly Game Game;
    public TcpClient Client;

    // The server answers each ping the game sends (one every 10 s of the wall clock; 15 s without a pong drops the
    // connection) with a pong carrying the game's own server clock, so a long test keeps its connection and its clock.
    static World _current;
    float _answered;
    FieldInfo _lastPingTime, _lastPongTime;
    static World() => EngineLoop.AddUpdateHook(() => _current?.Pong());

    void Pong()
    {
        object net = Static("NetManager", "_instance");
        float ping = (float)_lastPingTime.GetValue(net);
        if (Client == null || !Client.Connected || ping <= (float)_lastPongTime.GetValue(net) || ping == _answered)
            return;
        _answered = ping;
        dynamic pong = Msg("MsgPongPackage");
        ulong now = (ulong)Static("ServerTime", "seconds");
        pong.utcsec = (int)(now / 1000);
        pong.utcmsec = (int)(now % 1000);
        Reply(pong);
    }

    readonly Application.LogCallback _onLog;

    /// <summary>With <paramref name="onLog"/>: it hears the game's log from the login window on (the start's new scene
    /// drops earlier listeners), until the world is disposed.</summary>
    public World(Application.LogCallback onLog = null)
    {
        _listener.Start();
        Game = new Game(((IPEndPoint)_listener.LocalEndpoint).Port);
        _onLog = onLog;
        Application.logMessageReceived += _onLog;
        Client = Server.SignInAndEnter(Game, _listener);
        Read("MsgRequestAbroadLogin");

        // Logged in (result 0), an account with a role (isnew 1): the game asks to enter the scene.
        dynamic answer = Msg("MsgResponseLogin");
        answer.account_id = PlayerId;
        answer.isnew = 1;
        Reply(answer);
        Read("MsgRequestLoginScene");

        SyncSelfInFull();
        Assert.True(Until(() => Static("RoleControl", "MainRole") != null));

        // The map to enter: map 99, whose stage the package holds.
        EnterMap(99);
        _lastPingTime = Type("NetManager").GetField("_lastPingTime", BindingFlags.NonPublic | BindingFlags.Instance);
        _lastPongTime = Type("NetManager").GetField("_lastPongTime", BindingFlags.NonPublic | BindingFlags.Instance);
        _current = this;
    }

    /// <summary>The role's own player (field 2: the player id) with all it holds, as the server first sends it, but for
    /// the field left out, if one is given.</summary>
    public void SyncSelfInFull(FieldInfo leftOut = null)
    {
        Type scenePlayer = Type("game_common.net_msg.ScenePlayer");
        var self = new MemoryStream();
        self.Write(new byte[] { 2 << 3, (byte)PlayerId }, 0, 2);
        byte[] held = Server.FullSync(scenePlayer, 3, leftOut);
        self.Write(held, 0, held.Length);
        // Its max hp (final fight attributes 7, max_hp 2: a double), read on entering by the head view's blood bar.
        self.Write(new byte[] { 7 << 3 | 2, 9, 2 << 3 | 1 }, 0, 3);
        self.Write(BitConverter.GetBytes(100.0), 0, 8);
        // Its sync set (8): its server's force id (19, "1"), read on entering; its key data (12) as a full map holding,
        // with no value set, key 65 (read on entering) and the keys the windows read on opening.
        byte[] keys = { 65, 35, 50, 13, 9, 53, 31, 51, 52, 54, 14 };
        var keyData = new MemoryStream();
        keyData.Write(new byte[] { 8, 1, 16, (byte)keys.Length }, 0, 4);
        foreach (byte key in keys)
            keyData.Write(new byte[] { 8, key, 18, 0 }, 0, 4);
        self.Write(new byte[] { 8 << 3 | 2, (byte)(keyData.Length + 6), 19 << 3 | 2, 1, 1, (byte)'1', 12 << 3 | 2, (byte)keyData.Length }, 0, 8);
        keyData.WriteTo(self);
        SyncSelf(self.ToArray());
    }

    public Type Type(string name) => Game.Assembly.GetType(name, true);
    /// <summary>A new object of the game's type of that full name.</summary>
    public dynamic New(string name) => Activator.CreateInstance(Type(name));
    /// <summary>A new protocol message (namespace game_common.net_msg).</summary>
    public dynamic Msg(string name) => New("game_common.net_msg." + name);
    public object Static(string type, string member)
    {
        const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;
        PropertyInfo property = Type(type).GetProperty(member, flags);
        return property != null ? property.GetValue(null) : Type(type).GetField(member, flags).GetValue(null);
    }
    /// <summary>The registered model or control of that name (ModelManager / ControlManager).</summary>
    public dynamic Model(string name) => Game.Managed("ModelManager", name);
    public dynamic Control(string name) => Game.Managed("ControlManager", name);
    /// <summary>The text of that language row.</summary>
    public string Word(int id) => (string)Type("LanguageManager").GetMethod("GetWord", new[] { typeof(int) }).Invoke(null, new object[] { id });
    public dynamic View(string name) => Game.View(name);

    public void Reply(object msg) => Server.Reply(Game, Client, msg);

    /// <summary>The role's own player (synced object 1) sent as the server adds it, holding the given fields; sent again,
    /// the game reads the fields into the object it holds and announces them field by field.</summary>
    public void SyncSelf(byte[] fields) => AddObject(1u, "ScenePlayer", fields);

    /// <summary>The synced object of that uid and message type (a player, an NPC, a monster) sent as the server adds it,
    /// holding the given fields.</summary>
    public void AddObject(uint uid, string type, byte[] fields)
    {
        dynamic adder = Msg("NetObjAdder");
        adder.uid = uid;
        adder.objtype = Msg(type).MsgId;
        adder.stream = fields;
        dynamic update = Msg("MsgUpdateNetObj");
        update.adders.Add(adder);
        Reply(update);
    }

    /// <summary>The role's own player's changed fields as the server sends an update of the object it holds (an updater,
    /// not an adder).</summary>
    public void SyncSelfUpdate(byte[] fields)
    {
        dynamic updater = Msg("NetObjUpdater");
        updater.uid = 1u;
        updater.stream = fields;
        dynamic update = Msg("MsgUpdateNetObj");
        update.updaters.Add(updater);
        Reply(update);
    }

    /// <summary>The server moves the player to that map (its config names the main city's stage), and the stage loads.</summary>
    public void EnterMap(int mapId)
    {
        dynamic map = Msg("MsgMapUrl");
        map.playerid = PlayerId;
        map.mapid = mapId;
        map.sceneid = 1u;
        map.pos = Msg("Point3");
        Reply(map);
        FieldInfo stage = Type("SceneBase").GetField("_goScene", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.True(Until(() =>
        {
            object scene = Static("SceneControl", "CurScene");
            return scene != null && ((dynamic)scene).SceneId == mapId && stage.GetValue(scene) != null;
        }));
    }

    /// <summary>Waits for the game's next connection to the test's server, which the server's part then plays.</summary>
    public void AcceptAgain()
    {
        var accept = _listener.AcceptTcpClientAsync();
        Assert.True(Until(() => accept.IsCompleted));
        Client = accept.Result;
    }

    /// <summary>The next message of that class the game sent; the ones before it (pings, the world's own requests) are
    /// passed over.</summary>
    public dynamic Read(string name)
    {
        for (int i = 0; i < 200; i++)
        {
            object msg = Server.ReadMsg(Game, Client);
            if (msg != null && msg.GetType().Name == name) return msg;
        }
        throw new Xunit.Sdk.XunitException("the game did not send " + name);
    }

    /// <summary>Opens the window the way the game's callers do (setting it visible) and runs frames until its prefab is
    /// loaded and it is active in the hierarchy; returns its root. The setter is called through a delegate: the game's
    /// error log walks the stack and fails on a reflection or dynamic frame, which has no declaring type.</summary>
    public Transform Open(string name)
    {
        SetVisible(View(name), true);
        return Shown(name);
    }

    /// <summary>Sets the window visible or hidden, as the game's callers do, through a delegate (see <see cref="Open"/>).</summary>
    public static void SetVisible(object wnd, bool visible)
        => ((Action<bool>)Delegate.CreateDelegate(typeof(Action<bool>), wnd, wnd.GetType().GetProperty("IsVisible").GetSetMethod()))(visible);

    /// <summary>Runs frames until the window is visible with its prefab active in the hierarchy; returns its root.</summary>
    public Transform Shown(string name)
    {
        object wnd = View(name);
        Assert.True(EngineLoop.RunUntil(() => Game.Visible(wnd) && Game.Go(wnd) != null && Game.Go(wnd).activeInHierarchy, 10), name);
        return Game.Go(wnd).transform;
    }

    public void Dispose()
    {
        _current = null;
        Application.logMessageReceived -= _onLog;
        try
        {
            // The game closes its connection first, as it does when it quits (NetManager.OnDestroy): the server's side
            // closing then is no drop it would reconnect from.
            Type("NetManager").GetMethod("CloseConnect").Invoke(null, new object[] { 1 });
            Client.Dispose();
            Game.Dispose();
        }
        finally
        {
            _listener.Stop();
        }
    }
}
