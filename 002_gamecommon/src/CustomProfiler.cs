/*
 * Times named code regions in real seconds and logs the slowest ones. A frame runs as BeginFrame,
 * then nested BeginSample/EndSample pairs, then EndFrame. BeginSample stamps the start time and
 * pushes the name on _stack. EndSample pops the latest name and adds the elapsed time to that
 * entry in _map, so pairs close last-in-first-out. In SampleType.one mode BeginFrame moves every
 * entry to _freeStack and empties _map. In average mode totals keep accumulating and EndFrame
 * divides them by _totalFrame.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

// 比起Unity Profiler可以随意的开启关闭以及采样
// 以及能直接将采样结果输出到文件或者屏幕
public class CustomProfiler : Singleton<CustomProfiler>
{
    /// <summary>
    /// Recycled SampleInfo objects; BeginSample pops one and calls Init, so a reused entry starts
    /// with zero time and count.
    /// </summary>
    private Stack<SampleInfo> _freeStack = new Stack<SampleInfo>();
    private Dictionary<string, SampleInfo> _map = new Dictionary<string, SampleInfo>();
    private Stack<string> _stack = new Stack<string>();
    private List<SampleInfo> _sortSampleInfoList = new List<SampleInfo>();

    public enum SampleType
    {
        one,    // 上一帧的数据
        average,   // 一段时间的平均数据
    }

    private SampleType _sampleType;

    private int _totalFrame;    // 总帧数，用于计算平均帧
    /// <summary>
    /// Only grows, so each unnamed BeginSample gets a fresh key such as "0", "1", "2" and never
    /// merges with an earlier one.
    /// </summary>
    private int _nameIdx;   // 用于生成唯一的名字

    public void BeginFrame(SampleType sampleType = SampleType.one)
    {
        _sampleType = sampleType;
        if (sampleType == SampleType.one)
            if (_map.Count > 0)
            {
                foreach (var kv in _map)
                {
                    _freeStack.Push(kv.Value);
                }    
                _map.Clear();
            }
    }

    public void EndFrame(int logNum = 10, float minUsedTime = 0.0f)
    {
        _totalFrame++;

        // A non-empty _stack means some BeginSample has no matching EndSample, so nothing is
        // reported for this frame.
        if (_stack.Count > 0)
        {
            Log.LogError("采样不配对!");
            return;
        }
        _sortSampleInfoList.Clear();
        _sortSampleInfoList.AddRange(_map.Values);
        // Sorted descending by total time, so the first logNum entries are the slowest.
        _sortSampleInfoList.Sort(delegate(SampleInfo a, SampleInfo b)
        {
            return b._time.CompareTo(a._time);
        });

        int cnt = Mathf.Min(_sortSampleInfoList.Count, logNum);
        bool hasInfo = false;
        StringBuilder sb = StringBuilderCache.Acquire(256);
        sb.Append('\n');
        for (int i = 0; i < cnt; ++i)
        {
            SampleInfo sampleInfo = _sortSampleInfoList[i];
            string name = sampleInfo._name;
            int times = sampleInfo._times;
            float usedTime = sampleInfo._time;

            if (_sampleType == SampleType.average)
            {
                // Example: 0.6 s accumulated with _totalFrame at 3 reports 0.200.
                usedTime /= _totalFrame;
            }

            if (usedTime > minUsedTime)
            {
                hasInfo = true;
                sb.AppendFormat("{0}: {1:f3}, times: {2}", name, usedTime, times);
            }
        }
        if(hasInfo)
            Log.LogError(sb.ToString());

        StringBuilderCache.Release(sb);
    }

    public void BeginSample(string sampleName = default(string))
    {
        if (null == sampleName)
        {
            sampleName = (_nameIdx++).ToString();
        }

        SampleInfo sampleInfo = null;
        if (!_map.ContainsKey(sampleName))
        {
            if (_freeStack.Count > 0)
            {
                sampleInfo = _freeStack.Pop();
                sampleInfo.Init();
            }
            else
            {
                sampleInfo = new SampleInfo();
            }

            sampleInfo._name = sampleName;
            _map.Add(sampleName, sampleInfo);
        }
        else
        {
            sampleInfo = _map[sampleName];
        }

        var info = _map[sampleName];
        info._beginTime = Time.realtimeSinceStartup;
        info._times++;

        _stack.Push(sampleName);
    }

    public void EndSample()
    {
        // Stack.Pop throws InvalidOperationException if this runs with no open sample.
        var sampleName = _stack.Pop();
        var info = _map[sampleName];
        info._time = info._time + Time.realtimeSinceStartup - info._beginTime;
    }

    private class SampleInfo
    {
        public string _name;
        public float _time; // 总时间
        public int _times;  // 总次数
        public float _beginTime;    // 开始采样的时间，用于计算_time

        public void Init()
        {
            _name = null;
            _time = 0;
            _times = 0;
            _beginTime = 0;
        }
    }
}
