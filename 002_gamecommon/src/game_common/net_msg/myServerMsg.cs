/*
 * Server-to-server message classes that derive from ProtoBuf.Net.Msg and serialize themselves by
 * explicit field number instead of by reflection. Each constructor sets MsgId to the number
 * registered for that class in ServerMsg_register. Read walks field headers until the end, decodes
 * the known fields, and passes any other field number to LuaProtoUtility, which stores it in the
 * extend table created on first use. Write emits each known field only when it is not zero or
 * null, so a zero value is never sent and a receiver sees the default in its place. Nested Point3
 * values and repeated ids follow the same header-then-value pattern.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;
using game_common.net_msg;
namespace game_common.net_msg
{
    /// <summary>
    /// Message that carries a server id, a list of player ids and a second int named server_bak,
    /// all as varints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResiterGameStart")]
   	public class MsgResiterGameStart :ProtoBuf.Net.Msg
    {
        public MsgResiterGameStart():base()
        {
            // Must match the id registered for this class, or the factory will pair the id with a
            // different type.
            MsgId = 1797654049;
        }
        /// <summary>
        /// 后端扩展字段，用于Lua
        /// </summary>
	    public LuaTable extend;
	    /// <summary>
	    /// Signed field in plain varint form, not zigzag, so negative values take ten bytes on the
	    /// wire.
	    /// </summary>
	    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"serverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
	    public int serverid = default(int);
	    /// <summary>
	    /// Repeated unsigned ids; Read accepts both packed and unpacked encodings, while Write
	    /// always emits the unpacked form.
	    /// </summary>
	    [global::ProtoBuf.ProtoMember(2, Name = @"playerlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> playerlist = new global::System.Collections.Generic.List<uint>();
	    [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"server_bak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
	    public int server_bak = default(int);
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Resets extend so that unknown fields from a previous read of this instance are not
			// kept.
			extend = null;
			int num;
			// Without braces the switch is the whole loop body; a header of 0 marks the end of the
			// message or sub-item and stops it.
			while ((num = reader.ReadFieldHeader()) > 0)
			    switch(num)
			    {
			        case 1:
			        	serverid = reader.ReadInt32();
			        	break;
			        case 2:
			        	// A wire type other than String means one varint per header, the unpacked
			        	// form. A String wire type means one length-delimited block holding many
			        	// varints, the packed form.
			        	if (reader.WireType != ProtoBuf.WireType.String)
			        	{
			        	    int num2 = reader.FieldNumber;
			        	    do
			        	    {
			        	        // Ids are appended without clearing the list, so reading into an
			        	        // instance that already holds ids keeps the old ones ahead of the
			        	        // new.
			        	        playerlist.Add(reader.ReadUInt32());
			        	    }
			        	    while (reader.TryReadFieldHeader(num2));
			        	}
			        	else
			        	{
			        	    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
			        	    // HasSubValue is true while the packed block still has bytes left, so
			        	    // this reads every varint up to the block's length. Example: a block
			        	    // of length 3 with bytes 01 02 03 yields ids 1, 2 and 3.
			        	    while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) 
			        	    {
			        	        playerlist.Add(reader.ReadUInt32());
			        	    }
			        	    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
			        	}
			        	break;
			        case 3:
			        	server_bak = reader.ReadInt32();
			        	break;
			        // Unknown field numbers are handed to Lua along with MsgId, so the Lua side
			        // can decode them for this message type; the table is made lazily through
			        // LuaManager.Instance.
			        default:
	                {
	                    var luaEnv = LuaManager.Instance.LuaEnv;
	                    if (extend == null)
	                    {
				            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
	                    }

	                    LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator, extend, MsgId, num);
	                    break;
	                }
			    }
		}
		/// <summary>
		/// Fields are written in ascending field-number order. A zero serverid or server_bak, or an
		/// empty list, produces no bytes for that field.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (serverid != default(int)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteInt32(serverid, writer);
		    }
		    if (playerlist != null)
		    {
		        var __iterator = playerlist;
		        foreach (var __filed in __iterator)
		        {
		            // Each id gets its own header with Variant wire type. Example: ids 5 and 7
		            // become two field-2 entries, which the unpacked branch of Read consumes in
		            // one do-while pass.
		            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		            global::ProtoBuf.ProtoWriter.WriteUInt32(__filed, writer);
		        }
		    }
		    if (server_bak != default(int)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteInt32(server_bak, writer);
		    }
		}
    }

    /// <summary>
    /// Message that carries a server id and a server_bak value, both signed varints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseGameStart")]
   	public class MsgResponseGameStart :ProtoBuf.Net.Msg
    {
        public MsgResponseGameStart():base()
        {
            MsgId = 2992813089;
        }
        /// <summary>
        /// 后端扩展字段，用于Lua
        /// </summary>
	    public LuaTable extend;
	    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"serverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
	    public int serverid = default(int);
	    [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"server_bak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
	    public int server_bak = default(int);
		
		/// <summary>
		/// Same loop as the other messages; fields 1 and 2 are assigned directly, so a repeated
		/// header overwrites the earlier value.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			    switch(num)
			    {
			        case 1:
			        	serverid = reader.ReadInt32();
			        	break;
			        case 2:
			        	server_bak = reader.ReadInt32();
			        	break;
			        default:
	                {
	                    var luaEnv = LuaManager.Instance.LuaEnv;
	                    if (extend == null)
	                    {
				            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
	                    }

	                    LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator, extend, MsgId, num);
	                    break;
	                }
			    }
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (serverid != default(int)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteInt32(serverid, writer);
		    }
		    if (server_bak != default(int)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteInt32(server_bak, writer);
		    }
		}
    }

    /// <summary>
    /// Message with one signed server id as its only known field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNotifyGGGameDown")]
   	public class MsgNotifyGGGameDown :ProtoBuf.Net.Msg
    {
        public MsgNotifyGGGameDown():base()
        {
            MsgId = 2732541640;
        }
        /// <summary>
        /// 后端扩展字段，用于Lua
        /// </summary>
	    public LuaTable extend;
	    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"serverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
	    public int serverid = default(int);
		
		/// <summary>
		/// A message holding only unknown fields still leaves serverid at its earlier value, since
		/// Read resets nothing but extend.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			    switch(num)
			    {
			        case 1:
			        	serverid = reader.ReadInt32();
			        	break;
			        default:
	                {
	                    var luaEnv = LuaManager.Instance.LuaEnv;
	                    if (extend == null)
	                    {
				            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
	                    }

	                    LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator, extend, MsgId, num);
	                    break;
	                }
			    }
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (serverid != default(int)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteInt32(serverid, writer);
		    }
		}
    }

    /// <summary>
    /// Message with no fields of its own; only its id is significant.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgOrderGameToRegister")]
   	public class MsgOrderGameToRegister :ProtoBuf.Net.Msg
    {
        public MsgOrderGameToRegister():base()
        {
            MsgId = 3648157739;
        }
        /// <summary>
        /// 后端扩展字段，用于Lua
        /// </summary>
	    public LuaTable extend;
		
		/// <summary>
		/// Consumes no fields and does not reset extend, so the body is not parsed at all.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		/// <summary>
		/// Writes nothing, so the serialized body is empty.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
    }

    /// <summary>
    /// Message that carries a player id and a destination server id, both as unsigned varints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgPlayerLoginCheck")]
   	public class MsgPlayerLoginCheck :ProtoBuf.Net.Msg
    {
        public MsgPlayerLoginCheck():base()
        {
            MsgId = 224177174;
        }
        /// <summary>
        /// 后端扩展字段，用于Lua
        /// </summary>
	    public LuaTable extend;
	    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
	    public uint playerid = default(uint);
	    [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"destserverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
	    public uint destserverid = default(uint);
		
		/// <summary>
		/// Unsigned fields are read with ReadUInt32, matching the WriteUInt32 calls in Write.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			    switch(num)
			    {
			        case 1:
			        	playerid = reader.ReadUInt32();
			        	break;
			        case 2:
			        	destserverid = reader.ReadUInt32();
			        	break;
			        default:
	                {
	                    var luaEnv = LuaManager.Instance.LuaEnv;
	                    if (extend == null)
	                    {
				            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
	                    }

	                    LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator, extend, MsgId, num);
	                    break;
	                }
			    }
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    // Zero is the default for uint and is skipped, so a player id of 0 cannot be told
		    // apart from an absent one on the receiving side.
		    if (playerid != default(uint)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
		    }
		    if (destserverid != default(uint)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteUInt32(destserverid, writer);
		    }
		}
    }

    /// <summary>
    /// Message with one unsigned player id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgPlayerJoinScene")]
   	public class MsgPlayerJoinScene :ProtoBuf.Net.Msg
    {
        public MsgPlayerJoinScene():base()
        {
            MsgId = 4215297548;
        }
        /// <summary>
        /// 后端扩展字段，用于Lua
        /// </summary>
	    public LuaTable extend;
	    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
	    public uint playerid = default(uint);
		
		/// <summary>
		/// Reads field 1 into playerid and sends all other field numbers to the Lua extend table.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			    switch(num)
			    {
			        case 1:
			        	playerid = reader.ReadUInt32();
			        	break;
			        default:
	                {
	                    var luaEnv = LuaManager.Instance.LuaEnv;
	                    if (extend == null)
	                    {
				            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
	                    }

	                    LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator, extend, MsgId, num);
	                    break;
	                }
			    }
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (playerid != default(uint)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
		    }
		}
    }

    /// <summary>
    /// Message that pairs a player id with a server id, both unsigned varints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNotifyGlGLoginSceneSuscess")]
   	public class MsgNotifyGlGLoginSceneSuscess :ProtoBuf.Net.Msg
    {
        public MsgNotifyGlGLoginSceneSuscess():base()
        {
            MsgId = 2765487090;
        }
        /// <summary>
        /// 后端扩展字段，用于Lua
        /// </summary>
	    public LuaTable extend;
	    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
	    public uint playerid = default(uint);
	    [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"serverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
	    public uint serverid = default(uint);
		
		/// <summary>
		/// Same two-field layout as the player-offline message; the two classes differ only in id.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			    switch(num)
			    {
			        case 1:
			        	playerid = reader.ReadUInt32();
			        	break;
			        case 2:
			        	serverid = reader.ReadUInt32();
			        	break;
			        default:
	                {
	                    var luaEnv = LuaManager.Instance.LuaEnv;
	                    if (extend == null)
	                    {
				            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
	                    }

	                    LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator, extend, MsgId, num);
	                    break;
	                }
			    }
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (playerid != default(uint)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
		    }
		    if (serverid != default(uint)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteUInt32(serverid, writer);
		    }
		}
    }

    /// <summary>
    /// Message that carries an unsigned player id and server id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNotifyGlGPlayerOffline")]
   	public class MsgNotifyGlGPlayerOffline :ProtoBuf.Net.Msg
    {
        public MsgNotifyGlGPlayerOffline():base()
        {
            MsgId = 2300942703;
        }
        /// <summary>
        /// 后端扩展字段，用于Lua
        /// </summary>
	    public LuaTable extend;
	    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
	    public uint playerid = default(uint);
	    [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"serverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
	    public uint serverid = default(uint);
		
		/// <summary>
		/// Each field is assigned on every occurrence, so the last value in the stream wins.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			    switch(num)
			    {
			        case 1:
			        	playerid = reader.ReadUInt32();
			        	break;
			        case 2:
			        	serverid = reader.ReadUInt32();
			        	break;
			        default:
	                {
	                    var luaEnv = LuaManager.Instance.LuaEnv;
	                    if (extend == null)
	                    {
				            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
	                    }

	                    LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator, extend, MsgId, num);
	                    break;
	                }
			    }
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (playerid != default(uint)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
		    }
		    if (serverid != default(uint)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteUInt32(serverid, writer);
		    }
		}
    }

    /// <summary>
    /// Message that carries a player id and a handle_state value, both unsigned varints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNotifyPlayerDisconnect")]
   	public class MsgNotifyPlayerDisconnect :ProtoBuf.Net.Msg
    {
        public MsgNotifyPlayerDisconnect():base()
        {
            MsgId = 3992414495;
        }
        /// <summary>
        /// 后端扩展字段，用于Lua
        /// </summary>
	    public LuaTable extend;
	    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
	    public uint playerid = default(uint);
	    /// <summary>
	    /// Sent only when non-zero, so 0 is the value a receiver sees when the sender leaves it
	    /// unset.
	    /// </summary>
	    [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"handle_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
	    public uint handle_state = default(uint);
		
		/// <summary>
		/// Decodes fields 1 and 2 and routes all other field numbers to the Lua table.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			    switch(num)
			    {
			        case 1:
			        	playerid = reader.ReadUInt32();
			        	break;
			        case 2:
			        	handle_state = reader.ReadUInt32();
			        	break;
			        default:
	                {
	                    var luaEnv = LuaManager.Instance.LuaEnv;
	                    if (extend == null)
	                    {
				            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
	                    }

	                    LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator, extend, MsgId, num);
	                    break;
	                }
			    }
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (playerid != default(uint)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
		    }
		    if (handle_state != default(uint)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteUInt32(handle_state, writer);
		    }
		}
    }

    /// <summary>
    /// Message that carries a player id, a server id, a destination scene id, a verify code and an
    /// optional Point3 position.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNotifyPlayerChangeLine")]
   	public class MsgNotifyPlayerChangeLine :ProtoBuf.Net.Msg
    {
        public MsgNotifyPlayerChangeLine():base()
        {
            MsgId = 10830497;
        }
        /// <summary>
        /// 后端扩展字段，用于Lua
        /// </summary>
	    public LuaTable extend;
	    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
	    public uint playerid = default(uint);
	    [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"serverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
	    public uint serverid = default(uint);
	    [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"destsceneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
	    public uint destsceneid = default(uint);
	    [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"verifycode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
	    public uint verifycode = default(uint);
	    /// <summary>
	    /// Nested message field; it starts null and is serialized only when set.
	    /// </summary>
	    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(string))]
	    public global::game_common.net_msg.Point3 pos = default(global::game_common.net_msg.Point3);
		
		/// <summary>
		/// Fields 1 to 4 are unsigned varints read directly; field 5 is a length-delimited
		/// sub-message.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			    switch(num)
			    {
			        case 1:
			        	playerid = reader.ReadUInt32();
			        	break;
			        case 2:
			        	serverid = reader.ReadUInt32();
			        	break;
			        case 3:
			        	destsceneid = reader.ReadUInt32();
			        	break;
			        case 4:
			        	verifycode = reader.ReadUInt32();
			        	break;
			        case 5:
			        	// The position is read between StartSubItem and EndSubItem, so Point3.Read
			        	// stops at the sub-item's end instead of consuming the rest of the outer
			        	// message.
			        	global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
			        	// An existing Point3 is reused, so coordinates absent from the incoming
			        	// sub-message keep their earlier values.
			        	if (pos == null)
			        	{
			        		pos = new Point3();
			        	}
			        	pos.Read(reader);
			        	global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
			        	break;
			        default:
	                {
	                    var luaEnv = LuaManager.Instance.LuaEnv;
	                    if (extend == null)
	                    {
				            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
	                    }

	                    LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator, extend, MsgId, num);
	                    break;
	                }
			    }
		}
		/// <summary>
		/// Writes fields 1 to 5 in order, skipping zero ids and a null position.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		    if (playerid != default(uint)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
		    }
		    if (serverid != default(uint)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteUInt32(serverid, writer);
		    }
		    if (destsceneid != default(uint)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteUInt32(destsceneid, writer);
		    }
		    if (verifycode != default(uint)) 
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		        global::ProtoBuf.ProtoWriter.WriteUInt32(verifycode, writer);
		    }
		    // The position is written as a length-delimited block; StartSubItem opens it and
		    // EndSubItem records its length once Point3.Write has finished.
		    if (pos != null)
		    {
		        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
		        var tokenPos = global::ProtoBuf.ProtoWriter.StartSubItem(pos, writer);
		        pos.Write(writer);
		        global::ProtoBuf.ProtoWriter.EndSubItem(tokenPos, writer);
		    }
		}
    }

}
