/*
 * Computes MD5 digests of strings, byte arrays or streams as lowercase hex text and compares them
 * with expected hashes. Each Verify overload hashes its input with the matching Get and compares
 * ordinally ignoring case, so an uppercase expected hash also matches.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;

public static class MD5Util
{
    static public string Get(string input)
    {
        // Encoding.Default depends on the runtime and platform, so the same non-ASCII text can
        // produce different bytes and a different hash.
        return Get(System.Text.Encoding.Default.GetBytes(input));
    }

    static public string Get(byte[] input)
    {
        MD5 md5 = MD5.Create();
        byte[] hashBytes = md5.ComputeHash(input);

        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < hashBytes.Length; i++)
        {
            // Each byte becomes two lowercase hex digits, so 10 gives "0a" and the 16-byte digest
            // gives 32 characters.
            sb.Append(hashBytes[i].ToString("x2"));
        }
        return sb.ToString();
    }

    static public string Get(Stream input)
    {
        MD5 md5 = MD5.Create();
        // Hashes the stream from its current position to the end.
        byte[] hashBytes = md5.ComputeHash(input);

        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < hashBytes.Length; i++)
        {
            sb.Append(hashBytes[i].ToString("x2"));
        }
        return sb.ToString();
    }

    static public bool Verify(string input, string hash)
    {
        string hashOfInput = Get(input);
        StringComparer comparer = StringComparer.OrdinalIgnoreCase;

        return 0 == comparer.Compare(hashOfInput, hash);
    }

    static public bool Verify(byte[] input, string hash)
    {
        string hashOfInput = Get(input);
        StringComparer comparer = StringComparer.OrdinalIgnoreCase;

        return 0 == comparer.Compare(hashOfInput, hash);
    }

    static public bool Verify(Stream input, string hash)
    {
        string hashOfInput = Get(input);
        StringComparer comparer = StringComparer.OrdinalIgnoreCase;

        return 0 == comparer.Compare(hashOfInput, hash);
    }
}
