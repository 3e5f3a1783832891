/*
 * Opens the love-saying window in a UI scene and checks that its object loads, is parented to its
 * UI layer and hides the vow texts. It also checks that clicking the close button hides the
 * window.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class WindowTests
{
    [Fact]
    public void LoveSayingWindowOpensFromItsBundleShowsTheModelAndItsCloseButtonHidesIt()
    {
        UiScene.Start("window-tests");

        // Registered instances are reused when present, and ClearOnChangeRole resets the model's
        // state.
        LoveModel love = ModelManager.Get<LoveModel>() ?? new LoveModel();
        love.ClearOnChangeRole();
        WndLoveSaying wnd = ViewManager.Get<WndLoveSaying>() ?? new WndLoveSaying();
        wnd.Init();

        wnd.IsVisible = true;
        Assert.True(wnd.IsVisible);
        // The object exists only some time after IsVisible is set, so the loop runs for up to 5
        // seconds until CachedGo appears.
        Assert.True(EngineLoop.RunUntil(() => wnd.CachedGo != null, 5f));

        GameObject go = wnd.CachedGo;
        Assert.True(go.activeSelf);
        Assert.Same(UIManager.Instance.GetUILayer(wnd.uiLayer).transform, go.transform.parent);
        // A single player's model: the vow texts are hidden.
        Assert.False(go.transform.FindChild("say1").gameObject.activeSelf);
        Assert.False(go.transform.FindChild("say2").gameObject.activeSelf);

        UIInput.Click(go.transform.FindChild("CommonCloseBtn").gameObject);

        Assert.False(wnd.IsVisible);
        Assert.False(go.activeSelf);
    }
}
