/*
 * Loads all emotion configs once in the static constructor: each config's comma-separated frame
 * string becomes an int array, type 0 entries go to the emoji table and list, and type 1 entries
 * go to the common-icon table. Getters turn a name, or a position in the name lists copied from
 * those tables' keys, into sprite names. Each sprite name is the entry name followed by one frame
 * number, and the result is cached per name.
 */
using System;
using System.Collections.Generic;

public class EmojiDefine
{
    public const float EMOJI_WIDTH = 37;
    public const float EMOJI_HEIGHT = 37;
    static private List<string> _emojiFirstSpriteNameList;
    static private Dictionary<string, int[]> _emojiSpriteIndexListDict;
    /// <summary>
    /// Callers receive the cached array itself, not a copy.
    /// </summary>
    static private Dictionary<string, string[]> _emojiSpriteNameListDict = new Dictionary<string, string[]>();

    static private List<string> _commonFirstSpriteNameList;
    static private Dictionary<string, int[]> _commonIconIndexListDict = new Dictionary<string, int[]>();
    static private Dictionary<string, string[]> _commonSpriteNameListDict = new Dictionary<string, string[]>();
    /// <summary>
    /// Keyed by name for configs of every type; a duplicate name makes Add throw and fails type
    /// initialization.
    /// </summary>
    static private Dictionary<string, ConfigEmotion> _emotionDic = new Dictionary<string, ConfigEmotion>();
    static private List<ConfigEmotion> _emotionList = new List<ConfigEmotion>();
    static EmojiDefine()
    {
        _emojiSpriteIndexListDict = new Dictionary<string, int[]>();
        _commonIconIndexListDict = new Dictionary<string, int[]>();
        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigEmotion>();
        for(int i = 0; i < list.Count; i++)
        {
            ConfigEmotion config = list[i]as ConfigEmotion;
            _emotionDic.Add(config.name, config);
            List<string> spriteIndexs = StringUtil.FormatStr2List(config.frame, ',');
            int[] spriteIndex = new int[spriteIndexs.Count];
            for (int j = 0; j < spriteIndexs.Count; j++)
            {
                // int.Parse throws on any non-numeric frame item.
                spriteIndex[j] = int.Parse(spriteIndexs[j]);
            }
            if(config.type == 0)
            {
                _emojiSpriteIndexListDict.Add(config.name, spriteIndex);
                _emotionList.Add(config);
            }
            else if(config.type == 1)
            {
                _commonIconIndexListDict.Add(config.name, spriteIndex);
            }
        }

        //emoji
        _emojiFirstSpriteNameList = new List<string>();
        _commonFirstSpriteNameList = new List<string>();
        foreach (var name in _emojiSpriteIndexListDict.Keys)
        {
            _emojiFirstSpriteNameList.Add(name);
        }
        foreach (var name in _commonIconIndexListDict.Keys)
        {
            _commonFirstSpriteNameList.Add(name);
        }   
    }


    static public ConfigEmotion GetEmotionConfigByName(string name)
    {
        // The key gets a trailing underscore, so the name "wave" finds the entry stored as
        // "wave_"; unknown names give null.
        string key = name + "_";
        if(_emotionDic.ContainsKey(key))
        {
            return _emotionDic[key];
        }
        
        return null;
    }

    static public List<ConfigEmotion> GetEmotionConfigList()
    {
        // Sorts the shared list in place and returns it, so later scans and all callers see and
        // share the sorted order.
        _emotionList.Sort((a, b) => { return a.sort.CompareTo(b.sort); });
        return _emotionList;
    }

    static public ConfigEmotion GetConfigEmotionBySortId(int sortId)
    {
        // Only type 0 configs are searched; the first with a matching sort value wins, and null
        // comes back if none matches.
        for(int i = 0;i < _emotionList.Count;i++)
        {
            ConfigEmotion configEmotion = _emotionList[i];
            if(configEmotion.sort == sortId)
            {
                return configEmotion;

            }
        }
        return null;
    }

    static public List<string> GetEmojiFirstSpriteNameList()
    {
        return _emojiFirstSpriteNameList;
    }
    static public string[] GetEmojiSpriteNameList(int index)
    {
		string name;
		// Zero-based; an index past the end falls back to the first name.
		if (index >= _emojiFirstSpriteNameList.Count)
		{
			name = _emojiFirstSpriteNameList[0];
		}
		else
		{
			name = _emojiFirstSpriteNameList[index];
		}
		return GetEmojiSpriteNameList(name);
    }

    static public string[] GetCommonSpriteNameList(int index)
    {
		string name;
		// One-based: index 1 is the first name, and any index above Count falls back to the first
		// name.
		if (index > _commonFirstSpriteNameList.Count)
		{
			name = _commonFirstSpriteNameList[0];
		}
		else
		{
			name = _commonFirstSpriteNameList[index-1];
		}
		return GetCommonSpriteNameList(name);
    }
    static public string[] GetEmojiSpriteNameList(string name)
    {
        if(_emojiSpriteNameListDict.ContainsKey(name))
        {
            return _emojiSpriteNameListDict[name];
        }

        // Throws KeyNotFoundException for a name that is not a type 0 entry.
        int[] indexList = _emojiSpriteIndexListDict[name];
        string[] spriteNames = new string[indexList.Length];
        for (int i = 0; i < indexList.Length; i++ )
        {
            // The name "wave_" with frames 1,2,3 gives "wave_1", "wave_2", "wave_3".
            spriteNames[i] = string.Format("{0}{1}", name, indexList[i].ToString());
        }
        _emojiSpriteNameListDict.Add(name, spriteNames);
        return spriteNames;
    }

    static public string[] GetCommonSpriteNameList(string name)
    {
        if (_commonSpriteNameListDict.ContainsKey(name))
        {
            return _commonSpriteNameListDict[name];
        }

        int[] indexList = _commonIconIndexListDict[name];
        string[] spriteNames = new string[indexList.Length];
        for (int i = 0; i < indexList.Length; i++)
        {
            spriteNames[i] = string.Format("{0}{1}", name, indexList[i].ToString());
        }
        _commonSpriteNameListDict.Add(name, spriteNames);
        return spriteNames;
    }

    /// <summary>
    /// Returns 50 for every index; the argument is not read.
    /// </summary>
    static public int GetEmojiWidth(int index)
    {     
		return 50;
    }

    static public int GetEmojiHeight(int index)
    {
        return 50;
    }
}
