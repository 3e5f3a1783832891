/*
 * Chat extension tab that lists preset story input lines from ChatModel as clickable text items
 * cloned from a template under the scroll grid. A click sends the item's text through the
 * OnStoryInputClick event. UpdateView rewrites texts in place and only creates items for lines
 * beyond those already built.
 */
using System;
 
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ChatStoryInputWnd : BaseExtentionWnd
{
    private List<Text> _textList = new List<Text>();
    GameObject _gridGo;
    GameObject _itemTemplateGo;

	public override void InitView(GameObject go)
	{
        base.InitView(go);

        _gridGo = UGUITools.Find(_go, "scrollrect/grid");
        _itemTemplateGo = UGUITools.Find(_go, "scrollrect/grid/itemTemplate");

        List<string> strList = ModelManager.Get<ChatModel>().GetStoryInputString();

        for (int i = 0; i < strList.Count; i++)
        {
            CreateStoryInputItemView(strList[i]);
        }
	}

    /// <summary>
    /// Each item's Text is kept in _textList so that UpdateView can rewrite it by index.
    /// </summary>
    private void CreateStoryInputItemView(string content)
    {
        GameObject itemGo = UGUITools.AddChild(_gridGo, _itemTemplateGo);
        UIButton.Get(itemGo)._onClick = ItemViewClickHandler;
        Text txt = UGUITools.GetComponent<Text>(itemGo, "Text");
        txt.text = content;
        _textList.Add(txt);
    }

    /// <summary>
    /// These overrides are empty, so this tab does nothing on drag start or drag out.
    /// </summary>
    protected override void OnBeginDrag(GameObject go)
    {
    }

    protected override void OnDragOut(GameObject go)
    {
    }

    private void ItemViewClickHandler(GameObject go)
    {
        // Reads the first Text under the clicked item, which is the one filled in
        // CreateStoryInputItemView.
        Text text = go.GetComponentInChildren<Text>();
        string content = text.text;
        EventManager.Send(EventEnum.OnStoryInputClick, content);
    }
	
	public override void UpdateView()
	{
        base.UpdateView();
        List<string> strList = ModelManager.Get<ChatModel>().GetStoryInputString();
        for (int i = 0; i < strList.Count; i++)
        {
            if (i >= _textList.Count)
            {
                CreateStoryInputItemView(strList[i]);
            }
            else
            {
                _textList[i].text = strList[i];
            }
        }
	}

}
