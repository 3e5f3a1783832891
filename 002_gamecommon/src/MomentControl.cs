/*
 * Drives the moment feature's image flow: it registers for SDK and event callbacks and routes
 * picked or taken photos through scale compression. A compressed file then either joins a pending
 * list of at most three images or, for a head picture, is confirmed and uploaded. Each photo
 * request carries a PhotoContext, and the return handlers compare it with PhotoUtil's current
 * context so every result reaches the right branch. Head upload runs two requests in sequence,
 * thumbnail first, and reports both URLs to the model only when both succeed. Pending images are
 * released on role change.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

    public class MomentControl : ControlBase
    {
        private MomentModel _model;

        /// <summary>
        /// The model must be fetched before its OnLocationReturn is registered. Init also makes
        /// sure the local save folder exists. When config entry 602 is present, its value becomes
        /// MomentUtil.CommentHideLength.
        /// </summary>
        public override void Init()
        {
            base.Init();
            _model = ModelManager.Get<MomentModel>();
            SDK.Regist(SDKEnum.OnLocationReturn, _model.OnLocationReturn);
            EventManager.Regist(EventEnum.OnImgSelectReturn, OnSelectImgReturn);
            SDK.Regist(SDKEnum.OnImgScaleCompressReturn, OnImgCompressReturn);
            SDK.Regist(SDKEnum.OnTakePhotoReturn, OnTakePhotoReturn);
            EventManager.Regist(EventEnum.OnSingSaveFileReturn, OnSingFileSaved);

          

            if (!Directory.Exists(MomentUtil.MomentLocalSaveDir))
            {
                Directory.CreateDirectory(MomentUtil.MomentLocalSaveDir);
            }
            var config = ConfigManager.GetConfig<ConfigConstconfig>(602);
            if(config != null)
            {
                MomentUtil.CommentHideLength = (int)config.ConstValue;
            }
        }

        /// <summary>
        /// Frees the pending images so they do not carry over to the next role.
        /// </summary>
        public override void ClearOnChangeRole()
        {
            base.ClearOnChangeRole();
            DelAllUploadImg();
        }

        private void OnAmrDataReturn(string receiveData)
        {
            if (RecordUtility.type == SpecialActivityType.Moment)
            {
                _model.recordState = SingRecordState.recorded;
                RecordUtility.SetWebVoiceData(SpecialActivityType.Moment, receiveData);
                RecordUtility.EndSaving();
            }
        }

        /// <summary>
        /// Acts only when the current recording belongs to the moment feature, marking it recorded
        /// and finishing the save.
        /// </summary>
        private void OnSingFileSaved(object obj)
        {
            if (RecordUtility.type == SpecialActivityType.Moment)
            {
                _model.recordState = SingRecordState.recorded;
                RecordUtility.EndSaving();
            }
        }


      

        /// <summary>
        /// Compresses the new photo into a square bounded by the side length for its context. The
        /// result comes back through OnImgCompressReturn with the same context.
        /// </summary>
        private void OnTakePhotoReturn(string path)
        {
            if (PhotoUtil.takeContext == PhotoContext.Moment)
            {
                PhotoUtil.CompressImgByScale(path,MomentUtil.MomentCompressImgSavePath,PhotoContext.Moment, MomentUtil.MomentSideLength, MomentUtil.MomentSideLength, 100);
            }
            if (PhotoUtil.takeContext == PhotoContext.MomentHead)
            {
                
                PhotoUtil.CompressImgByScale(path, MomentUtil.MomentCompressImgSavePath, PhotoContext.MomentHead, MomentUtil.MomentHeadLength, MomentUtil.MomentHeadLength, 100);
            }
        }

        private void OnImgCompressReturn(string path)
        {
            // For moment images, a missing file or a list already holding 3 images drops the
            // result silently. Otherwise the image is added and listeners are told the list
            // changed.
            if (PhotoUtil.compressContext == PhotoContext.Moment)
            {
                if (!File.Exists(path))
                {
                    return;
                }
                if (uploadImgList.Count >= 3)
                {
                    return;
                }
                var info = MomentUploadImageData.Get(path);

                uploadImgList.Add(info);
                EventManager.Send(EventEnum.OnMomentUploadImgChange, null);
            }

            // Head pictures upload only after the user confirms in the common dialog. The file is
            // read at confirm time, so its existence is checked again there.
            if (PhotoUtil.compressContext == PhotoContext.MomentHead)
            {
                var win = ViewManager.Get<WndCommonConfirm>();
                var content = LanguageManager.GetWord(1000042);
                var tip = LanguageManager.GetWord(8036);
                System.Action heandleConfirm = () =>
                 {
                     if (!File.Exists(path))
                     {
                         return;
                     }
                     var bytes = File.ReadAllBytes(path);
                     // Fits the image to the head size, then derives a 128 by 128 thumbnail from
                     // that result. If either step returns null, a tip is shown and nothing is
                     // uploaded.
                     var headBytes = PhotoUtil.FixImage(bytes, MomentUtil.MomentHeadLength, MomentUtil.MomentHeadLength, default(Color));
                     var thumbBytes = PhotoUtil.ScaleTexture(headBytes, 128, 128);
                     if(thumbBytes == null || headBytes == null)
                     {
                         QuickTips.ShowMsg(LanguageManager.GetWord(1001589));
                         return;
                     }
                     UploadHeadBytes(headBytes,thumbBytes);
                     
                 };
                win.SetInfo(content, tip, heandleConfirm, null, 0, 0, ConfirmTickType.Cancel);
            }
        }

        /// <summary>
        /// 头像图片上传
        /// </summary>
        private void UploadHeadBytes(byte[] headBytes,byte[] thumbBytes)
        {
            string thumbUrl;
            string headUrl;

            // The thumbnail goes first, and the big image is sent only from inside its callback,
            // so the two never run at once and a failed thumbnail stops the chain. An empty
            // response, from a transport error, returns without a tip; an unparseable or rejected
            // response shows one.
            ImgUploadUtil.HttpRequestUploadImg(ImgUploadUtil.USETYPE_HEAD, ImgUploadUtil.IMGTYPE_SMALL,thumbBytes, (string thumb) =>
            {
                if (string.IsNullOrEmpty(thumb))
                {
                    return;
                }
                string url;
                if (!ImgUploadUtil.GetImgUrl(thumb, out url))
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000319));
                    return;
                }
                thumbUrl = url;
                ImgUploadUtil.HttpRequestUploadImg(ImgUploadUtil.USETYPE_HEAD, ImgUploadUtil.IMGTYPE_BIG, headBytes, (string head) =>
                {
                    if (string.IsNullOrEmpty(head))
                    {
                        return;
                    }
                    string str;
                    if (!ImgUploadUtil.GetImgUrl(head, out str))
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1000319));
                        return;
                    }
                    headUrl = str;
                    // Both URLs are known only at this point, so the model request is made last.
                    _model.ReqUploadIcon(headUrl, thumbUrl);
                });
                
                
            });
           
            
        }

        /// <summary>
        /// Releases the image's resources after removing it, then tells listeners the list changed.
        /// </summary>
        public void DelUploadImg(MomentUploadImageData info)
        {
            uploadImgList.Remove(info);
            info.Clear();
            EventManager.Send(EventEnum.OnMomentUploadImgChange, null);
        }
        /// <summary>
        /// Unlike DelUploadImg, this sends no change event.
        /// </summary>
        public void DelAllUploadImg()
        {
            for(int i = 0; i < uploadImgList.Count; i++)
            {
                uploadImgList[i].Clear();
            }
            uploadImgList.Clear();
        }
        public void SelectImgs(int count)
        {
            PhotoUtil.SelectPhoto(PhotoContext.Moment, 1);
        }

        public void SelectHead()
        {
            PhotoUtil.SelectPhoto(PhotoContext.MomentHead, 1);
        }

        public void TakePhotoForHead()
        {
            PhotoUtil.TakePhoto(MomentUtil.MomentPhotoSavePath,PhotoContext.MomentHead);
        }
        public void TakePhotoForImg()
        {
            PhotoUtil.TakePhoto(MomentUtil.MomentPhotoSavePath, PhotoContext.Moment);
        }

        /// <summary>
        /// The event payload is an object array holding the context first and the chosen paths
        /// second. Every path is compressed for moment images; only the first is used for a head
        /// picture.
        /// </summary>
        private void OnSelectImgReturn(object selectImgs)
        {
            var @params = selectImgs as object[];
            var context = (PhotoContext)@params[0];
            var paths = (string[])@params[1];
            if (context == PhotoContext.Moment)
            {
                for (int i = 0; i < paths.Length; i++)
                {
                    PhotoUtil.CompressImgByScale(paths[i], MomentUtil.MomentCompressImgSavePath, PhotoContext.Moment, MomentUtil.MomentSideLength, MomentUtil.MomentSideLength, 100);
                }
            }
            else if (context == PhotoContext.MomentHead)
            {
                PhotoUtil.CompressImgByScale(paths[0], MomentUtil.MomentCompressImgSavePath, PhotoContext.MomentHead, MomentUtil.MomentHeadLength, MomentUtil.MomentHeadLength, 100);
            }
        }

        public void GetLocation()
        {
           
        }


        /// <summary>
        /// Pending compressed images for a new moment, capped at 3 by OnImgCompressReturn and
        /// emptied by DelUploadImg or DelAllUploadImg.
        /// </summary>
        public List<MomentUploadImageData> uploadImgList = new List<MomentUploadImageData>();

    }
