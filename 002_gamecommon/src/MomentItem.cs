/*
 * Drives one row of the moments scroll list, which shows either a player's profile header or a
 * single moment post with text, up to three images, time info, likes and comments. SetInfo fetches
 * the item from MomentModel by view type and index, switches the visible panel, lays out each
 * block top to bottom and stores the total height that GetHeight reports to the list. Images and
 * head icons come from the model's textureMap when already downloaded; otherwise a download is
 * queued, OnImgLoaded stores the result in the model, and the OnMomentThumbDowned handler assigns
 * the sprite when its URL matches. The function button opens a menu whose entries depend on
 * friend, blacklist and isCercenedSomeOne checks and lead to chat, friend, flower, blacklist and
 * report actions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


using UnityEngine.UI;
using game_common.net_msg;

public class MomentItem : BaseMomentItem
{
  /// <summary>
  /// Forwards to the comment view only while this row is active, so rows scrolled out leave their
  /// comment objects alone.
  /// </summary>
  public void CheckScrollMove()
  {
    if (!this.isActive)
      return;
    this._commentView.CheckScroll();
  }
  /// <summary>
  /// ContentGap separates stacked blocks; ImageGap is an extra top offset for the like block and
  /// the comment view inside the reply area.
  /// </summary>
  private const int ContentGap = 10; 
  private const int ImageGap = 18;
  
  
  #region variable
  Image _headIcon;                                //image item icon
  Text _nameTxt;                                  //name  text
  RectTransform _imgContainerRt;      // image container
  RectTransform _line;                          //line  rectt
  GameObject _timeInfoGo;                     //time rec
  ExtendTextII _contentTxt;                       //content  text
  GameObject _replyGo;                            //line item parent gameobject
  MomentCommentView _commentView;      //comments item
  ExtendTextII _likeText;                             //like text
  RectTransform _likeLineRt;                      //like line
  RectTransform _replyBgRt;                       //reply bg
  GameObject _likeGo;                             //function
  GameObject _functionBtn;                    //function button
  List<Image> _imgList = new List<Image>();    //image list
  MomentTimeInfoItem _timeItem;               //time info item
  MomentModel _model;                           //data pool
  float _height;                                  //item height

  GameObject _roleInfoGo;                     //role info rec
  GameObject _momentInfoGo;               //monment info rec
  RectTransform _headRt;                       //head icon rec
  Text _roleNameTxt;                              //role name text
  Text _popularityTxt;                            //popularity text
  GameObject _popularityBtn;                 //popularity button
  MomentRightViewType _rightType;         //moment type
  MomentItemType _momentType;                 //momnet item type

  public Action<MomentItemData> headCallback;     //on head icon click
  public Action<uint> OnNameClickCallback;            // on name click callback
  public RectTransform scrollRt;

	#endregion variable
	
	#region public property method
  private MomentItemData _moment;
  private int _index;
  /// <summary>
  /// The setter rebuilds the panels only on a change, so a reused row that keeps its type skips the
  /// SetActive calls and head repositioning.
  /// </summary>
  private MomentItemType momentType
	{
		get { return this._momentType; }
		set
		{
			if (this._momentType == value)
				return;
			this._momentType = value;
			UpdateMomentItemType();
		}
	}
	/// <summary>
	/// 初始化界面
	/// </summary>
	protected override void InitView()
	{
		base.InitView();
		_model = ModelManager.Get<MomentModel>();
		//head icon
		this._headIcon = this.GetComponent<Image>("bg/headerBg/headerIcon");
		this._nameTxt = this.GetComponent<Text>("monmentInfoGo/nameText");

		this._imgList = new List<Image>();
		// Exactly three image slots are looked up and hidden here; every later loop stops at
		// _imgList.Count, so a moment with more pictures shows only the first three.
		for (int i = 0; i < 3; ++i)
		{
			this._imgList.Add(this.GetComponent<Image>("monmentInfoGo/imageContainer/img" + i));
			this._imgList[i].gameObject.SetActive(false);
		}
		this._imgContainerRt = this.GetGameObject("monmentInfoGo/imageContainer").GetComponent<RectTransform>();

		this._line = this.GetGameObject("monmentInfoGo/line").GetComponent<RectTransform>();
		this._contentTxt = UGUITools.AddMissingComponent<ExtendTextII>(this.GetGameObject("monmentInfoGo/textBlock"));
		
    //like 
    this._likeGo = this.GetGameObject("monmentInfoGo/likeItem");
    this._likeText = UGUITools.AddMissingComponent<ExtendTextII>(this.GetGameObject("monmentInfoGo/likeItem/likeTxt"));
    this._likeLineRt = this.GetGameObject("monmentInfoGo/likeLine").GetComponent<RectTransform>();

    this._replyGo = this.GetGameObject("monmentInfoGo/replyGo");
    // The comment view gets scrollRt and OnNameClickCallback here, and SetInfo copies both again
    // on every call, so values assigned to this row later still reach it.
    this._commentView = new MomentCommentView();
    this._commentView.scrollRt = this.scrollRt;
    this._commentView.gameObject = this._replyGo;
    this._commentView.OnNameClickCallback = this.OnNameClickCallback;

		this._replyBgRt = this.GetGameObject("monmentInfoGo/bg").GetComponent<RectTransform>();
		

    //function btn
    this._functionBtn = this.GetGameObject("monmentInfoGo/functionBtn");


    //time info item
		this._timeItem = new MomentTimeInfoItem();
    // The time item calls PlaySongChecker as its checker; see that method for the playing flag it
    // sets.
    this._timeItem.checker = PlaySongChecker;
		this._timeItem.gameObject = this.GetGameObject("monmentInfoGo/timeInfo");
		this._timeItem.isActive = true;

    //player info
    this._roleInfoGo = this.GetGameObject("roleInfoGo");
    this._momentInfoGo = this.GetGameObject("monmentInfoGo");
    this._headRt = this.GetGameObject("bg/headerBg").GetComponent<RectTransform>();
    this._roleNameTxt = this.GetComponent<Text>("roleInfoGo/nameText");
    this._popularityTxt = this.GetComponent<Text>("roleInfoGo/popularityTxt");
    this._popularityBtn = this.GetGameObject("roleInfoGo/popularityBtn");
    
    // Post text and like text both get a 26-point font, with widths 466 and 433; only the like
    // text gets a click handler, for its linked names.
    this.SetTextFormat(this._contentTxt, 26, 466, null);
    this.SetTextFormat(this._likeText, 26, 433, OnNameClickHandler);

    // Each handler unregisters itself the next time its event arrives after gameObject has become
    // null.
    EventManager.Regist(EventEnum.OnMomentThumbDowned, OnThumbDowned);
    EventManager.Regist(EventEnum.OnHeadIconChange, OnHeadIconChange);
	}

  private void OnHeadIconChange(object obj)
  {
    if(null == this.gameObject)
    {
      EventManager.UnRegist(EventEnum.OnHeadIconChange, OnHeadIconChange);
      return;
    }
    // Only profile rows of the local player react. If the model's head image may be seen by its
    // owner, its thumbnail replaces the icon and its URL becomes icon_key; otherwise icon_key is
    // emptied and the model-based default head comes back.
    if(this._moment == null || !this._moment.IsPlayerData)
		  return;
    if(this._moment.playerId == RoleModel.PlayerId)
    {
      if(this._model.headImgInfo.CanSeeBySelf)
      {
        this._headIcon.sprite = this._model.headImgInfo.thumbSprite;
        this._headIcon.material = null;
        this._moment.momentData.icon_key = this._model.headImgInfo.thumbUrl;
      }
      else
      {
        this._moment.momentData.icon_key = string.Empty;
        HeaderUtil.SetHeadIcon(this._headIcon, _moment.modelId);
      }
    }
  }
  /// <summary>
  /// obj carries a downloaded URL. It is compared with each image's small_pic_url and with the head
  /// key, and a match is drawn only if textureMap already holds that key; the loop breaks at the
  /// first matching image slot.
  /// </summary>
  private void OnThumbDowned(object  obj)
  {
    if(null == this.gameObject)
    {
      EventManager.UnRegist(EventEnum.OnMomentThumbDowned, OnThumbDowned);
      return;
    }
		if (this._moment == null)
			return;
    if(this._moment.hasImage)
    {
      for(int i = 0; i < this._moment.momentData.pic_data.Count && i < this._imgList.Count; i++)
      {
        string key = this._moment.momentData.pic_data[i].small_pic_url;
        if(key == obj.ToString())
        {
          if(this._model.textureMap.ContainsKey(key))
            this._imgList[i].sprite = this._model.textureMap[key].sprite;
          break;
        }
			}
    }
    if(this._moment.hasHeadIcon)
    {

      if(this._moment.headKey == obj.ToString() && this._model.textureMap.ContainsKey(this._moment.headKey))
      {
        this._headIcon.sprite = this._model.textureMap[_moment.headKey].sprite;
        this._headIcon.material = null;
      }
    }
  }

  /// <summary>
  /// 设置文本格式
  /// </summary>
  private void SetTextFormat(ExtendTextII txt, int size, float width, ExtendTextII.OnClickCallBack textCallback)
  {
    txt.SetFontSize(size);
    txt.OnClick = textCallback;
    txt.rectTransform.SetWidth(width);
		txt.SetColor(ColorUtil.Colors[(int)ColorType.BrightGreen], "0d7a0b");
		txt.useDefaultLinkColor = false;
		txt.SetAnchor(TextAnchor.UpperLeft);
  }
  /// <summary>
  /// name click event
  /// </summary>
  private void OnNameClickHandler(string tag, string[] paramArr)
  {
    // Only links tagged momentComment or momentLike are handled, and their first parameter is
    // parsed as the player id, so such links must carry it first.
    if (tag == "momentComment" || tag == "momentLike")
    {
      uint playerId = StringUtil.Str2UInt(paramArr[0]);
      if (this.OnNameClickCallback != null)
      {
        OnNameClickCallback(playerId);
      }
		}
  }

  private void CopyHandler(object obj)
  {
    CommentData data = obj as CommentData;
    Util.CopyText(data.comments);
  }

  private void DelCommentHandler(object obj)
  {
    CommentData data = obj as CommentData;
    this._model.MsgReqCancelCommentsMoments(_moment.uid, data.comment_id);
  }

	/// <summary>
	/// 初始化事件
	/// </summary>
	protected override void InitEvent()
	{
    base.InitEvent();
    // Click bindings use objects InitView has already looked up, so InitEvent must run after it.
    UIButton.Get(this._headIcon.gameObject)._onClick = OnHeadClick;
    UIButton.Get(this._popularityBtn)._onClick = OnBtnClick;
    UIButton.Get(this._functionBtn)._onClick = OnFunctionBtnClick;
  }
		/// <summary>
		/// 更新panel切换 role info 和 moment info
		/// </summary>
    private void UpdateMomentItemType()
    {
      // Shows one of the two panels and moves the shared head icon: x -216 for a post, x 297 for
      // the profile header.
      this._roleInfoGo.SetActive(this._momentType == MomentItemType.playerInfo);
      this._momentInfoGo.SetActive(this._momentType == MomentItemType.momentInfo);
      if(this._momentType == MomentItemType.momentInfo)
      {
        this._headRt.SetX(-216);
      }
      else
      {
        this._headRt.SetX(297);
      }
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="type"></param>
    /// <param name="index"></param>
    public void SetInfo(MomentRightViewType type, int index)
    {
      // Row reuse runs through here: type and index select the item in MomentModel. On a null item
      // the method returns early with _moment null, leaving the previous visuals and _height as
      // they were.
      this._index = index;
      this._commentView.scrollRt = this.scrollRt;
      this._commentView.OnNameClickCallback = this.OnNameClickCallback;
      this._rightType = type;
      this._moment = this._model.GetItemData(type,index);

      if (this._moment == null)
        return;


      // The default head is set first, so the row shows the model-based default instead of the
      // previous player's picture while a custom head downloads.
      HeaderUtil.SetHeadIcon(_headIcon, _moment.modelId);
      if (this._moment.hasHeadIcon)
      {
        DownImgInfo downImgInfo = DownImgInfo.Get(BeautyUtil.BeautyImgSavePath, this._moment.headKey);
        downImgInfo.type = ImgOptionType.Beauty;
        downImgInfo.onLoaded = OnImgLoaded;
        ImgDownloadManager.Instance.LoadImg(downImgInfo);
      }

      float allheight = 0;

      // Non-player items are posts; the chosen layout returns the pixel height that becomes this
      // row's height.
      if (!_moment.IsPlayerData)
      {
        momentType = MomentItemType.momentInfo;
        allheight += PraseMonmentItemInfo();
      }
      else
      {
        momentType = MomentItemType.playerInfo;
        allheight += PrasePlayerInfo();
      }
    
      this._height = allheight;
    }

  /// <summary>
  /// 解析moment data
  /// </summary>
  /// <returns></returns>
  private float PraseMonmentItemInfo()
  {
    // The function button shows only on other players' posts from the same server, matching the
    // guard in OnFunctionBtnClick.
    this._functionBtn.gameObject.SetActive(_moment.playerId != RoleModel.PlayerId && _moment.IsSameServer);

    this._nameTxt.text = _moment.name;
    // allheight is the running offset from the top: each block is placed at -allheight and then
    // adds its height plus a gap. Content at y -40 with preferred height 60 gives 40 + 60 + 10 =
    // 110, so the image row starts at y -110.
    float allheight = -this._contentTxt.rectTransform.anchoredPosition.y;
    string content = MessageDecodeUtil.ReplaceEmotionStr(_moment.content);
    this._contentTxt.SetRichText(content);
    this._contentTxt.rectTransform.SetHeight(this._contentTxt.preferredHeight);
    allheight += this._contentTxt.preferredHeight + ContentGap;


    if (_moment.hasImage)
		{
			this._imgContainerRt.SetY(-allheight);
			for (int i = 0; i < _moment.momentData.pic_data.Count && i < this._imgList.Count; ++i)
			{
        this._imgList[i].gameObject.SetActive(true);
        // index copies i so that each click handler opens the photo viewer at its own picture
        // rather than at the final loop value.
        int index = i;
        UIEventListener.Get(this._imgList[i].gameObject)._onClick = (go) =>
        {
          ViewManager.Get<WndPhotoShow>().Show(_moment.momentData.pic_data, index);
        };
        string imgKey = this._moment.momentData.pic_data[i].small_pic_url;
        // A cached thumbnail is used at once; otherwise a download is queued and OnThumbDowned
        // fills the slot later.
        if (this._model.textureMap.ContainsKey(imgKey))
					this._imgList[i].sprite = this._model.textureMap[imgKey].sprite;
        else
        {
          DownImgInfo downImgInfo = DownImgInfo.Get(BeautyUtil.BeautyImgSavePath, imgKey);
          downImgInfo.type = ImgOptionType.Beauty;
          downImgInfo.onLoaded = OnImgLoaded;
          ImgDownloadManager.Instance.LoadImg(downImgInfo);
        }
			}
      // The image row adds a fixed 138 whether one or three pictures are shown.
      allheight += 138;
		}
		else
		{
			// Without images all slots are hidden, since a reused row may still show slots from an
			// earlier post.
			for (int i = 0; i < this._imgList.Count; ++i)
			{
				this._imgList[i].gameObject.SetActive(false);
			}
		}


    this._timeItem.rectTransfrom.SetY(-allheight);
    this._timeItem.UpdateTimeInfo(this._moment);
    allheight += _timeItem.GetHeight() + ContentGap;

    this._likeGo.SetActive(_moment.isLiked);
    this._likeLineRt.gameObject.SetActive(_moment.isLiked && _moment.hasComments);
    float likeheight = 0;
    if(_moment.isLiked)
    {
      this._likeText.SetRichText(_moment.GetLikedString());
      this._likeGo.GetComponent<RectTransform>().SetY(-allheight - ImageGap);
      this._likeText.rectTransform.SetHeight(this._likeText.preferredHeight);

      likeheight = this._likeText.preferredHeight + ContentGap;

      this._likeLineRt.SetY(-allheight - ImageGap - this._likeText.preferredHeight - 5f);
      likeheight += 5f;
    }

    this._commentView.isActive = _moment.hasComments;

    if (_moment.hasComments)
    {
      // Comments start below the like block, or directly at ImageGap below the time info when
      // there are no likes, because likeheight stays 0.
      this._commentView.rectTransfrom.SetY(-allheight - ImageGap-likeheight);
      this._commentView.SetComments(_moment, this._index);
    }
    
    this._replyBgRt.gameObject.SetActive(_moment.isLiked || _moment.hasComments);
		// The background spans likes and comments: likeheight + ContentGap, plus comment height +
		// ContentGap when there are comments, so likes alone with likeheight 45 give 55. The row
		// then advances by the background's resulting rect height plus ContentGap.
		if(_moment.hasComments || _moment.isLiked)
		{
      float replyHeight = 0;
      replyHeight += likeheight;
      replyHeight += ContentGap;
      if (_moment.hasComments)
      {
        replyHeight += this._commentView.height;
        replyHeight += ContentGap;
      }
			this._replyBgRt.SetY(-allheight);
      this._replyBgRt.SetHeight(replyHeight);
      allheight += this._replyBgRt.rect.height;
			allheight += ContentGap;
		}

    // The bottom line closes the row; its height and a fixed 20 complete the returned total.
    this._line.SetY(-allheight);
    allheight += _line.rect.height;
    allheight += 20;

		return allheight;
  }


  /// <summary>
  /// Converts the download to ImgData and stores it in the model; a null conversion is dropped.
  /// This method sets no sprite itself.
  /// </summary>
  void OnImgLoaded(DownImgInfo downInfo)
  {
		ImgData imgData = ImgData.Get(downInfo);
		if (imgData == null)
    {
			return;
    }
    this._model.AddImgData(imgData);
  }

  /// <summary>
  /// 解析错也数据
  /// </summary>
  /// <returns></returns>
  private float PrasePlayerInfo()
  {
    // Profile rows have a fixed height: the line sits at y -89, so the row is 89 + line height +
    // 10, which is 101 for a 2-pixel line.
    this._roleNameTxt.text = _moment.name;
    this._popularityTxt.text = LanguageManager.GetWord(1001603)+_moment.popularity.ToString();
    this._line.SetY(-89);
    return -this._line.anchoredPosition.y + this._line.rect.height + ContentGap;
  }
	
  /// <summary>
  /// On moveOut the moment's comment state is reset; in every case the image slots are hidden and
  /// their sprites cleared, so a recycled row starts without old pictures.
  /// </summary>
  public override void Reset(bool moveOut)
	{
    if (moveOut)
    {
      if (this._moment != null)
      {
        this._moment.ResetCommentState();
      }
    }
    for (int i = 0; i < this._imgList.Count; ++i)
		{
      this._imgList[i].gameObject.SetActive(false);
      UGUITools.SetSprite(this._imgList[i], null);
		}
	}
		
	public override float GetHeight()
	{
		return _height;
	}
		#endregion public property method
		
	#region dispose
	private void OnBtnClick(GameObject go)
	{
    ViewManager.Get<WndSingReceiveFlower>().Show(SpecialActivityType.Moment, this._moment.playerId);
	}

  /// <summary>
  /// 功能按钮点击回调
  /// </summary>
  /// <param name="go"></param>
  private void OnFunctionBtnClick(GameObject go)
  {
    // Repeats the visibility rules: no menu for profile rows or the local player's own posts. The
    // moment is passed to the menu, and each callback below casts obj back to MomentItemData and
    // returns on anything else.
    if (null == this._moment || this._moment.IsPlayerData)
      return;

    if (this._moment.playerId == RoleModel.PlayerId)
      return;

    List<MenuBtnInfo> btns = this.GetFunctionButtons();
    ViewManager.Get<WndButtonsMenu>().Show(
      this._moment, btns, this._functionBtn.transform.position, -153, 0, false, false, null);
  }


  /// <summary>
  /// 获取功能按钮列表
  /// </summary>
  /// <returns></returns>
  List<MenuBtnInfo> GetFunctionButtons()
  {
    // Chat and send-flower entries are always present; add-friend appears only for non-friends,
    // the OnConcernHandler entry only when isCercenedSomeOne is false, blacklist only when the
    // player is not already blacklisted, and report only when the moment is not isSelf. Menu order
    // is chat, friend, concern, flower, blacklist, report.
    List<MenuBtnInfo> buttons = new List<MenuBtnInfo>();
    MenuBtnInfo btn = new MenuBtnInfo()
    {
      text = LanguageManager.GetWord(1001604),
      clickCallBack = OnChatHandler,
    };
    buttons.Add(btn);

    var fModel = ModelManager.Get<FriendModel>();
    if (!fModel.friendItemInfoList.IsSelfFriend(this._moment.playerId))
    {
      btn = new MenuBtnInfo()
      {
        text = LanguageManager.GetWord(1000408),
        clickCallBack = OnAddFriendHandler,
      };
      buttons.Add(btn);
    }

    if (!this._model.isCercenedSomeOne(this._moment.playerId))
    {
      btn = new MenuBtnInfo()
      {
        text = LanguageManager.GetWord(1001605),
        clickCallBack = OnConcernHandler,
      };
      buttons.Add(btn);
    }

    btn = new MenuBtnInfo()
    {
      text = LanguageManager.GetWord(1001606),
      clickCallBack = OnSendFlowerHandler,
    };
    buttons.Add(btn);
    var friendType = fModel.friendItemInfoList.GetFriendTypeById(this._moment.playerId);
    if (friendType != FriendType.BlackList)
    {
      btn = new MenuBtnInfo()
      {
        text = LanguageManager.GetWord(1001036),
        clickCallBack = OnAddBlack
      };
      buttons.Add(btn);
    }

    if (!this._moment.isSelf)
    {
      btn = new MenuBtnInfo()
      {
        text = LanguageManager.GetWord(1001607),
        clickCallBack = OnReportHander
      };
      buttons.Add(btn);
    }
    return buttons;
  }

  /// <summary>
  /// 赠送鲜花
  /// </summary>
  /// <param name="obj"></param>
  void OnSendFlowerHandler(object obj)
  {
    MomentItemData data = obj as MomentItemData;
    if(null == data)
      return;
    ViewManager.Get<WndSendFlower>().Show(data.playerId, SpecialActivityType.Moment);
  }

  /// <summary>
  /// 拉黑
  /// </summary>
  /// <param name="obj"></param>
  void OnAddBlack(object obj)
  {
    MomentItemData moment = obj as MomentItemData;
    if (moment == null)
    {
      return;
    }

    FriendType ft = ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendTypeById(moment.playerId);
    string message;

    // Non-friends get one confirmation text, and friends get a text built around their name; the
    // blacklist request is sent only when the confirm callback runs.
    if (ft == FriendType.NotFriend)
    {
      message = LanguageManager.GetWord(1000889);
    }
    else
    {
      message = LanguageManager.GetWord(1000890) + moment.name + LanguageManager.GetWord(1000891);
    }

    UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo("", message, () => {

      ModelManager.Get<FriendModel>().AddBlackListRequeset(moment.playerId);
    });
  }

  /// <summary>
  /// 举报
  /// </summary>
  /// <param name="obj"></param>
  void OnReportHander(object obj)
  {
    MomentItemData moment = obj as MomentItemData;
    if (null == moment)
      return;
    ViewManager.Get<WndReport>().Show(moment.playerId, moment.name, ReportType.Moment, moment.uid);
  }

  /// <summary>
  /// 关注
  /// </summary>
  /// <param name="obj"></param>
  void OnConcernHandler(object obj)
  {
    MomentItemData moment = obj as MomentItemData;
    if (moment == null)
      return;
    this._model.MsgReqMomentsDoAttention(moment.playerId, 0);
  }
  /// <summary>
  /// 对话
  /// </summary>
  /// <param name="obj"></param>
  void OnChatHandler(object obj)
  {
    MomentItemData moment = obj as MomentItemData;
    if (moment == null)
    {
      return; 
    }
    // Builds a FriendItemInfo from the moment so chat can open even with a non-friend; isonline is
    // set to 1, and the model id also fills head_id.
    FriendItemInfo friend = new FriendItemInfo();
    friend.friendStruct.career = moment.career;
    friend.friendStruct.lvl = moment.level;
    friend.friendStruct.name = moment.name;
    friend.friendStruct.playerid = moment.playerId;
    friend.friendStruct.isonline = 1;
    friend.friendStruct.modelid = moment.modelId;
    friend.friendStruct.head_id = moment.modelId;

    UIManager.Instance.GetWndIntance<WndFriendNew>().TalkWithOther(friend);
  }

  /// <summary>
  /// 添加好友
  /// </summary>
  /// <param name="obj"></param>
  void OnAddFriendHandler(object obj)
  {
    MomentItemData moment = obj as MomentItemData;
    if (moment == null)
    {
      return;
    }
    ModelManager.Get<FriendModel>().AddFriendRequest(moment.playerId);
  }
	private void OnHeadClick(GameObject obj)
	{
    if (this._moment == null)
			return;
    if (this.headCallback != null)
      this.headCallback(this._moment);
  }

  private int voiceTimeId;  //计时用的id。
  /// <summary>
  /// Sets the singing flag and registers a timer for the moment's voicetime that clears it; any
  /// earlier timer from this row is unregistered first, and voiceTimeId 0 means none is pending.
  /// Returns whether WndFriendNew is visible, which the time item receives as the check result.
  /// </summary>
  private bool PlaySongChecker()
  {
    if (voiceTimeId != 0)
    {
      TimerManager.UnRegist(voiceTimeId);
      voiceTimeId = 0;
    }
    SingModel.IsSingPlaying = true;
    this.voiceTimeId = TimerManager.Regist(this._moment.momentData.voice_data.voicetime, delegate(int id)
    {
      SingModel.IsSingPlaying = false;
    }, 1);
    return ViewManager.Get<WndFriendNew>().IsVisible;
  }
	#endregion
}
