/*
 * Wraps System.IO and Unity Resources for path-string helpers, disk reads and writes, and loading
 * text or bytes from Resources. The write and append methods first create the parent directory,
 * then catch only IOException, log its message and return it, and return null on success; the Save
 * overloads call them and ignore that result. The disk loaders pass the whole file, or null when
 * it does not exist, to the callback before they return. The resource loaders strip the extension,
 * read the TextAsset and unload it right after copying its content.
 */
using System;
using UnityEngine;
using System.IO;
using System.Security.Cryptography;
public static class FileIO
{
    public static string WithOutSuffix(string path)
    {
        // Splits at the last dot anywhere in the path, so a dot in a directory name counts when
        // the file name has none: "a.b/c" gives "a".
        int lastIndex = path.LastIndexOf(".");
        if (0 > lastIndex)
        {
            return path;
        }

        return path.Substring(0, lastIndex);
    }

    public static string GetSuffix(string path)
    {
        // The returned suffix keeps its dot: "x/y.txt" gives ".txt", and a path with no dot gives
        // an empty string.
        int lastIndex = path.LastIndexOf(".");

        if (0 > lastIndex)
        {
            return string.Empty;
        }
        return path.Substring(lastIndex);
    }

    public static string GetFileName(string path)
    {
        // Only '/' is treated as a separator: "a/b.png" gives "b.png", and a path with no '/'
        // comes back whole.
        int lastIndex = path.LastIndexOf('/');
        if (0 > lastIndex)
        {
            return path;
        }

        return path.Substring(lastIndex+1);
    }

    public static string GetDirName(string fileName)
    {
        return Path.GetDirectoryName(fileName);
    }


    public static void Save(string path, string str)
    {
        WriteAllText(path, str);
    }

    public static IOException WriteAllText(string path, string str)
    {
        IOException exp = null;

        // The directory is created outside the try block, so exceptions from this step, and any
        // write exception other than IOException, reach the caller.
        string dir = Path.GetDirectoryName(path);

        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }

        try
        {
            File.WriteAllText(path, str);
        }
        catch (IOException e)
        {
            // A non-null return means the write failed, and its message has already been logged.
            exp = e;
            Debug.LogError(exp.Message);
        }

        return exp;
    }

    public static IOException AppendAllText(string path, string content)
    {
        IOException exp = null;

        string dir = Path.GetDirectoryName(path);

        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }

        try
        {
            File.AppendAllText(path, content);
        }
        catch (IOException e)
        {
            exp = e;
            Log.LogError(exp.Message);
        }
        return exp;
    }

    public static IOException WriteAllBytes(string path, byte[] bytes)
    {
        IOException exp = null;

        string dir = Path.GetDirectoryName(path);

        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }

        try
        {
            File.WriteAllBytes(path, bytes);
        }
        catch (IOException e)
        {
            exp = e;
            // Failed byte writes are logged as warnings, while the text writers log errors.
            Debug.LogWarning(exp.Message);
        }

        return exp;
    }

    public static void Save(string fileName, byte[] bytes)
    {
        WriteAllBytes(fileName, bytes);
    }

    public static void Delete(string fullName)
    {
        if (File.Exists(fullName))
        {
            File.Delete(fullName);
        }
    }

    public static void LoadText(string path, System.Action<string> callback)
    {
        string result = null;
        // A missing file is not an error; the callback receives null instead.
        if (File.Exists(path))
        {
            result = File.ReadAllText(path);
        }

        if (null != callback)
        {
            callback(result);
        }
    }

    public static string LoadResourceText(string path)
    {
        // Resources.Load takes paths without extensions, so the last dot and everything after it
        // are dropped: "cfg/items.txt" becomes "cfg/items".
        int lastIndex = path.LastIndexOf(".");
        if (0 <= lastIndex)
        {
            path = path.Substring(0, lastIndex);
        }

        TextAsset txt = Resources.Load(path, typeof(TextAsset)) as TextAsset;

        // The text is copied out before UnloadAsset releases the asset.
        string result = (null == txt) ? null : txt.text;

        if (null != txt)
        {
            Resources.UnloadAsset(txt);
        }

        return result;
    }

    public static void LoadBytes(string fileName, System.Action<byte[]> callback)
    {
        byte[] result = null;
        if (File.Exists(fileName))
        {
            result = File.ReadAllBytes(fileName);
        }

        if (null != callback)
        {
            callback(result);
        }
    }

    public static byte[] LoadResourceBytes(string path)
    {
        int lastIndex = path.LastIndexOf(".");
        if (0 <= lastIndex)
        {
            path = path.Substring(0, lastIndex);
        }

        TextAsset txt = Resources.Load(path, typeof(TextAsset)) as TextAsset;

        // Works like LoadResourceText, but returns the TextAsset's raw bytes, or null when no
        // asset is found.
        byte[] result = (null == txt) ? null : txt.bytes;
        if (null != txt)
        {
            Resources.UnloadAsset(txt);
        }

        return result;
    }
}
