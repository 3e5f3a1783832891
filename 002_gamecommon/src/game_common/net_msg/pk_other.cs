/*
 * Defines four messages, each encoded by hand with protobuf-net. MsgRequestPlayerPkOther carries
 * pk_player_id as field 2. MsgResponsePlayerPkOther and MsgRequestConfirmPk carry pk_player_id as
 * field 1 and result as field 2. MsgNoticeOtherPlayerPk carries player_id as field 1 and the
 * string player_name as field 2. Every Read loops until ReadFieldHeader returns zero or less,
 * assigns known fields and passes any other field number to LuaProtoUtility.ReadFieldItem, which
 * fills a Lua table in extend. Every Write emits only non-default fields, in field order.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [ProtoContract(Name="MsgRequestPlayerPkOther")]
    [Serializable]
    public class MsgRequestPlayerPkOther : Msg
    {
        /// <summary>
        /// Nothing in this class reads field 1, so a field-1 entry in the input ends up in extend.
        /// </summary>
        public LuaTable extend = null;
        

		[DefaultValue(0)]
        [ProtoMember(2, IsRequired=false, Name="pk_player_id", DataFormat=DataFormat.TwosComplement)]
        public int pk_player_id;

        public MsgRequestPlayerPkOther()
        {
            this.MsgId = 1984090427u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    break;
                }
                // Only field 2 is known here, and continue skips the Lua path below for it.
                if (num == 2)
                {
                    this.pk_player_id = reader.ReadInt32();
                    continue;
                }
                LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                if (this.extend == null)
                {
                    this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                }
                LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // A pk_player_id of 9 encodes as 0x10 0x09, where 0x10 is the header for field 2 as a
            // varint.
            if (this.pk_player_id != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.pk_player_id, writer);
            }
        }
    }

	[ProtoContract(Name="MsgResponsePlayerPkOther")]
	[Serializable]
	public class MsgResponsePlayerPkOther : Msg
	{
		/// <summary>
		/// Null after Read unless a field numbered other than 1 or 2 was present.
		/// </summary>
		public LuaTable extend = null;
		
		[DefaultValue(0)]
		[ProtoMember(1, IsRequired=false, Name="pk_player_id", DataFormat=DataFormat.TwosComplement)]
		public int pk_player_id;
		
		[DefaultValue(0)]
		[ProtoMember(2, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
		public int result;
		
		public MsgResponsePlayerPkOther()
		{
			this.MsgId = 2315923103u;
		}
		
		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int Field;
			// The assignment inside the condition fetches the next header on each pass, and zero
			// or less ends the loop.
			while ((Field = reader.ReadFieldHeader()) > 0)
			{
				switch (Field) {
				case 1:
					this.pk_player_id = reader.ReadInt32();
					break;
				case 2:
					this.result = reader.ReadInt32();
					break;
				// Field numbers other than 1 and 2 reach ReadFieldItem with the MsgId and that
				// number.
				default:
					LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (this.extend == null) {
						this.extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, this .MsgId);
					}
					LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, this .extend, this .MsgId, Field);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.pk_player_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.pk_player_id, writer);
			}
			// A result of 0 is left out, so a zero result and a missing field decode alike on a
			// fresh instance.
			if (this.result != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}

	[ProtoContract(Name="MsgRequestConfirmPk")]
	[Serializable]
	public class MsgRequestConfirmPk : Msg
	{
		/// <summary>
		/// Holds unknown fields only; the table is made on the first one Read sees.
		/// </summary>
		public LuaTable extend = null;
		
		[DefaultValue(0)]
		[ProtoMember(1, IsRequired=false, Name="pk_player_id", DataFormat=DataFormat.TwosComplement)]
		public int pk_player_id;
			
		[DefaultValue(0)]
		[ProtoMember(2, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
		public int result;
			
		public MsgRequestConfirmPk()
		{
			this.MsgId = 1783981238u;
		}
		
		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int Field;
			while ((Field = reader.ReadFieldHeader()) > 0)
			{
				switch (Field) {
				case 1:
					this.pk_player_id = reader.ReadInt32();
					break;
				case 2:
					this.result = reader.ReadInt32();
					break;
				default:
					LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (this.extend == null) {
						this.extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, this .MsgId);
					}
					LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, this .extend, this .MsgId, Field);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			// A pk_player_id of 4 with a result of 1 gives 0x08 0x04 0x10 0x01.
			if (this.pk_player_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.pk_player_id, writer);
			}
			if (this.result != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}

	[ProtoContract(Name="MsgNoticeOtherPlayerPk")]
	[Serializable]
	public class MsgNoticeOtherPlayerPk : Msg
	{
		/// <summary>
		/// Null unless Read finds a field numbered other than 1 or 2.
		/// </summary>
		public LuaTable extend = null;
		
		[DefaultValue(0)]
		[ProtoMember(1, IsRequired=false, Name="player_id", DataFormat=DataFormat.TwosComplement)]
		public int player_id;
				
		/// <summary>
		/// Starts as "" to match DefaultValue, so a notice that omits field 2 leaves an empty name
		/// on a new instance rather than null.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(2, IsRequired=false, Name="player_name", DataFormat=DataFormat.Default)]
		public string player_name = "";
			
		public MsgNoticeOtherPlayerPk()
		{
			this.MsgId = 2916769886u;
		}
		
		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int Field;
			while ((Field = reader.ReadFieldHeader()) > 0)
			{
				switch (Field) {
				case 1:
					this.player_id = reader.ReadInt32();
					break;
				case 2:
					// ReadString decodes the length-delimited bytes of field 2 as UTF-8 text.
					this.player_name = reader.ReadString();
					break;
				default:
					LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (this.extend == null) {
						this.extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, this .MsgId);
					}
					LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, this .extend, this .MsgId, Field);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.player_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.player_id, writer);
			}
			// An empty name is skipped. Otherwise the name is written with header 0x12 (field 2,
			// length-delimited), then its byte length, then its bytes.
			if (this.player_name != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(this.player_name, writer);
			}
		}
	}
}
