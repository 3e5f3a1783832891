/*
 * One row in the mail list. Assigning Info looks up the ConfigMail entry by mailid, then shows the
 * title and send date, sets the read state and loads the type icon asynchronously. Every row also
 * listens for OnUpdateMailView and reapplies the read state when its own uid appears in the event
 * list. A mail counts as read when isread is 1 and it has either no attachments or attachments
 * already collected. SetHasRead turns that state into icon visibility and a grey background.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;

public class MailItemView : BaseItemView
{
    private Image _typeIcon;
    private Image _hasReadMailIcon;
    private Image _redPointImg;

    private Text _nameText;
    private Text _timeText;

    private MailItemInfo _info;
    /// <summary>
    /// The config entry for the current mail. UpdateView sets it, and its Icon names the sprite to
    /// load.
    /// </summary>
    private ConfigMail _template;
    private GameObject _bg;

    public MailItemView(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
    {
        InitView();
        // Events are registered after the widgets are looked up, because the handler checks them
        // first.
        InitEvent();
    }

    protected override void InitView()
    {
        base.InitView();
        _typeIcon = UGUITools.GetComponent<Image>(this._go, "mailTypeIcon");
        _hasReadMailIcon = UGUITools.GetComponent<Image>(_go, "hasReadMailIcon");
        _hasReadMailIcon.gameObject.SetActive(false);
        _nameText = UGUITools.GetComponent<Text>(_go, "nameText");
        _timeText = UGUITools.GetComponent<Text>(this._go, "timeText");
        _redPointImg = UGUITools.GetComponent<Image>(this._go, "redPoint");
        _bg        = UGUITools.Find(_go, "bg");
    }

    private void InitEvent()
    {
        // Each row instance registers its own handler for mail updates.
        EventManager.Regist(EventEnum.OnUpdateMailView, UpdateMailState);
    }

    private void UpdateMailState(object data)
    {
        if (_typeIcon == null || _hasReadMailIcon == null)
        {
            return;
        }

        // The data is read as a List<MailStruct>. Only entries whose uid equals this row's mail
        // uid are applied.
        List<MailStruct> list = data as List<MailStruct>;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].uid == _info.mailStruct.uid)
            {
                // A read mail with uncollected attachments keeps the unread look. For example,
                // isread 1 with 2 attachments and isgetattach 0 leads to SetHasRead(false).
                if (list[i].isread == 1)
                {
                    if (list[i].attachs.Count == 0)
                    {
                        SetHasRead(true);
                    }
                    else if (list[i].attachs.Count > 0 && list[i].isgetattach == 1)
                    {
                        SetHasRead(true);
                    }
                    else
                    {
                        SetHasRead(false);
                    }
                    // For any read mail the red point ends up hidden, even in the
                    // uncollected-attachment case where SetHasRead(false) has just shown it.
                    _redPointImg.gameObject.SetActive(false);
                }
                else
                {
                    SetHasRead(false);
                }
            }
        }
    }

    public MailItemInfo Info
    {
        get { return _info; }
        set
        {
            _info = value;

            // A null Info is stored without redrawing, so the previous labels stay.
            if (_info != null)
            {
                UpdateView();
            }
        }
    }

    public ConfigMail Template
    {
        get { return _template; }
        set { _template = value; }
    }

    private void UpdateView()
    {
        if (_nameText == null || _timeText == null || _typeIcon == null)
        {
            return;
        }
        // The config is keyed by mailid. If none is found the title is blanked and the method
        // stops, leaving the date, read state and icon as they were.
        ConfigMail config = ConfigManager.GetConfig<ConfigMail>(_info.mailStruct.mailid);
        Template = config;
        if (config != null)
        {
            _nameText.text = config.Title;
        }      
        else
        {
            _nameText.text = "";
            return;
        }

        DateTime date = ModelManager.Get<LoginModel>().ConvertDatetime(_info.mailStruct.sendtime);

        // The date is written as Year-Month-Day without zero padding, so single-digit months and
        // days stay one character long.
        string dateStr = date.Year.ToString() + "-" + date.Month.ToString() + "-" + date.Day.ToString();
        _timeText.text = dateStr;

        if (_info.mailStruct.isread == 1)
        {
            if (_info.mailStruct.attachs.Count == 0)
            {
                SetHasRead(true);
            }
            else if (_info.mailStruct.attachs.Count > 0 && _info.mailStruct.isgetattach == 1)
            {
                SetHasRead(true);
            }
            else
            {
                SetHasRead(false);
            }
            // This is the same read rule as UpdateMailState, applied to the mail's own struct when
            // Info is set.
            if (_redPointImg != null)
            {
                _redPointImg.gameObject.SetActive(false);
            }       
        }
        else
        {
            SetHasRead(false);
        }

        // The icon sprite named by Template.Icon loads from "ui/friend" asynchronously. The
        // callback checks that _typeIcon still exists before setting the sprite and resizing it to
        // native size.
        ResourceManager.LoadAsset("ui/friend", delegate(UnityEngine.Object o, string p)
        {
            if (this._typeIcon != null)
            {
                UGUITools.SetSprite(this._typeIcon, o as Sprite);
                this._typeIcon.SetNativeSize();
            }
            
        }, Template.Icon);
    }

   // 设置邮件已读
    public void SetHasRead(bool value)
    {
        // Nothing happens if any of the three widgets is missing.
        if (_typeIcon == null || _hasReadMailIcon == null || _redPointImg == null)
        {
            return;
        }
        // Read hides the type icon and red point, shows the read icon and greys the background.
        // Unread does the reverse.
        _typeIcon.gameObject.SetActive(!value);
        _hasReadMailIcon.gameObject.SetActive(value);
        _redPointImg.gameObject.SetActive(!value);

        UGUITools.SetGray(_bg, value);
    }

    private MailModel Model
    {
        get
        {
            return ModelManager.Get<MailModel>();
        }
    }
}
