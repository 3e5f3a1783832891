// Stand-in for the Unity engine's WWW download: file:// URLs read the file, http(s):// URLs go through
// HttpClient. Before either, EngineSettings.UrlMap rewrites a URL whose start matches a prefix (longest
// first) to a local folder or a loopback server; any other http(s) host than 127.0.0.1/localhost is
// refused with an error, so no run reaches a real host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public partial class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient _http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        string _url;
        int _startFrame;
        volatile bool _done;
        byte[] _bytes = Array.Empty<byte>();
        string _error;
        AssetBundle _bundle;
        Dictionary<string, string> _responseHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            InitWWW(url, postData, headers);
        }

        public bool isDone => _done;
        /// <summary>
        /// Progress jumps from 0 to 1 only once the whole download has finished, whereas Unity
        /// reports fractions in between as data arrives.
        /// </summary>
        public float progress => _done ? 1f : 0f;
        public string error => _done ? _error : null;
        public byte[] bytes => _done && _error == null ? _bytes : Array.Empty<byte>();
        public string text => _done && _error == null ? PlainAssets.DecodeText(_bytes) : "";
        public AssetBundle assetBundle => _bundle ?? (_bundle = _done && _error == null ? AssetBundle.LoadFromMemory(_bytes, _url) : null);
        // A download never arrives in the frame that started it: a coroutine yielding it resumes a frame later at the earliest.
        public override bool keepWaiting => !_done || Time.frameCount == _startFrame;
        public void Dispose() { }

        /// <summary>Applies EngineSettings.UrlMap: the longest matching prefix is replaced.</summary>
        public static string MapUrl(string url)
        {
            string best = null;
            foreach (var k in EngineSettings.UrlMap.Keys)
                if (url.StartsWith(k, StringComparison.OrdinalIgnoreCase) && (best == null || k.Length > best.Length)) best = k;
            if (best == null) return url;
            string target = EngineSettings.UrlMap[best];
            string rest = url.Substring(best.Length);
            if (target.Contains("://")) return target.TrimEnd('/') + "/" + rest;
            return Path.Combine(target, rest);
        }

        void ReadFile(string target)
        {
            string path = target;
            if (path.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) path = Uri.UnescapeDataString(path.Substring(7));
            int q = path.IndexOf('?');
            if (q >= 0) path = path.Substring(0, q);
            try { _bytes = File.ReadAllBytes(path); }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                _error = "Couldn't open file " + path;
            }
            _done = true;
        }

        void StartHttp(string target, byte[] postData, Dictionary<string, string> headers)
        {
            Uri uri;
            try { uri = new Uri(target); }
            catch (UriFormatException e) { _error = e.Message; _done = true; return; }
            if (!uri.IsLoopback)
            {
                _error = "Cannot resolve destination host (not mapped to this machine): " + uri.Host;
                _done = true;
                return;
            }
            var req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, uri);
            if (postData != null) req.Content = new ByteArrayContent(postData);
            if (headers != null)
                foreach (var h in headers)
                    if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
                        req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
            System.Threading.Interlocked.Increment(ref EngineLoop.PendingAsync);
            Task.Run(async () =>
            {
                try
                {
                    using (var resp = await _http.SendAsync(req).ConfigureAwait(false))
                    {
                        var body = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                        foreach (var h in resp.Headers) _responseHeaders[h.Key] = string.Join(",", h.Value);
                        if (resp.IsSuccessStatusCode) _bytes = body;
                        else _error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    }
                }
                catch (Exception e) { _error = e.Message; }
                finally
                {
                    System.Threading.Interlocked.Decrement(ref EngineLoop.PendingAsync);
                    _done = true;
                }
            });
        }
    }

    public partial class WWWForm
    {
        readonly List<KeyValuePair<string, string>> _fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => _fields.Add(new KeyValuePair<string, string>(fieldName, value));
        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
        public Dictionary<string, string> headers => new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } };
        public byte[] data
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var f in _fields)
                {
                    if (sb.Length > 0) sb.Append('&');
                    sb.Append(Uri.EscapeDataString(f.Key)).Append('=').Append(Uri.EscapeDataString(f.Value ?? ""));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }
}
