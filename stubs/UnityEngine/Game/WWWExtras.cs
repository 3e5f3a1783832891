// Stand-in for the WWW members the game's files call beyond the start's: posting a WWWForm (with file
// parts sent as multipart/form-data, as the engine does), upload progress, and the texture of a
// downloaded image.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public partial class WWW
    {
        public WWW(string url, WWWForm form) : this(url, form.PostBody(out var headers), headers) { }

        public float uploadProgress => isDone ? 1f : 0f;

        /// <summary>The downloaded bytes as an image (see Texture2D.LoadImage).</summary>
        public Texture2D texture
        {
            get
            {
                var t = new Texture2D(2, 2);
                t.LoadImage(bytes);
                return t;
            }
        }
    }

    public partial class WWWForm
    {
        readonly List<(string field, byte[] data, string file, string mime)> _files = new List<(string, byte[], string, string)>();

        public void AddBinaryData(string fieldName, byte[] contents) => AddBinaryData(fieldName, contents, "file.dat", "application/octet-stream");
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
            => _files.Add((fieldName, contents ?? new byte[0], fileName ?? "file.dat", mimeType ?? "application/octet-stream"));

        /// <summary>The request body and headers: url-encoded fields, or multipart/form-data once a file part is added.</summary>
        internal byte[] PostBody(out Dictionary<string, string> headers)
        {
            if (_files.Count == 0) { headers = this.headers; return data; }
            string boundary = "----form" + Guid.NewGuid().ToString("N");
            headers = new Dictionary<string, string> { { "Content-Type", "multipart/form-data; boundary=" + boundary } };
            var ms = new MemoryStream();
            void W(string s) { var b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); }
            foreach (var f in _fields)
                W("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
            foreach (var f in _files)
            {
                W("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.field + "\"; filename=\"" + f.file + "\"\r\nContent-Type: " + f.mime + "\r\n\r\n");
                ms.Write(f.data, 0, f.data.Length);
                W("\r\n");
            }
            W("--" + boundary + "--\r\n");
            return ms.ToArray();
        }
    }
}
