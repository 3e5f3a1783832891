using System.IO;

namespace ProtoBuf.Net
{
    /// <summary>
    /// Base of every protocol message. MsgId is the wire id a message travels under (each message
    /// sets it in its constructor); Read and Write are filled in by each message with the static
    /// ProtoReader/ProtoWriter calls of its fields.
    /// </summary>
    public class Msg
    {
        public uint MsgId
        {
            get;
            protected set;
        }

        public virtual void Read(ProtoReader reader)
        {
        }

        public virtual void Write(ProtoWriter writer)
        {
        }

        /// <summary>
        /// Reads a partial update into this object. Messages that track changed fields override it;
        /// any other message simply reads the fields that arrive.
        /// </summary>
        public virtual void SyncReadFromStream(ProtoReader reader)
        {
            Read(reader);
        }

        public void SyncReadFromString(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            using (ProtoReader reader = new ProtoReader(stream, ProtoBuf.Meta.RuntimeTypeModel.Default, null))
            {
                SyncReadFromStream(reader);
            }
        }

        public string getClassName()
        {
            return GetType().Name;
        }
    }
}
