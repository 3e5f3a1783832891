/*
 * Queues image byte uploads and runs them one at a time over HTTP, reporting progress and the
 * result through callbacks on each ImgUploadInfo. UploadImg adds a request to a bounded wait list,
 * and TryLoadNext starts the head entry once no upload is in flight. The completion callback
 * clears the in-flight slot and pulls the next entry, so the queue drains by chaining. Update must
 * be driven each frame by the owner to push throttled progress to the running request.
 * ImgUploadInfo carries the payload, the server type codes derived from ImgUseType, and the parsed
 * URL or failure flag.
 */
using UnityEngine;
using Object = UnityEngine.Object;
using System.Collections;
using System.Collections.Generic;

    /// <summary>
    /// 动态资源上传管理
    /// </summary>
    public class ImgUploadManager
    {
        /// <summary>
        /// Pending requests in arrival order; index 0 is uploaded next. It is kept in step with
        /// _waitSet.
        /// </summary>
        private List<ImgUploadInfo> _waitList = new List<ImgUploadInfo>();
        /// <summary>
        /// Payload arrays of queued requests, used to spot a resubmitted request. A HashSet of
        /// byte[] compares by array reference, so a new array with the same contents counts as a
        /// new entry.
        /// </summary>
        private HashSet<byte[]> _waitSet = new HashSet<byte[]>();
        private const int UploadListMaxLength = 10;
        private const float UPDATE_PROCESS_TIME = 0.1f;

        private static ImgUploadManager _instance;
        /// <summary>
        /// The single request currently in flight; null means TryLoadNext may start another. Update
        /// reports progress only while this is set.
        /// </summary>
        private ImgUploadInfo _uploadingInfo;
        public static ImgUploadManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ImgUploadManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Null or empty payloads are ignored. A request whose payload array is already queued is
        /// moved to the back rather than added twice. Example of trimming: an 11th queued entry
        /// pushes the count past 10, so entries 0 to 4 leave both the list and the set, leaving 6.
        /// Dropped requests get no callback at all.
        /// </summary>
        public void UploadImg(ImgUploadInfo info)
        {
            if(info.uploadData == null || info.uploadData.Length == 0)
            {
                return;
            }
            if(_waitSet.Contains(info.uploadData))
            {
                _waitList.Remove(info);
            }
            else
            {
                _waitSet.Add(info.uploadData);
            }
            _waitList.Add(info);
            if (_waitList.Count > UploadListMaxLength)
            {
                for (int i = 0; i < 5; i++)
                {
                    _waitSet.Remove(_waitList[i].uploadData);
                }
                _waitList.RemoveRange(0, 5);
            }
            // Starts this request at once if nothing is uploading; otherwise it waits for the
            // current upload's callback.
            TryLoadNext();
        }

       
        /// <summary>
        /// 当前没有上传任务，则去加载等待列表中的下一个上传
        /// </summary>
        private void TryLoadNext()
        {
            // Only one upload runs at a time.
            if (_uploadingInfo != null)
            {
                return;
            }
            if (_waitList.Count <= 0)
            {
                return;
            }
            _uploadingInfo = _waitList[0];
            // The entry leaves the queue before its request starts, so resubmitting its payload
            // during the upload queues it again.
            _waitSet.Remove(_uploadingInfo.uploadData);
            _waitList.Remove(_uploadingInfo);
            ImgUploadManager.HttpRequestUploadImg(_uploadingInfo, (ImgUploadInfo info) =>
            {
                // The coroutine has already called SetResult by now, so url or uploadFailed is set
                // and onError has fired on failure. onLoaded is called for both outcomes and
                // should check uploadFailed.
                info.isDone = true;
                if (info.onLoaded != null)
                {
                    info.onLoaded(info);
                }
                // Clearing the slot before TryLoadNext lets the next queued entry start; resetting
                // the timer delays its first progress report by one interval.
                _uploadingInfo = null;
                _updateProcessTime = UPDATE_PROCESS_TIME;
                TryLoadNext();

            });
        }
        
        /// <summary>
        /// Starts the upload coroutine on Main.Instance in the encoding chosen by
        /// ImgUploadUtil.uploadType. For a null info, or an uploadType other than the two handled,
        /// nothing starts and the callback is never called.
        /// </summary>
        public static void HttpRequestUploadImg(ImgUploadInfo info, System.Action<ImgUploadInfo> callback)
        {
            if (info == null)
            {
                Debug.LogError("info is null");
                return;
            }
            switch (ImgUploadUtil.uploadType)
            {
                //以数据形式上传
                case ImgUploadUtil.UPLOADTYPE_DATA:
                    Main.Instance.StartCoroutine(RequestHttpByData(ImgUploadUtil.GetTimeStamp(), info, callback));
                    break;

                //以base64字符形式上传
                case ImgUploadUtil.UPLOADTYPE_STR:
                    Main.Instance.StartCoroutine(RequestHttpByBase64Str(ImgUploadUtil.GetTimeStamp(), info, callback));
                    break;
            }
        }

        /// <summary>
        /// 上传进度更新间隔
        /// </summary>
        private float _updateProcessTime;
        /// <summary>
        /// Counts down with unscaled time, so a zero time scale does not stop reports. Each time
        /// the countdown reaches zero it pushes the current progress, at most once per 0.1 seconds
        /// of real time.
        /// </summary>
        public void Update()
        {
            if (_uploadingInfo == null)
            {
                return;
            }
            _updateProcessTime -= Time.unscaledDeltaTime;
            if(_updateProcessTime <= 0)
            {
                _updateProcessTime = UPDATE_PROCESS_TIME;
                _uploadingInfo.OnProgress();
            }
        }

        /// <summary>
        /// Sends the raw bytes as a multipart binary field. The sign field is the MD5 hex of
        /// GetSign built from the same image type and timestamp sent in image_type and ts.
        /// </summary>
        private static IEnumerator RequestHttpByData(uint timeStamp, ImgUploadInfo info, System.Action<ImgUploadInfo> uploadCallback)
        {
            var form = new WWWForm();
            form.AddField("client_id", "YOUR_CLIENT_ID");
            form.AddField("use_type", info.useType);
            form.AddField("upload_type", ImgUploadUtil.UPLOADTYPE_DATA);
            form.AddBinaryData("image_data", info.uploadData);
            form.AddField("image_type", info.imgType);
            form.AddField("ts", timeStamp.ToString());
            form.AddField("sign", ImgUploadUtil.GetMD5(ImgUploadUtil.GetSign(info.imgType, timeStamp)));
            var w3 = new WWW(ImgUploadUtil.UploadURL, form);
            // Hands the WWW to the info so its process property can report upload progress while
            // this coroutine waits.
            info.SetW3(w3);
            yield return w3;
            // A transport error becomes an empty result, which SetResult marks as failed.
            // SetResult and the callback both run only when a callback was given.
            if (w3.error != null)
            {
                if (uploadCallback != null)
                {
                    info.SetResult("");
                    uploadCallback(info);
                }
                Log.LogError(w3.error.ToString());
            }
            else
            {
                if (uploadCallback != null)
                {
                    info.SetResult(w3.text);
                    uploadCallback(info);
                }
            }
        }

        /// <summary>
        /// Same request as RequestHttpByData, but the bytes go as a Base64 text field. SetW3 is not
        /// called here, so process reads 0 until isDone is set.
        /// </summary>
        private static IEnumerator RequestHttpByBase64Str(uint timeStamp, ImgUploadInfo info, System.Action<ImgUploadInfo> uploadCallback)
        {
            string base64Str = System.Convert.ToBase64String(info.uploadData);
            var form = new WWWForm();
            form.AddField("client_id", "YOUR_CLIENT_ID");
            form.AddField("use_type", info.useType);
            form.AddField("upload_type", ImgUploadUtil.UPLOADTYPE_STR);
            form.AddField("image_data", base64Str);
            form.AddField("image_type", info.imgType);
            form.AddField("ts", timeStamp.ToString());
            form.AddField("sign", ImgUploadUtil.GetMD5(ImgUploadUtil.GetSign(info.imgType, timeStamp)));
            var w3 = new WWW(ImgUploadUtil.UploadURL, form);
            yield return w3;
            if (w3.error != null)
            {
                if (uploadCallback != null)
                {
                    info.SetResult("");
                    uploadCallback(info);
                }
                Debug.LogError(w3.error.ToString());
            }
            else
            {
                if (uploadCallback != null)
                {
                    info.SetResult(w3.text);
                    uploadCallback(info);
                }
                Debug.LogError(w3.text);
            }

        }
    }

    /// <summary>
    /// One upload request: the payload, the server type codes, the callbacks and the outcome, which
    /// is url on success and uploadFailed otherwise.
    /// </summary>
    public class ImgUploadInfo
    {
        private UnityEngine.WWW _w3;
        public enum ImgUseType
        {
            ImgThumb,   //点击缩略图
            ImgNormal,  //普通图片图片
            HeadThumb,  //头像缩略图
            HeadNormal, //头像大图
        }
        public byte[] uploadData;
        private bool _isDone;
        public int imgType;
        public int useType;
        public System.Action<ImgUploadInfo> onLoaded;
        public System.Action<ImgUploadInfo> onError;
        public System.Action<float> onProgress;
        public string url;
        public bool uploadFailed;
        /// <summary>
        /// Maps the use type to the server codes. Head pictures get USETYPE_HEAD and others
        /// USETYPE_IMG; Normal variants get IMGTYPE_BIG and Thumb variants IMGTYPE_SMALL. An
        /// unmatched value leaves both codes at 0.
        /// </summary>
        public static ImgUploadInfo Get(byte[] data,System.Action<float> onprogess ,System.Action<ImgUploadInfo> onLoaded, ImgUseType type)
        {
           
            var info = new ImgUploadInfo();
            info.uploadData = data;
            info.onProgress = onprogess;
            info.onLoaded = onLoaded;
            switch (type)
            {
                case ImgUseType.HeadNormal:
                    info.useType = ImgUploadUtil.USETYPE_HEAD;
                    info.imgType = ImgUploadUtil.IMGTYPE_BIG;
                    break;
                case ImgUseType.HeadThumb:
                    info.useType = ImgUploadUtil.USETYPE_HEAD;
                    info.imgType = ImgUploadUtil.IMGTYPE_SMALL;
                    break;

                case ImgUseType.ImgNormal:
                    info.useType = ImgUploadUtil.USETYPE_IMG;
                    info.imgType = ImgUploadUtil.IMGTYPE_BIG;
                    break;
                case ImgUseType.ImgThumb:
                    info.useType = ImgUploadUtil.USETYPE_IMG;
                    info.imgType = ImgUploadUtil.IMGTYPE_SMALL;
                    break;
                    
                default:
                    break;
            }
            return info;
        }

        public bool isDone
        {
            get
            {
                return _isDone;
            }
            set { _isDone = value; }
        }

        /// <summary>
        /// Upload fraction from 0 to 1: 1 once the manager marks it done, the WWW upload progress
        /// while a request holds one, otherwise 0.
        /// </summary>
        public float process
        {
            get
            {
                if(isDone)
                {
                    return 1;
                }
                else if(_w3 != null)
                {
                    return _w3.uploadProgress;
                }
                return 0;
            }
        }
        /// <summary>
        /// Empty text means the request failed. Otherwise GetImgUrl parses the response and fills
        /// url, and a missing code, a code other than 1 or a missing msg marks failure. onError is
        /// raised here, before the manager sets isDone or calls onLoaded.
        /// </summary>
        public void SetResult(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                uploadFailed = true;
            }
            else
            {
                uploadFailed = !ImgUploadUtil.GetImgUrl(text, out url);
            }
            if (uploadFailed&& onError != null)
            {
                onError(this);
            }
        }

        public void SetW3(UnityEngine.WWW www)
        {
            _w3 = www;
        }

        /// <summary>
        /// Called by ImgUploadManager.Update at its throttled interval.
        /// </summary>
        public void OnProgress()
        {
            if(onProgress != null)
            {
                onProgress(process);
            }
        }
    }
