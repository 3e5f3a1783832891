/*
 * Builds a rich-text block under a parent UI object and reports its measured size. The constructor
 * sets up left-aligned rich-text font settings and creates a DemoTextBlock with the given width,
 * colour and callback dictionary. It attaches the block to the parent at zero position and unit
 * scale, then measures its lines. Width and Height return those totals. Dispose removes the
 * block's object and clears the reference, so a second call does nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class RichTextComponent
{
    protected GameObject _parent;
    private float _height = 0;
    private float _maxWidth = 0;
    Dictionary<string, Action<string>> _callbackDict;
    DemoTextBlock _block;
	
    public RichTextComponent(GameObject parent, string content, float width, Dictionary<string, Action<string>> callDic, Color color, int fontSize = 24)
    {
        // With no parent the constructor stops here, leaving _block null, so Dispose returns at
        // once and Width and Height stay 0.
        if (parent == null)
        {
            Log.LogNormal("set parent is null!");
            return;
        }
        _parent = parent;
        _callbackDict = new Dictionary<string, Action<string>>();
        FontData fontData = new FontData();
        fontData.alignment = TextAnchor.UpperLeft;
        fontData.fontSize = fontSize;
        fontData.fontStyle = FontStyle.Normal;
        fontData.lineSpacing = 1;
        fontData.richText = true;

        fontData.font = ResourceManager.GetAsset("font/fzhtjw.ttf", "fzhtjw") as Font;
		
        List<string> encodeMsg = MessageDecodeUtil.DecodeEmojiLink(content);
        _block = new DemoTextBlock(content, width, fontData, color, null, null, callDic);
        _block.GameObject.transform.SetParent(parent.transform);
        _block.GameObject.transform.localScale = Vector3.one;
        _block.GameObject.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0, 0, 0);
		
        _maxWidth = 0;
        for (int i = 0; i < _block.textLineList.Count; i++)
        {
            _height += _block.textLineList[i].ActualHeight;
            if (_block.textLineList[i].ActualWidth > _maxWidth)
            {
                _maxWidth = _block.textLineList[i].ActualWidth;
            }
        }
    }

    public void Dispose()
    {
        if (_block == null)
        {
            return;
        }
        Game.TextEngine.GameObjectHelper.RemoveChild(_block.GameObject.transform);
        _block = null;
    }
	
    public Dictionary<string, Action<string>> CallbackList
    {
        get
        {
            return _callbackDict;
        }
        set
        {
            _callbackDict = value;
        }
    }

    public float Width
    {
        get
        {
            return _maxWidth;
        }
    }

    public float Height
    {
        get
        {
            return _height;
        }
    }
}
