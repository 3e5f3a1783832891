/*
 * Carries a saved set of equipment as two repeated lists, one of EquipInfo entries and one of
 * EquipGridData slots, coded by hand with ProtoReader and ProtoWriter. Read rebuilds the lists
 * from the stream and sends unknown field numbers to a Lua extend table tied to MsgId. Write emits
 * one length-delimited entry per list element.
 */
namespace game_common.net_msg
{
  using ProtoBuf;
  using ProtoBuf.Net;
  using System;
  using System.Collections.Generic;
  using XLua;

  [Serializable, ProtoContractAttribute(Name="EquipSaveData")]
  public class EquipSaveData : Msg
  {
    /// <summary>
    /// Holds fields other than 1 and 2; it is reset to null at the start of each Read and created
    /// on the first unknown field.
    /// </summary>
    public LuaTable extend;
    [ProtoMember(1, Name="equipinfos", DataFormat=DataFormat.Default)]
    public List<EquipInfo> equipinfos = new List<EquipInfo>();
    [ProtoMember(2, Name="equipgriddata", DataFormat=DataFormat.Default)]
    public List<EquipGridData> equipgriddata = new List<EquipGridData>();

    public EquipSaveData()
    {
      // Must be set before Read, since LuaProtoUtility uses it when building extend.
      base.MsgId = 0x54142D14;
    }

    public override void Read(ProtoReader reader)
    {
      this.extend = null;
      while (true)
      {
        int num = reader.ReadFieldHeader();
        if (num <= 0)
        {
          return;
        }
        switch (num)
        {
          case 1:
          {
            int fieldNumber = reader.FieldNumber;
            // Each run of same-numbered entries replaces the list, so if field 1 shows up again
            // after another field, only the later run is kept.
            this.equipinfos.Clear();
            // TryReadFieldHeader consumes the next header only when it has this field number, so
            // the loop reads consecutive elements and leaves any other header for the outer loop.
            do
            {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              EquipInfo item = new EquipInfo();
              item.Read(reader);
              this.equipinfos.Add(item);
              ProtoReader.EndSubItem(token, reader);
            }
            while (reader.TryReadFieldHeader(fieldNumber));
            break;
          }
          case 2:
          {
            int num3 = reader.FieldNumber;
            this.equipgriddata.Clear();
            do
            {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              EquipGridData item = new EquipGridData();
              item.Read(reader);
              this.equipgriddata.Add(item);
              ProtoReader.EndSubItem(token, reader);
            }
            while (reader.TryReadFieldHeader(num3));
            break;
          }
          default:
          {
            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
            {
              this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
            break;
          }
        }
      }
    }

    public override void Write(ProtoWriter writer)
    {
      // A null list is skipped. An empty list also writes nothing, because a repeated field is
      // just one header per element with no count.
      if (this.equipinfos != null)
      {
        foreach (EquipInfo info in this.equipinfos)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(info, writer);
          info.Write(writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      if (this.equipgriddata != null)
      {
        foreach (EquipGridData data in this.equipgriddata)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          SubItemToken token2 = ProtoWriter.StartSubItem(data, writer);
          data.Write(writer);
          ProtoWriter.EndSubItem(token2, writer);
        }
      }
    }
  }
}
