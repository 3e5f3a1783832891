using ProtoBuf;

/// <summary>
/// The message files read a bytes field as reader.ReadBytes(); protobuf-net's reader gives it
/// through its static AppendBytes.
/// </summary>
public static class ProtoReaderExtend
{
    public static byte[] ReadBytes(this ProtoReader reader)
    {
        return ProtoReader.AppendBytes(null, reader);
    }
}
