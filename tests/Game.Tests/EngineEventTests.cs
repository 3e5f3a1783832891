using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class EngineEventTests
{
    [Fact]
    public void DragRaisedThroughTheStandInReachesTheGamesDragAndDropListeners()
    {
        var item = new GameObject("item");
        var icon = new GameObject("icon");
        icon.transform.SetParent(item.transform);
        var slot = new GameObject("slot");

        var events = new List<string>();
        var deltas = new List<Vector2>();
        UIDragEventListener drag = UIDragEventListener.Get(item);
        drag._onBeginDrag = go => events.Add("begin " + go.name);
        drag._onDrag = (go, delta) => deltas.Add(delta);
        drag._onDragOut = go => events.Add("end " + go.name);
        UIDrogEventListener.Get(slot)._onDrop = go => events.Add("drop " + go.name);

        // The touch lands on the child: the drag goes to the parent that listens for it.
        UIInput.Drag(icon, new Vector2(40, -20), 2, slot);

        Assert.Equal(new[] { "begin item", "drop slot", "end item" }, events);
        Assert.Equal(new[] { new Vector2(20, -10), new Vector2(20, -10) }, deltas);
    }

    [Fact]
    public void ColourTextInTheDocumentedFormsGivesColourChannelsFromZeroToOne()
    {
        // Nothing in the game calls Str2Color yet, so the test calls it: the 0-255 form is scaled, the 0-1 form kept.
        Assert.Equal(new Color(1, 0, 128 / 255f, 1), StringUtil.Str2Color("{255,0,128}"));
        Assert.Equal(new Color(1, 1, 1, 128 / 255f), StringUtil.Str2Color("{255, 255, 255, 128}"));
        Assert.Equal(new Color(1, 1, 1, 1), StringUtil.Str2Color("{1, 1, 1, 1}"));
        Assert.Equal(new Color(0.5f, 0, 0, 1), StringUtil.Str2Color("{0.5,0,0}"));
    }
}
