using System;
using System.Diagnostics;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The jobs of the entered world: staying connected and reconnecting, rename, the scene and moving, role info, the
// bag, currency exchange, tasks, skills, transfer and titles. Each runs from the whole start and the entered world
// (World), the test playing the game server.
[Collection("Engine")]
public class AccountAndRoleJobsTests
{
    /// <summary>Runs frames until the condition holds or the wall-clock seconds pass (the game's network timers run on
    /// real time).</summary>
    static bool RunUntilReal(Func<bool> done, float seconds)
    {
        var clock = Stopwatch.StartNew();
        while (!done())
        {
            if (clock.Elapsed.TotalSeconds > seconds) return false;
            EngineLoop.RunFrame();
        }
        return true;
    }

    /// <summary>The next message of that class the game sent within the wall-clock seconds.</summary>
    static object ReadReal(World world, string name, float seconds)
    {
        var clock = Stopwatch.StartNew();
        while (RunUntilReal(() => world.Client.Available >= 12, seconds - (float)clock.Elapsed.TotalSeconds))
        {
            object msg = Server.ReadMsg(world.Game, world.Client);
            if (msg != null && msg.GetType().Name == name) return msg;
        }
        throw new Xunit.Sdk.XunitException("the game did not send " + name);
    }

    [Fact]
    public void PongsKeepTheConnectionAndSetTheServerTime()
    {
        using (var world = new World())
        {
            // The game pings every 10 s; the server's pong carries its clock.
            ReadReal(world, "MsgPingPackage", 20);
            dynamic pong = world.Msg("MsgPongPackage");
            pong.utcsec = 2000000000;
            pong.utcmsec = 250;
            world.Reply(pong);
            // Past 15 s since connecting, the game keeps the connection it has while pongs come.
            RunUntilReal(() => false, 6);
            Assert.True((ulong)world.Static("ServerTime", "seconds") >= 2000000000250ul);
            Assert.False(world.Client.Client.Poll(0, System.Net.Sockets.SelectMode.SelectRead) && world.Client.Available == 0);
        }
    }

    [Fact]
    public void ADroppedConnectionReconnectsAndLogsInAgain()
    {
        using (var world = new World())
        {
            // The server drops the connection: the game connects again to the same server and asks to log in again.
            world.Client.Close();
            world.AcceptAgain();
            dynamic relogin = world.Read("MsgRelogin");
            Assert.Equal(World.PlayerId, relogin.playerid);
            Assert.Equal(0, relogin.state);

            dynamic answer = world.Msg("MsgReloginResp");
            answer.logined_server_fore_id = 5u;
            world.Reply(answer);
            Assert.True(EngineLoop.RunUntil(() => world.Model("LoginModel").loginedServerForeId == 5u, 10));
        }
    }
}
