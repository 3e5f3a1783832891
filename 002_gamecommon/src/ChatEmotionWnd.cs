/*
 * Builds the emoji picker, with one clickable animated icon per emotion sprite, in a grid widened
 * to hold every page; the base class does the paging. Clicking an icon sends the emoji id through
 * the event system.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ChatEmotionWnd : BaseExtentionWnd
{
    private GameObject _itemTemplateGo;

    private float _oriGridWidth;

	public override void InitView (GameObject go)
	{
		base.InitView (go);
        _oriGridLocalPos = _gridContentGo.transform.localPosition;
        _oriGridAncoredPos = _gridRectTransform.anchoredPosition;
        // The grid's starting width is one page, and it is multiplied by the page count below.
        _oriGridWidth = _gridRectTransform.rect.width;
        _itemTemplateGo = UGUITools.Find(_go, "scrollrect/grid/itemView");
		List<Sprite> emotionList = ViewManager.Get<WndChat>().emotionPackageList;
		// Example: 61 sprites give 61 / 30 = 2.03, which rounds up to 3 pages, so the grid becomes
		// three times its original width.
		_totalPage = Mathf.CeilToInt(emotionList.Count / 30f);
        UIUtil.SetWidth(_gridRectTransform, _totalPage * _oriGridWidth);
        for (int i = 0; i < emotionList.Count; i ++){
            GameObject itemTemplate = UGUITools.AddChild(_gridContentGo, _itemTemplateGo);
            // The config's sort value plus 1 becomes the item id, and the item view subtracts 1
            // again to look up the config by sort.
            int emotionId = EmojiDefine.GetEmotionConfigList()[i].sort + 1;
            new EmotionIconItemView(itemTemplate,emotionId);
        }
        CreatePageTag(_totalPage);
        SetCurPageTag(_curPage);
	}
	public override void UpdateView ()
	{
		base.UpdateView ();
	}

}


public class EmotionIconItemView
{
	private GameObject _go;
	private Image _icon;
	private int _id;
    public EmotionIconItemView(GameObject go, int id) {
		_go = go;
        UIEventListener.Get(_go)._onClick = EmotionClickHandler;
        _id = id;
        InitView();
    }

    private void InitView () {
        _icon = UGUITools.GetComponent<Image>(_go, "emotionIcon");
        ImageSwaper swapper = UGUITools.AddMissingComponent<ImageSwaper>(_icon.gameObject);
		ConfigEmotion confEmo = EmojiDefine.GetConfigEmotionBySortId(_id-1);
		int emoId=0;
		if(confEmo!=null){
			// The emoji id is the config name with its underscores removed, parsed as a number; it
			// stays 0 when no config matches.
			emoId = StringUtil.Str2Int(confEmo.name.Replace("_",""));
		}
		swapper.SetSpriteInfo("emoji", EmojiDefine.GetEmojiSpriteNameList(emoId));
        swapper._swapeTime = 0.2f;
    }

    public void SetIcon (Sprite icon){
        if(null != _icon){
            UGUITools.SetSprite(_icon, icon);
        }
    }

    private void EmotionClickHandler(GameObject go)
	{
		// The id is recomputed on every click in the same way as in InitView, so a missing config
		// sends 0.
		ConfigEmotion confEmo = EmojiDefine.GetConfigEmotionBySortId(_id-1);
		int emoId =0;
		if(confEmo!=null){
			emoId = StringUtil.Str2Int(confEmo.name.Replace("_",""));
		}
		
		EventManager.Send(EventEnum.OnChatSendEmotion, emoId);
	}

    public int ID {
        get{
            return _id;
        }
    }
}
