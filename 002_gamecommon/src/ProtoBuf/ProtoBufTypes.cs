/*
 * Declares the enums, interfaces and delegates that the protobuf serializer and its network layer
 * share; IExtension works through paired Begin and End calls over a Stream, and the two serializer
 * interfaces are internal to the assembly.
 */
using System;
using System.IO;

namespace ProtoBuf
{
    public enum DataFormat
    {
        Default,
        ZigZag,
        TwosComplement,
        FixedSize,
        Group,
    }

    public interface IExtensible
    {
        IExtension GetExtensionObject(bool createIfMissing);
    }

    public interface IExtension
    {
        /// <summary>
        /// Each End method takes a Stream, so calls pair as BeginAppend then EndAppend and
        /// BeginQuery then EndQuery, with the commit flag passed only to EndAppend.
        /// </summary>
        Stream BeginAppend();

        void EndAppend(Stream stream, bool commit);

        Stream BeginQuery();

        void EndQuery(Stream stream);

        int GetLength();
    }

    public enum ImplicitFields
    {
        None,
        AllPublic,
        AllFields,
    }

    /// <summary>
    /// Flags with one bit per option: Packed | Required is 3, and OverwriteList alone is 16.
    /// </summary>
    [Flags]
    public enum MemberSerializationOptions
    {
        None = 0,
        Packed = 1,
        Required = 2,
        AsReference = 4,
        DynamicType = 8,
        OverwriteList = 16,
    }

    public enum PrefixStyle
    {
        None,
        Base128,
        Fixed32,
        Fixed32BigEndian,
    }

    internal enum TimeSpanScale
    {
        Days = 0,
        Hours = 1,
        Minutes = 2,
        Seconds = 3,
        Milliseconds = 4,
        Ticks = 5,
        /// <summary>
        /// Breaks the run from 0 to 5 by taking 15 instead of 6.
        /// </summary>
        MinMax = 15,
    }
}

namespace ProtoBuf.Meta
{
    public delegate void LockContentedEventHandler(object sender, LockContentedEventArgs args);

    public delegate void TypeFormatEventHandler(object sender, TypeFormatEventArgs args);
}

namespace ProtoBuf.Net
{
    public delegate void FIELD_UPDATE_CALL_BACK();
}

namespace ProtoBuf.Serializers
{
    internal interface IProtoTypeSerializer : IProtoSerializer
    {
        bool HasCallbacks(ProtoBuf.Meta.TypeModel.CallbackType callbackType);

        void Callback(object value, ProtoBuf.Meta.TypeModel.CallbackType callbackType, SerializationContext context);
    }

    internal interface ISerializerProxy
    {
        IProtoSerializer Serializer { get; }
    }
}
