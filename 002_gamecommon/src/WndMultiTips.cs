using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

/// <summary>
/// Holds the data for one tip: its text, its anchored position and the width and height of its text
/// area.
/// </summary>
public class SingleTipsData {
    public string content;
    public Vector2 position;
    public Vector2 wh;

    public SingleTipsData(string _content, Vector2 pos, Vector2 _wh) {
        content = _content;
        position = pos;
        wh = _wh;
    }
}

/// <summary>
/// Shows several text tips at once. Show stores the data list statically and opens the window.
/// OnShow grows the pool of SingleTip views to fit, fills one per entry and hides the rest. Any
/// mouse click closes the window, and hiding clears the stored data, so Show must precede each
/// opening.
/// </summary>
public class WndMultiTips : WndBase {

    public GameObject tempTip;

    List<SingleTip> tips = new List<SingleTip>();

    static List<SingleTipsData> tipDataList;

    public static void Show(List<SingleTipsData> datas) {
        tipDataList = datas;
        UIManager.Instance.ShowWnd<WndMultiTips>();
    }

    public override void Init() {

    }

    protected override void InitUI() {
        tempTip = GetGameObject("tips");
        // The template tip is the first pool entry and is reused for the first data entry.
        tips.Add(new SingleTip(tempTip));
    }

    protected override void OnHide() {
        // This removes the click listener that OnShow adds, so listeners do not pile up across
        // openings.
        EventManager.UnRegist(EventEnum.OnMouseClickDown, CheckClickDown);
        tipDataList = null;
    }

    private void CheckClickDown (object obj) {
        UIManager.Instance.HideWnd<WndMultiTips>();
    }

    protected override void OnShow() {
        EventManager.Regist(EventEnum.OnMouseClickDown, CheckClickDown);
        // The returned objects are appended to the pool, so the pool only ever grows.
        var result = UGUITools.CheckCreateItems(tipDataList.Count, CachedGo, tempTip);
        for (int i = 0, count = result.Count; i < count; i++) {
            tips.Add(new SingleTip(result[i]));
        }

        for (int i = 0, count = tips.Count; i < count; i++) {
            if (i < tipDataList.Count) {
                tips[i].Show(tipDataList[i]);
                tips[i].isActive = true;
            } else {
                tips[i].isActive = false;
            }
        }
    }
}
