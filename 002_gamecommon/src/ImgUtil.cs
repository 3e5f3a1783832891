/*
 * Holds the helpers behind image upload and display. ImgData turns downloaded bytes into a texture
 * and sprite that must later be released with Clear. ImgUploadUtil owns the server codes, a signed
 * form upload for callers that want the raw response string, response parsing, and the review
 * state and error text lookups. Both this upload and ImgUploadManager read the shared uploadType
 * switch to choose binary or Base64 encoding. Both sign requests with GetSign and GetMD5 over the
 * image type and a seconds timestamp.
 */
using UnityEngine;
using System.Collections;

using System;
using System.IO;
using System.Security.Cryptography;
using MiniJSON;
using Object = UnityEngine.Object;
using System.Text;
using System.Collections.Generic;

    /// <summary>
    /// A decoded image kept with its source url; it owns the texture and sprite it creates.
    /// </summary>
    public class ImgData
    {
		public string url;
		private Texture2D _texture;
		public Sprite sprite;
		/// <summary>
		/// Returns null when the download has no bytes. The 2x2 size is only a placeholder, because
		/// LoadImage resizes the texture to the encoded image.
		/// </summary>
		public static ImgData Get(DownImgInfo info)
		{
			if(info.bytes == null)
			{
				return null;
			}
			var data = new ImgData();
			data.url = info.url;
			data._texture = new Texture2D(2,2,TextureFormat.RGB24,false);
			data._texture.LoadImage(info.bytes);
			data.sprite = UGUITools.CreateSprite(data._texture);
			return data;
		}
			
        /// <summary>
        /// Both sizes read 0 once Clear has released the texture.
        /// </summary>
        public int height
        {
            get
            {
				if(null != _texture)
				{
					return _texture.height;
				}
                return 0;
            }
        }
        public int width
        {
            get
            {
				if(null != _texture)
				{
					return _texture.width;
				}
                return 0;
            }
        }

        /// <summary>
        /// Destroys the texture and sprite this object created; they are not freed otherwise.
        /// Calling it again does nothing, since both fields are nulled.
        /// </summary>
        public void Clear()
		{
			if(null != _texture)
			{
				Object.Destroy(_texture);
				_texture = null;
			}
			if(null != sprite)
			{
				Object.Destroy(sprite);
				sprite = null;
			}
        }
    }

    public class ImgUploadUtil
    {
        /// <summary>
        /// Review states for an uploaded image, turned into text by GetImgCheckStateStr.
        /// </summary>
        public const int UploadImgUnCheck = 0;
        public const int UploadImgChecked = 1;
        public const int UploadImgDel     = -1;

        public const int CropImgWidth = 360;
        public const int CropImgHeight = 480;
        public const int UPLOADTYPE_STR = 1;//以base64字符形式上传
        public const int UPLOADTYPE_DATA = 2;//以2进制数据形式上传
        public const int USETYPE_HEAD = 1;//头像
        public const int USETYPE_IMG = 2;//动态图片

        public const int IMGTYPE_BIG = 1;
        public const int IMGTYPE_SMALL = 2;

        /// <summary>
        /// JSON keys of the upload response: code holds the result, and msg holds the stored image
        /// URL on success.
        /// </summary>
        public const string UploadResultKey = "code";
        public const string UploadMsgKey = "msg";
        public const string UploadURL = "http://img-api.example/service/upload/save";
        public const string UploadCheckURL = "http://img-api.example/service/upload/check?url=";

        /// <summary>
        /// Any state other than unchecked or checked, including UploadImgDel, gets the third text.
        /// </summary>
        public static string GetImgCheckStateStr(int state)
        {
            switch (state)
            {
                case UploadImgUnCheck:
                    return LanguageManager.GetWord(1001580);
                    
                case UploadImgChecked:

                    return LanguageManager.GetWord(1001581);
                    
                default:
                    return LanguageManager.GetWord(1001582);
                    
            }
        }
        /// <summary>
        /// Succeeds only for a JSON object whose code parses to 1 and that has a msg entry; url
        /// then holds msg as a string. For example, a response with code -2 logs the text from
        /// GetUploadFailedStr(-2) and returns false with url empty. Text that does not deserialize
        /// to a dictionary also returns false.
        /// </summary>
        public static bool GetImgUrl(string result, out string url)
        {
            url = string.Empty;
            if (string.IsNullOrEmpty(result))
            {
                return false;
            }
            var data = Json.Deserialize(result) as Dictionary<string, object>;
            if (null == data)
            {
                return false;
            }
            if (!data.ContainsKey(UploadResultKey))
            {
                return false;
            }
            var resultCode = StringUtil.Str2Int(data[UploadResultKey].ToString());
            if (resultCode != 1)
            {
                Log.LogError(ImgUploadUtil.GetUploadFailedStr(resultCode));
                return false;
            }
            if (!data.ContainsKey(UploadMsgKey))
            {
                return false;
            }
            url = data[UploadMsgKey].ToString();
            return true;
        }

        /// <summary>
        /// Reads the whole file and uploads it. A missing file is logged, and the callback is never
        /// called.
        /// </summary>
        public static void HttpRequestUploadImg(int useType, int imageType, string imgPath, System.Action<string> callback)
        {
            Debug.LogError("imagepaht =" + imgPath);
            if (!File.Exists(imgPath))
            {
                Debug.LogError("fileNot exists patgh = " + imgPath);
                return;
            }
            byte[] imgData = File.ReadAllBytes(imgPath);
            HttpRequestUploadImg(useType, imageType, imgData, callback);
        }

        /// <summary>
        /// The callback receives the raw response text, or an empty string for null bytes or a
        /// transport error; callers pass it to GetImgUrl. If uploadType matches neither encoding,
        /// nothing is sent and the callback never runs.
        /// </summary>
        public static void HttpRequestUploadImg(int useType, int imageType, byte[] imgData, System.Action<string> callback)
        {
            if (imgData == null)
            {
                Debug.LogError("byte is null");
                if(callback != null)
                {
                    callback(string.Empty);
                }
                return;
            }
            switch (uploadType)
            {
                //以数据形式上传
                case UPLOADTYPE_DATA:
                    Main.Instance.StartCoroutine(RequestHttpByData(useType, imageType, GetTimeStamp(), imgData, callback));
                    break;

                //以base64字符形式上传
                case UPLOADTYPE_STR:
                    {
                        // The Base64 string is built on the calling frame, before the coroutine
                        // starts.
                        string base64Str = System.Convert.ToBase64String(imgData);
                        Main.Instance.StartCoroutine(RequestHttpByBase64Str(useType, imageType, GetTimeStamp(), base64Str, callback));
                        break;
                    }
            }
        }

        /// <summary>
        /// Uses the same field layout as ImgUploadManager's request. The sign covers only the
        /// client id, image type and timestamp, not the image bytes.
        /// </summary>
        private static IEnumerator RequestHttpByData(int useType, int imageType, uint timeStamp, byte[] imgData,System.Action<string> uploadCallback)
        {
            var form = new WWWForm();
            form.AddField("client_id", "YOUR_CLIENT_ID");
            form.AddField("use_type", useType);
            form.AddField("upload_type", UPLOADTYPE_DATA);
            form.AddBinaryData("image_data", imgData);
            form.AddField("image_type", imageType);
            form.AddField("ts", timeStamp.ToString());
            form.AddField("sign", GetMD5(GetSign(imageType, timeStamp)));
            var w3 = new WWW(UploadURL, form);
            yield return w3;
            if (w3.error != null)
            {
                if (uploadCallback != null)
                {
                    uploadCallback(string.Empty);
                }
                Log.LogError(w3.error.ToString());
            }
            else
            {
                if (uploadCallback != null)
                {
                    uploadCallback(w3.text);
                }
            }
        }

        /// <summary>
        /// Like RequestHttpByData, but sends the Base64 string as a plain text field and marks
        /// upload_type as UPLOADTYPE_STR.
        /// </summary>
        private static IEnumerator RequestHttpByBase64Str(int useType, int imageType, uint timeStamp, string base64Str, System.Action<string> uploadCallback)
        {
            var form = new WWWForm();
            form.AddField("client_id", "YOUR_CLIENT_ID");
            form.AddField("use_type", useType);
            form.AddField("upload_type", UPLOADTYPE_STR);
            form.AddField("image_data", base64Str);
            form.AddField("image_type", imageType);
            form.AddField("ts", timeStamp.ToString());
            form.AddField("sign", GetMD5(GetSign(imageType, timeStamp)));
            var w3 = new WWW(UploadURL, form);
            yield return w3;
            if (w3.error != null)
            {
                if (uploadCallback != null)
                {
                    uploadCallback(string.Empty);
                }
                Debug.LogError(w3.error.ToString());
            }
            else
            {
                if (uploadCallback != null)
                {
                    uploadCallback(w3.text);
                }
                Debug.LogError(w3.text);
            }

        }

        /// <summary>
        /// Concatenates the fixed client prefix, the image type and the timestamp in decimal, and a
        /// fixed suffix. Example: image type 2 and timestamp 1000 put the digits 21000 between the
        /// prefix and the suffix.
        /// </summary>
        public static string GetSign(int imgType, uint tstamp)
        {
            return "YOUR_CLIENT_ID" + imgType + tstamp + "YOUR_SIGN_SECRET";
        }

        /// <summary>
        /// Lowercase hex MD5 of the input's bytes in Encoding.Default. The 16 hash bytes become 32
        /// characters, each formatted with x2 so a byte of 10 becomes 0a.
        /// </summary>
        public static string GetMD5(string input)
        {
            MD5 m5 = MD5.Create();
            byte[] hash = m5.ComputeHash(Encoding.Default.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                sBuilder.Append(hash[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }

        /// <summary>
        /// Codes -1 to -6 map to localized failure text; any other code, including a successful 1,
        /// gives an empty string.
        /// </summary>
        public static string GetUploadFailedStr(int code)
        {
            string result = string.Empty;
            switch (code)
            {
                case -1:
                    result = LanguageManager.GetWord(1001583);
                    break;
                case -2:
                    result = LanguageManager.GetWord(1001584);
                    break;
                case -3:
                    result = LanguageManager.GetWord(1001585);
                    break;
                case -4:
                    result = LanguageManager.GetWord(1001586);
                    break;
                case -5:
                    result = LanguageManager.GetWord(1001587);
                    break;
                case -6:
                    result = LanguageManager.GetWord(1001588);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Shared switch read by both upload paths to choose binary or Base64 form data; it
        /// defaults to binary.
        /// </summary>
        public static int uploadType = UPLOADTYPE_DATA;


        /// <summary>
        /// Whole seconds since the Unix epoch in UTC, with the fraction dropped.
        /// </summary>
        public static uint GetTimeStamp()
        {
            return (uint)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
        }
		
    }
