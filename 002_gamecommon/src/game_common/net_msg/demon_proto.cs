/*
 * Protobuf message classes for the demon dungeon requests. Each derives from ProtoBuf.Net.Msg and
 * sets its MsgId in the constructor. Read walks field headers until the reader returns 0, stores
 * known field numbers in typed fields, and hands any other number to LuaProtoUtility, which
 * collects it into a lazily created Lua table in extend. Write emits a known field only when it
 * differs from its default, so zero values never reach the wire and a reader sees them as absent.
 */
using ProtoBuf;
using System.ComponentModel;

namespace game_common.net_msg
{
    #region pbm code
	
	//--------------------------client->gs=---------------------------
	// 进入妖王副本
	[ProtoContract(Name="MsgEnterDemonRequest")] 
    [System.Serializable]
    public class MsgEnterDemonRequest : ProtoBuf.Net.Msg
    {       
	    /// <summary>
	    /// Holds fields whose numbers this class does not declare, decoded into a Lua table created
	    /// with this message's MsgId. It is null when the last Read met no such field.
	    /// </summary>
	    public XLua.LuaTable extend;

		/// <summary>
		/// Field 1, written as a varint. The DefaultValue of 0 matches Write skipping uid when it
		/// is 0.
		/// </summary>
		[System.ComponentModel.DefaultValue(0L)]
		[ProtoMember(1, IsRequired=false, Name="uid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint uid;
		
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(2, IsRequired=false, Name="demonid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int demonid;

        /// <summary>
        /// The MsgId set here must equal the id passed to MsgFactory.RegCreator for this type.
        /// </summary>
        public MsgEnterDemonRequest()
		{
			MsgId = 1365178816u;
		}

		public override void Read(ProtoReader reader)
		{
            // Only extend is reset. uid and demonid are assigned only when their field appears, so
            // on a reused instance an absent field keeps its previous value.
            this.extend = null;
			int fieldnumber;
			// ReadFieldHeader returns 0 at the end of the message, which ends the loop.
			while ((fieldnumber = reader.ReadFieldHeader()) > 0)
			{
                XLua.LuaEnv luaenv;
                switch (fieldnumber)
				{

                    
                    case 1:
                        this.uid = reader.ReadUInt32();
                        break;

                    
                    case 2:
                        this.demonid = reader.ReadInt32();
                        break;
                    // Unknown field numbers: the Lua table is created on the first one and each
                    // such field is read into it. A message with only fields 1 and 2 leaves extend
                    // null.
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

            // Skipping default values keeps the encoding short; a uid of 0 produces no bytes at
            // all.
            if (this.uid != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.uid, writer);
		    }

            // demonid is signed and written as a plain varint, so a negative value takes ten bytes
            // on the wire.
            if (this.demonid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.demonid, writer);
		    }
		}
	}
	
	// 进入妖王副本
	[ProtoContract(Name="MsgRequestEnterKingDemon")] 
    [System.Serializable]
    public class MsgRequestEnterKingDemon : ProtoBuf.Net.Msg
    {       
	    public XLua.LuaTable extend;

		[System.ComponentModel.DefaultValue(0L)]
		[ProtoMember(1, IsRequired=false, Name="king_demon_uid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint king_demon_uid;
		
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(2, IsRequired=false, Name="king_demon_dungon_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int king_demon_dungon_id;

        public MsgRequestEnterKingDemon()
		{
			MsgId = 3187569344u;
		}

		/// <summary>
		/// Decodes the same way as MsgEnterDemonRequest.Read: field 1 as a uint, field 2 as an int,
		/// and any other number into extend.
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
                        this.king_demon_uid = reader.ReadUInt32();
                        break;

                    
                    case 2:
                        this.king_demon_dungon_id = reader.ReadInt32();
                        break;
                    default:
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, fieldnumber);
                        break;
				}
			}
		}

        /// <summary>
        /// Example: king_demon_uid 5 with king_demon_dungon_id 0 writes only field 1, and a reader
        /// then leaves king_demon_dungon_id at whatever it already held.
        /// </summary>
        public override void Write(ProtoWriter writer)
		{

            if (this.king_demon_uid != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.king_demon_uid, writer);
		    }

            if (this.king_demon_dungon_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.king_demon_dungon_id, writer);
		    }
		}
	}
	
	// 使用道具进入妖王副本
	[ProtoContract(Name="MsgRequestUsePropEnterKingDemon")] 
    [System.Serializable]
    public class MsgRequestUsePropEnterKingDemon : ProtoBuf.Net.Msg
    {       
	    public XLua.LuaTable extend;


        public MsgRequestUsePropEnterKingDemon()
		{
			MsgId = 3311093707u;
		}

		/// <summary>
		/// The message carries no fields of its own, so Read and Write are empty and Read never
		/// fills extend.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
		}

        public override void Write(ProtoWriter writer)
		{
		}
	}
	
	// 进入活动专属副本
	[ProtoContract(Name="MsgEnterActivityDemonRequest")] 
    [System.Serializable]
    public class MsgEnterActivityDemonRequest : ProtoBuf.Net.Msg
    {       
	    public XLua.LuaTable extend;

		[System.ComponentModel.DefaultValue(0L)]
		[ProtoMember(1, IsRequired=false, Name="uid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint uid;
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(2, IsRequired=false, Name="demonid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int demonid;

        /// <summary>
        /// Same fields and field numbers as MsgEnterDemonRequest, but constructed with a different
        /// MsgId, which is the only thing that tells the two apart.
        /// </summary>
        public MsgEnterActivityDemonRequest()
		{
			MsgId = 148317368u;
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
                        this.uid = reader.ReadUInt32();
                        break;

                    
                    case 2:
                        this.demonid = reader.ReadInt32();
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

            if (this.uid != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.uid, writer);
		    }

            if (this.demonid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.demonid, writer);
		    }
		}
	}
	
    #endregion
}
