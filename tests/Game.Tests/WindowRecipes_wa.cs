using System;
using System.Collections.Generic;
using System.Reflection;
static partial class WindowRecipes
{
    // How the game's callers show these windows (window class name → what to do before/instead of setting visible).
    static partial void Add_wa(Dictionary<string, Action<World>> r)
    {
        r["WndAlertWithItem"] = w => Call_wa(w, "WndAlertWithItem", "Show", new int[0], new int[0], 0, 0, "", null);
        r["WndGetSkill"] = w => Call_wa(w, "WndGetSkill", "Show", 1);
        r["WndGodBookSuc"] = w => Call_wa(w, "WndGodBookSuc", "Show", 1);
        r["WndFightFailed"] = w => Call_wa(w, "WndFightFailed", "Show", 1, true);
        r["WndFightSuc"] = w => Call_wa(w, "WndFightSuc", "Show", 1, typeof(List<>));
    }

    /// <summary>Calls the window's method of that name and number of parameters, as its callers do; an argument
    /// typeof(List&lt;&gt;) stands for an empty list of the parameter's type.</summary>
    static void Call_wa(World w, string wnd, string method, params object[] args)
    {
        object view = w.View(wnd);
        MethodInfo show = Array.Find(view.GetType().GetMethods(), m => m.Name == method && m.GetParameters().Length == args.Length);
        for (int i = 0; i < args.Length; i++)
            if (args[i] as Type == typeof(List<>))
                args[i] = Activator.CreateInstance(show.GetParameters()[i].ParameterType);
        show.Invoke(view, args);
    }
}
