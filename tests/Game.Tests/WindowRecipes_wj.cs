using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

static partial class WindowRecipes
{
    // How the game's callers show these windows (window class name → what to do before/instead of setting visible).
    static partial void Add_wj(Dictionary<string, Action<World>> r)
    {
        // ShapeArtifactPanel's finger button, in the shape window opened on its artifact tab (ShapeTab.Artifact).
        r["WndArtifactFinger"] = w =>
        {
            ShowThroughUi(w, "WndShape", Enum.ToObject(w.Type("ShapeTab"), 2));
            UIInput.Click(w.Shown("WndShape").FindChild("artifactPanel/leftPanel/fingerBtn").gameObject);
        };
    }
}
