/*
 * Defines protobuf messages that store an int, an int list, four strings, or a list of four-string
 * records, and each one keeps unrecognized fields in a Lua table. Static helpers copy or merge one
 * instance into another. Copy overwrites every field of dest with src, while Merge takes only src
 * values that differ from zero or the empty string, so defaults in src never erase data in dest.
 * Nested objects are filled into dest's existing instance or into a new one, and lists are rebuilt
 * from src element by element.
 */
namespace game_common.net_msg
{
  #region Messages
  public class ServiceMsgHeadShowBaseHelper
  {
    /// <summary>
    /// Assigns all eleven fields unconditionally, so a zero level or an empty guild_name in src
    /// does overwrite dest; strings are assigned by reference.
    /// </summary>
    public static void Copy(ServiceMsgHeadShowBase dest, ServiceMsgHeadShowBase src)
    {
      dest.player_id = src.player_id;
      dest.player_name = src.player_name;
      dest.career = src.career;
      dest.level = src.level;
      dest.guild_name = src.guild_name;
      dest.head_id = src.head_id;
      dest.model_id = src.model_id;
      dest.vip = src.vip;
      dest.transfer_level = src.transfer_level;
      dest.sex = src.sex;
      dest.combat = src.combat;
    }
    /// <summary>
    /// Example: with dest.level 30, a src.level of 0 leaves 30 and a src.level of 45 gives 45. A
    /// field cannot be reset to its default through Merge, only through Copy.
    /// </summary>
    public static void Merge(ServiceMsgHeadShowBase dest, ServiceMsgHeadShowBase src)
    {
      if (src.player_id != default(uint))
        dest.player_id = src.player_id;
      if (src.player_name != "")
        dest.player_name = src.player_name;
      if (src.career != default(int))
        dest.career = src.career;
      if (src.level != default(int))
        dest.level = src.level;
      if (src.guild_name != "")
        dest.guild_name = src.guild_name;
      if (src.head_id != default(int))
        dest.head_id = src.head_id;
      if (src.model_id != default(int))
        dest.model_id = src.model_id;
      if (src.vip != default(int))
        dest.vip = src.vip;
      if (src.transfer_level != default(int))
        dest.transfer_level = src.transfer_level;
      if (src.sex != default(int))
        dest.sex = src.sex;
      if (src.combat != default(int))
        dest.combat = src.combat;
    }
  }

  public class ServicePlayerShowHelper
  {
    /// <summary>
    /// A null head_show in src nulls dest.head_show. Otherwise dest's existing object is reused and
    /// overwritten field by field, so other references to that object see the new values.
    /// </summary>
    public static void Copy(ServicePlayerShow dest, ServicePlayerShow src)
    {
      if (src.head_show == null)
        dest.head_show = null;
      else
      {
        // Allocating only when missing keeps the identity of dest's nested object stable across
        // repeated copies.
        if (dest.head_show == null)
          dest.head_show = new ServiceMsgHeadShowBase();
        ServiceMsgHeadShowBaseHelper.Copy(dest.head_show, src.head_show);
      }
      dest.model_id = src.model_id;
      if (src.using_fashion_data == null)
        dest.using_fashion_data = null;
      else
      {
        if (dest.using_fashion_data == null)
          dest.using_fashion_data = new UsingFashionData();
        UsingFashionDataHelper.Copy(dest.using_fashion_data, src.using_fashion_data);
      }
      dest.god_weapon_id = src.god_weapon_id;
      dest.title_id = src.title_id;
      dest.wing_id = src.wing_id;
      dest.holy_id = src.holy_id;
      dest.using_weapon_fashion_id = src.using_weapon_fashion_id;
      dest.using_weapon_color = src.using_weapon_color;
      dest.using_wing_fashion_id = src.using_wing_fashion_id;
      dest.using_wing_color = src.using_wing_color;
    }
    /// <summary>
    /// Nested objects merge recursively. A null in src leaves dest's object untouched, and a
    /// non-null one is merged into dest's object, which is first created empty if dest has none, so
    /// merging into a blank dest yields only src's non-default values.
    /// </summary>
    public static void Merge(ServicePlayerShow dest, ServicePlayerShow src)
    {
      if (src.head_show != null)
      {
        if (dest.head_show == null)
          dest.head_show = new ServiceMsgHeadShowBase();
        ServiceMsgHeadShowBaseHelper.Merge(dest.head_show, src.head_show);
      }
      if (src.model_id != default(int))
        dest.model_id = src.model_id;
      if (src.using_fashion_data != null)
      {
        if (dest.using_fashion_data == null)
          dest.using_fashion_data = new UsingFashionData();
        UsingFashionDataHelper.Merge(dest.using_fashion_data, src.using_fashion_data);
      }
      if (src.god_weapon_id != default(int))
        dest.god_weapon_id = src.god_weapon_id;
      if (src.title_id != default(int))
        dest.title_id = src.title_id;
      if (src.wing_id != default(int))
        dest.wing_id = src.wing_id;
      if (src.holy_id != default(int))
        dest.holy_id = src.holy_id;
      if (src.using_weapon_fashion_id != default(int))
        dest.using_weapon_fashion_id = src.using_weapon_fashion_id;
      if (src.using_weapon_color != default(int))
        dest.using_weapon_color = src.using_weapon_color;
      if (src.using_wing_fashion_id != default(int))
        dest.using_wing_fashion_id = src.using_wing_fashion_id;
      if (src.using_wing_color != default(int))
        dest.using_wing_color = src.using_wing_color;
    }
  }

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"ServiceStoreIntList")]
  public class ServiceStoreIntList : global::ProtoBuf.Net.Msg
  {
          /// <summary>
          /// Holds fields with numbers other than 1, created when the first such field appears
          /// during Read and set back to null at the start of each Read.
          /// </summary>
          public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, Name=@"value_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public System.Collections.Generic.List<int> value_list;
        public ServiceStoreIntList()
          {
              base.MsgId = 1692705780;
              // The list is allocated up front, so Read can add without a null check, and the
              // helpers rely on value_list being non-null on both dest and src.
              value_list = new System.Collections.Generic.List<int>();
          }
  public override void Read(global::ProtoBuf.ProtoReader reader)
  {
        extend = null;
        while (true)
        {

            int i = reader.ReadFieldHeader();
            if (i <= 0)
                break;
            switch (i)
            {
                default:
                {
                    // The Lua environment is fetched only when an unknown field appears.
                    // ReadFieldItem receives the reader and field number i and has to consume that
                    // field's payload, since the loop reads the next header right after.
                    XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, base.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId,i);
                }break;
                case 1:
                {
                    // Array element count is not fixed,try to read all of buffer.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        // Unpacked form: each element carries its own header, and
                        // TryReadFieldHeader keeps going while the next header is field 1 again,
                        // so [5, 7] sent as two entries yields both in one pass.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            // Values are appended and value_list is never cleared in Read, so
                            // entries already present stay ahead of the ones read.
                            value_list.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // Packed form: one length-delimited field holds the varints back to back.
                        // HasSubValue reports more data until the sub-item's length is used up,
                        // and EndSubItem returns the reader to the outer message.
                        ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            value_list.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                }break;
            }
        }
  }

  /// <summary>
  /// Writes every element unpacked, one field 1 header per value, although Read also accepts packed
  /// input. An empty or null list writes nothing, which the reader sees as an empty list.
  /// </summary>
  public override void Write(global::ProtoBuf.ProtoWriter writer)
  {
    if (value_list != null)
    {
      foreach (int elem in value_list)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(elem, writer);
      }
    }
  }
}  
  
  public class ServiceStoreIntListHelper
  {
    public static void Copy(ServiceStoreIntList dest, ServiceStoreIntList src)
    {
      dest.value_list.Clear();
      foreach (int elem in src.value_list)
        dest.value_list.Add(elem);
    }
    /// <summary>
    /// Replaces the whole list just as Copy does, so an empty src list empties dest instead of
    /// leaving it as it was.
    /// </summary>
    public static void Merge(ServiceStoreIntList dest, ServiceStoreIntList src)
    {
      dest.value_list.Clear();
      foreach (int elem in src.value_list)
        dest.value_list.Add(elem);
    }
  }

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"ServiceStoreInt")]
  public class ServiceStoreInt : global::ProtoBuf.Net.Msg
  {
          public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value;
        public ServiceStoreInt()
          {
              base.MsgId = 2559336431;
          }
  public override void Read(global::ProtoBuf.ProtoReader reader)
  {
        extend = null;
        while (true)
        {

            int i = reader.ReadFieldHeader();
            if (i <= 0)
                break;
            switch (i)
            {
                default:
                {
                    XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, base.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId,i);
                }break;
                case 1:
                {
                    value = reader.ReadInt32();
                }break;
            }
        }
  }

  public override void Write(global::ProtoBuf.ProtoWriter writer)
  {
    if (value != default(int))
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
    }
  }
}  
  
  public class ServiceStoreIntHelper
  {
    public static void Copy(ServiceStoreInt dest, ServiceStoreInt src)
    {
      dest.value = src.value;
    }
    public static void Merge(ServiceStoreInt dest, ServiceStoreInt src)
    {
      // Example: a dest.value of 8 stays 8 when src.value is 0 and becomes -3 when src.value is
      // -3.
      if (src.value != default(int)) dest.value = src.value;
    }
  }

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"ServiceStoreValue")]
  public class ServiceStoreValue : global::ProtoBuf.Net.Msg
  {
          public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"value1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string value1 = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string value2 = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string value3 = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"value4", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string value4 = "";
        public ServiceStoreValue()
          {
              base.MsgId = 2761806748;
          }
  public override void Read(global::ProtoBuf.ProtoReader reader)
  {
        extend = null;
        while (true)
        {

            int i = reader.ReadFieldHeader();
            if (i <= 0)
                break;
            switch (i)
            {
                default:
                {
                    XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, base.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId,i);
                }break;
                case 1:
                {
                    value1 = reader.ReadString();
                }break;
                case 2:
                {
                    value2 = reader.ReadString();
                }break;
                case 3:
                {
                    value3 = reader.ReadString();
                }break;
                case 4:
                {
                    value4 = reader.ReadString();
                }break;
            }
        }
  }

  public override void Write(global::ProtoBuf.ProtoWriter writer)
  {
    // Each of the four strings is written as a length-delimited field only when non-empty, so a
    // record with all four empty encodes to zero bytes.
    if (value1 != "")
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(value1, writer);
    }
    if (value2 != "")
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
    }
    if (value3 != "")
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(value3, writer);
    }
    if (value4 != "")
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(value4, writer);
    }
  }
}  
  
  public class ServiceStoreValueHelper
  {
    public static void Copy(ServiceStoreValue dest, ServiceStoreValue src)
    {
      dest.value1 = src.value1;
      dest.value2 = src.value2;
      dest.value3 = src.value3;
      dest.value4 = src.value4;
    }
    public static void Merge(ServiceStoreValue dest, ServiceStoreValue src)
    {
      // Empty strings in src count as absent: src ("a", "", "", "d") merged over dest ("w", "x",
      // "y", "z") gives ("a", "x", "y", "d").
      if (src.value1 != "")
        dest.value1 = src.value1;
      if (src.value2 != "")
        dest.value2 = src.value2;
      if (src.value3 != "")
        dest.value3 = src.value3;
      if (src.value4 != "")
        dest.value4 = src.value4;
    }
  }

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"ServiceStoreKeyValueList")]
  public class ServiceStoreKeyValueList : global::ProtoBuf.Net.Msg
  {
          public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, Name=@"value_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<ServiceStoreValue> value_list;
        public ServiceStoreKeyValueList(){
        
            base.MsgId = 2507894528;
            value_list = new System.Collections.Generic.List<ServiceStoreValue>();
        }
  public override void Read(global::ProtoBuf.ProtoReader reader)
  {
        extend = null;
        while (true)
        {

            int i = reader.ReadFieldHeader();
            if (i <= 0)
                break;
            switch (i)
            {
                default:
                {
                    XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, base.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId,i);
                }break;
                case 1:
                {
                    int fieldNumber = reader.FieldNumber;
                    // The list is emptied when field 1 is reached, so reading into a reused
                    // instance does not keep earlier records alongside the new ones.
                    value_list.Clear();
                    do
                    {
                       // Each element is a length-delimited sub-message. StartSubItem limits the
                       // reader to that element's bytes, so the nested Read hits a zero header at
                       // its end instead of consuming the records that follow.
                       ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                       ServiceStoreValue instance = new ServiceStoreValue();
                       // The nested Read builds its own Lua table for unknown fields inside the
                       // element, separate from this message's extend.
                       instance.Read(reader);
                       value_list.Add(instance);
                       ProtoBuf.ProtoReader.EndSubItem(token,reader);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }break;
            }
        }
  }

  public override void Write(global::ProtoBuf.ProtoWriter writer)
  {
    if (value_list != null)
    {
      foreach (ServiceStoreValue elem in value_list)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        // Frames each record as a length-delimited field 1, and the nested Write supplies the
        // bytes between StartSubItem and EndSubItem.
        global::ProtoBuf.SubItemToken token_value_list = global::ProtoBuf.ProtoWriter.StartSubItem(elem, writer);
        elem.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token_value_list, writer);
      }
    }
  }
}  
  
  public class ServiceStoreKeyValueListHelper
  {
    /// <summary>
    /// Deep copy: each src record is copied into a new ServiceStoreValue, so later edits to dest's
    /// records do not touch src's.
    /// </summary>
    public static void Copy(ServiceStoreKeyValueList dest, ServiceStoreKeyValueList src)
    {
      dest.value_list.Clear();
      foreach (ServiceStoreValue elem in src.value_list)
      {
        ServiceStoreValue newval_value_list = new ServiceStoreValue();
        ServiceStoreValueHelper.Copy(newval_value_list, elem);
        dest.value_list.Add(newval_value_list);
      }
    }
    /// <summary>
    /// Records are not matched up with dest's old ones. The list is replaced and each record is
    /// freshly copied, so dest ends with the same number of records as src.
    /// </summary>
    public static void Merge(ServiceStoreKeyValueList dest, ServiceStoreKeyValueList src)
    {
      dest.value_list.Clear();
      foreach (ServiceStoreValue elem in src.value_list)
      {
        ServiceStoreValue newval_value_list = new ServiceStoreValue();
        ServiceStoreValueHelper.Copy(newval_value_list, elem);
        dest.value_list.Add(newval_value_list);
      }
    }
  }

  #endregion
  
}
