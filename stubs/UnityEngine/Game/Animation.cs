// Stand-in for the Unity engine's animation (Animator, RuntimeAnimatorController, AnimationClip,
// AnimationEvent, AnimationCurve with Keyframe): the animator remembers the state it was sent to;
// curves are evaluated for real; nothing is animated on screen.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }

    public partial class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public partial class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public sealed partial class AnimationEvent
    {
        public string stringParameter { get; set; }
    }

    public partial class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public float speed { get; set; } = 1f;
        /// <summary>The state last sent to by Play/CrossFade.</summary>
        public string currentStateName { get; private set; }

        public void CrossFade(string stateName, float transitionDuration) => CrossFade(stateName, transitionDuration, -1);
        public void CrossFade(string stateName, float transitionDuration, int layer) { currentStateName = stateName; }
    }

    public partial struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    [Serializable]
    public partial class AnimationCurve
    {
        public Keyframe[] keys = new Keyframe[0];
        public AnimationCurve() { }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; }

        /// <summary>The value at time: a cubic Hermite segment between the keys around it (their value
        /// and tangents), held flat before the first key and after the last.</summary>
        public float Evaluate(float time)
        {
            if (keys.Length == 0) return 0f;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
            {
                if (time > keys[i].time) continue;
                var a = keys[i - 1]; var b = keys[i];
                float span = b.time - a.time;
                if (span <= 0) return b.value;
                float u = (time - a.time) / span, u2 = u * u, u3 = u2 * u;
                return (2 * u3 - 3 * u2 + 1) * a.value + (u3 - 2 * u2 + u) * span * a.outTangent
                     + (-2 * u3 + 3 * u2) * b.value + (u3 - u2) * span * b.inTangent;
            }
            return keys[keys.Length - 1].value;
        }

    }
}
