/*
 * A plain scene type that adds nothing to the base initialization.
 */
using Pathfinding;

public class SceneMain : SceneBase {
    public SceneMain(int sceneId)
        : base(sceneId) {
    }

    protected override void InitSceneEnd() {
        base.InitSceneEnd();
    }
}
