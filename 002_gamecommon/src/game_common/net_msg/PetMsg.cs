/*
 * Defines two pet-related request messages whose wire form is written out by hand. Each
 * constructor stamps a fixed MsgId. Write emits only the non-zero int fields as varints. Read
 * loops over field headers, fills typed properties for known field numbers, and sends every other
 * field into a Lua table in extend, created on demand. MsgRequestChangePet carries two ints on
 * fields 1 and 2, and MsgRequestHandleShow carries one on field 1.
 */
using System;
using ProtoBuf;
namespace game_common.net_msg
{
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MsgRequestChangePet")]
public class MsgRequestChangePet  : ProtoBuf.Net.Msg
{
    /// <summary>
    /// Holds fields whose numbers this class does not know. It stays null unless Read meets such a
    /// field, and Write never serializes it, so those fields do not survive a read-then-write round
    /// trip.
    /// </summary>
    public XLua.LuaTable extend = null;
    
          private int _pet_id = default(int);
          /// <summary>
          /// Field number 1 here must match case 1 in Read and the header written in Write.
          /// DefaultValue 0 mirrors Write skipping a zero value.
          /// </summary>
          [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
          [System.ComponentModel.DefaultValue(default(int))]
    public int pet_id
          {
              get { return _pet_id; }
              set { _pet_id = value; }
          }
            private int _from = default(int);
          [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"from", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
          [System.ComponentModel.DefaultValue(default(int))]
    public int from
          {
              get { return _from; }
              set { _from = value; }
          }
      public MsgRequestChangePet()
      {
              MsgId = 201324524;
      }
          public override void Read(ProtoReader reader)
          {
              // Only extend is cleared. pet_id and from keep their previous values when the
              // incoming data omits them, so a reused instance can carry old numbers.
              extend = null;
              int fieldId = 0;
              // ReadFieldHeader returns 0 at the end of the data, which ends the loop; every
              // positive field number goes through the switch.
              while((fieldId = reader.ReadFieldHeader()) > 0)
              {
                  switch (fieldId)
                  {
                       case 1: //pet_id
                           pet_id = reader.ReadInt32();
                           break;
                       case 2: //from
                           from = reader.ReadInt32();
                           break;
                       default:
                           // Unknown field: the shared Lua environment supplies the state and
                           // translator. The table is built once per Read, on the first unknown
                           // field. The reader is then handed over with the field number, and the
                           // next header read continues from wherever that call left the reader.
                           XLua.LuaEnv L = LuaManager.Instance.LuaEnv;
                           if (extend == null)
                           {
                               extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
                           }
                           LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fieldId);
                           break;
                  }
              }
          }

          public override void Write(ProtoWriter writer)
          {
                  // Zero is omitted because it equals the default a reader assumes. Example:
                  // pet_id 5 and from 0 write only header byte 0x08 followed by varint 0x05.
                  if (this.pet_id != default(int))
                  {
                      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                      ProtoBuf.ProtoWriter.WriteInt32(this.pet_id, writer);
                  }
                  if (this.from != default(int))
                  {
                      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                      ProtoBuf.ProtoWriter.WriteInt32(this.from, writer);
                  }
          }
}
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MsgRequestHandleShow")]
public class MsgRequestHandleShow  : ProtoBuf.Net.Msg
{
    public XLua.LuaTable extend = null;
    
          private int _is_show = default(int);
          [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_show", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
          [System.ComponentModel.DefaultValue(default(int))]
    public int is_show
          {
              get { return _is_show; }
              set { _is_show = value; }
          }
      public MsgRequestHandleShow()
      {
              MsgId = 1163615516;
      }
          public override void Read(ProtoReader reader)
          {
              // As in MsgRequestChangePet, is_show is not reset here, so an absent field leaves
              // the old value in place.
              extend = null;
              int fieldId = 0;
              while((fieldId = reader.ReadFieldHeader()) > 0)
              {
                  switch (fieldId)
                  {
                       case 1: //is_show
                           is_show = reader.ReadInt32();
                           break;
                       default:
                           XLua.LuaEnv L = LuaManager.Instance.LuaEnv;
                           if (extend == null)
                           {
                               extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
                           }
                           LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fieldId);
                           break;
                  }
              }
          }

          public override void Write(ProtoWriter writer)
          {
                  // An is_show of 0 produces an empty message body. A negative value, written as a
                  // TwosComplement varint, takes ten bytes.
                  if (this.is_show != default(int))
                  {
                      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                      ProtoBuf.ProtoWriter.WriteInt32(this.is_show, writer);
                  }
          }
}
}
