/*
 * Shows one moment photo, taken either from local upload data, shown at once, or from a URL
 * downloaded through ImgDownloadManager with a progress percentage. Both paths size the Image the
 * same way. A picture within the UI width and height keeps its native size. A larger one is scaled
 * so one side matches the UI bound and the aspect ratio is kept. Clear resets the item for reuse,
 * and a download that finishes after Clear is ignored because _pic is null by then.
 */
using game_common.net_msg;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

    /// <summary>
    /// 朋友圈的照片
    /// </summary>
    public class PhotoShowItem : BaseSubView
    {
        UnityEngine.UI.Image _photo;
        UnityEngine.UI.Text _percentTxt;
        /// <summary>
        /// Set only by the URL path, and checked by OnImgLoaded to drop late downloads.
        /// </summary>
        PicData _pic;
        /// <summary>
        /// The downloaded image, released in Clear.
        /// </summary>
        ImgData _photoData;
        /// <summary>
        /// Set only by the local-upload path.
        /// </summary>
        MomentUploadImageData _localPhotoData;

        protected override void InitView()
        {
            base.InitView();
            _photo = GetComponent<Image>("photo");
            _percentTxt = GetComponent<Text>("percentTxt");
        }

        public void SetInfo(PicData data)
        {
            _pic = data;
            // The photo stays hidden until the download finishes. With no URL it stays hidden.
            _photo.gameObject.SetActive(false);
            DownImg();
        }

        public void SetInfo(MomentUploadImageData data)
        {
            _localPhotoData = data;
            // A local picture needs no download, so the progress text is cleared.
            _percentTxt.text = string.Empty;
            UpdateLocalPhoto();
        }

        void UpdateLocalPhoto()
        {
            _photo.gameObject.SetActive(true);
            _photo.sprite = _localPhotoData.sourSprite;
            //大小不超过长宽就不裁剪
            if (_localPhotoData.sourTexture.width <= GlobalDefine.UI_WIDTH &&
                _localPhotoData.sourTexture.height <= GlobalDefine.UI_HEIGHT)
            {
                _photo.SetNativeSize();
                return;
            }
            //根据大小进行调节
            float targetH;
            float targetW;
            // The two ratios are compared to decide which dimension bounds the picture.
            float standardScale =  GlobalDefine.UI_HEIGHT / GlobalDefine.UI_WIDTH;
            float picScale = (float)_localPhotoData.sourTexture.height / _localPhotoData.sourTexture.width;

            // A picture proportionally taller than the UI area gets the full UI height and a width
            // scaled by the same factor. Otherwise it gets the full width and a scaled height.
            if(standardScale < picScale)
            {
                targetH = GlobalDefine.UI_HEIGHT;
                targetW = GlobalDefine.UI_HEIGHT / _localPhotoData.sourTexture.height * _localPhotoData.sourTexture.width;
            }
            else
            {
                targetW = GlobalDefine.UI_WIDTH;
                targetH = GlobalDefine.UI_WIDTH / _localPhotoData.sourTexture.width* _localPhotoData.sourTexture.height;
            }

            // The sizes are truncated to whole units.
            UIUtil.SetWH(_photo.rectTransform, (int)targetW,(int)targetH);
        }

        public void Clear()
        {
            if (_photoData != null)
            {
                _photoData.Clear();
            }
            // Clearing _pic makes a download still in progress be ignored in OnImgLoaded.
            _pic = null;
            _photo.sprite = null;
            _localPhotoData = null;
        }


        void UpdateDownLoadPhoto()
        {
            _photo.gameObject.SetActive(true);
            _photo.sprite = _photoData.sprite;
            //大小不超过长宽就不裁剪
            if (_photoData.width <= GlobalDefine.UI_WIDTH&& _photoData.height <= GlobalDefine.UI_HEIGHT)
            {
                _photo.SetNativeSize();
                return;
            }
            //根据大小进行调解
            float targetH;
            float targetW;
            float standardScale = GlobalDefine.UI_HEIGHT / GlobalDefine.UI_WIDTH;
            float picScale = (float)_photoData.height / _photoData.width;

            if (standardScale < picScale)
            {
                targetH = GlobalDefine.UI_HEIGHT;
                targetW = GlobalDefine.UI_HEIGHT / _photoData.height * _photoData.width;
            }
            else
            {
                targetW = GlobalDefine.UI_WIDTH;
                targetH = GlobalDefine.UI_WIDTH/ _photoData.width * _photoData.height;
            }
            UIUtil.SetWH(_photo.rectTransform, (int)targetW, (int)targetH);
        }

        void DownImg()
        {
            if (_pic == null)
            {
                return;
            }
            if(string.IsNullOrEmpty(_pic.pic_url) )
            {
                return;
            }
            // The download is set up with the save path and the URL, and its loaded and progress
            // callbacks point back to this item.
            DownImgInfo imgInfo = DownImgInfo.Get(BeautyUtil.BeautyImgSavePath, _pic.pic_url);
            imgInfo.type =  ImgOptionType.Beauty;
            imgInfo.onLoaded = OnImgLoaded;
            imgInfo.onProgress = OnImgProgess;
            ImgDownloadManager.Instance.LoadImg(imgInfo);
        }

        void OnImgLoaded(DownImgInfo info)
        {
            // Skips the update when the item was cleared while the image was still downloading.
            if (null == gameObject || _pic == null)
            {
                return;
            }
            _photoData = ImgData.Get(info);

            UpdateDownLoadPhoto();
        }

        void OnImgProgess(float process)
        {
            // Only an exact 1.0 clears the text.
            if(process == 1.0f)
            {
                _percentTxt.text = string.Empty;
            }
            else
            {
                // A progress of 0.456 shows as "45%", because the value is truncated, not rounded.
                _percentTxt.text = string.Format("{0}%",(int)(process*100));
            }

        }
    }
