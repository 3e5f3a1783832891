/*
 * Shows the profile panel for one player: the local player when feu.currentConcernPlayerId is 0 or
 * the player's own id, otherwise the player in feu.otherPlayerMomentData. OnVisible registers four
 * events and calls RefreshView, which goes through OnPlayerInfoUpdate to UdpateView. isSelf is set
 * before UdpateView runs, because that method branches on it. On the player's own profile the
 * panel switches between a role model and an uploaded photo, edits the description and toggles
 * location. For other players it shows their approved photo, downloading it when it is not cached,
 * and otherwise their dyed role model.
 */
using game_common.net_msg;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 玩家个人信息面板
/// </summary>
public class MomentPlayerInfoView : BaseMonmentView
{
    GameObject _roleGo;
    Image _campIcon;

    GameObject _localBtn;
    Text _locationTxt;
    Text _nameTxt;
    Text _lvTxt;
    Image _photo;
    Text _noPhotoTxt;
    Image _photoBtn;
    GameObject _photoBox;
    GameObject _roleBtn;
    InputField _input;
    GameObject _roleBg;
    GameObject _defaultGo;
    protected DyeRoleDisplay _uiModel;


    /// <summary>
    /// Holds the player last passed to UdpateView; OnHeadDowned and ShowDisplay read it, so it must
    /// be set before ShowDisplay runs.
    /// </summary>
    private PlayerMomentData playerData;
    private PhotoViewType _viewType;
    private bool isSelf;
    /// <summary>
    /// role shows the role model with a button to switch to the photo; photo shows the uploaded
    /// picture with a button back to the role.
    /// </summary>
    private enum PhotoViewType
    {
        role,
        photo,
    }
    private PhotoViewType viewType
    {
        get { return _viewType; }
        set
        {
            // Setting the same value does nothing, so callers that need a redraw anyway call
            // UpdatePhotoView or UpdatePhoto themselves afterwards.
            if (value == _viewType)
            {
                return;
            }
            _viewType = value;
            UpdatePhotoView();
        }
    }

    private void UpdatePhotoView()
    {
        // The no-photo text appears only in photo mode when nothing has been uploaded; every other
        // toggle flips with the mode.
        _noPhotoTxt.gameObject.SetActive(!feu.headImgInfo.hasUploadImg && _viewType == PhotoViewType.photo);
        _photoBtn.gameObject.SetActive(_viewType == PhotoViewType.role);
        _roleBg.gameObject.SetActive(_viewType == PhotoViewType.role);
        _roleGo.gameObject.SetActive(_viewType == PhotoViewType.role);
        _roleBtn.SetActive(_viewType == PhotoViewType.photo);
        UpdatePhoto();
    }
    protected override void InitView()
    {
        base.InitView();
        _roleGo = GetGameObject("roleGo");
        _campIcon = GetComponent<Image>("campIcon");

        _localBtn = GetGameObject("locationBtn");
        UIButton.Get(_localBtn)._onClick = OnLocationBtnClick;
        _locationTxt = GetComponent<Text>("txts/location");
        _nameTxt = GetComponent<Text>("txts/name");
        _lvTxt = GetComponent<Text>("txts/lv");
        _photo = GetComponent<Image>("photo");
        _noPhotoTxt = GetComponent<Text>("noPhotoText");
        _photoBtn = GetComponent<Image>("photoBtn");
        _input = GetComponent<InputField>("txts/InputField");
        _input.onEndEdit.AddListener(OnEditEnd);
        _input.characterLimit = 30;
        _photoBox = GetGameObject("bg");
        _roleBtn = GetGameObject("roleBtn");
        _defaultGo = GetGameObject("txts/InputField/Placeholder");
        // MultiLineSubmit wraps the text but treats Enter as submit, which ends editing and fires
        // OnEditEnd.
        _input.lineType = InputField.LineType.MultiLineSubmit;
        UIButton.Get(_roleBtn)._onClick = OnRoleBtnClick;
        UIButton.Get(_photoBtn.gameObject)._onClick = OnPhotoBtnClick;
        _roleBg = GetGameObject("bgs/bgs/rolebg");
        UIEventListener.Get(_noPhotoTxt.gameObject)._onClick = OnTextAndPhotoClick;
        UIEventListener.Get(_photo.gameObject)._onClick = OnTextAndPhotoClick;
    }

    private void OnTextAndPhotoClick(GameObject go)
    {
        // Only the player's own profile opens the photo menu. The menu always has the take-photo
        // and select-image entries, and has a delete entry only when picUrl is not empty.
        if (!isSelf)
        {
            return;
        }
        var menuInfos = new List<MenuBtnInfo>();
        var info = new MenuBtnInfo();
        info.text = LanguageManager.GetWord(1000316);
        info.clickCallBack = OnTakePhoto;
        menuInfos.Add(info);
        info = new MenuBtnInfo();
        info.text = LanguageManager.GetWord(1000317);
        info.clickCallBack = OnSelectImg;
        menuInfos.Add(info);
        if (feu.headImgInfo.picUrl != string.Empty)
        {
            info = new MenuBtnInfo();
            info.text = LanguageManager.GetWord(1001513);
            info.clickCallBack = OnDeleteImg;
            menuInfos.Add(info);
        }
        var view = ViewManager.Get<WndButtonsMenu>();
        view.Show(null, menuInfos, -91, 150);
    }

    private void OnTakePhoto(object obj)
    {
        // While CanSeeBySelf is set, a tip is shown instead of starting a capture; OnSelectImg
        // checks the same flag.
        if (feu.headImgInfo.CanSeeBySelf)
        {
            QuickTips.ShowMsg(8031);
            return;
        }
        ControlManager.Get<MomentControl>().TakePhotoForHead();
    }

    private void OnSelectImg(object obj)
    {
        if (feu.headImgInfo.CanSeeBySelf)
        {
            QuickTips.ShowMsg(8031);
            return;
        }
        ControlManager.Get<MomentControl>().SelectHead();
    }

    private void OnDeleteImg(object obj)
    {
        feu.ReqDelIcon();
    }
    private void OnRoleBtnClick(GameObject go)
    {
        // The server is told the new icon state only when an image was uploaded; the local view
        // switches either way.
        if (feu.headImgInfo.hasUploadImg)
        {
            feu.ReqUpdateIconState(false);
        }
        viewType = PhotoViewType.role;
    }
    private void OnPhotoBtnClick(GameObject go)
    {
        if (feu.headImgInfo.hasUploadImg)
        {
            feu.ReqUpdateIconState(true);
        }
        viewType = PhotoViewType.photo;
    }

    private void OnEditEnd(string str)
    {
        // Reads _input.text rather than the str argument; both hold the edited text when onEndEdit
        // fires.
        feu.selfPlayerMomentData.description = _input.text;
        feu.MsgReqMomentModifyDescription(_input.text);
    }
    private void OnLocationBtnClick(GameObject go)
    {
        // Location changes need the feature enabled and the player's own profile. When located and
        // visible (hideState false), the panel sends true after a confirmation. When located and
        // hidden, it sends false at once. When not located, it starts a location lookup.
        if (!MomentModel.isLocationEnable)
        {
            return;
        }
        if (!isSelf)
        {
            return;
        }
        if (feu.locationInfo.hasLocated)
        {
            if (!feu.locationInfo.hideState)
            {
                ViewManager.Get<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1001621), () =>
                {
                    feu.ReqUpdateLocationState(true);
                });
            }
            else
            {
                feu.ReqUpdateLocationState(false);
            }
        }
        else
        {
         ControlManager.Get<MomentControl>().GetLocation();
        }
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        EventManager.Regist(EventEnum.OnMomentsPlayerInfoUpdate, OnPlayerInfoUpdate);
        EventManager.Regist(EventEnum.OnHeadIconChange, OnHeadIconChange);
        EventManager.Regist(EventEnum.OnLocationChange, OnLocationReturn);
        EventManager.Regist(EventEnum.OnMomentThumbDowned, OnHeadDowned);
        RefreshView();
    }

    private void OnHeadDowned(object obj)
    {
        // The event payload is a picture URL; the photo changes only when it equals the shown
        // player's icon URL and the texture is already in textureMap.
        if (playerData == null || playerData.playerIcon == null)
        {
            return;
        }
        if (obj.ToString() != playerData.playerIcon.pic_url)
        {
            return;
        }
        if(feu.textureMap.ContainsKey(playerData.playerIcon.pic_url))
        {
            _photo.sprite = feu.textureMap[playerData.playerIcon.pic_url].sprite;
            _photo.material = null;
        }
    }

    public void RefreshView()
    {
        // Runs the player-info handler directly; the extra UpdatePhotoView refresh applies only to
        // the player's own profile.
        OnPlayerInfoUpdate(null);
        if (isSelf)
        {
            UpdatePhotoView();
        }
    }

    private void OnHeadIconChange(object obj)
    {
        // Ignored while another player's profile is shown, since the icon state belongs to the
        // local player.
        if (feu.currentConcernPlayerId != 0 && RoleModel.PlayerId != feu.currentConcernPlayerId)
        {
            return;
        }
        if (feu.headImgInfo.CanSeeBySelf)
        {
            viewType = PhotoViewType.photo;
        }
        else
        {
            viewType = PhotoViewType.role;
        }
        // Called again because the viewType setter skips the redraw when the mode does not change.
        UpdatePhoto();
    }
    private void UpdatePhoto()
    {
        _photoBox.SetActive(feu.headImgInfo.CanSeeBySelf && _viewType == PhotoViewType.photo);
        _photo.gameObject.SetActive(feu.headImgInfo.CanSeeBySelf && _viewType == PhotoViewType.photo);
        if (feu.headImgInfo.CanSeeBySelf)
        {
            _photo.sprite = feu.headImgInfo.headSprite;
        }
    }

    private void OnPlayerInfoUpdate(object obj)
    {
        // Returns early for list-view categories and for Attention, leaving isSelf and the panel
        // as they were.
        if (MomentUtil.IsListView(mediator.rightType) || mediator.rightType == MomentRightViewType.Attention)
        {
            return;
        }
        if (feu.currentConcernPlayerId == 0 || feu.currentConcernPlayerId == RoleModel.PlayerId)
        {
            _input.interactable = true;
            isSelf = true;
            UdpateView(feu.selfPlayerMomentData);
            if (feu.headImgInfo.CanSeeBySelf)
            {
                viewType = PhotoViewType.photo;
            }
            else
            {
                viewType = PhotoViewType.role;
            }
            // Forces a redraw even when the viewType setter found the mode unchanged.
            UpdatePhotoView();
        }
        else
        {
            isSelf = false;
            _input.interactable = false;
            UdpateView(feu.otherPlayerMomentData);
        }
    }

    protected override void OnInvisible()
    {
        // Handlers are removed before base.OnInvisible, the reverse of OnVisible, which registers
        // them after base.OnVisible.
        EventManager.UnRegist(EventEnum.OnMomentsPlayerInfoUpdate, OnPlayerInfoUpdate);
        EventManager.UnRegist(EventEnum.OnLocationChange, OnLocationReturn);
        EventManager.UnRegist(EventEnum.OnHeadIconChange, OnHeadIconChange);
        EventManager.UnRegist(EventEnum.OnMomentThumbDowned, OnHeadDowned);
        base.OnInvisible();
    }

    private void OnLocationReturn(object obj)
    {
        // Location replies only concern the local player, so another player's text stays as
        // UdpateView set it.
        if (!isSelf)
        {
            return;
        }
        _locationTxt.text = feu.locationInfo.toString(false);
    }

    public void UdpateView(PlayerMomentData player)
    {
        if (player == null)
        {
            return;
        }
        playerData = player;
        if (!isSelf)
        {
            _defaultGo.SetActive(false);
            _roleBtn.gameObject.SetActive(false);
            _photoBtn.gameObject.SetActive(false);
            // Another player's photo is shown only when an icon exists with a non-empty URL,
            // is_hide is not 1 and state equals SelectState.Yes; failing any one of these falls
            // back to the role model.
            if (player.playerIcon == null || string.IsNullOrEmpty(player.playerIcon.pic_url) || player.playerIcon.is_hide == 1 || player.playerIcon.state != (int)SelectState.Yes)
            {
                _photo.gameObject.SetActive(false);
                ShowDisplay();
            }
            else
            {
                _photo.gameObject.SetActive(true);
                _roleGo.SetActive(false);
                _roleBg.SetActive(false);
                var url = player.playerIcon.pic_url;
                if (feu.textureMap.ContainsKey(url))
                {
                    _photo.sprite = feu.textureMap[url].sprite;
                }
                else
                {
                    // When the picture is not cached, a download starts and OnImgLoaded stores the
                    // result in feu. _photo is assigned here only for cached URLs; otherwise
                    // OnHeadDowned assigns it when that event names this URL.
                    var downInfo = DownImgInfo.Get(MomentUtil.MomentLocalSaveDir, url);
                    downInfo.onLoaded = OnImgLoaded;
                    ImgDownloadManager.Instance.LoadImg(downInfo);
                }

            }

            if (string.IsNullOrEmpty(playerData.locationText))
            {
                // A player with no location text gets the fixed fallback word instead of an empty
                // label.
                _locationTxt.text = LanguageManager.GetWord(1001601);
            }
            else
            {
                _locationTxt.text = playerData.locationText;
            }
        }
        else
        {
            _locationTxt.text = feu.locationInfo.toString(false);
            _defaultGo.SetActive(true);
            ShowDisplay();
            // ShowDisplay always activates the role object, so on the player's own profile it is
            // hidden again when the uploaded photo is visible.
            if (feu.headImgInfo.CanSeeBySelf)
            {
                _roleGo.SetActive(false);
            }
        }
        CareerUtil.GetCareerIconSprite(playerData.career, LoadCallBack);
        _nameTxt.text = playerData.playerName;
        _lvTxt.text = string.Format("Lv.{0}", playerData.level);
        _input.text = playerData.description;
    }

    private void OnImgLoaded(DownImgInfo downInfo)
    {
        var data = ImgData.Get(downInfo);
        if (data == null)
        {
            return;
        }
        feu.AddImgData(data);
    }
    private void LoadCallBack(object obj, string p)
    {
        // The career icon arrives through a callback, so the sprite is set only when both the
        // Image and the loaded object exist.
        if (null != _campIcon && null != obj)
        {
            UGUITools.SetSprite(_campIcon, obj as Sprite);
        }
    }

    public void ShowDisplay()
    {
        // Only one role display is kept: the previous one is disposed before a new DyeRoleDisplay
        // is built on _roleGo.
        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
        _roleGo.SetActive(true);
        _roleBg.SetActive(true);
        _uiModel = new DyeRoleDisplay(_roleGo);
        // The local player's model loads from the player's own data at 500 by 375. Other players
        // are rebuilt from playerData.appearance with maxRankId 15 at 600 by 450.
        if (playerData.playerId == RoleModel.PlayerId)
        {
            var offsetValue = new Vector3(0, 0, 0);
            _uiModel.LoadSelfModel(null, 500, 375, offsetValue, true);
        }
        else
        {
            int maxRankId = 15;
            _uiModel.ReAddModelThenDyeWithData(playerData.appearance, maxRankId, null, 600, 450, new Vector3());
        }
    }
}
