/*
 * Shows one competitor's first checked picture as a clickable thumbnail. SetInfo hides the image
 * and remembers that picture, then asks the download manager for it. OnImgLoaded turns the
 * returned bytes into a texture and sprite and shows the image. Clicking asks the beauty model to
 * show this competitor, first setting WndBeautyCampaign.isSelf to false. Clear destroys the
 * texture and sprite made here.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using System.Collections.Generic;

public class BeautyImageItem : BaseSubView
{
    private Image _img;
    public BeautyCompetitorInfo info { get { return _info; } }

    BeautyCompetitorInfo _info;
    Texture2D _texture;
    BeautyPicture _pic;

    protected override void InitView()
    {
        _img = GetComponent<Image>("meinv");
        UIButton.Get(gameObject)._onClick = OnClick;
    }
    void OnClick(GameObject go)
    {
        if (_info == null)
            return;
        WndBeautyCampaign.isSelf = false;
        ModelManager.Get<BeautyModel>().MsgBeautyShowCompetitorRequest(_info.competitor_id);
    }
    public void SetInfo(BeautyCompetitorInfo info)
    {
        _info = info;
        _img.gameObject.SetActive(false);
        _pic = null;
        List<BeautyPicture> list = BeautyUtil.GetCheckedBeautyPics(info,false);
        if (list.Count <= 0)
            return;
        _pic = list[0];
        // The player's own pictures come from the output path and other competitors' pictures from
        // the save path.
        string path = info.competitor_id != RoleModel.PlayerId ? BeautyUtil.BeautyImgSavePath : BeautyUtil.OutputFilePath;
        DownImgInfo i = DownImgInfo.Get(path, list[0].picture_uid ); ;
        i.onLoaded = OnImgLoaded; ;
        ImgDownloadManager.Instance.LoadImg(i);
    }
    void OnImgLoaded(DownImgInfo info)
    {
        // A download started by an earlier SetInfo can finish after the item has been given
        // another competitor; comparing the url with the current picture's uid drops such late
        // replies.
        if (info == null || _pic == null || info.url != _pic.picture_uid)
            return;
        
        if (info.bytes == null)
            return;
        // Freeing the previous texture and sprite first keeps repeated loads from stacking up
        // objects.
        Clear();
        // The 2x2 size is only a starting size, because LoadImage resizes the texture to the
        // decoded image.
        _texture = new Texture2D(2, 2, TextureFormat.ARGB32, false);
        _texture.name = "wangka" + info.url;
        bool successful = _texture.LoadImage(info.bytes);
        if (!successful)
        {
            Clear();
            return;
        }
        _img.sprite = UGUITools.CreateSprite(_texture);
        _img.gameObject.SetActive(true);

    }
    public void Clear()
    {
        if (null != _texture)
        {
            GameObject.Destroy(_texture);
            _texture = null;
        }
        if (null != _img && null != _img.sprite )
        {
            GameObject.DestroyImmediate(_img.sprite);
            _img.sprite = null;
        }
    }
}
