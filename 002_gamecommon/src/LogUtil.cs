/*
 * Buffers text lines in a static list and appends them to log.txt under a hehe folder in
 * Application.persistentDataPath. Log can be called before Init, and the lines wait in the list
 * until the instance exists and Save runs. Save runs from Update at most once every 32 frames, or
 * at once when saveNow is true. Save reads the existing file through FileIO.LoadText, and its
 * callback writes back the old text followed by every buffered line, then empties the list.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Text;

public class LogUtil : ControlBase
{
    private static string FILE_NAME = "hehe/log.txt"; 

    private static readonly List<string> _list = new List<string>();

    private static LogUtil _instance;

    public static void Log(string msg, bool saveNow = false)
    {
        _list.Add(msg);
        if (_instance != null)
        {
            if (saveNow)
            {
                _instance.Save();
            }
        }
    }

    private int _lastFrameCount = 0;
    private StringBuilder _sb;

    public override void Init()
    {
        _instance = this;
        // The header is inserted at index 0, so lines logged before Init appear after it in the
        // same flush.
        _list.Insert(0, string.Format("========== {0} ==========", DateTime.Now));
    }

    public override void Update()
    {
        if ((Time.frameCount - _lastFrameCount) < 32)
        {
            return;
        }
        _lastFrameCount = Time.frameCount;
        if (_list.Count == 0) return;
        Save();
    }

    private void Save()
    {
        if (_list.Count > 0)
        {

            string filePath = Application.persistentDataPath + "/" +  FILE_NAME;
            FileIO.LoadText(filePath, (str) =>
            {
                if (_sb == null)
                {
                    _sb = new StringBuilder();
                }
                _sb.Append(str);
                for (int i = 0; i < _list.Count; ++i)
                {
                    _sb.Append(_list[i]);
                    _sb.AppendLine();
                }
                _list.Clear();
                
                string data = _sb.ToString();
                _sb.Length = 0;

                FileIO.Save(filePath, data);

            }); 
        }
    }
}
