/*
 * Shows the detail of the mail chosen in the mail list: assigning Info rebuilds the recipient,
 * formatted body, sender, attachment cells and claim buttons, and a null Info blanks the panel.
 * The buttons forward claim-one, claim-all and delete-all requests to MailModel; the results come
 * back through the OnUpdateMailView event or UpdateMaillView, which reload the mail and switch
 * cells to the claimed look. Attachment cells live in _cellList and are reused across mails, and
 * the template is cloned only when more are needed. Links in the body open a small menu to open
 * the URL or copy its first parameter. MailAttachCell adds the claimed marker to an item cell.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using DG.Tweening;

/// <summary>
/// 邮件详细信息界面， 在邮件列表选中邮件之后，会显示邮件的详细信息界面
/// </summary>
public class RightMailPanel
{
    private GameObject _go;
    private ExtendText _contentText;
    private Text _reciverText;
    private Text _senderText;
    private Text _senderNameText;
    private Text _attachText;                       // “附件”文本
    private ScrollRect _scrollRect;                 // 附件 scrollRect
    private RectTransform _gridRectTranform;
    private Button _quickGetBtn;                    // 一键领取按钮
    private Button _quickDelBtn;                    // 一键删除邮件按钮
    private Button _normalGetBtn;                   // 普通领取按钮
    private GameObject _gridGo;                     // 附件实体
    private GameObject _cellGo;
    private GameObject _mailContent;                // 内容信息部分
    private GameObject _mailAttachs;                // 附件部分
    private GameObject _mailFunctions;              // 功能部分
    private List<MailAttachCell> _cellList = new List<MailAttachCell>();
    private MailItemInfo _info;

    private Vector3 _sendTextPos = new Vector3( -209f, -40f, 0);             // 发件人在有附件时的坐标
    private Vector3 _sendNameTextPos = new Vector3( 64f, -40f, 0);             // 发件人名称在有附件时的坐标

    private Vector3 _noAttachSendTextPos = new Vector3( -209f, -262f, 0);     // 发件人在没附件时的坐标
    private Vector3 _noAttachSendNameTextPos = new Vector3( 64f, -262f, 0);     // 发件人名称在没附件时的坐标
    /// <summary>
    /// Scale given to each attachment cell cloned in CreateCell; reused cells keep the scale they
    /// got there.
    /// </summary>
    private Vector3 cellScale = new Vector3( 0.7f, 0.7f, 0.7f);


    public RightMailPanel( GameObject go)
    {
        _go = go;
        InitView();
        InitEvent();
    }

    /// <summary>
    /// 初始化视图
    /// </summary>
    private void InitView()
    {
        _mailContent = UGUITools.Find( _go, "mailContent");
        _mailAttachs = UGUITools.Find( _go, "mailAttachs");
        _mailFunctions = UGUITools.Find( _go, "mailFunctions");

        // 因为邮件可能含表情字体，所以写死contentSizeFitter参数
        GameObject contentTextGo = UGUITools.Find( _mailContent, "contentScrollrect/content/contentText");
        ContentSizeFitter contentSizeFitter = contentTextGo.AddComponent<ContentSizeFitter>();
        contentSizeFitter.horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
        // Width stays as laid out while height follows the preferred size, so the text's rect
        // grows with long mails.
        contentSizeFitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;

        _contentText = UGUITools.AddMissingComponent<ExtendText>( contentTextGo);
        _contentText.SetFontSize( 24);
        _contentText.SetAnchor( TextAnchor.UpperLeft);
        _contentText.SetColor( ColorUtil.Colors[10], "0d7a0b");
        // Clicks on links in the body are routed to OnClickCallback with the link tag and its
        // parameters.
        _contentText.OnClick = OnClickCallback;
        _reciverText = UGUITools.GetComponent<Text>( _mailContent, "reciverText");
        _senderNameText = UGUITools.GetComponent<Text>( _mailContent, "senderNameText");
        _senderText = UGUITools.GetComponent<Text>( _mailContent, "senderText");
        _attachText = UGUITools.GetComponent<Text>( _mailAttachs, "attachText");
        _scrollRect = UGUITools.GetComponent<ScrollRect>( _mailAttachs, "attach");
        _quickGetBtn = UGUITools.GetComponent<Button>( _mailFunctions, "quickGetBtn");
        _quickGetBtn.onClick.AddListener(OnQuickGetHandler);
        _quickDelBtn = UGUITools.GetComponent<Button>( _mailFunctions, "quickDelBtn");
        _quickDelBtn.onClick.AddListener(OnQuickDelMailHandler);
        _normalGetBtn = UGUITools.GetComponent<Button>( _mailFunctions, "normalGetBtn");
        _normalGetBtn.onClick.AddListener(OnNormalGetHandler);
        UIButton.Get( _quickGetBtn.gameObject);
        _gridGo = UGUITools.Find( _mailAttachs, "attach/content/grid");
        _gridRectTranform = _gridGo.GetComponent<RectTransform>();
        
        // The template cell under the grid is the source that CreateCell clones.
        _cellGo = UGUITools.Find( _mailAttachs, "attach/content/grid/ItemCell");
    }

    /// <summary>
    /// 普通领取
    /// </summary>
    private void OnNormalGetHandler()
    {
        MailModel model = ModelManager.Get<MailModel>();
        // Claims only the displayed mail, identified by its uid, so it relies on Info being set;
        // this button is hidden while Info is null.
        model.OnMsgGetAttachRequest( Info.mailStruct.uid);
    }

    /// <summary>
    /// 一键删除信件
    /// </summary>
    private void OnQuickDelMailHandler()
    {
        MailModel model = ModelManager.Get<MailModel>();
        model.OnMsgDelMailOneKeyRequest();
    }

    /// <summary>
    /// 初始化事件监听
    /// </summary>
    private void InitEvent()
    {
        EventManager.Regist( EventEnum.OnUpdateMailView, UpdateMailState);
    }

    /// <summary>
    /// 在没有选中任何信件的情况下这些数据不显示
    /// </summary>
    /// <param name="value"></param>
    public void SetBlankPanel( bool value)
    {
        // Passing true hides the text fields, buttons and grid; the mailAttachs container itself
        // is toggled only by UpdateView.
        _contentText.gameObject.SetActive( !value);
        _reciverText.gameObject.SetActive( !value);
        _senderNameText.gameObject.SetActive( !value);
        _senderText.gameObject.SetActive( !value);
        _attachText.gameObject.SetActive( !value);
        _quickGetBtn.gameObject.SetActive( !value);
        _quickDelBtn.gameObject.SetActive( !value);
        _normalGetBtn.gameObject.SetActive( !value);
        _gridGo.SetActive( !value);
    }

    /// <summary>
    /// 更新邮箱视图
    /// </summary>
    /// <param name="data"></param>
    private void UpdateMailState( object data)
    {
        if ( _go != null)
        {
            // 邮箱领取附件
            List<MailStruct> list = data as List<MailStruct>;
            // The event data is treated as the list of mails whose state changed; only the entry
            // matching the displayed mail's uid matters.
            for ( int i = 0; i < list.Count; i++)
            {
                if ( this.Info != null && list[i].uid == this.Info.mailStruct.uid)
                {
                    // Reassigning through the setter redraws the panel from the model's entry for
                    // that uid, which already sets the cells and buttons from its isgetattach
                    // flag.
                    this.Info = ModelManager.Get<MailModel>().mailItemInfoLit.mailItemInfoList[ list[i].uid];

                    // 已经领取附件了
                    if (list[i].isgetattach == 1)
                    {
                        // A claimed flag of 1 then marks every cell, including hidden surplus
                        // ones, and hides both claim buttons.
                        for (int j = 0; j < _cellList.Count; j++)
                        {
                            _cellList[j].SetHasRead();
                        }

                        _quickGetBtn.gameObject.SetActive( false);
                        _normalGetBtn.gameObject.SetActive( false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 一键领取处理
    /// </summary>
    private void OnQuickGetHandler()
    {
        ModelManager.Get<MailModel>().OnMsgGetMailAttachOneKeyRequest();
    }

    /// <summary>
    /// 邮件详细信息
    /// </summary>
    public MailItemInfo Info
    {
        set
        {
            _info = value;
            UpdateView();
        }
        get { return _info; }
    }

    private object[] ParseParamList( MailItemInfo mailItem)
    {
        int mailId = mailItem.mailStruct.mailid;
        
        // The body gets five format arguments; slots the mail does not fill stay null, and
        // String.Format renders them as empty text.
        object[] objList = new object[5];
        mailItem.paramList.CopyTo( objList, 0);
        
        if ( mailId == 50001)           
        {
            // For this mail id the first parameter's leading eight characters are dropped, and the
            // rest must parse as an integer or Int32.Parse throws; the parsed value keys the title
            // config.
            string titleId = (mailItem.paramList[0] as string).Substring(8);    // >{4000001}<
            ConfigTitleconfig config = ConfigManager.GetConfig<ConfigTitleconfig>(Int32.Parse(titleId));
            
            if (config != null)
            {
                // Only the copy handed to String.Format changes; when no config is found the raw
                // parameter is used.
                objList[0] = config.Name;
            }
        }
        
        return objList;
    }
    
    /// <summary>
    /// 更新邮件详细信息视图
    /// </summary>
    private void UpdateView()
    {
        if ( _info == null)
        {
            SetBlankPanel( true);
            return;
        }
        SetBlankPanel( false);
        // With no config for the mail id, the recipient, body, sender and cells keep what the
        // previous mail showed; only the buttons and the attachment area below are updated.
        ConfigMail config = ConfigManager.GetConfig<ConfigMail>( _info.mailStruct.mailid);
        
        if ( config != null)
        {
            _reciverText.text = config.Reveiver;
            
            string content = String.Format( config.Content, ParseParamList( _info));
            // Entities are unescaped after formatting so that rich-text tags in the text take
            // effect. &amp; goes last, so "&amp;lt;" becomes "&lt;" rather than "<".
            content = content.Replace( "&lt;", "<").Replace( "&gt;", ">").Replace( "&amp;", "&");
            _contentText.SetRichText( content);
            _senderNameText.text = config.Sender;
            
            // 没有附件的时候“附件”文本不显示
            if ( _info.mailStruct.attachs != null && _info.mailStruct.attachs.Count > 0)
            {
                _attachText.gameObject.SetActive( true);
                for ( int i = 0; i < _info.mailStruct.attachs.Count; i++)
                {
                    // Cells are matched to attachments by index: existing ones are reused and
                    // missing ones created. Example: 3 cells and 5 attachments update cells 0 to 2
                    // and create cells 3 and 4.
                    if ( i >= _cellList.Count)
                    {
                        // 创建新的cell
                        CreateCell(_info.mailStruct.attachs[i].itemid, _info.mailStruct.isgetattach, _info.mailStruct.attachs[i].num);
                    }
                    else
                    {
                        // A reused cell may have been hidden by an earlier mail with fewer
                        // attachments, so it is reactivated first.
                        _cellList[i].Active = true;
                        _cellList[i].fakeQulity = -1;
                        _cellList[i].templateId = _info.mailStruct.attachs[i].itemid;
                        _cellList[i].count = _info.mailStruct.attachs[i].num;
                        
                        // The claimed mark is set both ways because the cell may still show the
                        // previous mail's state.
                        if (_info.mailStruct.isgetattach == 1)
                        {
                            _cellList[i].SetHasRead();
                        }
                        else
                        {
                            _cellList[i].SetNotRead();
                        }
                    }
                }
            }
            else
            {
                _attachText.gameObject.SetActive( false);
            }
            
            // Surplus cells are hidden, not destroyed. Example: with 5 cells and 2 attachments,
            // cells 2-4 are hidden. A null attachs counts as zero attachments.
            int attachCount = _info.mailStruct.attachs != null ? _info.mailStruct.attachs.Count : 0;
            if ( _cellList.Count > attachCount)
            {
                for ( int i = attachCount; i<_cellList.Count; i++)
                {
                    _cellList[i].Active = false;
                }
            }
        }
        
        // Claim buttons appear only for a mail that has attachments and whose isgetattach is not
        // 1.
        if ( _info.mailStruct.isgetattach == 1 || _info.mailStruct.attachs == null || _info.mailStruct.attachs.Count == 0)
        {
            _quickGetBtn.gameObject.SetActive( false);
            _normalGetBtn.gameObject.SetActive( false);
        }
        else
        {
            _quickGetBtn.gameObject.SetActive( true);
            _normalGetBtn.gameObject.SetActive( true);
        }

        // Without attachments the whole attachment section is hidden and nothing else follows.
        if (_info.mailStruct.attachs == null || _info.mailStruct.attachs.Count == 0)
        {
            _mailAttachs.SetActive( false);
            return;
        }
        _mailAttachs.SetActive( true);
    }

    /// <summary>
    /// 只更新指定信件
    /// </summary>
    /// <param name="uid"></param>
    public void UpdateMaillView( int uid)
    {
        // Only the displayed mail is touched, and only toward the claimed state; a mail that is
        // still unclaimed leaves the panel as it is.
        if ( _info != null && _info.mailStruct.uid == uid)
        {
            // Unlike UpdateMailState, this reads the model without reassigning Info, so the body
            // and cells are not redrawn.
            MailItemInfo _oneMailItem = ModelManager.Get<MailModel>().mailItemInfoLit.mailItemInfoList[ uid];

            // 更新附件
            if ( _oneMailItem.mailStruct.isgetattach == 1 && _cellList != null)
            {
                for (int i = 0; i < _cellList.Count; i++)
                {
                    if (_cellList[i] != null)
                    {
                        _cellList[i].SetHasRead();
                    }
                }

                if ( _quickGetBtn != null)
                {
                    _quickGetBtn.gameObject.SetActive( false);
                }

                if ( _normalGetBtn != null)
                {
                    _normalGetBtn.gameObject.SetActive( false);
                }
            }

        }
    }

    /// <summary>
    /// 在 cell 不足的情况下创建 cell
    /// </summary>
    /// <returns></returns>
    private void CreateCell(int templateId, int isGetAttch, int count)
    {
        // Clones the template under the grid; the new cell is set up like a reused one and
        // appended, so its list index matches its attachment index.
        GameObject t =  UGUITools.AddChild(_gridGo, _cellGo);
        MailAttachCell attachCell = new MailAttachCell();
        attachCell.go = t;
        attachCell.setNative = false;
        attachCell.fakeQulity = -1;
        attachCell.templateId = templateId;
        attachCell.count = count;
        attachCell.go.transform.localScale = cellScale;

        if (isGetAttch == 1)
        {
            attachCell.SetHasRead();
        }
        else
        {
            attachCell.SetNotRead();
        }

        _cellList.Add( attachCell);
    }
    
    public bool Active
    {
        set
        {
            if ( _go != null)
            {
                _go.SetActive( value);
            }
        }
        get
        {
            if ( _go == null)
            {
                return false;
            }
            return _go.activeSelf;
        }
    }
    
    private string _tag;
    private string[] _param;

    protected void OnClickCallback(string tag, string[] param)
    {
        // Link data is stored in fields because the menu callbacks run later and read whichever
        // link was clicked last.
        this._tag = tag; this._param = param;
        // The menu is placed relative to the click in UI space: x is shifted left by half the UI
        // width and right by 45, and y down by 380. Example: a click at UI x 700 with a UI width
        // of 1280 gives x 105.
        float x = GetMouseClickPosition().x - GlobalDefine.UI_WIDTH/2f  + 45f;
        float y = GetMouseClickPosition().y - 380f;
        UIManager.Instance.GetWndIntance<WndButtonsMenu>().Show(null, GetMenuInfoList(), x, y, false, false, null);
    }

    private List<MenuBtnInfo> GetMenuInfoList()
    {
        List<MenuBtnInfo> list = new List<MenuBtnInfo>();
        
        MenuBtnInfo info = new MenuBtnInfo();
        info.text = LanguageManager.GetWord( 1000410);
        info.clickCallBack = (obj) =>
        {
            // The first entry acts only for links tagged "url", opening the first parameter; other
            // tags do nothing.
            switch (this._tag)
            {
                case "url":
                    string url = _param[0];
                    Application.OpenURL(url);
                    break;
            }
            
        };
        list.Add(info);
        
        MenuBtnInfo info2 = new MenuBtnInfo();
        info2.text = LanguageManager.GetWord( 1000411);
        info2.clickCallBack = (obj) =>
        {
            // The second entry copies the first parameter whatever the tag, then shows a
            // confirmation tip.
            Util.CopyText(_param[0]);
            QuickTips.ShowMsg( LanguageManager.GetWord( 1000412));
        };
        list.Add(info2);
        return list;
    }

    private Vector3 GetMouseClickPosition()
    {
        Vector3 pos = PositionUtil.ScreenPos2UIPos(Input.mousePosition);
        return pos;
    }
}

/// <summary>
/// 附件的单元格子
/// </summary>
public class MailAttachCell : TemplateItemCell
{
    private Image _hadReadedImg;            // 已经领取的查看状态

    protected override void Init()
    {
        base.Init();
        // The claimed marker is found by name and starts hidden until SetHasRead shows it.
        _hadReadedImg = UGUITools.GetComponent<Image>( cellObject, "hasRead");
        _hadReadedImg.gameObject.SetActive( false);
    }

    /// <summary>
    /// 已读附件
    /// </summary>
    public void SetHasRead()
    {
        // Both methods skip silently while the marker is missing, so calls before Init leave the
        // cell unchanged.
        if (_hadReadedImg != null)
        {
            _hadReadedImg.gameObject.SetActive( true);
        }
    }

    /// <summary>
    /// 未读附件
    /// </summary>
    public void SetNotRead()
    {
        if ( _hadReadedImg != null)
        {
            _hadReadedImg.gameObject.SetActive( false);
        }
    }

    /// <summary>
    /// Without a cell object, reading gives false and setting does nothing.
    /// </summary>
    public bool Active
    {
        get
        {
            if ( this.cellObject == null)
            {
                return false;
            }
            return this.cellObject.activeSelf;
        }
        set
        {
            if ( this.cellObject == null)
            {
                return;
            }
            this.cellObject.SetActive( value);
        }
    }
}
