// Stand-in for the Unity engine's audio (AudioSource, AudioClip, Microphone): the
// components hold their settings; no sound is made; the one microphone records silence.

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
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool mute { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float spatialBlend { get; set; }
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;

        /// <summary>
        /// Play, Stop and PlayOneShot do nothing in this stub, while in Unity they start and stop
        /// playback.
        /// </summary>
        public void Play() { }
        public void Stop() { }
        public void PlayOneShot(AudioClip clip) { }
    }

    public sealed partial class Microphone
    {
        static AudioClip _clip;
        static float _started;

        /// <summary>One device, which records silence.</summary>
        public static string[] devices => new[] { "microphone" };
        /// <summary>
        /// The loop flag and the device name are ignored: GetPosition keeps wrapping around the
        /// clip as if loop were true, while Unity stops a non-looping recording once the clip is
        /// full.
        /// </summary>
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            _started = Time.unscaledTime;
            return _clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
        }
        public static void End(string deviceName) => _clip = null;
        public static bool IsRecording(string deviceName) => _clip != null;
        /// <summary>The sample the recording has reached in its looping clip, following the game's unscaled time.</summary>
        public static int GetPosition(string deviceName)
            => _clip == null || _clip.samples == 0 ? 0 : (int)((Time.unscaledTime - _started) * _clip.frequency) % _clip.samples;
        public static void GetDeviceCaps(string deviceName, out int minFreq, out int maxFreq) { minFreq = 0; maxFreq = 0; }
    }
}
