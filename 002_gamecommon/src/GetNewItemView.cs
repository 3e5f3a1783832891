/*
 * Animates one reward item into place. The constructor wraps the given object in a
 * TemplateItemCell with its listener disabled. Each time itemid is set, the view shows that
 * template, moves the object to local x/y 0 and tweens it over one second toward WndGetNewItem's
 * target transform; when the tween finishes, the callback receives this view.
 */
using System;
using UnityEngine;

// 野外pk奖励显示格子
public class GetNewItemView
{
    GameObject _go;
    TemplateItemCell _cell;

    int _itemid;
    Action<GetNewItemView> _call;

    public GetNewItemView(GameObject go, Action<GetNewItemView> call)
    {
        _go = go;
        _cell = new TemplateItemCell();
        _cell.go = _go;

        _cell.listener.enabled = false;
        _call = call;
    }

    public GameObject go
    {
        get { return _go; }
    }

    public int itemid
    {
        get { return _itemid; }
        set
        {
            // Each assignment restarts the animation from local x/y 0 and keeps z, so setting the
            // same id again replays it.
            _itemid = value;
            if (null != _cell)
            {
                _cell.templateId = _itemid;
            }

            if (null != _go)
            {
                _go.SetActive(true);
                Vector3 pos = _go.transform.localPosition;
                pos.x = pos.y = 0;
                _go.transform.localPosition = pos;

                // The target is read from WndGetNewItem every time, so that window must exist
                // whenever an id is set.
                TweenTransform tt = TweenTransform.Begin(_go, 1f, ViewManager.Get<WndGetNewItem>().target.transform);
                tt.SetFinishedCallback(OnTweenDone);
                tt.method = Tweener.Method.EaseInOut;
            }
        }
    }

    void OnTweenDone()
    {
        if (null != _call)
        {
            _call(this);
        }
    }
}
