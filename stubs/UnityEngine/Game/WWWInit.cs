// Stand-in for the engine's reuse of a finished WWW: InitWWW starts a new download (or file read) on
// the same object, with the state of the previous one cleared; the constructors start theirs through it.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class WWW
    {
        public void InitWWW(string url, byte[] postData = null, Dictionary<string, string> headers = null)
        {
            _url = url;
            _startFrame = Time.frameCount;
            _done = false;
            _bytes = System.Array.Empty<byte>();
            _error = null;
            _bundle = null;
            _responseHeaders = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            string target = MapUrl(url);
            if (target.StartsWith("http://", System.StringComparison.OrdinalIgnoreCase) || target.StartsWith("https://", System.StringComparison.OrdinalIgnoreCase))
                StartHttp(target, postData, headers);
            else
                ReadFile(target);
        }
    }
}
