/*
 * Turns an emoji token such as "[e12]" into one fixed-size UI fragment inside a rich text block.
 * The constructor pulls the number out of the token, maps it to a resource name and looks up its
 * emotion config, which fixes the fragment's width and height before layout starts. When the block
 * later asks for the fragment, the same lookup decides whether the GameObject gets a clickable
 * static image or an animated sprite swapper. A click goes first to the per-tag callback
 * dictionary and then to the general emoji callback, both given the config's click tag.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Text.RegularExpressions;
using System;
using Game.TextEngine;
using System.Collections.Generic;

public class DemoEmojiElement : GraphicElement
{
    public DemoEmojiElement(string content, Dictionary<string, Action<string>> callbackDic, Action<string> emojClickCallback)
        : base(content)
    {
        // Must run first, because the resource name and the size below are both derived from this
        // index.
        _emojiIndex = GetEmojiIndex();
        
        string emojiResourcesName = "";
        // Resource names are the index minus one, padded to two digits up to index 10: index 5
        // gives "04", index 10 gives "09", index 11 gives "10" and index 123 gives "122".
        if (_emojiIndex <= 10)
        {
            emojiResourcesName = "0" + (_emojiIndex - 1).ToString();
        }
        else
        {
            emojiResourcesName = (_emojiIndex - 1).ToString();
        }
        _configEmotion = EmojiDefine.GetEmotionConfigByName(emojiResourcesName);
        if (_configEmotion != null)
        {
            _width = _configEmotion.width;
            _height = _configEmotion.height;
        }
        else
        {
            // Without a config the fragment still reserves a 30 by 30 box, so layout can go on.
            _width = 30;
            _height = 30;
        }
        CallbackDict = callbackDic;
        _emojClickCallback = emojClickCallback;
    }

    // 由父类TextBlock调用，负责将自身内容转化为NGUI元素
    public override GameObject GetFragmentGameObject(float availableWidth)
    {
        // When the width doesn't fit, null is returned and HasEnoughSpace leaves IsFinished false,
        // so the owning block keeps this element current and offers it again on a new line.
        if (HasEnoughSpace(availableWidth))
        {

            GameObject go = new GameObject(GetFragmentName());
            string emojiResourcesName = "";
            if(_emojiIndex <= 10)
            {
                emojiResourcesName = "0" + (_emojiIndex - 1).ToString();
            }
            else
            {
                emojiResourcesName = (_emojiIndex - 1).ToString();
            }
            _configEmotion = EmojiDefine.GetEmotionConfigByName(emojiResourcesName);
            // The rect is created with a (0, 20) offset and the size fixed in the constructor.
            GameObjectHelper.AddTopLeftRectTransform(go, Vector2.zero + new Vector2(0,20), GetFragmentSize());
            if (_configEmotion != null)
            {
                // Type 1 is a single sprite from "ui/common" and is the only kind wired to
                // EmojClickHandler. Any other type gets the frame list for this index with a swap
                // time of 0.2. With no config, the GameObject is returned holding only its rect.
                if (_configEmotion.type == 1)
                {
                    UIButton uibutton = UIButton.Get(go);
                    uibutton._onClick = EmojClickHandler;
                    var image = UGUITools.AddMissingComponent<Image>(go);
                    var sprite = ResourceManager.GetAsset("ui/common", _configEmotion.resourcesName) as Sprite;
                    UGUITools.SetSprite(image, sprite);
                }
                else
                {
                    var imgSwap = go.AddComponent<ImageSwaper>();
                    imgSwap.SetSpriteInfo("emoji", EmojiDefine.GetEmojiSpriteNameList(_emojiIndex));
                    imgSwap._swapeTime = 0.2f;
                }
            }
            return go;
        }
        else
        {
            return null ;
        }
    }

    void EmojClickHandler(GameObject go)
    {
        // Both callbacks can fire for one click: first the dictionary entry that matches the click
        // tag, then the general emoji callback with the same tag.
        if (_configEmotion != null && CallbackDict != null)
        {
            string configKey = _configEmotion.clickTag;
            if (CallbackDict.ContainsKey(configKey))
            {
                CallbackDict[configKey](configKey);
            }
        }
        if (_configEmotion != null && _emojClickCallback != null)
        {
            _emojClickCallback(_configEmotion.clickTag);
        }
    }
    private Action<string> _emojClickCallback;


    private ConfigEmotion _configEmotion; // 表情的配置，用来判断表情类型是图集换图还是一张图
    private int _emojiIndex = 0; // 表情的索引值
    private int _width, _height; // 返回表情的高和宽
    private int GetEmojiIndex()
    {
        // The pattern takes the one to three digits right after "[e", so "[e12]" yields 12.
        // DemoTextBlock builds this element only for content that matched its emoji pattern, so a
        // match is present.
        return Convert.ToInt32(EMOJI_INDEX_EXTRACT_PATTERN.Match(Content).Value);
    }

    protected override Vector2 GetFragmentSize()
    {
        return new Vector2(_width, _height);
    }

    private static Regex EMOJI_INDEX_EXTRACT_PATTERN = new Regex(@"(?<=\[e)\d{1,3}");
}
