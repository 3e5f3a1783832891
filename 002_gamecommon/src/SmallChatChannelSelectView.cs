/*
 * Turns five named child objects into a channel picker. A click on any of them calls
 * WndSmallChat.SwitchChannel with that entry's one-based position and then hides the picker. The
 * fifth entry is shown only in camp scenes, checked at construction and again on every
 * onSceneLoaded event.
 */
using UnityEngine;
using System.Collections.Generic;

public class SmallChatChannelSelectView
{
    private GameObject _go;
    private List<GameObject> _btnGoList = new List<GameObject>();
	
    public SmallChatChannelSelectView(GameObject go)
    {
        _go = go;
		
        InitView();
        InitEvent();
    }

    private void InitView()
    {
        // Array order defines the channel number: position plus one, so "teamText" at index 2
        // selects channel 3.
        string[] paths = new string[]
        {
            "wordText", "clubText", "teamText", "currentText", "campText"
        };

        for (int i = 0; i < paths.Length; i++)
        {
            GameObject btnGo = UGUITools.Find(_go, paths[i]);
            UIEventListener.Get(btnGo)._onClick = ChannelClickHandler;
            _btnGoList.Add(btnGo);
        }

        // The data argument is unused, so null is passed for the first check.
        SetChannelActive(null);
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.onSceneLoaded, SetChannelActive);
    }

    private void SetChannelActive(object data)
    {
        // Guards the fixed index 4 used below.
        if (_btnGoList == null || _btnGoList.Count < 5 || _btnGoList[4] == null)
        {
            return;
        }

        if (ChatUtil.IsInCampScene())
        {
            _btnGoList[4].SetActive(true);
        }
        else
        {
            _btnGoList[4].SetActive(false);
        }
    }

    private void ChannelClickHandler(GameObject go)
    {
        int index = _btnGoList.IndexOf(go);
        // IndexOf returns -1 for objects not in the list, and those are ignored.
        if (index > -1)
        {
            UIManager.Instance.GetWndIntance<WndSmallChat>().SwitchChannel(index + 1);
            Active = false;
        }
    }

    public bool Active
    {
        get
        {
            return _go.activeSelf;
        }
        set
        {
            _go.SetActive(value);
        }
    }
}
