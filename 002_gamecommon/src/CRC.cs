using System.IO;
using System.Text;

namespace Game.Common
{
    /// <summary>
    /// CRC-32, the same sum the plugins layer checks downloaded files with (CRC.Crc32). A
    /// message's id is the CRC-32 of its type's full name, so MsgRouter finds a message's
    /// listeners from the type alone.
    /// </summary>
    public class CRC
    {
        public static uint GetCRC32(string key)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(key ?? string.Empty);
            return GetCRC32(bytes, 0, bytes.Length);
        }

        public static uint GetCRC32(byte[] content, int start, int length)
        {
            byte[] part = new byte[length];
            System.Array.Copy(content, start, part, 0, length);
            return (uint)global::CRC.Crc32.GetCrc32(part);
        }

        /// <summary>
        /// The CRC as a decimal string, keeping only its low crcBits bits.
        /// </summary>
        public static string GetCRCString(byte[] data, int start, int length, int crcBits)
        {
            ulong crc = GetCRC32(data, start, length);
            if (crcBits < 32)
            {
                crc &= (1ul << crcBits) - 1;
            }
            return crc.ToString();
        }

        public static string GetCRCString(byte[] data, int start, int length)
        {
            return GetCRCString(data, start, length, 32);
        }

        public static string GetFileCRCString(string filename, int crcBits)
        {
            byte[] data = File.ReadAllBytes(filename);
            return GetCRCString(data, 0, data.Length, crcBits);
        }

        public static string GetFileCRCString(string filename)
        {
            return GetFileCRCString(filename, 32);
        }
    }
}
