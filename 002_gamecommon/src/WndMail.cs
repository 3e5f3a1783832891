/*
 * Detail window for one mail. Show stores a MailItemInfo and leads to one UpdateView. UpdateView
 * takes receiver, sender and content from the ConfigMail found by mailid, reuses or creates
 * attachment cells, sizes the grid, and switches the layout between the with-attachment and
 * no-attachment forms. The get button asks MailModel for the attachments. The OnUpdateMailView
 * event or UpdateMaillView later marks the cells as collected. Clicking a link in the content
 * opens a two-entry menu that opens the link's first parameter as a URL or copies it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;

/**@brief 邮件的详细说明界面
 * 
 * */
public class WndMail : WndBase 
{
    Button _closeBtn;
    ExtendText _contentText;
    RectTransform _contentScrollRT;
    Text _reciverText;
    Text _senderText;
    Text _senderNameText;
    Text _attachText;
    Image _bg;
    Image _fenggexian;

    ScrollRect _scrollRect;
    GridLayoutGroup _grid;
    RectTransform _gridRectTranform;
    /// <summary>
    /// Only grows; cells beyond the current attachment count are hidden, not destroyed.
    /// </summary>
    List<MailAttachCell> _cellList = new List<MailAttachCell>();
    Button _getBtn;

    GameObject _gridGo;
    GameObject _cellGo;
    GameObject _blankPanel;
    /// <summary>
    /// Sender label positions for mails with attachments; the two below are for mails without any.
    /// </summary>
    Vector3 _sendTextPos = new Vector3(52, -27, 0);
    Vector3 _sendNameTextPos = new Vector3(254, -27, 0);

    Vector3 _noAttachSendTextPos = new Vector3(59, -264, 0);
    Vector3 _noAttachSendNameTextPos = new Vector3(261, -264, 0);

    GameObject _huanwengroupGo; 

    MailItemInfo _info;

    /// <summary>
    /// Tag and parameters of the last clicked rich-text link, read later by the menu callbacks.
    /// </summary>
    string _tag;
    string[] _param;

    public override void Init()
    {
        base.Init();

       
    }

    //初始化UI组件
    protected override void InitUI()
    {
        base.InitUI();
        //获取关闭按钮  
        _closeBtn = GetComponent<Button>("CommonPopupWnd1/BtnClose");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });
       
        _fenggexian = GetComponent<Image>("rightline");

        //获取显示邮件内容文本
        _contentScrollRT = GetGameObject("contentScrollrect").GetComponent<RectTransform>();
        // A top-left pivot keeps the top edge fixed when UpdateView changes this area's height.
        _contentScrollRT.pivot = new Vector2(0, 1);
        GameObject contentGo = GetGameObject("contentScrollrect/contentText");
        _contentText = UGUITools.AddMissingComponent<ExtendText>(contentGo);
        _contentText.SetFontSize(24);
        _contentText.SetAnchor(TextAnchor.UpperLeft);
        _contentText.SetColor(new Color(157 / 255f, 98 / 255f, 65 / 255f), "0d7a0b");
        _contentText.OnClick = OnClickCallback;


        //获取收件人姓名
        _reciverText = GetComponent <Text>("reciverText");
        //获取发件人姓名
        _senderNameText = GetComponent<Text>("senderNameText");
        //获取"发件人"文本
        _senderText = GetComponent<Text>("senderText");
        //获取附件文本
        _attachText = GetComponent<Text>("attachText");
        //获取背景图
         _bg = GetComponent<Image>("CommonPopupWnd1/bg/bg2");

        _scrollRect = GetComponent<ScrollRect>("attach");
        _grid = GetComponent<GridLayoutGroup>("attach/grid");
        _getBtn = GetComponent<Button>("getBtn");
        _getBtn.onClick.AddListener(GetBtnClickHandler);
        UIButton.Get(_getBtn.gameObject); 
        _gridGo = GetGameObject("attach/grid");
        _gridRectTranform = _gridGo.GetComponent<RectTransform>();
        _cellGo = GetGameObject("attach/grid/ItemCell");

        
        InitEvent();
    }

    void InitEvent()
    {
        // Registered once; UpdateMailState filters the event's data by the shown mail's uid.
        EventManager.Regist(EventEnum.OnUpdateMailView, UpdateMailState);
    }


    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
    }

    public MailItemInfo Info
    {
        get { return _info; }
        set { _info = value; }
    }
    //设置，显示ui元素
    public void Show(MailItemInfo info)
    {
        // When hidden, becoming visible runs OnShow, which calls UpdateView; when already visible,
        // UpdateView is called directly. Either way the view refreshes once.
        Info = info;
        if (!IsVisible)
        {
            IsVisible = true;
        }
        else
        {
            UpdateView();
        }

    }

    void UpdateView()
    {
        if (_info == null)
        {
            Debug.LogError("邮件数据为空，不能更新");
            return;
        }
        
        // If no config is found, texts and cells keep their old content, but the button and layout
        // below still update.
        ConfigMail config = ConfigManager.GetConfig<ConfigMail>(_info.mailStruct.mailid);
        if (config != null)
        {
            //更新收件人姓名
            _reciverText.text = config.Reveiver;
            //更新邮件内容
            string content = string.Format(config.Content, _info.paramList);
            // Undoes HTML entity escaping after formatting, so rich text tags in the parameters
            // become live; "&amp;" goes last so "&amp;lt;" yields "&lt;" instead of "<".
            content = content.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
            // After the template is filled from paramList and unescaped, it is rendered as rich
            // text, so links in it become clickable through OnClickCallback.
            _contentText.SetRichText(content);
            // The height is set to the text's preferred height so the whole content can scroll;
            // the width is kept.
            _contentText.rectTransform.sizeDelta = new Vector2(_contentText.rectTransform.rect.width, _contentText.preferredHeight);

            //更新发件人姓名
            _senderNameText.text = config.Sender;
            
            if (_info.mailStruct.attachs != null && _info.mailStruct.attachs.Count > 0)
            {
                _attachText.gameObject.SetActive(true);
                for (int i = 0; i < _info.mailStruct.attachs.Count; i++)
                {
                    // Example: with 3 cells already made and 5 attachments, cells 0 to 2 are
                    // refilled and cells 3 and 4 are created.
                    if (i >= _cellList.Count)
                    {
                        CreateCell(_info.mailStruct.attachs[i].itemid, _info.mailStruct.isgetattach, _info.mailStruct.attachs[i].num);
                    }
                    else
                    {
                        _cellList[i].Active = true;
                        _cellList[i].templateId = _info.mailStruct.attachs[i].itemid;
                        _cellList[i].count = _info.mailStruct.attachs[i].num;
                        // An isgetattach value of 1 marks the attachments as already collected.
                        if (_info.mailStruct.isgetattach == 1)
                        {
                            _cellList[i].SetHasRead();
                        }
                        else {
                            _cellList[i].SetNotRead();
                        }
                    }
                }
            }
            else {
                _attachText.gameObject.SetActive(false);
            }

            // Example: with 5 cells and 2 attachments, cells 2, 3 and 4 are hidden.
            if (_cellList.Count > _info.mailStruct.attachs.Count)
            {
                for (int i = _info.mailStruct.attachs.Count; i < _cellList.Count; i++)
                {
                    _cellList[i].Active = false;
                }
            }

            // Example: cell width 100, spacing 10, left padding 5 and 3 attachments give 300 + 20
            // + 5 = 325.
            float width = _grid.cellSize.x * _info.mailStruct.attachs.Count + _grid.spacing.x * (_info.mailStruct.attachs.Count - 1) + _grid.padding.left;
            _gridRectTranform.sizeDelta = new Vector2(width, _gridRectTranform.rect.height);
        }
        // The get button is hidden once the attachments are collected or when the mail has none.
        if (_info.mailStruct.isgetattach == 1 || _info.mailStruct.attachs.Count == 0)
        {
            _getBtn.gameObject.SetActive(false);
        }
        else
        {
            _getBtn.gameObject.SetActive(true);
        }

        // Without attachments, the separator is hidden and the content area grows to 467 with a
        // 535 background; with attachments they are 232 and 248.
        if (_info.mailStruct.attachs.Count == 0)
        {
            _senderText.rectTransform.anchoredPosition3D = _noAttachSendTextPos;
            _senderNameText.rectTransform.anchoredPosition3D = _noAttachSendNameTextPos;
            _fenggexian.gameObject.SetActive(false);
            UIUtil.SetHeight(_contentScrollRT, 467);
            UIUtil.SetHeight(_bg.rectTransform, 535);
        }
        else
        {
            _senderText.rectTransform.anchoredPosition3D = _sendTextPos;
            _senderNameText.rectTransform.anchoredPosition3D = _sendNameTextPos;
            _fenggexian.gameObject.SetActive(true);
            UIUtil.SetHeight(_contentScrollRT, 232);
            UIUtil.SetHeight(_bg.rectTransform, 248);
        }

    }


    void UpdateMailState(object data)
    {
        // Skips the update until the window's UI object exists.
        if (CachedGo == null)
        {
            return;
        }
        List<MailStruct> markList = data as List<MailStruct>;

        for (int i = 0; i < markList.Count; i++)
        {
            if (_info != null && markList[i].uid == _info.mailStruct.uid)
            {
                // Info is reloaded from MailModel by uid, but UpdateView is not called, so only
                // the collected state below changes on screen.
                Info = ModelManager.Get<MailModel>().mailItemInfoLit.mailItemInfoList[markList[i].uid];

                if (markList[i].isgetattach == 1)
                {
                    for (int j = 0; j < _cellList.Count; j++)
                    {
                        _cellList[j].SetHasRead();
                    }
                    _getBtn.gameObject.SetActive(false);

                }
            }
        }
    }

    void GetBtnClickHandler()
    {
        // Only sends the request; the screen changes when the update event or UpdateMaillView
        // arrives.
        ModelManager.Get<MailModel>().OnMsgGetAttachRequest(Info.mailStruct.uid);
    }


    public void UpdateMaillView(int uid)
    {
        // Acts only when uid matches the mail on screen. It reads the model's entry but does not
        // replace _info.
        if (_info != null && _info.mailStruct.uid == uid)
        {
            MailItemInfo info = ModelManager.Get<MailModel>().mailItemInfoLit.mailItemInfoList[uid];
            if (info.mailStruct.isgetattach == 1 && _cellList != null)
            {
                for (int i = 0; i < _cellList.Count; i++)
                {
                    if (_cellList[i] != null)
                    {
                        _cellList[i].SetHasRead();
                    }
                }
                if (_getBtn != null)
                {
                    _getBtn.gameObject.SetActive(false);
                }
            }
        }

    }

    void CreateCell(int templateId,int isGetAttch,int count)
    {
        // Clones the template cell under the grid.
        GameObject cellGo = UGUITools.AddChild(_gridGo, _cellGo); 
        MailAttachCell cell = new MailAttachCell();
        cell.go = cellGo;
        cell.templateId = templateId;
        cell.count = count;
        if (isGetAttch == 1)
        {
            cell.SetHasRead();
        }
        else
        {
            cell.SetNotRead();
        }
        _cellList.Add(cell);
    }

    protected void OnClickCallback(string tag, string[] param)
    {
        _tag = tag;
        _param = param;

        // Example: if UI_WIDTH were 1280, a click at UI x 700 would give 700 - 640 + 45 = 105.
        float x = GetMouseClickPosition().x - GlobalDefine.UI_WIDTH/2f + 45;
        float y = GetMouseClickPosition().y - 380;
        UIManager.Instance.GetWndIntance<WndButtonsMenu>().Show(null,GetMenuInfoList(), x, y, false,false, null);
    }


    List<MenuBtnInfo> GetMenuInfoList()
    {
        List<MenuBtnInfo> list = new List<MenuBtnInfo>();
        MenuBtnInfo menuInfo1 = new MenuBtnInfo();
        menuInfo1.text = LanguageManager.GetWord(1000410);
        // The lambdas read _tag and _param when clicked, so they act on the link clicked last. The
        // first entry does something only for the "url" tag.
        menuInfo1.clickCallBack = (obj) =>
        {
            switch(_tag)
            {
                case "url":
                    {
                        string url = _param[0];
                        Application.OpenURL(url);
                    }
                    break;
            }
        };
        list.Add(menuInfo1);

        MenuBtnInfo menuInfo2 = new MenuBtnInfo();
        menuInfo2.text = LanguageManager.GetWord(1000411);
        menuInfo2.clickCallBack = (obj) => {
            // Copies the first parameter for any tag and then shows a confirmation tip.
            Util.CopyText(_param[0]);
            QuickTips.ShowMsg(LanguageManager.GetWord(1000412));
        };
        list.Add(menuInfo2);
        return list;
    }


    Vector3 GetMouseClickPosition()
    {
        Vector3 clickPoint = PositionUtil.ScreenPos2UIPos(Input.mousePosition);
        return clickPoint;
    }

    //当UI隐藏时被调用
    protected override void OnHide()
    {
        base.OnHide();
    }
}
