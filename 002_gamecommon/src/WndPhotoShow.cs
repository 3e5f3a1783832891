/*
 * Shows up to three photos full-screen and pages between them by dragging. The photos come either
 * from server PicData or from locally chosen MomentUploadImageData. Show stores the list, start
 * page and count, then opens the window. OnShow sizes grid cells to the UI, snaps the grid to the
 * page and fills the items. A drag longer than an eighth of the UI width changes Page, which
 * clamps and tweens; tapping an item closes the window, and OnHide clears every item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndPhotoShow : WndBase
{
    private GameObject _scroll;
    private GridLayoutGroup _grid;
    private RectTransform _gridRt;
    private List<PhotoShowItem> _itemList;
    /// <summary>
    /// Grid x at drag start, compared in OnEndDrag to measure the drag.
    /// </summary>
    private float _startPosX;
    private int _page;
    private List<game_common.net_msg.PicData> _picDatas;
    private bool isLocal = false;//是图片是不是下载的，还是刚从本地上传的
    private int _count;
    private List<MomentUploadImageData> _uploadList;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;
        _disposeOnSceneDispose = true;
    }
    protected override void InitUI()
    {
        base.InitUI();
        _gridRt = GetGameObject("scroll/grid").GetComponent<RectTransform>();
        _grid = _gridRt.gameObject.GetComponent<GridLayoutGroup>();
        _scroll = GetGameObject("scroll");

        _itemList = new List<PhotoShowItem>();
        for (int i = 0; i < 3; i++)
        {
            PhotoShowItem item = new PhotoShowItem();
            item.gameObject = GetGameObject("scroll/grid/item"+i);
            UIEventListener.Get(item.gameObject)._onClick = OnCloseClick;
            _itemList.Add(item);
        }
        UIDragEventListener.Get(_scroll)._onBeginDrag = OnBeginDrag;
        UIDragEventListener.Get(_scroll)._onDragOut = OnEndDrag;
    }

    private void OnBeginDrag(GameObject go)
    {
        _startPosX = _gridRt.anchoredPosition.x;
    }

    /// <summary>
    /// With a UI width of 1280 the threshold is 160: a drag of -200 goes to the next page, and a
    /// drag of 100 snaps back to the current one.
    /// </summary>
    private void OnEndDrag(GameObject go)
    {
        var pos = _gridRt.anchoredPosition.x - _startPosX;
        if (Mathf.Abs(pos) < GlobalDefine.UI_WIDTH / 8f)
        {
            UpdateGridPos(false);
            return;
        }
        if (pos < 0)
        {
            Page += 1;
        }
        else
        {
            Page -= 1;
        }
    }

    private void OnCloseClick(GameObject go)
    {
        IsVisible = false;
    }

    /// <summary>
    /// Clamps into 0 to _count-1 and tweens; with 3 photos, 3 becomes 2 and -1 becomes 0. A drag
    /// past the last page therefore tweens the grid back.
    /// </summary>
    private int Page
    {
        get
        {
            return _page;
        }
        set
        {
            if (_page == value)
            {
                return;
            }
            _page = value;
            if(_page < 0 || _count == 0)
            {
                _page = 0;
            }
            if (_page >= _count)  
            {
                _page = _count - 1;
            }
            UpdateGridPos(false);
        }
    }

    /// <summary>
    /// Ignores an empty list and logs and rejects more than three, since only three items exist. An
    /// out-of-range page falls back to 0. _page is set directly so nothing tweens before OnShow
    /// snaps the grid.
    /// </summary>
    public void Show(List<game_common.net_msg.PicData> showDatas, int page)
    {
        if (showDatas.Count == 0)
        {
            return;
        }
        _picDatas = showDatas;
        if (_picDatas.Count > 3)
        {
            Debug.LogError("_picDatas.Count > 3");
            return;
        }
        _page = page;
        if (_page >= showDatas.Count)
        {
            _page = 0;
        }
        _count = showDatas.Count;
        isLocal = false;
        IsVisible = true;
    }

    /// <summary>
    /// Same rules as the PicData overload, but marks the data as local.
    /// </summary>
    public void Show(List<MomentUploadImageData> uploadList, int page)
    {
        if (uploadList.Count == 0)
        {
            return;
        }
        _uploadList = uploadList;
        if (_uploadList.Count > 3)
        {
            Debug.LogError("_picDatas.Count > 3");
            return;
        }
        _page = page;
        if (_page >= _uploadList.Count)
        {
            _page = 0;
        }
        _count = _uploadList.Count;
        isLocal = true;
        IsVisible = true;
    }

    /// <summary>
    /// Grid x is -UI_WIDTH * page, so page 2 at width 1280 gives -2560. im sets it at once;
    /// otherwise it tweens over 0.2 seconds.
    /// </summary>
    private void UpdateGridPos(bool im)
    {
        if (im)
        {
            UIUtil.SetX(_gridRt, -GlobalDefine.UI_WIDTH * _page);
        }
        else
        {
            Vector2 pos = _gridRt.anchoredPosition;
            pos.x = -GlobalDefine.UI_WIDTH * _page;
            TweenUIPosition.Begin(_grid.gameObject, 0.2f, pos);
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateGridPos(true);
        _grid.cellSize = new Vector2(GlobalDefine.UI_WIDTH, GlobalDefine.UI_HEIGHT);
        // Grid width holds exactly _count cells of full UI width.
        UIUtil.SetWidth(_gridRt, _count * GlobalDefine.UI_WIDTH);
        if (!isLocal)
        {
            ShowDownLoadImg();
        }
        else
        {
            ShowlocalData();
        }
    }

    private void ShowlocalData()
    {
        // Activates one item per local image and hides the rest.
        for (int i = 0; i < _itemList.Count; ++i)
        {
            if (i < _uploadList.Count)
            {
                _itemList[i].isActive = true;
                _itemList[i].SetInfo(_uploadList[i]);
            }
            else
            {
                _itemList[i].isActive = false;
            }
        }
    }

    private void ShowDownLoadImg()
    {

        /* 因为下载过程一个是分次下载的，例如：
             * 需要下载赋值给ABCDE5个progress为索引的item，可能是B先下载完，所以如果score切换到B直接显示，A还是没切换到，就会设置为null,
             所以要在这里判断，当再次赋值给每个item的时候，如果此时存在下载要设置的图片，当切换到的item跟之前都可以显示，做判断。
             */
        if (ImgDownloadManager.Instance.isDownloading)
        {
            // The branches differ only in order: while downloads run, the current page is set
            // first, otherwise last.
            _itemList[_page].SetInfo(_picDatas[_page]);
            for (int i = 0; i < _itemList.Count; ++i)
            {
                if (i < _picDatas.Count)
                {
                    _itemList[i].isActive = true;
                    if (i != Page)
                    {
                        _itemList[i].SetInfo(_picDatas[i]);
                    }
                }
                else
                {
                    _itemList[i].isActive = false;
                }
            }
        }
        else
        {
            for (int i = 0; i < _itemList.Count; ++i)
            {
                if (i < _picDatas.Count)
                {
                    _itemList[i].isActive = true;
                    if (i != Page)
                    {
                        _itemList[i].SetInfo(_picDatas[i]);
                    }
                }
                else
                {
                    _itemList[i].isActive = false;
                }
            }
            _itemList[_page].SetInfo(_picDatas[_page]);
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Items are cleared on hide so the next Show starts from empty items.
        for (int i = 0; i < _itemList.Count; i++)
        {
            _itemList[i].Clear();
        }
    }

}
