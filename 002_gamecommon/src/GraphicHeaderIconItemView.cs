/*
 * Wraps one header icon in a record list: it finds its child text and image components on the
 * given GameObject, routes clicks to the owner's callback with this instance, and listens for
 * record-data and bag updates. SetInfo stores a RecordItemInfo and redraws name, level, head icon
 * and quality background, greying the icon and hiding the level when the record is locked. A
 * record event redraws only when its id matches the held record, re-reading it from the model
 * dictionary, while any bag update recomputes the red point from CanFeed. Dispose unregisters both
 * handlers and drops the component references.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GraphicHeaderIconItemView
{
    GameObject _gameObject;

    Text _txtName;
    Text _txtLv;
    Image _imgIcon;
    Image _imgSelectBg;
    Image _imgRedPoint;
    Image _imgNameBg;
    Image _imgLvBg;
    /// <summary>
    /// Assigned only through SetInfo and null until then, which both event handlers check before
    /// touching it.
    /// </summary>
    RecordItemInfo _recordItemInfo;
    ShanHaiZhiModel _model;
    System.Action<GraphicHeaderIconItemView> _clickCallback;
    public GraphicHeaderIconItemView(GameObject gameObject, System.Action<GraphicHeaderIconItemView> clickCallback = null)
    {
        _gameObject = gameObject;
        _clickCallback = clickCallback;
        _model = ModelManager.Get<ShanHaiZhiModel>();
        InitView();
        InitEvent();
    }

    void InitView()
    {
        _txtName = UGUITools.GetComponent<Text>(_gameObject, "txtName");
        _txtLv = UGUITools.GetComponent<Text>(_gameObject, "txLv");
        _imgIcon = UGUITools.GetComponent<Image>(_gameObject, "imgIcon");
        _imgSelectBg = UGUITools.GetComponent<Image>(_gameObject, "imgSelectBg");
        _imgRedPoint = UGUITools.GetComponent<Image>(_gameObject, "imgRedPoint");
        _imgNameBg = UGUITools.GetComponent<Image>(_gameObject, "imgNameBg");
        _imgLvBg = UGUITools.GetComponent<Image>(_gameObject, "bglv");
        // Selection frame and red point start hidden; Select and UpdateCanFeedRedPoint switch them
        // on later.
        _imgSelectBg.gameObject.SetActive(false);
        _imgRedPoint.gameObject.SetActive(false);
        // Clicks on the root object call OnClickHandler, which passes this view to the owner so it
        // can tell which icon was pressed.
        UIButton.Get(_gameObject)._onClick = OnClickHandler;
    }


    void InitEvent()
    {
        EventManager.Regist(EventEnum.OnRecordDataUpdate, OnRecordDataUpdate);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }
    void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnRecordDataUpdate, OnRecordDataUpdate);
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }

    void OnRecordDataUpdate(object data)
    {
        // The event payload is unboxed as the record id; a payload of another type would throw
        // InvalidCastException.
        int id = (int)data;
        if (_recordItemInfo != null && id == _recordItemInfo.recordCfg.ID)
        {
            // Takes the model's current entry for the id rather than the held object, so a
            // replaced entry is picked up too.
            RecordItemInfo info = _model.recordItemInfoDic[id];
            SetInfo(info);
        }
    }

    void OnBagUpdate(object obj)
    {
        UpdateCanFeedRedPoint();
    }
    void UpdateCanFeedRedPoint()
    {
        // The null checks make this a no-op before SetInfo and after Dispose has cleared the
        // references.
        if (_gameObject != null && _recordItemInfo != null && _imgRedPoint != null)
        {
            bool canFeed = _recordItemInfo.CanFeed();
            _imgRedPoint.gameObject.SetActive(canFeed);
        }
    }

    void OnClickHandler(GameObject go)
    {
        if (_clickCallback != null)
        {
            _clickCallback(this);
        }

    }


    public void Select(bool value)
    {
        if (_imgSelectBg != null)
        {
            _imgSelectBg.gameObject.SetActive(value);
        }
    }

    public void SetInfo(RecordItemInfo recordItemInfo)
    {
        _recordItemInfo = recordItemInfo;
        // A null argument clears the held record but leaves the previous visuals on screen.
        if (_recordItemInfo != null)
        {
            UpdateView();
        }
    }

    public RecordItemInfo info
    {
        get { return _recordItemInfo; }
    }

    void UpdateView()
    {
        // The GameObject is renamed to the record ID, e.g. ID 12 becomes "12".
        _gameObject.name = _recordItemInfo.recordCfg.ID.ToString();
        _txtName.text = _recordItemInfo.recordCfg.Name;
        _txtLv.text = _recordItemInfo.lv.ToString();
        // Loads asynchronously; the callback rechecks _imgIcon because Dispose may have cleared it
        // before the sprite arrives.
        ResourceManager.LoadAsset("ui/bossiconcircle", (sp, path) =>
        {
            if (sp != null)
            {
                if (_imgIcon != null)
                    _imgIcon.SetSprite(sp as Sprite);
            }
        }, _recordItemInfo.recordCfg.HeadIcon);

        // Quality indexes the model's qualityUrl table to pick the background sprite name inside
        // the "ui/runes" bundle.
        string imgBgName = _model.qualityUrl[_recordItemInfo.recordCfg.Quality];
        ResourceManager.LoadAsset("ui/runes", (sp, path) =>
        {
            if (sp != null)
            {
                if (_imgNameBg != null)
                    _imgNameBg.SetSprite(sp as Sprite);
            }
        }, imgBgName);

        // Locked records show a grey icon with level text and level background hidden; unlocked
        // ones reverse all three.
        if (_recordItemInfo.isUnLock)
        {
            UGUITools.SetGray(_imgIcon.gameObject, false);
            _txtLv.gameObject.SetActive(true);
            _imgLvBg.gameObject.SetActive(true);
        }
        else
        {
            UGUITools.SetGray(_imgIcon.gameObject, true);
            _txtLv.gameObject.SetActive(false);
            _imgLvBg.gameObject.SetActive(false);
        }
        UpdateCanFeedRedPoint();
    }

    public void Dispose()
    {
        RemoveEvent();
        _gameObject = null;

        _txtName = null;
        _txtLv = null;
        _imgIcon = null;
        _imgSelectBg = null;
        _imgRedPoint = null;
        _imgNameBg = null;
        _imgLvBg = null;
    }

}
