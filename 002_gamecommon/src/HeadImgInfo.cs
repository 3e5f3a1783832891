/*
 * Tracks a player's avatar as a full picture and a thumbnail, each with a URL, a downloaded
 * texture and a sprite built from that texture, plus a review state and a hide flag. Assigning a
 * different URL destroys the old texture and sprite. If the new URL is non-empty, it starts a
 * download whose completion builds the sprite and sends OnHeadIconChange. Prase fills everything
 * from a network message, the visibility properties combine state, hide flag and loaded sprite,
 * and ToMomentPlayerIcon turns the data back into a message.
 */
using game_common.net_msg;
using UnityEngine;

//玩家头像信息
public class HeadImgInfo
{
    //审核中
    public const int UNCHECK = 2;
    //审核通过
    public const int PASSED = 1;
    //违规
    public const int ILLEGAL = -1;

    private string _picUrl;
    public string picUrl
    {
        get { return _picUrl; }
        set
        {
            // Assigning the same URL does nothing, so no second download starts. Clear keeps the
            // URLs, so reassigning the same URL after Clear loads nothing.
            if ( _picUrl == value )
            {
                return;
            }
            ClearHead();
            _picUrl = value;
            if(!string.IsNullOrEmpty(_picUrl))
            {
                LoadHead();
            }
        }
    }
    private string _thumbUrl;
    public string thumbUrl
    {
        get { return _thumbUrl; }
        set
        {
            if ( _thumbUrl == value )
            {
                return;
            }
            ClearThumb();
            _thumbUrl = value;
            if(!string.IsNullOrEmpty(_thumbUrl))
            {
                LoadThumb();
            }
        }
    }
    /// <summary>
    /// The visibility properties compare this against PASSED (1) and ILLEGAL (-1).
    /// </summary>
    public int checkState;
    private Texture2D headTex=null;
    private Texture2D thumbTex = null;
    public Sprite headSprite = null;
    public Sprite thumbSprite = null;
    public bool hideState;

    public void Prase(PlayerIconData iconData)
    {
        // The thumbnail is assigned first, so its download starts before the full picture's. The
        // event below fires at once, before either download ends, and fires again when each
        // download finishes.
        thumbUrl   = iconData.small_pic_url;
        picUrl     = iconData.pic_url;
        checkState = iconData.state;
        hideState  = iconData.is_hide == 1;
        EventManager.Send(EventEnum.OnHeadIconChange);
    }

    private void LoadHead()
    {
        DownImgInfo info = DownImgInfo.Get( MomentUtil.MomentLocalSaveDir, _picUrl );
        info.onLoaded = OnHeadLoaded;
        ImgDownloadManager.Instance.LoadImg( info );
    }

    private void LoadThumb()
    {
        DownImgInfo info = DownImgInfo.Get( MomentUtil.MomentLocalSaveDir, _thumbUrl );
        info.onLoaded = OnThumbLoaded;
        ImgDownloadManager.Instance.LoadImg( info );
    }

    private void OnHeadLoaded(DownImgInfo info)
    {
        // The 2x2 size is only a placeholder; LoadImage replaces it with the decoded image's size.
        headTex = new Texture2D( 2, 2, TextureFormat.RGB24, false );
        headTex.LoadImage( info.bytes );
        headSprite = UGUITools.CreateSprite( headTex );
        //通知需要更新图片
        EventManager.Send(EventEnum.OnHeadIconChange);
    }

    private void OnThumbLoaded(DownImgInfo info)
    {
        thumbTex = new Texture2D( 2, 2, TextureFormat.RGB24, false );
        thumbTex.LoadImage( info.bytes );
        thumbSprite = UGUITools.CreateSprite( thumbTex );
        //通知需要更新图片
        EventManager.Send(EventEnum.OnHeadIconChange);
    }

    //自己能看到自己的头像
    public bool CanSeeBySelf
    {
        // Needs the sprite to be downloaded already. A picture in any state but -1 counts if it is
        // not hidden.
        get { return headSprite!=null && !string.IsNullOrEmpty(picUrl) && !hideState && checkState!=-1; }
    }

    //是否已经上传头像
    public bool hasUploadImg
    {
        // Same test as CanSeeBySelf without the hide flag, so a hidden picture still counts as
        // uploaded.
        get { return headSprite != null && !string.IsNullOrEmpty(picUrl) && checkState != -1; }
    }

    //别人是否能看到自己的头像
    public bool CanSeeByOther
    {
        // Unlike the two properties above, this needs no downloaded sprite but requires state
        // PASSED (1); a picture under review (2) is not enough.
        get { return !string.IsNullOrEmpty(picUrl) && (!hideState && checkState == 1); }
    }

    public void Clear()
    {
        ClearHead();
        ClearThumb();
    }

    private void ClearThumb()
    {
        // Texture and sprite are Unity objects, so they are destroyed explicitly and the fields
        // nulled so later checks see them as gone.
        if (null != thumbTex)
        {
            GameObject.Destroy(thumbTex);
            thumbTex = null;
        }
        if (null != thumbSprite)
        {
            GameObject.Destroy(thumbSprite);
            thumbSprite = null;
        }
    }

    private void ClearHead()
    {
        if (null != headTex)
        {
            GameObject.Destroy(headTex);
            headTex = null;
        }
        if (null != headSprite)
        {
            GameObject.Destroy(headSprite);
            headSprite = null;
        }
    }

    public MomentPlayerIcon ToMomentPlayerIcon()
    {
        MomentPlayerIcon headInfo = new MomentPlayerIcon();
        headInfo.is_hide = (hideState?1:0);
        headInfo.pic_url = picUrl;
        headInfo.small_pic_url = thumbUrl;
        headInfo.state = checkState;
        return headInfo;
    }
}
