/*
 * Drives one member row of the main-screen team panel from a TeamPlayer record. The row shows
 * level, name, VIP tag, HP bar, career icon, head icon or frame, and a captain status icon.
 * SetInfo fills everything at once, while UpdateBlood and UpdateLevel change single fields later.
 * The row also listens for task-team display-state events and clicks; a click marks the row
 * selected and reports it to its owner.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using game_common.net_msg;
using game_common;

public class TeamMainUIItemView : BaseSubView
{
    private Text _lvlTxt;
    private Text _nameTxt;
    private Text _txtVipLv;
    private Image _campIcon;
    private Slider _bloodBar;
    private Image _headIconBg;
    private Image _headIcon;
    private Image _headerFrame;
    private Image _selectImage;
    private Image _parnterImg;
    private Image _statusIcon;
    private GameObject _zanGo;

    public bool isSelect
    {
        get
        {
            return _isSelect;
        }
        // Setting the same value again does nothing. The select image follows the value only while
        // enableSelect is true and the image exists.
        set
        {
            if (_isSelect == value)
            {
                return;
            }
            _isSelect = value;
            if (enableSelect && _selectImage)
            {
                _selectImage.gameObject.SetActive(value);
            }
        }
    }

    public TeamPlayer info;
    public Action<TeamMainUIItemView> callback;
    public bool enableSelect = true;
    private bool _isSelect;
    private TaskTeamDisplayState _curState;

    public TeamMainUIItemView(GameObject go = null):base(go)
    {
       
    }

    protected override void InitView()
    {
        // All child lookups are by path under the row. The frame, select, status and "zan" objects
        // start hidden until data or events turn them on.
        _lvlTxt = GetComponent<Text>("lvl");
        _nameTxt = GetComponent<Text>("name");
        _txtVipLv = GetComponent<Text>("txtVipLv");
        _campIcon = GetComponent<Image>("campIcon");
        _bloodBar = GetComponent<Slider>("Slider");
        _headIconBg = GetComponent<Image>("headBg");
        _headIcon = GetComponent<Image>("headIcon");
        _headerFrame = GetComponent<Image>("headerFrame");
        _headerFrame.gameObject.SetActive(false);
        _zanGo=GetGameObject("headIcon/zan");
        _selectImage = GetComponent<Image>("select");
        _parnterImg = GetComponent<Image>("parnterImg");
        _statusIcon = GetComponent<Image>("statusIcon");
        _selectImage.gameObject.SetActive(false);
        _statusIcon.gameObject.SetActive(false);
        _zanGo.SetActive(false);
        UIEventListener.Get(gameObject)._onClick=OnItemClickHandler;
        
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        EventManager.Regist(EventEnum.OnTaskTeamDisplayStateUpdate, OnTaskTeamDisplayStateUpdateHandler);
    }

    private void OnTaskTeamDisplayStateUpdateHandler(object obj)
    {
        // The event payload is cast to TaskTeamDisplayState, so other payload types on this event
        // would throw here. The latest state is kept for later ProcIconStatus calls.
        _curState = (TaskTeamDisplayState)obj;
        ProcIconStatus();
    }

    public void UpdateBlood(int cur,int max)
    {
        if (info == null)
        {
            return;
        }
        info.hp = cur;
        info.fullhp = max;
        // A zero max HP shows a full bar instead of dividing by zero; otherwise the bar is the HP
        // fraction, for example 30 of 120 gives 0.25.
        if(info.fullhp==0)
            _bloodBar.value = 1;
        else
            _bloodBar.value = info.hp / (float)info.fullhp;
    }

    public void UpdateLevel(int level)
    {
        _lvlTxt.text = level.ToString();
    }

    private void OnItemClickHandler(GameObject go)
    {
        // Selection is set before the callback, so the owner sees this row already selected and
        // can clear the others.
        isSelect = true;
        if (callback != null)
        {
            callback(this);
        }
    }

    /// <summary>
    /// 设置队伍成员信息
    /// </summary>
    /// <param name="teamPlayerInfo"></param>
    public void SetInfo(TeamPlayer teamPlayerInfo)
    {
        info = teamPlayerInfo;
        _lvlTxt.text = teamPlayerInfo.level.ToString();
        _nameTxt.text = teamPlayerInfo.name;

        // The VIP tag is placed right after the name. The name rect is first set to the text's
        // preferred width, and that width is added to the name's x position.
        if (info.vip_lv > 0)
        {
            _txtVipLv.gameObject.SetActive(true);
            _txtVipLv.text = "V" + info.vip_lv;
            float width = _nameTxt.preferredWidth;
            UIUtil.SetWidth(_nameTxt.rectTransform, width);
            _txtVipLv.rectTransform.anchoredPosition = new Vector2(_nameTxt.rectTransform.anchoredPosition.x + width, _txtVipLv.rectTransform.anchoredPosition.y);
        }
        else
        {
            _txtVipLv.gameObject.SetActive(false);
        }
        if (teamPlayerInfo.fullhp == 0)
            _bloodBar.value = 1;
        else
            _bloodBar.value = teamPlayerInfo.hp / (float)teamPlayerInfo.fullhp;

        // A bar that works out to exactly 0, such as a member with 0 HP, is shown full instead.
        if (_bloodBar.value == 0)
        {
            _bloodBar.value = 1;
        }
            
        //陪练图标
        if (_parnterImg)
        {
            _parnterImg.gameObject.SetActive(TeamUtil.IsParnter(info));
        }
        CareerUtil.GetCareerIconSprite(teamPlayerInfo.career, LoadSpriteCallBack);

        // A member with an attendant template shows that monster's head icon; otherwise the
        // member's own head frame and head ID are used. A zero frame ID hides the frame, and a
        // zero head ID leaves the current head image unchanged.
        if (teamPlayerInfo.attendant_templateid > 0)
        {
            ConfigMonster cfMonster = ConfigManager.GetConfig<ConfigMonster>(teamPlayerInfo.attendant_templateid);
            int resId = cfMonster.ResID;
            LoadHeadIcon(_headIcon, resId);
        }
        else
        {
            ConfigCareerconfig cfgEx = ConfigManager.GetConfig<ConfigCareerconfig>(teamPlayerInfo.modelid);
           
            // headerframe
            if (teamPlayerInfo.head_frame != 0)
            {
                _headerFrame.gameObject.SetActive(true);
                HeaderUtil.SetRoleHeadBg(_headerFrame, teamPlayerInfo.head_frame, SetImgSize.NotSetSize, null);
            }
              else
                _headerFrame.gameObject.SetActive(false);

            // head
            if (teamPlayerInfo.head_id != 0)
            {
                HeaderUtil.SetHeadIcon(_headIcon, teamPlayerInfo.head_id, ImageShape.Square, SetImgSize.NotSetSize, 0);
            }
        }
        ProcIconStatus();
    }

    private void ProcIconStatus()
    {
        if (info == null)
        {
            return;
        }
        TeamModel teamModel = ModelManager.Get<TeamModel>();
        // The status icon is shown only when the last display state received was Display and this
        // member is the team captain.
        if (_curState == TaskTeamDisplayState.Display)//任务列表里才显示
        {
            _statusIcon.gameObject.SetActive(teamModel.GetCaptainId() == info.playerid);
        }
        else
        {
            _statusIcon.gameObject.SetActive(false);
        }
    }

    private void LoadSpriteCallBack(object obj,string p)
    {
        UGUITools.SetSprite(_campIcon, obj as Sprite);
    }

    private void LoadHeadIcon(Image head, int resId)
    {
        string spriteAtalsPath = "ui/bossicon";
        string spriteName = "";
        ConfigResmodel cfResModel = ConfigManager.GetConfig<ConfigResmodel>(resId);
        // A missing resource config loads nothing. The loader callback also ignores any result
        // that is not a Sprite, so the head image stays as it was.
        if (cfResModel != null)
        {
            spriteName = cfResModel.HeadIcon;
			ResourceManager.LoadAsset(spriteAtalsPath, (obj,p) => {
                Sprite spriteHeadIcon = obj as Sprite;
                if (spriteHeadIcon == null)
                {
                    return;
                }
                UGUITools.SetSprite(head, spriteHeadIcon);
            }, spriteName);
        }
    }
}
