#region

using System.Collections.Generic;
using System.IO;
using UnityEngine;

#endregion

public class AudioUtil
{
    /// <summary>wav文件头格式:
    /// 　　　　Chunk Descriptor: Contains the letters "RIFF" in ASCII form(0x52494646 big-endian form).
    /// 　　　　Chunk Size: 36 + SubChunk2 Size, or more precisely: 4 + (8 + SubChunk1 Size) + (8 + SubChunk2 Size)
    /// 　　　　Format: Contains the letters "WAVE" (0x57415645 big-endian form).
    ///
    /// 　　　　Sub-chunk 1:
    /// 　　　　Sub-chunk 1  ID: Contains the letters "fmt " (0x666d7420 big-endian form).
    /// 　　　　Sub-chunk 1  Size: 16 for PCM.  This is the size of therest of the Sub-chunk which follows this number.
    /// 　　　　Audio Format: PCM = 1 (i.e. Linear quantization) Values other than 1 indicate some form of compression.
    /// 　　　　Num Channels: Mono = 1, Stereo = 2, etc.
    /// 　　　　Sample Rate: 8000, 44100, etc.
    /// 　　　　Byte Rate: ==SampleRate * NumChannels * BitsPerSample/8
    /// 　　　　Block Align: ==NumChannels * BitsPerSample/8
    ///                 The number of bytes for one sample including all channels.
    /// 　　　　Bits Per Sample: 8 bits = 8, 16 bits = 16, etc.
    ///
    /// 　　　　Sub-chunk 2:
    /// 　　　　Sub-chunk 2 ID: Contains the letters "data" (0x64617461 big-endian form).
    /// 　　　　Sub-chunk 2 Size: == NumSamples * NumChannels * BitsPerSample/8
    /// 　　　　Data: The actual sound data.
    ///</summary>
    public const int HEAD_SIZE = 44;
    private static int _wavPlayTimerId = -1;

    /// <summary>播放中一个wav文件</summary>
    public static void PlayWav(string path)
    {
        byte[] bs = File.ReadAllBytes(path);
        PlayWav(bs);
    }

    public static void PlayWav(byte[] bs)
    {
        var floats = new List<float>();
        // Samples are read as little-endian 16-bit mono after a fixed 44-byte header; the clip is
        // always built at 8000 Hz, whatever rate the file header says.
        for (int i = AudioUtil.HEAD_SIZE; i < bs.Length; i += 2)
        {
            // Dividing by 32767 maps a short into roughly -1..1, e.g. 16384 becomes about 0.5.
            float v = System.BitConverter.ToInt16(bs, i)/32767f;
            floats.Add(v);
        }

        float[] fs = floats.ToArray();
        // Length is in sample frames; with one channel that equals the count of shorts, so 16000
        // data bytes give 8000 samples, one second at 8000 Hz.
        var ac = AudioClip.Create("audioClip", fs.Length, 1, 8000, false, false);
        ac.SetData(floats.ToArray(), 0);
        // The host GameObject and AudioSource are created lazily and then shared by every later
        // play and stop call.
        if (null == _goAudioSource)
        {
            _goAudioSource = new GameObject("audioClip");
        }
        if (null == _as)
        {
            _as = _goAudioSource.AddComponent<AudioSource>();
        }
        _as.PlayOneShot(ac);

        // 定时删除ac
        if (-1 != _wavPlayTimerId)
        {
            TimerManager.UnRegist(_wavPlayTimerId);
        }
        // The clip is destroyed once its own length in seconds has passed, after PlayOneShot has
        // had time to finish it.
        _wavPlayTimerId = TimerManager.Regist(ac.length, (i) =>
        {
            Object.DestroyImmediate(ac);
        });
    }

    /// <summary>
    /// This stops every one-shot on the shared source and drops the pending destroy timer, so a
    /// clip that was still playing is not freed by it.
    /// </summary>
    public static void StopPlayWav()
    {
        if (null == _goAudioSource)
        {
            _goAudioSource = new GameObject("audioClip");
        }
        if (null == _as)
        {
            _as = _goAudioSource.AddComponent<AudioSource>();
        }
        _as.Stop();

        if (-1 != _wavPlayTimerId)
        {
            TimerManager.UnRegist(_wavPlayTimerId);
            _wavPlayTimerId = -1;
        }
    }

    private static GameObject _goAudioSource;
    private static AudioSource _as;

    /// <summary>保存 16 bit pcm原始音频数据（不含wav文件头）</summary>
    /// <param name="path">保存的完整路径</param>
    /// <param name="bytes">wave格式pcm数据数组</param>
    /// <param name="offset">bytes 中的偏移量数据</param>
    /// <param name="length">长度</param>
    /// <param name="channels">声道个数</param>
    /// <param name="frequency">采样频率</param>
    public static void Save(string path, byte[] bytes, int offset, int length, int channels, int frequency)
    {
        var dir = Path.GetDirectoryName(path);
        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }

        var fileStream = new FileStream(path, FileMode.Create);

        if (bytes != null)
        {
            // pcm write
            fileStream.Write(bytes, offset, length);
        }

        fileStream.Close();
        fileStream.Dispose();
    }

    public static void SaveWav(string path, byte[] bytes, int offset, int length, int channels, int frequency)
    {
        var dir = Path.GetDirectoryName(path);
        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }

        var fileStream = new FileStream(path, FileMode.Create);

        const byte emptyByte = new byte();
        // Space for the header is reserved first, so fileStream.Length already includes the data
        // once the PCM has been written after it.
        for (int i = 0; i < HEAD_SIZE; i++)
        {
            fileStream.WriteByte(emptyByte);
        }

        if (bytes != null)
        {
            // pcm write
            fileStream.Write(bytes, offset, length);
        }
        
        //write header
        fileStream.Seek(0, SeekOrigin.Begin);
        bytes = System.Text.Encoding.UTF8.GetBytes("RIFF");
        fileStream.Write(bytes, 0, 4);
        // The RIFF size is the file length minus the 8 bytes of "RIFF" and the size field, e.g. 44
        // + 16000 data bytes gives 16036.
        bytes = System.BitConverter.GetBytes(fileStream.Length - 8);
        fileStream.Write(bytes, 0, 4);
        bytes = System.Text.Encoding.UTF8.GetBytes("WAVE");
        fileStream.Write(bytes, 0, 4);

        bytes = System.Text.Encoding.UTF8.GetBytes("fmt ");
        fileStream.Write(bytes, 0, 4);
        bytes = System.BitConverter.GetBytes(16);
        fileStream.Write(bytes, 0, 4);//chunk size
        bytes = System.BitConverter.GetBytes(1);
        fileStream.Write(bytes, 0, 2);//format tag

        int sampleRate = frequency;
        // Samples are assumed to be 16 bit, so each one takes 2 bytes.
        int sampleNum = length / 2;
        bytes = System.BitConverter.GetBytes(channels);
        fileStream.Write(bytes, 0, 2);
        bytes = System.BitConverter.GetBytes(sampleRate);
        fileStream.Write(bytes, 0, 4);
        // Byte rate for 16-bit samples: 8000 Hz, mono gives 8000 * 1 * 2 = 16000 bytes per second.
        bytes = System.BitConverter.GetBytes(sampleRate * channels * 2);
        fileStream.Write(bytes, 0, 4);
        bytes = System.BitConverter.GetBytes(channels * 2);
        fileStream.Write(bytes, 0, 2);
        bytes = System.BitConverter.GetBytes(16);
        fileStream.Write(bytes, 0, 2);

        bytes = System.Text.Encoding.UTF8.GetBytes("data");
        fileStream.Write(bytes, 0, 4);
        // The data size is recomputed from length/2 rather than taken from length, so an odd byte
        // count loses its last byte here.
        bytes = System.BitConverter.GetBytes(sampleNum * 2);
        fileStream.Write(bytes, 0, 4);

        fileStream.Close();
        fileStream.Dispose();
    }
}
