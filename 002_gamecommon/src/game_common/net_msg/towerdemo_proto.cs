/*
 * Protobuf message classes for the demon tower: five field-less requests whose Read and Write do
 * nothing, and two responses with int fields. Each constructor assigns the MsgId that
 * DemonTowerMsg_register passes to MsgFactory. The responses decode by looping over field headers,
 * assigning the fields they declare and passing unknown numbers into the Lua table extend. They
 * encode only fields that are non-zero. MsgDemonTowerInfoResponse carries six ints as fields 1 to
 * 6, and MsgDemonTowerSkipFloorResponse carries one.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    #region pbm code
	
	//--------------------------client->gs=---------------------------
	// 进入恶魔塔等待
	[ProtoContract(Name="MsgEnterDemonTowerWaitRequest")] 
    [System.Serializable]
    public class MsgEnterDemonTowerWaitRequest : ProtoBuf.Net.Msg
    {       
	    /// <summary>
	    /// Read never assigns it, so it keeps whatever a caller stores.
	    /// </summary>
	    public XLua.LuaTable extend;


        public MsgEnterDemonTowerWaitRequest()
		{
			MsgId = 1280826307u;
		}

		/// <summary>
		/// No fields are declared, so nothing is decoded here.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
		}

        public override void Write(ProtoWriter writer)
		{
		}
	}
	
	// 挑战恶魔塔
	[ProtoContract(Name="MsgFightDemonTowerRequest")] 
    [System.Serializable]
    public class MsgFightDemonTowerRequest : ProtoBuf.Net.Msg
    {       
	    public XLua.LuaTable extend;


        /// <summary>
        /// Like every field-less request here, this message is identified only by its MsgId.
        /// </summary>
        public MsgFightDemonTowerRequest()
		{
			MsgId = 3376141173u;
		}

		public override void Read(ProtoReader reader)
		{
		}

        public override void Write(ProtoWriter writer)
		{
		}
	}
	
	// 领取恶魔塔奖励
	[ProtoContract(Name="MsgGetDemonTowerAwardRequest")] 
    [System.Serializable]
    public class MsgGetDemonTowerAwardRequest : ProtoBuf.Net.Msg
    {       
	    public XLua.LuaTable extend;


        /// <summary>
        /// Same empty Read and Write as the other tower requests; only the MsgId differs.
        /// </summary>
        public MsgGetDemonTowerAwardRequest()
		{
			MsgId = 2802622456u;
		}

		public override void Read(ProtoReader reader)
		{
		}

        public override void Write(ProtoWriter writer)
		{
		}
	}
	
	// 获取恶魔塔信息
	[ProtoContract(Name="MsgGetDemonTowerInfoRequest")] 
    [System.Serializable]
    public class MsgGetDemonTowerInfoRequest : ProtoBuf.Net.Msg
    {       
	    public XLua.LuaTable extend;


        public MsgGetDemonTowerInfoRequest()
		{
			MsgId = 3495979406u;
		}

		public override void Read(ProtoReader reader)
		{
		}

        public override void Write(ProtoWriter writer)
		{
		}
	}
	
	// 跳过恶魔塔
	[ProtoContract(Name="MsgSkipDemonTowerInfoRequest")] 
    [System.Serializable]
    public class MsgSkipDemonTowerInfoRequest : ProtoBuf.Net.Msg
    {       
	    public XLua.LuaTable extend;


        public MsgSkipDemonTowerInfoRequest()
		{
			MsgId = 2922141835u;
		}

		public override void Read(ProtoReader reader)
		{
		}

        public override void Write(ProtoWriter writer)
		{
		}
	}
	
	//--------------------------gs->client=---------------------------
	// 恶魔塔信息
	[ProtoContract(Name="MsgDemonTowerInfoResponse")] 
    [System.Serializable]
    public class MsgDemonTowerInfoResponse : ProtoBuf.Net.Msg
    {       
	    /// <summary>
	    /// Receives any field whose number is not 1 to 6, decoded into a Lua table; it is reset to
	    /// null at the start of each Read.
	    /// </summary>
	    public XLua.LuaTable extend;

		/// <summary>
		/// Field 1. Each of the six fields is an int encoded as a varint and omitted from Write
		/// when it is 0.
		/// </summary>
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(1, IsRequired=false, Name="tower_num", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int tower_num;
		
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(2, IsRequired=false, Name="state", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int state;
		
		/// <summary>
		/// Field 3, read and written independently of tower_num; nothing here enforces any relation
		/// between the two.
		/// </summary>
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(3, IsRequired=false, Name="max_tower_num", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int max_tower_num;
		
		/// <summary>
		/// 挑战失败次数
		/// </summary>
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(4, IsRequired=false, Name="fail_count", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int fail_count;
		
		/// <summary>
		/// 挑战怪物所用时间
		/// </summary>
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(5, IsRequired=false, Name="max_use_time", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int max_use_time;
		
		/// <summary>
		/// Field 6 is the last declared number; field 7 or higher falls through to extend.
		/// </summary>
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(6, IsRequired=false, Name="buff_times", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int buff_times;

        /// <summary>
        /// Must match the id DemonTowerMsg_register gives MsgFactory for this type.
        /// </summary>
        public MsgDemonTowerInfoResponse()
		{
			MsgId = 3859790758u;
		}

		public override void Read(ProtoReader reader)
		{
            // Only extend is cleared. The six int fields are overwritten only when they appear in
            // the input, so on a reused instance any field the sender left out keeps its old
            // value.
            this.extend = null;
			int fieldnumber;
			// The loop runs until ReadFieldHeader returns 0. Fields may arrive in any order, and a
			// repeated field number leaves the last value read.
			while ((fieldnumber = reader.ReadFieldHeader()) > 0)
			{
                XLua.LuaEnv luaenv;
                switch (fieldnumber)
				{

                    
                    case 1:
                        this.tower_num = reader.ReadInt32();
                        break;

                    
                    case 2:
                        this.state = reader.ReadInt32();
                        break;

                    
                    case 3:
                        this.max_tower_num = reader.ReadInt32();
                        break;

                    
                    case 4:
                        this.fail_count = reader.ReadInt32();
                        break;

                    
                    case 5:
                        this.max_use_time = reader.ReadInt32();
                        break;

                    
                    case 6:
                        this.buff_times = reader.ReadInt32();
                        break;
                    // Unknown field numbers create the Lua table once and add each field to it.
                    default:
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, fieldnumber);
                        break;
				}
			}
		}

        /// <summary>
        /// Fields are written in ascending number order, skipping zeros. Example: tower_num 12 and
        /// fail_count 1, with the other fields 0, writes fields 1 and 4 only.
        /// </summary>
        public override void Write(ProtoWriter writer)
		{

            if (this.tower_num != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.tower_num, writer);
		    }

            // A state of 0 cannot be told apart on the wire from an absent state.
            if (this.state != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.state, writer);
		    }

            if (this.max_tower_num != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.max_tower_num, writer);
		    }

            if (this.fail_count != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.fail_count, writer);
		    }

            if (this.max_use_time != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.max_use_time, writer);
		    }

            if (this.buff_times != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.buff_times, writer);
		    }
		}
	}
	
	// 跳过恶魔塔
	[ProtoContract(Name="MsgDemonTowerSkipFloorResponse")] 
    [System.Serializable]
    public class MsgDemonTowerSkipFloorResponse : ProtoBuf.Net.Msg
    {       
	    /// <summary>
	    /// Collects undeclared field numbers in the same lazy way as MsgDemonTowerInfoResponse.
	    /// </summary>
	    public XLua.LuaTable extend;

		
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(1, IsRequired=false, Name="skip_floor", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int skip_floor;

        public MsgDemonTowerSkipFloorResponse()
		{
			MsgId = 4024571986u;
		}

		/// <summary>
		/// Reads skip_floor from field 1; any other number goes to extend.
		/// </summary>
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
                        this.skip_floor = reader.ReadInt32();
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

            // A negative skip_floor is still written, as a ten-byte varint; only 0 is skipped.
            if (this.skip_floor != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.skip_floor, writer);
		    }
		}
	}
	
    #endregion
}
