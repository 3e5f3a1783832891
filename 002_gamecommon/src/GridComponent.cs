/*
 * Lays out a list of registered child UI objects in a grid of fixed-size cells inside one
 * RectTransform, filling rows from one of four corners. AddChild and RemoveChild maintain the
 * list. Awake or SetRectTransform capture the container and its size. Reposition then walks the
 * list in order and wraps to a new row whenever a row is full. Active children get grid positions,
 * either set at once or tweened, while inactive children take no cell and are parked at a spot
 * that depends on the corner. Size, SpaceSize and anchorType must be set before Reposition,
 * because the cell math reads them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GridComponent : MonoBehaviour
{
	/// <summary>
	/// Container whose rect bounds the layout; Reposition reads it, so Awake or SetRectTransform
	/// must have run first.
	/// </summary>
	private RectTransform _rt;

	private AnchorType _anchorType = AnchorType.LeftTop;

	private Vector2 _size;

	private Vector2 _spaceSize;

	/// <summary>
	/// Snapshots taken when the container is assigned, so later resizing does not affect the
	/// row-width math until SetRectTransform runs again.
	/// </summary>
	private float _preferredWidth;

	private float _preferredHeight;

	private List<GameObject> _childList = new List<GameObject>();

	private List<GameObject> _activeChildlist = new List<GameObject>();

	public AnchorType anchorType
	{
		get { return _anchorType; }
		set { _anchorType = value; }
	}

	public Vector2 Size
	{
		get { return _size; }
		set { _size = value; }
	}

	public Vector2 SpaceSize
	{
		get { return _spaceSize; }
		set { _spaceSize = value; }
	}

	private void Awake()
	{
		_rt = GetComponent<RectTransform>();
		_preferredWidth = _rt.rect.width;
		_preferredHeight = _rt.rect.height;
	}

	public void SetRectTransform(RectTransform rectTransform)
	{
		_rt = rectTransform;
		_preferredWidth = _rt.rect.width;
		_preferredHeight = _rt.rect.height;
	}

	/// <summary>
	/// Maps a corner to its normalized pivot, e.g. RightTop to (1,1); any other AnchorType value
	/// gets the centre (0.5,0.5).
	/// </summary>
	private Vector2 Pivot(AnchorType type)
	{
		switch (type)
		{
			case AnchorType.LeftTop:
				return new Vector2(0,1f);
			case AnchorType.RightTop:
				return new Vector2(1,1);
			case AnchorType.RightBottom:
				return new Vector2(1f, 0);
			case AnchorType.LeftBottom:
				return new Vector2(0, 0);
		}

		return new Vector2(0.5f, 0.5f);
	}
	
	public List<GameObject> Childrens
	{
		get { return _childList; }
	}

	/// <summary>
	/// Clears and refills one shared list on every read, so a list kept from an earlier read
	/// changes under the holder.
	/// </summary>
	public List<GameObject> ActiveChildrens
	{
		get
		{
			_activeChildlist.Clear();

			for (int i = 0; i < Childrens.Count; i++)
			{
				GameObject go = Childrens[i];
				if (go.activeSelf)
				{
					_activeChildlist.Add(go);
				}
			}

			return _activeChildlist;
		}
	}

	/// <summary>
	/// Duplicates are ignored. Anchors are pinned to the parent's top-left corner, so the positions
	/// Reposition writes are measured from that corner.
	/// </summary>
	public void AddChild(GameObject go)
	{
		if (_childList.IndexOf(go) == -1)
		{
			_childList.Add(go);
		    RectTransform rect = go.GetComponent<RectTransform>();
		    if (rect != null)
		    {
		        rect.anchorMin = new Vector2(0,1);
                rect.anchorMax = new Vector2(0, 1);
		    }
		}
	}

	public void RemoveChild(GameObject go)
	{
		if (_childList.IndexOf(go) != -1)
		{
			_childList.Remove(go);
		}
	}

	/// <summary>
	/// With immediate false, each active child tweens over 0.3 seconds and finishCallback fires
	/// after the last one finishes; with immediate true, or with no active children, finishCallback
	/// is never called.
	/// </summary>
	public void Reposition(bool immediate = true, Action finishCallback = null)
	{
	    var childCount = _childList.Count;
        // Counted up front so the tween callbacks, which share curPlayedAnimationCount through the
        // closure, can tell when the final tween ends.
        var activeChildCount = _childList.FindAll((go) => { return go.activeSelf;}).Count;
	    var curPlayedAnimationCount = 0;

        int maxPerLine = 0; // 每行数量
		int maxLine = Mathf.CeilToInt(_preferredHeight / (Size.y + SpaceSize.y)); // 改用PreferedHeight

		// Cells per row that fit, rounded down and at least one; the last cell needs no trailing
		// spacing, e.g. a width of 500 with cells of 100 and spacing 10 gives
		// floor(510/110) = 4. A cell plus spacing of zero divides by zero here.
		maxPerLine = Mathf.Max(1, Mathf.FloorToInt((_preferredWidth + SpaceSize.x) / (Size.x + SpaceSize.x)));
		
		int curLine = 0;  //当前行
		int curRow = 0;//当前列

		// Only active children advance curLine, so inactive ones leave no gap: with four per row,
		// the fifth active child wraps to curLine 0, curRow 1 even if inactive children sit
		// between.
		for (int i = 0; i < childCount; i++)
		{
			// 如果子对象active == false ，不参与当前具体布局
		    if (_childList[i].activeSelf)
		    {
		        if (curLine >= maxPerLine)
		        {
		            curLine = 0;
                    curRow++;
		        }

				RectTransform childTransform = _childList[i].GetComponent<RectTransform>();

		        float posX = 0;
		        float posY = 0;

		        //子对象中心到边线的水平距离 (负值为中心点在边线左，正值则在右)
		        float disWidthToEdge = (childTransform.pivot.x-1)*childTransform.rect.width;
                //子对象中心到边线的垂直距离(负值为中心点在边线上，正值则在下)
                float disHeightToEdge = (childTransform.pivot.y)*childTransform.rect.height;
		        // For a centred pivot and width 100, disWidthToEdge is (0.5-1)*100 = -50, which
		        // puts the first RightTop or RightBottom cell's right edge at the container's
		        // width.
		        switch (_anchorType)
		        {
		            case AnchorType.LeftTop:
                        // With cells of 100 and spacing 10, curLine 2 lands at x = 220.
                        posX = (Size.x + SpaceSize.x)*curLine;
                        posY = _rt.anchoredPosition.y - (Size.y + SpaceSize.y) * curRow;
		                break;
		            case AnchorType.LeftBottom:
                        posX = (Size.x + SpaceSize.x) * curLine;
                        posY = -(_rt.rect.height - childTransform.rect.height) + (Size.y + SpaceSize.y) * curRow;
		                break;
		            case AnchorType.RightTop:
                        posX = _rt.rect.width + disWidthToEdge - (Size.x + SpaceSize.x) * curLine;
                        posY = -(Size.y + SpaceSize.y) * curRow;
		                break;
		            case AnchorType.RightBottom:
                        posX = _rt.anchoredPosition.x + _rt.rect.width + disWidthToEdge - (Size.x + SpaceSize.x) * curLine;
                        posY = _rt.anchoredPosition.y - _rt.rect.height + disHeightToEdge + (Size.y + SpaceSize.y) * curRow;
		                break;
		        }

                if (immediate)
                {
                    UIUtil.SetXY(childTransform, posX, posY);
                }
                else
                {
                    GameObject child = _childList[i];

                    // Every tween gets its own callback but all of them increment the same
                    // captured counter, so finishCallback runs once, when that counter reaches
                    // activeChildCount.
                    Action tweenFinishCallback = () =>
                    {
                        curPlayedAnimationCount++;
                        if (curPlayedAnimationCount == activeChildCount && finishCallback != null)
                        {
                            //当前活动的Grid Item的动画播放完毕
                            finishCallback();
                        }
                    };

                    TweenPosition tw = UGUITools.GetTweenPosition(child, 0.3f, tweenFinishCallback);
                    Vector2 targetPos = new Vector2(posX, posY);
                    tw.method = Tweener.Method.Linear;
                    // The tween starts from wherever the child is now, so a layout that runs while
                    // an earlier tween is still moving continues smoothly from that spot.
                    tw.from = childTransform.anchoredPosition;
                    tw.to = targetPos;
                    tw.ResetToBeginning();
                    tw.enabled = true;
                }
				
				curLine++;
		    }
		    else
		    {
		        // Inactive children are moved to a fixed spot for each corner instead of being
		        // left where they were.
		        RectTransform childTransform = _childList[i].GetComponent<RectTransform>();
		        float posX = 0;
		        float posY = 0;

		        float width = _rt.rect.width;
                float height = _rt.rect.height;

		        float childWidth = childTransform.rect.width;
		        float childHeight = childTransform.rect.height;

		        switch (_anchorType)
                {
		            case AnchorType.LeftTop:
		                posX = _rt.anchoredPosition.x;
                        posY = _rt.anchoredPosition.y;
                        break;
                    case AnchorType.LeftBottom:
                        posX = 0;
                        posY = _rt.anchoredPosition.y - childHeight;
                        break;
                    case AnchorType.RightTop:
                        posX = width-childWidth;
                        posY = 0;
                        break;
                    case AnchorType.RightBottom:
                        posX = _rt.anchoredPosition.x;
                        posY = _rt.anchoredPosition.y;
                        break;
                }

                Vector3 pos = new Vector3(posX, posY);
		        childTransform.anchoredPosition = pos;
                continue;

            }
		}
	}

}
