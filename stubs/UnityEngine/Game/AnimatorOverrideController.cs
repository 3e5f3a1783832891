// Stand-in for the engine's AnimatorOverrideController: wraps a controller and lists each of its
// clips as a pair of the original clip and its override (none: nothing sets overrides).
namespace UnityEngine
{
    public partial class AnimatorOverrideController : RuntimeAnimatorController
    {
        private RuntimeAnimatorController _controller;

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get => _controller;
            set
            {
                _controller = value;
                animationClips = value != null ? value.animationClips : new AnimationClip[0];
            }
        }

        public AnimationClipPair[] clips
        {
            get
            {
                var clips = _controller != null ? _controller.animationClips : new AnimationClip[0];
                var pairs = new AnimationClipPair[clips.Length];
                for (int i = 0; i < clips.Length; i++)
                {
                    pairs[i] = new AnimationClipPair { originalClip = clips[i], overrideClip = null };
                }
                return pairs;
            }
        }
    }

    public partial class AnimationClipPair
    {
        public AnimationClip originalClip;
        public AnimationClip overrideClip;
    }
}
