/*
 * Stacks chat rows top-down with the newest first, and grows its RectTransform to fit them.
 * AddChild puts a row at the front of the list that Reposition lays out. AddChatChild keeps a
 * separate list of item views, which Reposition never reads. Positions and size change only when
 * Reposition runs, and each row's height is its BoxCollider's size.y.
 */
using System.Collections.Generic;
using UnityEngine;

//仅聊天内容展示使用
public class ChatGrid : MonoBehaviour {
    private RectTransform curRectTransform;
    private float _origHeight;
    private float _startPosition;
    private float _totalHeight;
    private float _paddingTop;
    private float _paddingBottom;

    protected virtual void Awake()
    {
        curRectTransform = this.gameObject.GetComponent<RectTransform>();
        // A top-left pivot makes y measure downward from the top edge, so growing sizeDelta
        // extends the grid downward.
        curRectTransform.pivot = new Vector2(0, 1);
        _origHeight = curRectTransform.rect.height;
        _paddingTop = 0;
        _paddingBottom = 100;
        _startPosition = -_paddingTop;
    }

    // 初始化相关参数
    public void SetParams(float paddingTop, float paddingBottom = 100)
    {
        // These values take effect on the next Reposition and replace the ones Awake set.
        _paddingTop = paddingTop;
        _startPosition = _paddingTop;
        _paddingBottom = paddingBottom;
    }
 
    public void AddChild(Transform child, int maxCount = 50)
    {
        // The trim happens only when the count already exceeds maxCount. With the default 50, a
        // list of 51 drops its last entry and then inserts, so the list holds at most 51 rows and
        // the oldest (last) row goes first.
        if (_children.Count > maxCount)
        {
            _children.RemoveAt(_children.Count - 1);
        }
        _children.Insert(0, child);
    }

    public void RemoveChild(Transform child)
    {
        _children.Remove(child);
    }

    //聊天item
    private List<BaseChatItemView> _chatItemViewList = new List<BaseChatItemView>();
    public List<BaseChatItemView> ChatItemViewList { get { return _chatItemViewList; } }

    public void AddChatChild(BaseChatItemView child, int maxCount = 50)
    {
        if (_chatItemViewList.Count > maxCount)
        {
            _chatItemViewList.RemoveAt(_chatItemViewList.Count - 1);
        }
        _chatItemViewList.Insert(0, child);
    }

    public void RemoveChatChild(BaseChatItemView child)
    {
        _chatItemViewList.Remove(child);
    }

    

    private List<Transform> _children = new List<Transform>();
    public float TotalHeight { get { return _totalHeight; } }
    public void Reposition()
    {
        if (curRectTransform == null)
        {
            // Covers a Reposition call before Awake; this path sets a top padding of 50 where
            // Awake sets 0.
            curRectTransform = this.gameObject.GetComponent<RectTransform>();
            curRectTransform.pivot = new Vector2(0, 1);
            _origHeight = curRectTransform.rect.height;
            _paddingTop = 50;
            _paddingBottom = 100;
            _startPosition = -_paddingTop;
        }

        _totalHeight = 0;

        for (int i = 0; i < _children.Count; i++)
        {
            if (_children[i].gameObject.activeSelf)
            {
                // Each active row sits below the summed heights of every row before it, inactive
                // ones included. With heights 30 and 40 and a start of 0, rows land at 0, -30 and
                // -70.
                float tempPos = _startPosition;

                for (int j = 0; j < i; j++)
                {
                    var child = _children[j];
                    BoxCollider boxCollider = child.gameObject.GetComponent<BoxCollider>();
                   
                    if(boxCollider == null)
                    {
                        Log.LogError("没有挂载BoxCollider，排版工具你好，排版工具再见。。。");
                    }
                    tempPos -= boxCollider.size.y;
                }

                BoxCollider boxCollider2 = _children[i].gameObject.GetComponent<BoxCollider>();

                // Only active rows add to the total, so hidden rows don't grow the grid.
                _totalHeight += boxCollider2.size.y;

                var v = _children[i];
                v.localPosition = new Vector3(v.localPosition.x, tempPos, 0);
            }
        }

        // The grid only grows, never below its height at setup; bottom padding is added only when
        // it grows.
        if (_totalHeight > _origHeight && curRectTransform != null)
        {
            curRectTransform.sizeDelta = new Vector2(curRectTransform.rect.width, _totalHeight + _paddingBottom);
        }
    }

    protected virtual void Update()
    {

    }

}
