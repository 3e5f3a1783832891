/*
 * Registers eight holy-equipment message types with MsgFactory by numeric id, and defines the
 * dress request message. That message carries one varint field, bag_index. Any other field number
 * is passed to a Lua table, and a bag_index of 0 is left out when written.
 */
using System;
using System.ComponentModel;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;
using ProtoBuf.Meta;

namespace game_common.net_msg {
public class HolyMsg_register {


    
    /// <summary>
    /// The id given here for MsgRequestHolyDress matches the MsgId set in its constructor, and the
    /// two must stay equal.
    /// </summary>
    public static void Register() {

        MsgFactory.RegCreator<MsgRequestHolyDress>((uint)395841078);
        
        MsgFactory.RegCreator<MsgResponseHolyDress>((uint)3723475174);
        
        MsgFactory.RegCreator<MsgRequestHolyUnDress>((uint)191387695);
        
        MsgFactory.RegCreator<MsgResponseHolyUnDress>((uint)2823963134);
        
        MsgFactory.RegCreator<MsgRequestHolyCompose>((uint)1537316615);
        
        MsgFactory.RegCreator<MsgResponseHolyCompose>((uint)4170944214);
        
        MsgFactory.RegCreator<MsgRequestHolyBagFix>((uint)2330722416);
        
        MsgFactory.RegCreator<MsgRequestChangeHolySuit>((uint)359073375);
        

    }

}

// 请求穿戴
[System.Serializable, ProtoContract(Name = @"MsgRequestHolyDress")]
public class MsgRequestHolyDress : ProtoBuf.Net.Msg {
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int bag_index;

    public MsgRequestHolyDress() {
      MsgId = 395841078;
    }

    /// <summary>
    /// Reads bag_index from field 1 and stops when ReadFieldHeader returns 0. The Lua table is
    /// created only when an unknown field number first appears.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
        extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                        bag_index = reader.ReadInt32();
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
    /// Index 0 is not written, so a receiver reading into a fresh object still sees 0.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
        
        if (bag_index != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(bag_index, writer);
        }
        

    }

}
}
