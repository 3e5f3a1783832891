/*
 * Defines the protobuf messages for activating a holy book and listing holy books, and registers
 * them with MsgFactory under numeric ids. Each class sets the same id as its MsgId. Read stores
 * declared int fields and sends any other field number to a lazily created Lua table, extend.
 * Write emits only non-zero ints. MsgResponseHolyBookList carries HolyBookData entries as
 * repeated, length-delimited sub-items. The helper classes copy or merge instances, with Merge
 * taking only non-zero source values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;
using ProtoBuf.Meta;

namespace game_common.net_msg {
public class HolyBookMsg_register {


    
    /// <summary>
    /// Each RegCreator id must equal the MsgId that the registered class's constructor assigns.
    /// </summary>
    public static void Register() {

        MsgFactory.RegCreator<MsgRequestActivateHolyBook>((uint)2239838460);
        
        MsgFactory.RegCreator<MsgResponseActivateHolyBook>((uint)2966681964);
        
        MsgFactory.RegCreator<MsgRequestHolyBookList>((uint)850000443);
        
        MsgFactory.RegCreator<HolyBookData>((uint)2792729611);
        
        MsgFactory.RegCreator<MsgResponseHolyBookList>((uint)3286114912);
        

    }

}

// 激活圣典
[System.Serializable, ProtoContract(Name = @"MsgRequestActivateHolyBook")]
public class MsgRequestActivateHolyBook : ProtoBuf.Net.Msg {
    
    /// <summary>
    /// Holds undeclared fields as a Lua table after Read. It is reset to null at the start of each
    /// Read and is never written back out.
    /// </summary>
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"book_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int book_id;

    public MsgRequestActivateHolyBook() {
      MsgId = 2239838460;
    }

    /// <summary>
    /// Reads book_id from field 1 and routes any other field number to the Lua table. Stops when
    /// ReadFieldHeader returns 0.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
        extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                        book_id = reader.ReadInt32();
                        break;
                default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                    if(null == extend) {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }

                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                break;
            }
        }
    }

    /// <summary>
    /// A book_id of 0 is not written, so it is indistinguishable on the wire from an absent field.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
        
        if (book_id != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(book_id, writer);
        }
        

    }

}

// 激活圣典响应
[System.Serializable, ProtoContract(Name = @"MsgResponseActivateHolyBook")]
public class MsgResponseActivateHolyBook : ProtoBuf.Net.Msg {
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"book_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int book_id;
    /// <summary>
    /// Field 2, a varint. The meaning of its values is not defined in this code. A result of 0 is
    /// omitted when written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result;

    public MsgResponseActivateHolyBook() {
      MsgId = 2966681964;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
        extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                        book_id = reader.ReadInt32();
                        break;
                case 2:
                        result = reader.ReadInt32();
                        break;
                default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                    if(null == extend) {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }

                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                break;
            }
        }
    }

    /// <summary>
    /// Writes only the non-zero fields. For example, book_id 3 and result 0 emit just field 1.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
        
        if (book_id != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(book_id, writer);
        }
        
        
        if (result != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }
        

    }

}

// 请求圣典列表
[System.Serializable, ProtoContract(Name = @"MsgRequestHolyBookList")]
public class MsgRequestHolyBookList : ProtoBuf.Net.Msg {
    
    public XLua.LuaTable extend;

    public MsgRequestHolyBookList() {
      MsgId = 850000443;
    }

    /// <summary>
    /// No fields are declared, so Read consumes nothing and leaves extend as it was.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
        
        

    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
        
        
    }

}

// 圣典数据
[System.Serializable, ProtoContract(Name = @"HolyBookData")]
public class HolyBookData : ProtoBuf.Net.Msg {
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"book_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int book_id;
    /// <summary>
    /// Field 2, a varint. It is left out on write when zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int state;

    public HolyBookData() {
      MsgId = 2792729611;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
        extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                        book_id = reader.ReadInt32();
                        break;
                case 2:
                        state = reader.ReadInt32();
                        break;
                default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                    if(null == extend) {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }

                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                break;
            }
        }
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
        
        if (book_id != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(book_id, writer);
        }
        
        
        if (state != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(state, writer);
        }
        

    }

}

// 返回圣典列表
[System.Serializable, ProtoContract(Name = @"MsgResponseHolyBookList")]
public class MsgResponseHolyBookList : ProtoBuf.Net.Msg {
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, Name=@"book_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<game_common.net_msg.HolyBookData> book_list = new List<game_common.net_msg.HolyBookData>();

    public MsgResponseHolyBookList() {
      MsgId = 3286114912;
    }

    /// <summary>
    /// Collects a consecutive run of field-1 entries, each read as a sub-item through
    /// HolyBookData.Read. A second, separate run would clear the list before filling it again.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
        extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                        var fieldNumber_1 = reader.FieldNumber;
                        book_list.Clear();
                        do {
                            // The StartSubItem/EndSubItem pair bounds the nested Read to one
                            // entry's length. Without it, the nested loop would run on into the
                            // outer message's fields.
                            var subtoken_1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var item_1 = new HolyBookData();
                            item_1.Read(reader);
                            book_list.Add(item_1);
                            ProtoBuf.ProtoReader.EndSubItem(subtoken_1, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber_1));
                        break;
                default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                    if(null == extend) {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }

                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                break;
            }
        }
    }

    /// <summary>
    /// Each book goes out as its own field-1, length-delimited entry. A null or empty list writes
    /// nothing.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
        
        if (book_list != null) {
            var tmp_2 = book_list;
            foreach(game_common.net_msg.HolyBookData data_2 in tmp_2)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                var subtoken_2 = ProtoBuf.ProtoWriter.StartSubItem(data_2, writer);
                data_2.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(subtoken_2, writer);
            }
        }
    }

}

public class MsgRequestActivateHolyBookHelper {
    
    public static void Copy(MsgRequestActivateHolyBook dest, MsgRequestActivateHolyBook src) {
        dest.book_id = src.book_id;
    }

    public static void Merge(MsgRequestActivateHolyBook dest, MsgRequestActivateHolyBook src) {
        
        if (src.book_id != 0) {
            dest.book_id = src.book_id;
        }
        
    }
}

public class MsgResponseActivateHolyBookHelper {
    
    public static void Copy(MsgResponseActivateHolyBook dest, MsgResponseActivateHolyBook src) {
        dest.book_id = src.book_id;
        dest.result = src.result;
    }

    /// <summary>
    /// Example: dest (book_id 2, result 1) merged with src (0, 5) becomes (2, 5). A zero in src
    /// never overwrites dest.
    /// </summary>
    public static void Merge(MsgResponseActivateHolyBook dest, MsgResponseActivateHolyBook src) {
        
        if (src.book_id != 0) {
            dest.book_id = src.book_id;
        }
        
        
        if (src.result != 0) {
            dest.result = src.result;
        }
        
    }
}

public class MsgRequestHolyBookListHelper {
    
    public static void Copy(MsgRequestHolyBookList dest, MsgRequestHolyBookList src) {

    }

    public static void Merge(MsgRequestHolyBookList dest, MsgRequestHolyBookList src) {

    }
}

public class HolyBookDataHelper {
    
    /// <summary>
    /// Copies both fields unconditionally, zeros included.
    /// </summary>
    public static void Copy(HolyBookData dest, HolyBookData src) {
        dest.book_id = src.book_id;
        dest.state = src.state;
    }

    public static void Merge(HolyBookData dest, HolyBookData src) {
        
        if (src.book_id != 0) {
            dest.book_id = src.book_id;
        }
        
        
        if (src.state != 0) {
            dest.state = src.state;
        }
        
    }
}

public class MsgResponseHolyBookListHelper {
    
    /// <summary>
    /// Replaces dest.book_list with new HolyBookData objects filled by HolyBookDataHelper.Copy, so
    /// dest shares no element objects with src.
    /// </summary>
    public static void Copy(MsgResponseHolyBookList dest, MsgResponseHolyBookList src) {
        dest.book_list.Clear();
        {
            var tmp_1 = src.book_list;
            foreach(game_common.net_msg.HolyBookData vo_1 in tmp_1)
            {
                var data_1 = new game_common.net_msg.HolyBookData();
                game_common.net_msg.HolyBookDataHelper.Copy(data_1, vo_1);
                dest.book_list.Add(data_1);
            
            }
        }
    }

    /// <summary>
    /// Behaves exactly like Copy: the list is replaced, not merged element by element.
    /// </summary>
    public static void Merge(MsgResponseHolyBookList dest, MsgResponseHolyBookList src) {
        dest.book_list.Clear();
        {
            var tmp_1 = src.book_list;
            foreach(game_common.net_msg.HolyBookData vo_1 in tmp_1)
            {
                var data_1 = new game_common.net_msg.HolyBookData();
                game_common.net_msg.HolyBookDataHelper.Copy(data_1, vo_1);
                dest.book_list.Add(data_1);
            
            }
        }
    }
}

}
