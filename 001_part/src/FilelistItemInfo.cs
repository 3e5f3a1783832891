/// <summary>
/// Record of one file entry: its path, size and CRC-32 checksum.
/// </summary>
public class FilelistItemInfo
{
	public string _path;
	public int _size;
	public long _crc32;
}
