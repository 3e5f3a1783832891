/*
 * Keeps a growable byte array with a write cursor and a separate count of valid bytes. Writes copy
 * in at the cursor, and when the array is too small it grows to twice the needed end. The valid
 * length is extended whenever the cursor passes it; Reset keeps the array for reuse, while Dispose
 * swaps it for the shared empty array.
 */
#region

using System;

#endregion

/// <summary>可自动扩容的字节缓存</summary>
public class ByteBufferOld : IDisposable
{
    private static readonly byte[] Empty = new byte[0];

    private byte[] _buffer;
    private int _position;
    private int _length;

    public ByteBufferOld(int size = 0)
    {
        if (size < 0)
        {
            size = 0;
        }
        ReAlocate(size);
    }

    /// <summary>底层数组，有效数据长度见 Length</summary>
    public byte[] Buffer
    {
        get { return _buffer; }
    }

    /// <summary>有效数据长度</summary>
    public int Length
    {
        get { return _length; }
        set
        {
            if (value < 0)
            {
                _length = 0;
            }
            else
            {
                if (value > _length)
                {
                    // Growing the length allocates twice the requested size so later growth copies
                    // less often; e.g. setting Length to 10 on a 4-byte array allocates 20 bytes
                    // and keeps the old 4.
                    ReAlocate(2 * value);
                }
                _length = value;
            }

            if (_position > _length)
            {
                _position = _length;
            }
        }
    }

    /// <summary>当前写入位置</summary>
    public int Position
    {
        get { return _position; }
        set
        {
            if (value > _length)
            {
                _position = _length;
                return;
            }
            _position = value;
        }
    }

    /// <summary>清空数据，保留已分配的空间</summary>
    public void Reset()
    {
        _length = 0;
        _position = 0;
    }

    private void ReAlocate(int numBytes)
    {
        // A non-positive request replaces the array with the shared empty one; the other callers
        // here always pass positive sizes.
        if (numBytes <= 0)
        {
            _buffer = Empty;
            return;
        }

        if (_buffer == null || _buffer.Length < numBytes)
        {
            byte[] newBuffer = new byte[numBytes];
            if (_buffer != null)
            {
                Array.Copy(_buffer, newBuffer, _buffer.Length);
            }
            _buffer = newBuffer;
        }
    }

    public void Dispose()
    {
        Reset();
        _buffer = Empty;
    }

    /// <summary>在当前位置写入数据，length 不大于0时写入 offset 之后的全部数据</summary>
    public void Write(byte[] bytes, int offset = 0, int length = 0)
    {
        // A non-positive length means the rest of the array after offset; e.g. a 4-byte array with
        // offset 1 writes 3 bytes.
        if (0 >= length)
        {
            length = bytes.Length - offset;
        }
        if (length <= 0)
        {
            return;
        }

        int end = _position + length;
        if (_buffer == null || _buffer.Length < end)
        {
            // Writing 3 bytes at position 0 into an empty buffer gives end 3 and reallocates to 6
            // bytes; Position and Length then both become 3.
            ReAlocate(2 * end);
        }
        Array.Copy(bytes, offset, _buffer, _position, length);
        _position = end;
        if (_length < _position)
        {
            _length = _position;
        }
    }

    public void Write(short value)
    {
        // Length 0 makes Write take the whole converted array: 2 bytes here and 4 for the int
        // overload.
        byte[] bs = BitConverter.GetBytes(value);
        Write(bs, 0, 0);
    }

    public void Write(int value)
    {
        byte[] bs = BitConverter.GetBytes(value);
        Write(bs, 0, 0);
    }
}
