/*
 * A small popup with like and comment buttons for one moment, placed at the vertical position
 * given to Show. Show records the item and whether the local player has already liked it. OnShow
 * moves the container and labels the like button to match. The mouse-down handler stays registered
 * from InitUI until Dispose and hides the window when a click lands outside the background rect.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 玩家点击动态评论和点赞按钮弹出的界面
/// </summary>
public class WndMomentOption : WndBase
{
    GameObject _likeBtnGo;
    GameObject _commentBtnGo;
    GameObject _containerGo;
    Text _likeTxt;

    GameObject _likeImg;
    GameObject _disLikeImg;
    MomentItemData itemData;
    MomentModel _model;
    RectTransform _bgRt;
    private bool hasLiked;
    private float _posY;
    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;
        _disposeOnSceneDispose = true;
    }
    protected override void InitUI()
    {
        base.InitUI();
        _model = ModelManager.Get<MomentModel>();
        _containerGo = GetGameObject("container");
        _likeBtnGo = GetGameObject("container/likeBtn");
        UIButton.Get(_likeBtnGo)._onClick = OnLikeBtnClick;
        _commentBtnGo = GetGameObject("container/commentBtn");
        UIButton.Get(_commentBtnGo)._onClick = OnCommentlikeBtnClick;
        _likeTxt = GetComponent<Text>("container/likeBtn/Text");
        _likeImg = GetGameObject("container/likeBtn/likeImg");
        _likeImg.gameObject.SetActive(false);
        _disLikeImg = GetGameObject("container/likeBtn/notLikeImg");
        _disLikeImg.SetActive(true);
        _bgRt = GetGameObject("container/bg").GetComponent<RectTransform>();
      
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseClick);
    }
    public void Show(float posY, MomentItemData momentData)
    {
        _posY = posY;
        itemData = momentData;
        // OnShow reads _posY and hasLiked, so they are stored before the window is made visible.
        hasLiked = momentData.CheckPlayerHasLiked(RoleModel.PlayerId);
  
        IsVisible = true;
    }
    protected override void OnShow()
    {
        base.OnShow();
        var pos = _containerGo.transform.position;
        pos.y = _posY;
        // Only y changes; x and z keep the container's own world position.
        _containerGo.transform.position = pos;

        if (!hasLiked)
        {
            _likeTxt.text = LanguageManager.GetWord(1001615);
            }
        else
        {
            _likeTxt.text = LanguageManager.GetWord(1000040);
        }
    }

    private void OnMouseClick(object obj)
    {
        if (IsVisible && CachedGo != null&& _bgRt != null)
        {
            // Tested with the UI camera; any click outside _bgRt closes the popup, and clicks
            // inside leave it open.
            var bo = RectTransformUtility.RectangleContainsScreenPoint(_bgRt, Input.mousePosition, Main.Instance.UICamera);
                if (!bo)
                {
                    IsVisible = bo;
                }
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void Dispose()
    {
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnMouseClick);
        base.Dispose();
    }
    private void OnLikeBtnClick(GameObject go)
    {
        // The button toggles: if not yet liked it sends a like, and if already liked it sends a
        // cancel, both keyed by the moment uid.
        if (!hasLiked)
        {
            _model.MsgReqLikeMoments(itemData.uid);
        }
        else
        {
            _model.MsgReqCancelLikeMoments(itemData.uid);
        }
        IsVisible = false;
    }

    private void OnCommentlikeBtnClick(GameObject go)
    {
        // Opens the comment window with no player id, so the comment is sent without reply player
        // data.
        ViewManager.Get<WndMomentComment>().Show(itemData.uid, itemData.name);
        IsVisible = false;
    }
}
