/*
 * Captures microphone audio into a growing buffer of 16-bit samples. Start opens the microphone
 * into a looping 4-second clip. Roughly every half second, Update has Write copy the samples
 * recorded since the last read, handling wrap-around, and convert each float to a short. When a
 * time limit runs out, Update ends recording and calls onEnd. The bytes can then be read with
 * GetData or saved as raw PCM or WAV through AudioUtil, optionally followed by compression on a
 * background thread.
 */
#region

using System;
using System.Threading;
using UnityEngine;

#endregion

public class Recording : ControlBase
{
    // Check Is has device
    private static string[] _devs;

    // Current device use
    public static string[] Devices
    {
        get
        {
            if (_devs == null)
            {
                _devs = Microphone.devices;
            }
            return _devs;
        }
    }
    // Current device use
    public static string DefDevice
    {
        // A null device name makes Unity's Microphone calls use the default device.
        get { return null; }
    }

    private static bool _isRecording = false;
    // Is recording 
    public static bool IsRecording
    {
        get { return _isRecording; }
    }

    private static AudioClip _clip;
    // Current recording audio data
    public static AudioClip Clip
    {
        get { return _clip; }
    }

    private static ByteBufferOld _buffer = new ByteBufferOld(0);

    /// <summary>当前缓存</summary>
    public static byte[] GetData()
    {
        byte[] data = null;
        // Both branches return a new array trimmed to the valid length, so callers never receive
        // the buffer's own growable array.
        if (null == _buffer || _buffer.Length <= 0)
        {
            data = new byte[0];
        }
        else
        {
            data = new byte[_buffer.Length];
            System.Array.Copy(_buffer.Buffer, data, _buffer.Length);
        }
        return data;
    }

    // 录音时长
    private static float _length;
    public static float Length
    {
        get { return _length; }
    }

    /// <summary>时长录制完成回调</summary>
    public static Action onEnd;
    /// <summary>是否需要结束</summary>
    private static bool _needEnd = false;
    /// <summary>剩余可录制时间</summary>
    private static float _timeLeft;

    public static int frequency = 8000;
    public static int channels = 1;
    public static int SampleMax = 0;
    /// <summary>pcm数据录制间隔</summary>
    public const float Interval = 1f;

    /// <summary>上次写音频数据结束位置</summary>
    private static float _lastWriteTime;
    private static int _lastWritePosition;
    private static float[] _sampleBuffer;

    /// <summary>开始录音</summary>
    /// <param name="lengthSec">允许录音的最大时间长度，超时后会停止录音，0表示一直录，时长是unity 的Microphone 类限制的</param>
    /// <param name="reset">是否重置音频缓存，为false表示继续添加录制数据到之前的缓存后边</param>
    public static void Start(int lengthSec = 0, bool reset = true)
    {
        // Without permission this only asks for it and returns, so the caller must call Start
        // again after it is granted.
        if (!Application.HasUserAuthorization(UserAuthorization.Microphone))
        {
            Application.RequestUserAuthorization(UserAuthorization.Microphone);
            return;
        }
        if (Microphone.devices.Length <= 0)
        {
            return;
        }

        // A non-positive lengthSec leaves _timeLeft not above 0, which Update treats as no time
        // limit.
        _timeLeft = lengthSec;
        if (_isRecording)
        {
            // A second Start while recording only restarts the countdown and, with reset, clears
            // the buffer and resyncs the read position; the clip keeps running.
            if (reset)
            {
                Reset();
            }
            return;
        }

        Reset();
        var dev = DefDevice;
        if (!Microphone.IsRecording(dev))
        {
            // 开始新录制
            int minFreq, maxFreq;
            Microphone.GetDeviceCaps(dev, out minFreq, out maxFreq);
            // 录频率尽量设低，录10min 低频9.6M，高频38M，而且暂时未确定两者是否有区别
            AudioClip clip = _clip;
            // Looping clip of 4 seconds at frequency, e.g. 4 × 8000 = 32000 mono samples, so Write
            // has to read before the recording position laps the last read point.
            _clip = Microphone.Start(dev, true, 4, frequency);

            // 释放之前的录音clip
            if (null != clip && clip != _clip)
            {
                UnityEngine.Object.Destroy(clip);
            }

            SampleMax = null == _clip ? 0 : _clip.samples;
        }
        _isRecording = true;
    }

    public override void Update()
    {
        if (!_isRecording)
        {
            return;
        }
        // 取得录制时长
        _length += Time.unscaledDeltaTime;
        // Cleared every frame so only a countdown that crosses zero in this frame ends the
        // recording.
        _needEnd = false;

        // 检查剩余可录制时间
        if (_timeLeft > 0)
        {
            // 锁定时长小于0表示不锁定
            _timeLeft -= Time.unscaledDeltaTime;
            if (_timeLeft <= 0)
            {
                _needEnd = true;
            }
        }

        // 检查是否需要写录制数据
        if (_needEnd || Time.realtimeSinceStartup - _lastWriteTime >= 0.5f)
        {
            // 达到单次录制最大时间，完成本次录制
            Write();
        }

        // 检查是否需要结束录制
        if (_needEnd)
        {
            // Write has just flushed the last samples, so End's own Write returns early if called
            // within 0.01 seconds of it.
            End();
            if (null != onEnd)
            {
                onEnd();
            }
        }
    }

    /// <summary>结束录音</summary>
    public static void End()
    {
        // 若没开始录制，则不处理
        if (!_isRecording)
        {
            return;
        }
        // 每次写录制数据时，停止后也写一次
        Write();

        if (!Application.HasUserAuthorization(UserAuthorization.Microphone)) 
        {
            // 无麦克风权限
        }
        else
        {
            var dev = DefDevice;
            if (Microphone.IsRecording(dev))
            {
                Microphone.End(dev);
            }
        }
        // 释放之前的录音clip
        if (null != _clip)
        {
            // With the clip nulled, later Write calls return at once until Start creates a new
            // clip.
            UnityEngine.Object.Destroy(_clip);
            _clip = null;
        }

        _isRecording = false;
    }

    /// <summary>重置当前录音状态</summary>
    public static void Reset()
    {
        if (null != _buffer)
        {
            _buffer.Reset();
        }
        _length = 0;

        // 获取录制设备当前的位移指针
        if (Application.HasUserAuthorization(UserAuthorization.Microphone))
		{
            // Resyncing to the device's current position skips samples recorded before the reset;
            // without permission the old position is kept.
            _lastWritePosition = Microphone.GetPosition(DefDevice);
        }
        _lastWriteTime = Time.realtimeSinceStartup;
    }

    /// <summary>将麦克风录制数据写到数组中</summary>
    private static void Write()
    {
        // 未初始化，不处理
        if (null == _clip)
        {
            return;
        }

        if (Time.realtimeSinceStartup - _lastWriteTime < 0.01f)
        {
            // 时间间隔不足，不处理
            return;
        }

        if (!Application.HasUserAuthorization(UserAuthorization.Microphone))
        {
            return;
        }

        // 获取录制设备当前的位移指针
        int curPos = Microphone.GetPosition(DefDevice);
        // A position of 0 or less counts as nothing recorded yet and leaves the read position
        // unchanged.
        if (curPos <= 0)
        {
            // 未记录
            return;
        }
        
        // 获取音频信息
        channels = _clip.channels;
        frequency = _clip.frequency;

        // 读取录制的数据
        // 由于录制线程与统计录制数据长度是异步的，而且是写在一个循环结构中，所以取得的位移指针肯定是不断循环重复的，所以需要特殊处理
        if (null == _sampleBuffer || _sampleBuffer.Length < _clip.samples)
        {
            _sampleBuffer = new float[_clip.samples];
        }
        // 取得cli最大采样数据，取数据不能太慢，否则发现录制的音频有回射
        _clip.GetData(_sampleBuffer, 0);
        // 从录制的数据中提取音频数据
        const int maxShort = Int16.MaxValue;
        int maxLen = _clip.samples;
        if (curPos > maxLen)
        {
            maxLen = curPos;
        }

        // When the position moved forward, samples from the last position up to curPos are copied;
        // otherwise the clip is read as wrapped. E.g. with 32000 samples, last 30000 and current
        // 2000, samples 30000 to 31999 and then 0 to 1999 give 4000 samples, which is 8000 bytes.
        if (curPos > _lastWritePosition)
        {
            for (int i = _lastWritePosition; i < curPos; i++)
            {
                // Scales the -1..1 float by 32767 and truncates it to a short, two bytes in
                // BitConverter's byte order.
                short val = (short)(_sampleBuffer[i] * maxShort);
                byte[] bs = BitConverter.GetBytes(val);
                _buffer.Write(bs);
            }
        }
        else
        {
            // 循环记录的音频数据读取
            for (int i = _lastWritePosition; i < maxLen; i++)
            {
                short val = (short)(_sampleBuffer[i] * maxShort);
                byte[] bs = BitConverter.GetBytes(val);
                _buffer.Write(bs);
            }
            for (int i = 0; i < curPos; i++)
            {
                short val = (short)(_sampleBuffer[i] * maxShort);
                byte[] bs = BitConverter.GetBytes(val);
                _buffer.Write(bs);
            }
        }
        _lastWritePosition = curPos;
        _lastWriteTime = Time.realtimeSinceStartup;
    }

    /// <summary>关闭，释放</summary>
    public static void Close()
    {
        // 重置缓存
        Reset();
        // The buffer is disposed before End runs, so any samples End's final Write adds go into a
        // newly grown array.
        if (null != _buffer)
        {
            _buffer.Dispose();
        }
        // 结束录音
        if (_isRecording)
        {
            End();
        }
    }

    /// <summary>将录音的pcm原始数据保存到文件，不含wav文件头</summary>
    public static void Save(string path)
    {
        if (null != _buffer)
        {
            AudioUtil.Save(path, _buffer.Buffer, 0, _buffer.Length, channels, frequency);
        }
    }

    public static void Save(string savePath, string compressPath)
    {
        if (null != _buffer)
        {
            AudioUtil.Save(savePath, _buffer.Buffer, 0, _buffer.Length, channels, frequency);

            // Compression runs on a separate thread after the file is written, so this returns
            // before compression finishes.
            CallCompressThread(savePath, compressPath, channels);
        }
    }

    public static void SaveWav(string path)
    {
        if (null != _buffer)
        {
			AudioUtil.SaveWav(path, _buffer.Buffer, 0, _buffer.Length, channels, frequency);
        }
    }

	public static void SaveWav(string savePath, string compressPath)
	{
		if (null != _buffer)
		{
			AudioUtil.SaveWav(savePath, _buffer.Buffer, 0, _buffer.Length, channels, frequency);

			CallCompressThread(savePath, compressPath, channels);
		}
	}

    private static void CallCompressThread(string savePath, string compressPath, int channels)
    {
        System.Threading.Thread thread = new System.Threading.Thread(CompressThread);
        thread.Start(new object[] { savePath, compressPath, channels });        
    }

    private static void CompressThread(object obj)
    {             
        object[] objs = obj as object[];
        string savePath = string.Empty;
        string compressPath = string.Empty;
        int channels = 0;
        if (objs != null)
        {
            // Arguments arrive as one object array; missing entries keep the empty-string and 0
            // defaults.
            if (objs.Length >= 1) savePath = objs[0] as string;

            if (objs.Length >= 2) compressPath = objs[1] as string;

            if (objs.Length >= 3) channels = (int)objs[2];
        }

        double start = Util.CurTime;

        //添加jvm，不添加会报错
        int ret = AndroidJNI.AttachCurrentThread();
        Debug.Log("ret: " + ret);

        SDK.Call("saveAndCompressAudio", savePath, compressPath);

        //从jvm中分离线程
        AndroidJNI.DetachCurrentThread();

        Debug.Log("use time: " + (Util.CurTime - start));
    }
}
