/*
 * Computes a table-driven CRC-32 (reflected, with initial and final value all ones) so results
 * match the crc32 entries of the file list; the 256-entry table is built on first use and then
 * cached.
 */
namespace CRC
{
    //文件校验(CRC-32, 多项式0xEDB88320), 与filelist中的crc32一致
    public class Crc32
    {
        static uint[] _table;

        static uint[] Table
        {
            get
            {
                if (_table == null)
                {
                    uint[] table = new uint[256];
                    for (uint i = 0; i < 256; i++)
                    {
                        uint c = i;
                        for (int k = 0; k < 8; k++)
                        {
                            // Each step shifts right one bit and folds in the polynomial when the
                            // dropped bit was 1.
                            c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                        }
                        table[i] = c;
                    }
                    _table = table;
                }
                return _table;
            }
        }

        public static long GetCrc32(byte[] bs)
        {
            uint[] table = Table;
            uint crc = 0xFFFFFFFFu;
            for (int i = 0; i < bs.Length; i++)
            {
                crc = table[(crc ^ bs[i]) & 0xFF] ^ (crc >> 8);
            }
            // The final inversion means an empty array gives 0, and returning a long keeps values
            // above int.MaxValue positive.
            return crc ^ 0xFFFFFFFFu;
        }
    }
}
