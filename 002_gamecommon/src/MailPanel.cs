/*
 * Lists mail in a virtualized vertical grid built from MailModel's sorted list. One selected mail
 * stays highlighted and is shown in the parent FriendView's mail panel. InitView creates the
 * GridScroller, loads the list and selects the first mail; UpdateView reloads the list.
 * OnScrollChange binds recycled rows to list entries and restores the highlight. parentView must
 * be set before InitView, because SetView calls it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;

public class MailPanel : BaseFriendPanel
{
    /// <summary>
    /// Holds one MailItemView for each recycled row Transform, so scrolling reuses views.
    /// </summary>
    private Dictionary<Transform, MailItemView> _showItemDic = new Dictionary<Transform, MailItemView>(); 
    private List<MailItemInfo> _mailItemInfoList = new List<MailItemInfo>();
    /// <summary>
    /// Views that UpdateMailItemView creates directly under the grid. They are reused by position
    /// and hidden when there are more views than mails.
    /// </summary>
    private List<MailItemView> _mailItemViewList = new List<MailItemView>(); 

    private RectTransform _gridRT;
    private GridScroller _gridScroller;

    private MailItemView _currentItem;
    private MailItemInfo _currentInfo;

    private MailItemView _curSelectedItemView;

    public FriendView parentView;

    public override void InitView(GameObject go)
    {
        base.InitView(go);
        _gridRT = _gridGo.GetComponent<RectTransform>();

        _gridScroller = _scrollRect.gameObject.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _itemTempalteGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange, 0, Vector2.zero);

        SetView(true);

        if (_mailItemInfoList.Count > 0)
        {
            _currentInfo = _mailItemInfoList[0];
        }
        InitEvent();
    }
    

    private void InitEvent()
    {
    }

    /// <summary>
    /// Read from the model on every access, so each use sees the current sorted list.
    /// </summary>
    List<MailItemInfo> mailInfoList
    {
        get { return ModelManager.Get<MailModel>().mailItemInfoLit.SortedMailItemInfoList; }
    }

    void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            MailItemView view = new MailItemView(trans.gameObject, _scrollRect);
            _showItemDic.Add(trans, view);
        }
        
        MailItemInfo info = _mailItemInfoList[index];
        MailItemView item = _showItemDic[trans];
        item.Info = info;
        item.OnClick = MailItemViewClickHandler;
        // The highlight is cleared before being reapplied, because the recycled view may have
        // shown another mail.
        if (_currentInfo != null)
        {
            item.Selected(false);
            if (_currentInfo == item.Info)
            {
                item.Selected(true);
                _currentItem = item;
            }
        }
    }


    /// <summary>
    /// When an attachment is taken from mail uid, this selects the next mail, redraws the visible
    /// rows, shows it and requests it as read. A missing uid or the last mail changes nothing. For
    /// example, at index 6 mail 7 is selected, and because 6 &gt; 4 the grid's y is set to 6 ×
    /// cellSize.y to scroll it into view.
    /// </summary>
    void OnGotMailAttach(object data)
    {
        int uid = (int)data;

        int index = _mailItemInfoList.FindIndex(a => a.mailStruct.uid == uid);
        if (index == -1 || index == _mailItemInfoList.Count - 1)
        {
            return;
        }
         _currentInfo = _mailItemInfoList[index + 1];

          _gridScroller.RefreshCurrent();
        parentView.SetMailPanel(_currentInfo);
        ModelManager.Get<MailModel>().OnMsgReadMailRequest(_currentInfo.mailStruct.uid);

        if (index > 4)
        {
            _gridRT.anchoredPosition3D = new Vector3(_gridRT.anchoredPosition3D.x, index * _gridLayout.cellSize.y, 0);
        }
    }

    /// <summary>
    /// Fills the grid without the scroller: views are reused by position, new ones are created for
    /// extra mails and surplus ones are hidden. The first view is then selected and marked read if
    /// isread is 0.
    /// </summary>
    void UpdateMailItemView()
    {
        List<MailItemInfo> list = ModelManager.Get<MailModel>().mailItemInfoLit.SortedMailItemInfoList;
        //创建 && 更新
        int tempViewIndex = 0;
        for (int i = 0; i < list.Count; i++)
        {
            if (tempViewIndex >= _mailItemViewList.Count)
            {
                CreateMailItemView(list[i]);
            }
            else
            {
                MailItemView itemView = _mailItemViewList[tempViewIndex];
                itemView.Active = true;
                itemView.Info = list[i];
            }

            tempViewIndex++;
        }

        //隐藏
        if (list.Count < _mailItemViewList.Count)
        {
            for (int i = list.Count; i < _mailItemViewList.Count; i++)
            {
                _mailItemViewList[i].Active = false;
            }
        }

        if (_mailItemViewList.Count > 0 && _mailItemViewList[0] != null)
        {
            if (_curSelectedItemView != null)
            {
                _curSelectedItemView.Selected(false);

            }
            _curSelectedItemView = _mailItemViewList[0];
            _curSelectedItemView.Selected(true);
            if (_curSelectedItemView.Info.mailStruct.isread == 0)
            {
                ModelManager.Get<MailModel>().OnMsgReadMailRequest(_curSelectedItemView.Info.mailStruct.uid);
            }
        }

        if (_curSelectedItemView != null)
        {
            parentView.SetMailPanel(_curSelectedItemView.Info);
        }

        if (list.Count == 0)
        {
            parentView._mailPanel.SetBlankPanel(true);
        }

        // The grid height is n cells plus n − 1 gaps. For example, 3 mails with a cell of 100 and
        // spacing of 10 give 320.
        float height = list.Count * _gridLayout.cellSize.y + (list.Count - 1) * _gridLayout.spacing.y;
        _gridGo.GetComponent<RectTransform>().sizeDelta = new Vector2(_gridGo.GetComponent<RectTransform>().rect.width, height);
    }

    void CreateMailItemView(MailItemInfo info)
    {
        GameObject go = UGUITools.AddChild(_gridGo, _itemTempalteGo);
        MailItemView itemView = new MailItemView(go, _scrollRect);
        itemView.Info = info;
        itemView.OnClick = MailItemViewClickHandler;
        _mailItemViewList.Add(itemView);
    }

    /// <summary>
    /// The cast assumes clicks come from MailItemView instances, which is how OnClick is wired in
    /// this class.
    /// </summary>
    void MailItemViewClickHandler(BaseItemView itemView)
    {
        if (_currentItem != null)
        {
            _currentItem.Selected(false);
        }
        _currentItem = itemView as MailItemView;
        _currentItem.Selected(true);
        _currentInfo = _currentItem.Info;
        parentView.SetMailPanel(_currentItem.Info);

    }

    public override void UpdateView()
    {
        base.UpdateView();
        SetView();
    }

    /// <summary>
    /// Only the first call (isFirst) selects the first mail and requests it as read. Later calls
    /// keep the earlier _currentInfo and pass it to the parent again. An empty list shows the blank
    /// panel.
    /// </summary>
    private void SetView(bool isFirst = false)
    {
        _mailItemInfoList = mailInfoList;
        if (isFirst && mailInfoList.Count > 0)
        {
            _currentInfo = _mailItemInfoList[0];
            ModelManager.Get<MailModel>().OnMsgReadMailRequest(_currentInfo.mailStruct.uid);
        }
        _gridScroller.UpdateItemCount(_mailItemInfoList.Count);
        parentView.SetMailPanel(_currentInfo);
        if (mailInfoList.Count == 0)
        {
            parentView._mailPanel.SetBlankPanel(true);
        }
    }



}
