/*
 * Keeps a shared list of timed notices and shows them as clickable rows in a scrolling window.
 * AddNotice appends to a static list and either adds a row at once if the window is visible or
 * raises a red-point event; OnShow builds rows from the list. While the window updates, each
 * notice loses one unit of lifetime per 60 seconds and is dropped at zero. Clicking a row runs its
 * callback and removes it, and OnNoticeUpdate events report when the list becomes non-empty or
 * empty.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;
using System;

public class NoticeInfo
{
    /// <summary>
    /// Starting lifetime of each notice, counted in steps of RecycleTime seconds by
    /// WndNotice.Update.
    /// </summary>
    public static int NOTICE_REMOVE_TIME = (int)ConfigManager.GetConfig<ConfigConstconfig>(3005).ConstValue;

    public string name;
    public string des;
    public object data;
    public Action<object> callback;
    public int leftTime;
    /// <summary>
    /// Back-link to the row showing this notice, or null while no row shows it.
    /// </summary>
    public NoticeItem item;
    /// <summary>
    /// Seconds gathered towards the next lifetime step.
    /// </summary>
    public float deltaTime;

    public void Callback()
    {
        if (callback != null)
        {
            // The callback receives this NoticeInfo, not the data field.
            callback(this);
        }
    }
}

public class NoticeItem : BaseSubView
{
    Text _nameTxt;
    Text _desTxt;
    Text _leftTimeTxt;

    public NoticeInfo data;
    public WndNotice parentView;

    /// <summary>
    /// The GameObject argument is unused; CreateItem assigns gameObject afterwards.
    /// </summary>
    public NoticeItem(GameObject go = null)
    {

    }

    float _deltaTime = 0;

    override protected void InitView()
    {
        base.InitView();
        _nameTxt = GetComponent<Text>("noticeName");
        _desTxt = GetComponent<Text>("noticeDes");
        _leftTimeTxt = GetComponent<Text>("leftTime");

        UIButton.Get(_gameObject)._onClick = ClickHandler;
    }

    public void SetInfo(NoticeInfo info)
    {
        data = info;
        _nameTxt.text = info.name;
        _desTxt.text = info.des;
        // Links the info back to this row so the window's Update can refresh or remove it.
        info.item = this;
        UpdateLeftTimeTxt();
    }

    void ClickHandler(GameObject go)
    {
        if (data != null)
        {
            if (data.callback != null)
            {
                data.Callback();
            }
        }
        if (parentView != null)
        {
            parentView.RemoveItem(this);
        }
    }

    public void UpdateLeftTimeTxt()
    {
        // Text is a localised prefix, then the remaining lifetime count, then a localised suffix.
        System.Text.StringBuilder buder = new System.Text.StringBuilder();
        buder.Append(LanguageManager.GetWord(1001639));
        buder.Append(data.leftTime);
        buder.Append(LanguageManager.GetWord(1000094));
        if (_leftTimeTxt)
            _leftTimeTxt.text = buder.ToString();
    }

    public void Clear()
    {
        // Breaks both links; data must be non-null here.
        data.item = null;
        data = null;
    }
}

public class WndNotice : WndBase
{
    /// <summary>
    /// At most 20 rows; adding the 21st first removes the oldest row together with its notice.
    /// </summary>
    const int MAX_NOTICE_NUM = 20;
    static int RecycleId = RecyclePoolControl.GetApplyId("WndNotice");
    /// <summary>
    /// Static, so notices are kept while the window is hidden and are shared by every WndNotice.
    /// </summary>
    static List<NoticeInfo> _infoList = new List<NoticeInfo>();
    List<NoticeItem> _itemList = new List<NoticeItem>();
    const int RecycleTime = 60;

    Button _closeBtn;
    Button _clearBtn;
    GameObject _gridGo;
    GameObject _itemGo;

    protected override void InitUI()
    {
        base.InitUI();
        InitView();
        InitEvent();
    }

    void InitView()
    {
        _clearBtn = GetComponent<Button>("clearBtn");
        _closeBtn = GetComponent<Button>("closeBtn");
        _gridGo = GetGameObject("scroll/grid");
        _itemGo = GetGameObject("scroll/grid/item");
        _itemGo.SetActive(false);
    }

    void InitEvent()
    {
        _clearBtn.onClick.AddListener(OnClearBtnClickHandler);
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);
    }

    void OnCloseBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndNotice>();
    }

    void OnClearBtnClickHandler()
    {
        ClearItems();
        _infoList.Clear();
        EventManager.Send(EventEnum.OnNoticeUpdate, false);
        UIManager.Instance.HideWnd<WndNotice>();
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Iterates over a copy because AddItem can call RemoveItem, which removes entries from
        // _infoList.
        List<NoticeInfo> infos = new List<NoticeInfo>(_infoList);
        for (int i = 0; i < infos.Count; i++)
        {
            AddItem(infos[i]);
        }
    }

    protected override void OnHide()
    {
        // Hiding runs the clear handler, so every stored notice is discarded when the window
        // hides.
        OnClearBtnClickHandler();
        base.OnHide();
        Dispose();
    }

    void ClearItems()
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            RecyclePoolControl.Recycle(RecycleId, _itemList[i].gameObject, RecycleTime);
        }
        _itemList.Clear();
    }

    public void AddItem(NoticeInfo info)
    {
        if (_itemList.Count >= MAX_NOTICE_NUM)
        {
            RemoveItem(_itemList[0]);
        }
        NoticeItem item = CreateItem();
        item.SetInfo(info);
        item.parentView = this;
        _itemList.Add(item);
    }

    public void RemoveItem(NoticeItem item)
    {
        if (_itemList.Contains(item))
        {
            RecyclePoolControl.Recycle(RecycleId, item.gameObject, RecycleTime);
            _itemList.Remove(item);
            _infoList.Remove(item.data);
            item.Clear();
        }

        // When the last notice is gone, listeners are told the list is empty and the window hides.
        if (_infoList.Count == 0)
        {
            EventManager.Send(EventEnum.OnNoticeUpdate, false);
            IsVisible = false;
        }
    }

    NoticeItem CreateItem()
    {
        NoticeItem item = new NoticeItem();
        // A pooled row is reused and reparented under the grid; otherwise the hidden template row
        // is cloned into it.
        GameObject go = RecyclePoolControl.ReUse(RecycleId);
        if (go != null)
        {
            item.gameObject = go;
            item.parent = _gridGo.transform;
        }
        else
        {
            go = UGUITools.AddChild(_gridGo, _itemGo);
            item.gameObject = go;
        }
        return item;
    }

    List<NoticeInfo> removeList = new List<NoticeInfo>();
    bool shouldRemove = false;
    public override void Update()
    {
        base.Update();
        shouldRemove = false;
        for (int i = 0; i < _infoList.Count; i++)
        {
            _infoList[i].deltaTime += UnityEngine.Time.deltaTime;
            // With NOTICE_REMOVE_TIME 5, for example, a notice is dropped after about 300 seconds
            // of updates.
            if (_infoList[i].deltaTime >= RecycleTime)
            {
                _infoList[i].leftTime--;
                _infoList[i].deltaTime = 0;
                if (_infoList[i].leftTime <= 0)
                {
                    // Expired notices are collected first and removed after the loop, so _infoList
                    // does not change while it is being indexed.
                    removeList.Add(_infoList[i]);
                    shouldRemove = true;
                }
                else
                {
                    if (_infoList[i].item != null)
                        _infoList[i].item.UpdateLeftTimeTxt();
                }
            }
        }
        if (shouldRemove)
        {
            for (int i = 0; i < removeList.Count; i++)
            {
                NoticeInfo info = removeList[i];
                if (info.item != null)
                {
                    RemoveItem(info.item);
                    info.item = null;
                }
                _infoList.Remove(removeList[i]);
            }
            removeList.Clear();
        }

        // noNotices makes this empty-list event fire only once for each batch of added notices.
        if (_infoList.Count == 0 && noNotices)
        {
            noNotices = false;
            EventManager.Send(EventEnum.OnNoticeUpdate, false);
        }
    }
    static bool noNotices;

    public static void AddNotice(NoticeInfo info)
    {
        info.leftTime = NoticeInfo.NOTICE_REMOVE_TIME;
        // The non-empty event is sent only when the first notice arrives into an empty list.
        if (_infoList.Count == 0)
        {
            EventManager.Send(EventEnum.OnNoticeUpdate, true);
        }
        if (ViewManager.Get<WndNotice>().IsVisible)
        {
            ViewManager.Get<WndNotice>().AddItem(info);
        }
        else
        {
            EventManager.Send(EventEnum.OnShowNoticeRedPoint);
        }
        _infoList.Add(info);
        noNotices = true;
    }

    public static void AddNotice(string name, string des, object data, Action<object> callback)
    {
        NoticeInfo info = new NoticeInfo()
        {
            name = name,
            des = des,
            data = data,
            callback = callback,
        };
        AddNotice(info);
    }
}
