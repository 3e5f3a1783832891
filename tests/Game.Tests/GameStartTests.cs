using System.Reflection;
using UnityEngine;
using Xunit;

// The program's start with the default settings: after the hot update Main is added, its resource and
// configuration loads count down to Main.Init, which starts the models, views and controls, and the login
// control opens the login window with the server list it downloads.
[Collection("Engine")]
public class GameStartTests
{
    [Fact]
    public void TheStartRunsMainInitAndOpensTheLoginWindowWithTheListedServer()
    {
        // Game starts the program and waits for the login window to show the listed server; its end checks that
        // no exception was logged and no load is left in flight.
        using (new Game(null))
        {
            var main = GameObject.Find("Driver").GetComponent("Main");
            // Main calls Init when its count of pending loads (_needInitGameConfig) reaches zero.
            var pending = main.GetType().GetField("_needInitGameConfig", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(0, (int)pending.GetValue(main));
        }
    }
}
