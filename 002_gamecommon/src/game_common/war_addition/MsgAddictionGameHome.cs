/*
 * Defines two addiction request messages that serialize themselves by hand through ProtoReader and
 * ProtoWriter. MsgRequestAddictionData reads and writes no fields. MsgRequestVerfiyAddiction
 * carries one string in field 1 and hands any other field number to LuaProtoUtility, which stores
 * it in the Lua table held in extend.
 */
using System;
using ProtoBuf;

namespace game_common.net_msg {
[System.Serializable]
[ProtoBuf.ProtoContract(Name = "MsgRequestAddictionData")]
public class MsgRequestAddictionData : ProtoBuf.Net.Msg {
    public XLua.LuaTable extend; 

    public MsgRequestAddictionData() {
        MsgId = 2282062078;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
    }
}
[System.Serializable]
[ProtoBuf.ProtoContract(Name = "MsgRequestVerfiyAddiction")]
public class MsgRequestVerfiyAddiction : ProtoBuf.Net.Msg {
    public XLua.LuaTable extend; 
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id_card", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string id_card = "";

    public MsgRequestVerfiyAddiction() {
        MsgId = 1386798380;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
        // extend is reset first so unknown fields from an earlier Read are not kept; the table is
        // created lazily on the first unknown field, so it stays null when none arrive.
        extend = null;
        int fieldNumber; 
		while ((fieldNumber = reader.ReadFieldHeader()) > 0){ 
			switch (fieldNumber){
				case 1:
					this.id_card = reader.ReadString();
					break;
				default: 
				    var luaEnv = LuaManager.Instance.LuaEnv;
					if (null == extend) { 
					    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber); 
					break; 
			}
		}
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
        if (this.id_card != "")        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.id_card, writer);
        }
    }
}
}
