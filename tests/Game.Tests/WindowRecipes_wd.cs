using System;
using System.Collections.Generic;

static partial class WindowRecipes
{
    // How the game's callers show these windows (window class name → what to do before/instead of setting visible).
    static partial void Add_wd(Dictionary<string, Action<World>> r)
    {
        // The window's own Show form (nothing else shows it): the mail to read.
        r["WndMail"] = w => { w.View("WndMail").Info = w.New("MailItemInfo"); Show(w, "WndMail"); };
        // MomentItem: a moment's photos and the one clicked.
        r["WndPhotoShow"] = w =>
        {
            dynamic pics = Activator.CreateInstance(typeof(List<>).MakeGenericType(w.Type("game_common.net_msg.PicData")));
            pics.Add(w.Msg("PicData"));
            w.View("WndPhotoShow").Show(pics, 0);
        };
        // InputControl, on a click over several players: the players under it (the own role standing in for them).
        r["WndSelectMultiPlayerView"] = w =>
        {
            dynamic players = Activator.CreateInstance(typeof(List<>).MakeGenericType(w.Type("RolePlayerBase")));
            players.Add((dynamic)w.Static("RoleControl", "MainRole"));
            players.Add((dynamic)w.Static("RoleControl", "MainRole"));
            w.View("WndSelectMultiPlayerView").ShowView(players);
        };
        // MarryMainModel, once the server's fruit rewards are in: the rewards gathered.
        r["WndMarryBlessReward"] = w =>
        {
            dynamic fruit = w.Msg("FruitItem");
            fruit.item_id = 20001;
            fruit.num = 1;
            dynamic fruits = Activator.CreateInstance(typeof(List<>).MakeGenericType(fruit.GetType()));
            fruits.Add(fruit);
            w.View("WndMarryBlessReward").Show(fruits);
        };
    }
}
