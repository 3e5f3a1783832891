// Stand-in for the Unity engine's audio (AudioSource, AudioClip, AudioListener, Microphone): the
// components hold their settings and play state; no sound is made and no microphone is present.
using System;

namespace UnityEngine
{
    public sealed partial class AudioClip : Object
    {
        float[] m_Data = new float[0];
        public int samples { get; private set; }
        public int channels { get; private set; } = 1;
        public int frequency { get; private set; } = 44100;
        public float length => frequency > 0 ? (float)samples / frequency : 0f;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
            => new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, m_Data = new float[lengthSamples * channels] };
        public bool GetData(float[] data, int offsetSamples)
        {
            if (data == null) return false;
            int start = offsetSamples * channels;
            for (int i = 0; i < data.Length; i++) data[i] = start + i < m_Data.Length ? m_Data[start + i] : 0f;
            return true;
        }
        public bool SetData(float[] data, int offsetSamples)
        {
            if (data == null) return false;
            int start = offsetSamples * channels;
            for (int i = 0; i < data.Length && start + i < m_Data.Length; i++) m_Data[start + i] = data[i];
            return true;
        }
    }

    public partial class AudioSource : Behaviour
    {
        float m_StartedAt = -1f, m_PausedAt = -1f;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool mute { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float spatialBlend { get; set; }
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;

        /// <summary>Playing from Play until the clip's length has passed (for ever when looping).</summary>
        public bool isPlaying => m_StartedAt >= 0 && clip != null && isActiveAndEnabled && (loop || Time.time - m_StartedAt < clip.length);
        public float time { get => m_StartedAt < 0 ? Math.Max(m_PausedAt, 0f) : Time.time - m_StartedAt; set => m_StartedAt = Time.time - value; }

        /// <summary>Plays from the start, or on from where Pause left the clip.</summary>
        public void Play() { if (isActiveAndEnabled) { m_StartedAt = Time.time - Math.Max(m_PausedAt, 0f); m_PausedAt = -1f; } }
        public void Play(ulong delay) => Play();
        public void Stop() { m_StartedAt = -1f; m_PausedAt = -1f; }
        public void Pause() { if (m_StartedAt >= 0) { m_PausedAt = Time.time - m_StartedAt; m_StartedAt = -1f; } }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public sealed partial class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public sealed partial class Microphone
    {
        /// <summary>No recording device here.</summary>
        public static string[] devices => new string[0];
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency) => null;
        public static void End(string deviceName) { }
        public static bool IsRecording(string deviceName) => false;
        public static int GetPosition(string deviceName) => 0;
        public static void GetDeviceCaps(string deviceName, out int minFreq, out int maxFreq) { minFreq = 0; maxFreq = 0; }
    }
}
