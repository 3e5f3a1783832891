/*
 * Runs the game's start sequence against a temporary tree of package, CDN and persistent folders,
 * then checks what the hot update writes into persistent data. RunStart builds a package filelist
 * that holds the start window and an old data/b.txt. It also builds a CDN whose filelist holds the
 * same window plus a new b.txt under a chosen CRC. Each test varies the new content, its CRC or
 * the version info text, and Dispose deletes the whole tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;
using Xunit;

// The start's hot update (PluginsMain → HotUpdate) against a CDN folder the test makes.
[Collection("Engine")]
public class HotUpdateTests : IDisposable
{
    const string WndPath = "complete/hotupdate/wndhotupdate.ab";
    /// <summary>
    /// xUnit builds a new instance for each fact, so every test gets its own folder tree.
    /// </summary>
    readonly string _dir = Path.Combine(Path.GetTempPath(), "hotupdate-test-" + Guid.NewGuid().ToString("N"));
    readonly string _root = Player.FindRoot();

    public void Dispose()
    {
        if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
    }

    static void Write(string path, byte[] content)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, content);
    }

    /// <summary>
    /// Produces a JSON bundle whose assets map holds name → text, with one tab-separated line per
    /// file of path, byte length and CRC; e.g. a 5-byte data/b.txt with CRC c gives
    /// "data/b.txt\t5\tc".
    /// </summary>
    static byte[] FilelistBundle(string name, params (string path, byte[] content, long crc)[] files)
    {
        var lines = new List<string>();
        foreach (var f in files) lines.Add(f.path + "\t" + f.content.Length + "\t" + f.crc);
        var bundle = new Dictionary<string, object> { ["assets"] = new Dictionary<string, object> { [name] = new Dictionary<string, string> { ["text"] = string.Join("\n", lines) } } };
        return JsonSerializer.SerializeToUtf8Bytes(bundle);
    }

    static long Crc(byte[] b) => CRC.Crc32.GetCrc32(b);

    /// <summary>A package whose filelist holds the start window and "data/b.txt" (old), and a CDN at
    /// version 0.1.20.1 whose filelist holds the same start window and cdnB under crcB; runs the start.</summary>
    string RunStart(byte[] oldB, byte[] cdnB, long crcB, string versionInfo = "default 7")
    {
        // The start window is read from the real package so the run can open it. Its CRC is the
        // same in both filelists.
        byte[] wnd = File.ReadAllBytes(Path.Combine(_root, "002_gamecommon/data/StreamingAssets", WndPath));
        string streaming = Path.Combine(_dir, "streaming"), cdn = Path.Combine(_dir, "cdn"), persistent = Path.Combine(_dir, "persistent");
        Write(Path.Combine(streaming, WndPath), wnd);
        Write(Path.Combine(streaming, "filelist"), FilelistBundle("filelist", (WndPath, wnd, Crc(wnd)), ("data/b.txt", oldB, Crc(oldB))));
        Write(Path.Combine(cdn, "reviewinfo/reviewinfo.txt"), Encoding.UTF8.GetBytes("android_default 0.0.0.0"));
        Write(Path.Combine(cdn, "versioninfo/versioninfo.txt"), Encoding.UTF8.GetBytes(versionInfo));
        Write(Path.Combine(cdn, "android_7/version.txt"), Encoding.UTF8.GetBytes("0.1.20.1\n0.1.15.0"));
        var list = new[] { (WndPath, wnd, Crc(wnd)), ("data/b.txt", cdnB, crcB) };
        Write(Path.Combine(cdn, "android_7/filelist"), FilelistBundle("filelist", list));
        Write(Path.Combine(cdn, "android_7/fullfilelist"), FilelistBundle("fullfilelist", list));
        // These bytes differ from the package copy, so if the update fetched the window despite
        // its matching CRC, the absence check on the persistent copy would fail.
        Write(Path.Combine(cdn, "android_7", WndPath), Encoding.UTF8.GetBytes("must not be fetched"));
        Write(Path.Combine(cdn, "android_7/data/b.txt"), cdnB);

        var settings = PlayerSettings.Load(Player.DefaultSettingsFile(_root), _root);
        settings.StreamingAssets = streaming;
        settings.PersistentData = persistent;
        settings.UrlMap = new Dictionary<string, string> { ["http://cdnres-cn.example/"] = cdn };
        // The package holds no game: the start ends after the hot update, when script.ab has no Main.
        settings.ScriptAssembly = typeof(Driver).Assembly.Location;
        settings.MaxSeconds = 60;
        // A failure naming Main shows that the hot update completed and the start went on.
        var outcome = Player.Run(settings, out string reason);
        Assert.Equal(Player.Outcome.Failed, outcome);
        Assert.Contains("Main", reason);
        return persistent;
    }

    [Fact]
    public void DownloadsTheChangedFileAndSkipsTheUnchangedOne()
    {
        byte[] oldB = Encoding.UTF8.GetBytes("old b"), newB = Encoding.UTF8.GetBytes("new b, longer");

        string persistent = RunStart(oldB, newB, Crc(newB));

        Assert.Equal(newB, File.ReadAllBytes(Path.Combine(persistent, "data/b.txt")));
        Assert.False(File.Exists(Path.Combine(persistent, WndPath)));
        // The CDN's version.txt is copied with both of its lines.
        Assert.Equal("0.1.20.1\n0.1.15.0", File.ReadAllText(Path.Combine(persistent, "version.txt")));
    }

    [Fact]
    public void AVersionInfoEndingInANewlineStillUpdates()
    {
        byte[] oldB = Encoding.UTF8.GetBytes("old b"), newB = Encoding.UTF8.GetBytes("new b, longer");

        string persistent = RunStart(oldB, newB, Crc(newB), "default 7\n");

        Assert.Equal(newB, File.ReadAllBytes(Path.Combine(persistent, "data/b.txt")));
    }

    [Fact]
    public void AFileWhoseCrcDoesNotMatchIsNotKept()
    {
        byte[] oldB = Encoding.UTF8.GetBytes("old b"), newB = Encoding.UTF8.GetBytes("new b, longer");

        // XOR with 1 flips the lowest bit, so the listed CRC can never match the downloaded bytes.
        string persistent = RunStart(oldB, newB, Crc(newB) ^ 1);

        Assert.False(File.Exists(Path.Combine(persistent, "data/b.txt")));
        // The version is not recorded either when a file fails its check.
        Assert.False(File.Exists(Path.Combine(persistent, "version.txt")));
    }
}
