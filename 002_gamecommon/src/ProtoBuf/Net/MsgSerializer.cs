/*
 * Converts between Msg objects and protobuf bytes. Serialize writes into a stream taken from
 * MemoryStreamPool and hands that stream to the caller. The Unserialize methods build a Msg
 * through MsgFactory, or a pooled LuaMsg, and read it from position 0. The byte-array overloads
 * copy their bytes into one static stream that every such call reuses.
 */
using System;
using System.IO;
using game_common.net_msg;

namespace ProtoBuf.Net
{
  public class MsgSerializer
  {
    static MemoryStream _memoryStream = new MemoryStream();

    public static MemoryStream Serialize(Msg msg) {
      if (msg == null) {
        return null;
      }

      MemoryStream ms = ObjectPoolUtility.MemoryStreamPool.Get();
      ProtoWriter writer = new ProtoWriter(ms, ProtoBuf.Meta.RuntimeTypeModel.Default, null);
      msg.Write(writer);
      writer.Close();

      return ms;
    }

    public static Msg Unserialize(UInt32 msgId, byte[] bs) {
      _memoryStream.SetLength(0);
      _memoryStream.Position = 0;
      _memoryStream.Write(bs, 0, bs.Length);
      return Unserialize(msgId, _memoryStream);
    }

    public static Msg Unserialize(UInt32 msgId, MemoryStream buffer) {
      // When the factory returns null, null is returned and the buffer is left untouched.
      Msg msg = MsgFactory.CreateMsg(msgId);  //虽然有很多对象，但是c#管理的安全。注意，待处理完消息recycle buff
      if (msg == null) {
        return null;
      }

      // Rewinding lets a stream that was just written, or already read once, be parsed from the
      // start.
      buffer.Position = 0;

      ProtoReader reader = new ProtoReader(buffer, ProtoBuf.Meta.RuntimeTypeModel.Default, null);
      msg.Read(reader);
      
      return msg;
    }

    public static LuaMsg UnserializeToLuaMsg(UInt32 msgId, byte[] bs) {
      _memoryStream.SetLength(0);
      _memoryStream.Position = 0;
      _memoryStream.Write(bs, 0, bs.Length);
      return UnserializeToLuaMsg(msgId, _memoryStream);
    }

    public static LuaMsg UnserializeToLuaMsg(UInt32 msgId, MemoryStream buffer) {
      LuaMsg msg = ObjectPoolUtility.LuaMsgPool.Get();
      if (msg == null) {
        return null;
      }

      buffer.Position = 0;
      msg.SetData(msgId, buffer);

      ProtoReader reader = new ProtoReader(buffer, ProtoBuf.Meta.RuntimeTypeModel.Default, null);
      msg.Read(reader);

      return msg;
    }
  }
}
