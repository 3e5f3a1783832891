/*
 * Protobuf message classes for the desert feature: two field-less messages (MsgReqDesertInfo,
 * MsgEnterDesert) and two that carry one int (MsgDesertInfo's times, MsgDesertMoveNext's id). Each
 * constructor sets the MsgId that Desert_register registers with MsgFactory. Read loops over field
 * headers, fills field 1, and routes any other number into the lazily built Lua table extend.
 * Write emits field 1 only when it is non-zero.
 */
using ProtoBuf;
using System.ComponentModel;

namespace game_common.net_msg
{
    #region pbm code
	
	//--------------------------client->gs=---------------------------
	// 请求探宝信息
	[ProtoContract(Name="MsgReqDesertInfo")] 
    [System.Serializable]
    public class MsgReqDesertInfo : ProtoBuf.Net.Msg
    {       
	    public XLua.LuaTable extend;


        public MsgReqDesertInfo()
		{
			MsgId = 2334943635u;
		}

		/// <summary>
		/// With no fields declared, Read consumes nothing, and extend keeps whatever value it
		/// already had.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
		}

        public override void Write(ProtoWriter writer)
		{
		}
	}
	
	//--------------------------gs->client=---------------------------
	[ProtoContract(Name="MsgDesertInfo")] 
    [System.Serializable]
    public class MsgDesertInfo : ProtoBuf.Net.Msg
    {       
	    public XLua.LuaTable extend;

		
		/// <summary>
		/// Field 1. Write omits it when 0, so a decoded message that lacks field 1 does not change
		/// times on this instance.
		/// </summary>
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(1, IsRequired=false, Name="times", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int times;

        public MsgDesertInfo()
		{
			MsgId = 3843091175u;
		}

		public override void Read(ProtoReader reader)
		{
            // Clearing extend first means a reused instance does not keep Lua fields from a
            // previous decode.
            this.extend = null;
			int fieldnumber;
			while ((fieldnumber = reader.ReadFieldHeader()) > 0)
			{
                XLua.LuaEnv luaenv;
                switch (fieldnumber)
				{

                    
                    case 1:
                        this.times = reader.ReadInt32();
                        break;
                    // Any field number other than 1 goes to LuaProtoUtility; the table is created
                    // on the first such field and filled by later ones.
                    default:
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, fieldnumber);
                        break;
				}
			}
		}

        public override void Write(ProtoWriter writer)
		{

            // Example: times 3 writes a field-1 header with wire type Variant followed by the
            // varint 3; times 0 writes nothing.
            if (this.times != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.times, writer);
		    }
		}
	}
	
	[ProtoContract(Name="MsgDesertMoveNext")] 
    [System.Serializable]
    public class MsgDesertMoveNext : ProtoBuf.Net.Msg
    {       
	    public XLua.LuaTable extend;

		
		/// <summary>
		/// Field 1 of MsgDesertMoveNext, decoded and encoded exactly like times in MsgDesertInfo.
		/// </summary>
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(1, IsRequired=false, Name="id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int id;

        public MsgDesertMoveNext()
		{
			MsgId = 3124332583u;
		}

		public override void Read(ProtoReader reader)
		{
            this.extend = null;
			int fieldnumber;
			while ((fieldnumber = reader.ReadFieldHeader()) > 0)
			{
                XLua.LuaEnv luaenv;
                switch (fieldnumber)
				{

                    
                    case 1:
                        this.id = reader.ReadInt32();
                        break;
                    default:
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, fieldnumber);
                        break;
				}
			}
		}

        public override void Write(ProtoWriter writer)
		{

            // An id of 0 is not sent, so a receiver cannot tell id 0 from an omitted id.
            if (this.id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.id, writer);
		    }
		}
	}
	
	[ProtoContract(Name="MsgEnterDesert")] 
    [System.Serializable]
    public class MsgEnterDesert : ProtoBuf.Net.Msg
    {       
	    public XLua.LuaTable extend;


        public MsgEnterDesert()
		{
			MsgId = 3120360648u;
		}

		/// <summary>
		/// MsgEnterDesert has no fields, so Read and Write are empty.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
		}

        public override void Write(ProtoWriter writer)
		{
		}
	}
	
    #endregion
}
