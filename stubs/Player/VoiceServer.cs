// Stand-in for the voice file server that the game's HttpManager posts recordings to and downloads them from: a
// loopback HTTP server that keeps the file part of each posted form under its file name and serves a file back by
// name (the `voicename` query). The URL map points the game's voice host at its Url.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public sealed class VoiceServer : IDisposable
{
    readonly HttpListener _listener = new HttpListener();
    /// <summary>The stored files by name.</summary>
    public readonly ConcurrentDictionary<string, byte[]> Files = new ConcurrentDictionary<string, byte[]>();
    public readonly string Url;

    public VoiceServer()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        _listener.Prefixes.Add(Url);
        _listener.Start();
        Task.Run(Serve);
    }

    async Task Serve()
    {
        while (true)
        {
            HttpListenerContext c;
            try { c = await _listener.GetContextAsync(); }
            catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException) { return; }
            byte[] answer;
            if (c.Request.HttpMethod == "POST")
            {
                var body = new MemoryStream();
                c.Request.InputStream.CopyTo(body);
                answer = Store(body.ToArray(), c.Request.ContentType ?? "") ? new byte[0] : null;
            }
            else
                Files.TryGetValue(c.Request.QueryString["voicename"] ?? "", out answer);
            c.Response.StatusCode = answer == null ? 404 : 200;
            if (answer != null) c.Response.OutputStream.Write(answer, 0, answer.Length);
            c.Response.Close();
        }
    }

    /// <summary>Keeps the multipart form's file part under its file name.</summary>
    bool Store(byte[] body, string contentType)
    {
        int b = contentType.IndexOf("boundary=", StringComparison.Ordinal);
        if (b < 0) return false;
        string text = Encoding.Latin1.GetString(body);
        int name = text.IndexOf("filename=\"", StringComparison.Ordinal);
        if (name < 0) return false;
        name += 10;
        int start = text.IndexOf("\r\n\r\n", name, StringComparison.Ordinal) + 4;
        int end = text.IndexOf("\r\n--" + contentType.Substring(b + 9), start, StringComparison.Ordinal);
        if (start < 4 || end < 0) return false;
        Files[text.Substring(name, text.IndexOf('"', name) - name)] = body.AsSpan(start, end - start).ToArray();
        return true;
    }

    public void Dispose() => _listener.Close();
}
