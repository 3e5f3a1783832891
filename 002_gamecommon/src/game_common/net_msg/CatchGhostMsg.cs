/*
 * Defines protobuf message classes for a UDP handshake and close, a synchronised career-transfer
 * record, and a group of catch-ghost requests, responses and notices, each with hand-written Read
 * and Write routines over ProtoBuf's reader and writer. Every message sets its numeric MsgId in
 * its constructor, and the two register classes map those same ids to types in MsgFactory. Read
 * walks field headers, stores declared field numbers in public fields, and routes any other field
 * number into a lazily created Lua table, extend, through LuaProtoUtility. Write emits only fields
 * whose value differs from zero or the empty string. Static helper classes copy or merge declared
 * fields between two instances of one type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    /// <summary>
    /// Reply carrying a client address and port as fields 1 and 2; undeclared fields go to extend.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCreatUdpHandShakeResp")]
    public class MsgCreatUdpHandShakeResp : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// The id set here is what the class reports as MsgId after construction; it is not listed
        /// in either register class below.
        /// </summary>
        public MsgCreatUdpHandShakeResp():base()
        {
            MsgId = 0x5f9279a3;
        }

        /// <summary>
        /// The empty-string default matches Write, which skips an empty clientip, so a receiver
        /// that sees no field 1 keeps "" as well.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clientip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string clientip = "";

        /// <summary>
        /// TwosComplement means a plain varint, so under protobuf encoding a negative port would
        /// take ten bytes rather than a zig-zag form.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clientbindport", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int clientbindport = default(int);

        /// <summary>
        /// Receives fields whose numbers this class does not declare, decoded by LuaProtoUtility
        /// against MsgId; it stays null when the last Read met none.
        /// </summary>
        public LuaTable extend;

        /// <summary>
        /// Consumes one message body: each header is matched by field number, and the value is read
        /// in the wire form the matching Write produced.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Cleared first so unknown fields from an earlier Read on a reused instance are not
            // mixed into this one; declared fields are not reset, so any field absent from the
            // stream keeps the value it already held.
            extend = null;
            
            int fieldNumber;
            // ReadFieldHeader yields 0 once the body is exhausted, which ends the loop; fields may
            // arrive in any order and a repeated field number simply overwrites.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        clientip = reader.ReadString();
                        break;
                    case 2:
                        clientbindport = reader.ReadInt32();
                        break;
                    // Example: if field 3 arrives, the first such field creates the table and
                    // every later unknown field in this Read adds to that same table.
                    default:
                        // Only bodies carrying undeclared fields reach the shared Lua environment;
                        // a body with fields 1 and 2 alone never touches it.
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Emits field 1 then field 2, skipping defaults: with clientip "" and clientbindport 0 the
        /// body is empty, and a reader gets those same defaults back.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            
            if (clientip != "")
            {
                // String wire type is length-delimited, which is how ReadString on the receiving
                // side expects field 1.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(clientip, writer);
            }
            if (clientbindport != 0)
            {
                // Variant wire type pairs with ReadInt32 in Read.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(clientbindport, writer);
            }
        }
    }   
    /// <summary>
    /// Message with a single int field, playerid, as field 1; everything else is kept in extend.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNeedUdpShakeResp")]
    public class MsgNeedUdpShakeResp : global::ProtoBuf.Net.Msg
    {
        public MsgNeedUdpShakeResp():base()
        {
            MsgId = 0x141e87ab;
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerid = default(int);

        public LuaTable extend;

        /// <summary>
        /// Same loop as the other messages: field 1 sets playerid, any other number goes through
        /// LuaProtoUtility into extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        playerid = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }
        
        /// <summary>
        /// A playerid of 0 writes nothing, so 0 and an absent field are indistinguishable on the
        /// receiving side.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (playerid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(playerid, writer);
            }
        }
    }   
    /// <summary>
    /// Same shape as MsgNeedUdpShakeResp, a playerid in field 1, distinguished only by its MsgId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgUdpConnectClose")]
    public class MsgUdpConnectClose : global::ProtoBuf.Net.Msg
    {
        public MsgUdpConnectClose():base()
        {
            MsgId = 0x31b4b1a3;
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerid = default(int);

        public LuaTable extend;

        /// <summary>
        /// Resets extend, then fills playerid or extend field by field until the header reader
        /// returns 0.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        playerid = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Writes field 1 as a varint only when playerid is non-zero.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (playerid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(playerid, writer);
            }
        }
    }   
    /// <summary>
    /// Static field transfer for MsgCreatUdpHandShake, using the four fields that type exposes.
    /// </summary>
    public class MsgCreatUdpHandShakeHelper
    {
        /// <summary>
        /// Assigns all four fields unconditionally, so zeros and empty strings in src overwrite
        /// dest.
        /// </summary>
        public static void Copy(MsgCreatUdpHandShake dest, MsgCreatUdpHandShake src)
        {
            dest.serverip = src.serverip;
            dest.serverbindport = src.serverbindport;
            dest.crckey = src.crckey;
            dest.identityid = src.identityid;
        }

        /// <summary>
        /// Overwrites a field only when src holds a non-default value. Example: dest.serverbindport
        /// 7000 and src.serverbindport 0 leave 7000 in place, while src.crckey 5 replaces
        /// dest.crckey.
        /// </summary>
        public static void Merge(MsgCreatUdpHandShake dest, MsgCreatUdpHandShake src)
        {
            if (src.serverip != "")
            {
                dest.serverip = src.serverip;
            }
            if (src.serverbindport != 0)
            {
                dest.serverbindport = src.serverbindport;
            }
            if (src.crckey != 0)
            {
                dest.crckey = src.crckey;
            }
            if (src.identityid != 0)
            {
                dest.identityid = src.identityid;
            }
        }
    }

    /// <summary>
    /// Copy and Merge for MsgCreatUdpHandShakeResp; extend is not transferred by either.
    /// </summary>
    public class MsgCreatUdpHandShakeRespHelper
    {
        public static void Copy(MsgCreatUdpHandShakeResp dest, MsgCreatUdpHandShakeResp src)
        {
            dest.clientip = src.clientip;
            dest.clientbindport = src.clientbindport;
        }

        /// <summary>
        /// A source clientip of "" or clientbindport of 0 never clears the destination, so Merge
        /// cannot reset a field to its default.
        /// </summary>
        public static void Merge(MsgCreatUdpHandShakeResp dest, MsgCreatUdpHandShakeResp src)
        {
            if (src.clientip != "")
            {
                dest.clientip = src.clientip;
            }
            if (src.clientbindport != 0)
            {
                dest.clientbindport = src.clientbindport;
            }
        }
    }

    /// <summary>
    /// Copy always takes playerid; Merge takes it only when it is non-zero.
    /// </summary>
    public class MsgNeedUdpShakeRespHelper
    {
        public static void Copy(MsgNeedUdpShakeResp dest, MsgNeedUdpShakeResp src)
        {
            dest.playerid = src.playerid;
        }

        public static void Merge(MsgNeedUdpShakeResp dest, MsgNeedUdpShakeResp src)
        {
            if (src.playerid != 0)
            {
                dest.playerid = src.playerid;
            }
        }
    }

    /// <summary>
    /// Same rules as MsgNeedUdpShakeRespHelper for the matching close message.
    /// </summary>
    public class MsgUdpConnectCloseHelper
    {
        public static void Copy(MsgUdpConnectClose dest, MsgUdpConnectClose src)
        {
            dest.playerid = src.playerid;
        }

        public static void Merge(MsgUdpConnectClose dest, MsgUdpConnectClose src)
        {
            if (src.playerid != 0)
            {
                dest.playerid = src.playerid;
            }
        }
    }
	/// <summary>
	/// Links id 0x3184c5c0, the same value the CareerTransferData constructor assigns, to that type
	/// in MsgFactory.
	/// </summary>
	public class CareerTransferData_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<CareerTransferData>(0x3184c5c0);
		}
	}
	/// <summary>
	/// Synchronised record with three scalar fields and a repeated uint list; besides full decoding
	/// it supports incremental updates that report which fields changed.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CareerTransferData")]
	public class CareerTransferData : global::ProtoBuf.Net.SyncObject
	{
	    public CareerTransferData():base()
            {
                MsgId = 0x3184c5c0;
            }

			/// <summary>
			/// Unlike Read, SyncReadFromStream does not clear this table, so undeclared fields from
			/// successive updates build up in it until the next full Read.
			/// </summary>
			public LuaTable extend;

			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"transfer_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(uint))]
			public uint transfer_level = default(uint);

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"transfer_phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(uint))]
			public uint transfer_phase = default(uint);

			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(uint))]
			public uint state = default(uint);

			/// <summary>
			/// Repeated field 4; the list is created with the object and both read paths append to
			/// it rather than replacing it.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, Name=@"light_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<uint> light_id = new List<uint>();

		/// <summary>
		/// Incremental update path: each field present in the stream is applied and its name
		/// recorded in mUpdateFieldFlag, then one dispatch is raised after the whole body is read.
		/// </summary>
		public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						transfer_level = reader.ReadUInt32();
                        // Names are recorded only for fields that actually arrived, so listeners
                        // can tell an update from an unchanged value.
                        this.mUpdateFieldFlag.Add("transfer_level");
						break;
					case 2:
						transfer_phase = reader.ReadUInt32();
                        this.mUpdateFieldFlag.Add("transfer_phase");
						break;
					case 3:
						state = reader.ReadUInt32();
                        this.mUpdateFieldFlag.Add("state");
						break;
				case 4:
                        // Accepts both encodings of a repeated varint: a length-delimited packed
                        // block (String wire type) or one header per element.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            // The token marks the end of the packed block; HasSubValue stops when
                            // the reader reaches it, so example bytes holding 3 and 5 append both
                            // values.
                            var tmpToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                light_id.Add(reader.ReadUInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(tmpToken, reader);
                        }
                        else
                        {
                            // The field number is kept so the loop below can claim only headers
                            // for this same field.
                            int num = reader.FieldNumber;
                            // The first value's header was already consumed by the outer loop, so
                            // the body reads first; TryReadFieldHeader then takes the next header
                            // only if it is field 4. Example: field 4 = 7, field 4 = 9, field 1 =
                            // 2 appends 7 and 9 and leaves field 1 for the outer loop.
                            do
                            {
                                light_id.Add(reader.ReadUInt32());
                            }while(reader.TryReadFieldHeader(num));
                        }
                        // Recorded once per run of elements, after the values are appended.
                        this.mUpdateFieldFlag.Add("light_id");
						break;
					default:

						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
						}
						// The flag collection is handed on so LuaProtoUtility can record
						// undeclared fields too.
						LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, fieldNumber,
                                this.mUpdateFieldFlag);
						break;
				}
			}

            // Runs after the loop so all changes from one body are dispatched together rather than
            // one at a time.
            this.DispatchFieldUpdate();
		}

		/// <summary>
		/// Full decode: clears extend but records no field names and dispatches nothing; light_id
		/// still appends to whatever the list already holds.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						transfer_level = reader.ReadUInt32();
						break;
					case 2:
						transfer_phase = reader.ReadUInt32();
						break;
					case 3:
						state = reader.ReadUInt32();
						break;
				case 4:
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            var tmpToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                light_id.Add(reader.ReadUInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(tmpToken, reader);
                        }
                        else
                        {
                            int num = reader.FieldNumber;
                            do
                            {
                                light_id.Add(reader.ReadUInt32());
                            }while(reader.TryReadFieldHeader(num));
                        }
						break;
					default:

						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Emits scalars in field order and skips zeros, then writes light_id unpacked, one header
		/// and varint per element; the sync and full readers both accept that form.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (transfer_level != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(transfer_level, writer);
			}
			if (transfer_phase != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(transfer_phase, writer);
			}
			if (state != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(state, writer);
			}
			// An empty list writes nothing for field 4, the same as a null one.
			if (light_id != null)
			{
			    foreach(var i in light_id) 
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(i, writer);
				}
			}
		}
	}

	/// <summary>
	/// Copy and Merge for CareerTransferData; extend and the update flags are not touched.
	/// </summary>
	public class CareerTransferDataHelper
	{
		public static void Copy(CareerTransferData dest, CareerTransferData src)
		{
			dest.transfer_level = src.transfer_level;
			dest.transfer_phase = src.transfer_phase;
			dest.state = src.state;
			// Cleared and refilled rather than reassigned, so dest keeps its own list object while
			// ending with src's elements in order.
			dest.light_id.Clear();
			foreach (var i in src.light_id)
			{
				dest.light_id.Add(i);
			}
		}
		
		/// <summary>
		/// Scalars follow the skip-zero rule, but light_id is always replaced. Example: dest.state
		/// 2 with src.state 0 keeps 2, yet an empty src.light_id empties dest.light_id.
		/// </summary>
		public static void Merge(CareerTransferData dest, CareerTransferData src)
		{
			if (src.transfer_level != 0)
			{
				dest.transfer_level = src.transfer_level;
			}
			if (src.transfer_phase != 0)
			{
				dest.transfer_phase = src.transfer_phase;
			}
			if (src.state != 0)
			{
				dest.state = src.state;
			}
			dest.light_id.Clear();
			foreach (var i in src.light_id)
			{
				dest.light_id.Add(i);
			}
		}
	}
	/// <summary>
	/// Links each catch-ghost message type to its id in MsgFactory; every id listed equals the
	/// MsgId its class's constructor assigns, so the two must be changed together.
	/// </summary>
	public class CatchGhostMsg_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<MsgRequestCGhostAccept>(0x525b0ab9);
			MsgFactory.RegCreator<MsgRequestCGhostEnter>(0xcc0f5525);
			MsgFactory.RegCreator<MsgRequestCGhostEmploy>(0x886c4713);
			MsgFactory.RegCreator<MsgResponseCGhostFinish>(0x30c5d4ce);
			MsgFactory.RegCreator<MsgResponseCGhostAccept>(0xa32cd2e2);
			MsgFactory.RegCreator<MsgResponseCGhostEnter>(0x6f354cf4);
			MsgFactory.RegCreator<MsgNoiceCatchGhostAcceptTask>(0x6ecb9a33);
			MsgFactory.RegCreator<MsgNoticeCatchGhostGiveupTask>(0x1919367e);
			MsgFactory.RegCreator<MsgCatchGhostChangeLine>(0xe0d90656);
		}
	}
	/// <summary>
	/// Message with no declared fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestCGhostAccept")]
	public class MsgRequestCGhostAccept : global::ProtoBuf.Net.Msg
	{
		public MsgRequestCGhostAccept():base()
		{
			MsgId = 0x525b0ab9;
		}


        public LuaTable extend;

		/// <summary>
		/// Both Read and Write are empty: nothing is consumed or written, and extend is not reset
		/// here.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}	
	/// <summary>
	/// Request carrying a single int, dungeonid, as field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestCGhostEnter")]
	public class MsgRequestCGhostEnter : global::ProtoBuf.Net.Msg
	{
		public MsgRequestCGhostEnter():base()
		{
			MsgId = 0xcc0f5525;
		}

			[global::System.ComponentModel.DefaultValue(default(int))]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dungeonid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int dungeonid = default(int);

        public LuaTable extend;

		/// <summary>
		/// Resets extend, then reads dungeonid from field 1 and hands any other number to
		/// LuaProtoUtility.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						dungeonid = reader.ReadInt32();
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// A dungeonid of 0 produces an empty body.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (dungeonid != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(dungeonid, writer);
			}
		}
	}	
	/// <summary>
	/// Another message without declared fields; its Read and Write do nothing.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestCGhostEmploy")]
	public class MsgRequestCGhostEmploy : global::ProtoBuf.Net.Msg
	{
		public MsgRequestCGhostEmploy():base()
		{
			MsgId = 0x886c4713;
		}


        public LuaTable extend;

		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}	
	/// <summary>
	/// Response carrying two ints, ring (field 1) and result (field 2).
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseCGhostFinish")]
	public class MsgResponseCGhostFinish : global::ProtoBuf.Net.Msg
	{
		public MsgResponseCGhostFinish():base()
		{
			MsgId = 0x30c5d4ce;
		}

			[global::System.ComponentModel.DefaultValue(default(int))]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ring", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int ring = default(int);

			[global::System.ComponentModel.DefaultValue(default(int))]
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int result = default(int);

        public LuaTable extend;

		/// <summary>
		/// Fields may arrive in either order; each number maps to one target, and unknown numbers
		/// fill extend.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						ring = reader.ReadInt32();
						break;
					case 2:
						result = reader.ReadInt32();
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes ring then result, each only when non-zero, so a zero result is conveyed by its
		/// absence.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (ring != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(ring, writer);
			}
			if (result != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
		}
	}	
	/// <summary>
	/// Response with result as field 1 and reason as field 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseCGhostAccept")]
	public class MsgResponseCGhostAccept : global::ProtoBuf.Net.Msg
	{
		public MsgResponseCGhostAccept():base()
		{
			MsgId = 0xa32cd2e2;
		}

			[global::System.ComponentModel.DefaultValue(default(int))]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int result = default(int);

			[global::System.ComponentModel.DefaultValue(default(int))]
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int reason = default(int);

        public LuaTable extend;

		/// <summary>
		/// Resets extend, then assigns result and reason by field number, with other numbers sent
		/// to extend.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						result = reader.ReadInt32();
						break;
					case 2:
						reason = reader.ReadInt32();
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Zero values are omitted, so a reader with no field 2 leaves reason at its default 0.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (result != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if (reason != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(reason, writer);
			}
		}
	}	
	/// <summary>
	/// Same field layout as MsgResponseCGhostAccept, a result and a reason, under a different
	/// MsgId.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseCGhostEnter")]
	public class MsgResponseCGhostEnter : global::ProtoBuf.Net.Msg
	{
		public MsgResponseCGhostEnter():base()
		{
			MsgId = 0x6f354cf4;
		}

			[global::System.ComponentModel.DefaultValue(default(int))]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int result = default(int);

			[global::System.ComponentModel.DefaultValue(default(int))]
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int reason = default(int);

        public LuaTable extend;

		/// <summary>
		/// Identical decoding to the accept response; only the class and MsgId differ.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						result = reader.ReadInt32();
						break;
					case 2:
						reason = reader.ReadInt32();
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Emits result and reason as varints, skipping either when it is 0.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (result != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if (reason != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(reason, writer);
			}
		}
	}	
	/// <summary>
	/// Notice carrying taskid (field 1) and ring (field 2).
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNoiceCatchGhostAcceptTask")]
	public class MsgNoiceCatchGhostAcceptTask : global::ProtoBuf.Net.Msg
	{
		public MsgNoiceCatchGhostAcceptTask():base()
		{
			MsgId = 0x6ecb9a33;
		}

			[global::System.ComponentModel.DefaultValue(default(int))]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taskid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int taskid = default(int);

			[global::System.ComponentModel.DefaultValue(default(int))]
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ring", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int ring = default(int);

        public LuaTable extend;

		/// <summary>
		/// Resets extend, reads taskid and ring by field number, and passes other fields to
		/// LuaProtoUtility.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						taskid = reader.ReadInt32();
						break;
					case 2:
						ring = reader.ReadInt32();
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes taskid then ring, each only when non-zero.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (taskid != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(taskid, writer);
			}
			if (ring != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(ring, writer);
			}
		}
	}	
	/// <summary>
	/// Notice carrying only taskid as field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNoticeCatchGhostGiveupTask")]
	public class MsgNoticeCatchGhostGiveupTask : global::ProtoBuf.Net.Msg
	{
		public MsgNoticeCatchGhostGiveupTask():base()
		{
			MsgId = 0x1919367e;
		}

			[global::System.ComponentModel.DefaultValue(default(int))]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taskid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int taskid = default(int);

        public LuaTable extend;

		/// <summary>
		/// Same single-field decode pattern as the other one-field messages.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						taskid = reader.ReadInt32();
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, fieldNumber);
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (taskid != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(taskid, writer);
			}
		}
	}	
	/// <summary>
	/// Message with five int fields numbered 1 to 5: taskid, ring, newleader, iscallhelp and
	/// teamid.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCatchGhostChangeLine")]
	public class MsgCatchGhostChangeLine : global::ProtoBuf.Net.Msg
	{
		public MsgCatchGhostChangeLine():base()
		{
			MsgId = 0xe0d90656;
		}

			[global::System.ComponentModel.DefaultValue(default(int))]
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taskid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int taskid = default(int);

			[global::System.ComponentModel.DefaultValue(default(int))]
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ring", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int ring = default(int);

			[global::System.ComponentModel.DefaultValue(default(int))]
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"newleader", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int newleader = default(int);

			[global::System.ComponentModel.DefaultValue(default(int))]
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iscallhelp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int iscallhelp = default(int);

			[global::System.ComponentModel.DefaultValue(default(int))]
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int teamid = default(int);

        public LuaTable extend;

		/// <summary>
		/// Each of fields 1 to 5 maps to its own member; numbers above 5 or otherwise undeclared go
		/// to extend.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						taskid = reader.ReadInt32();
						break;
					case 2:
						ring = reader.ReadInt32();
						break;
					case 3:
						newleader = reader.ReadInt32();
						break;
					case 4:
						iscallhelp = reader.ReadInt32();
						break;
					case 5:
						teamid = reader.ReadInt32();
						break;
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes the five fields in number order and omits any that are 0, so an iscallhelp of 0
		/// and a missing field 4 read back the same.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (taskid != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(taskid, writer);
			}
			if (ring != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(ring, writer);
			}
			if (newleader != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(newleader, writer);
			}
			if (iscallhelp != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(iscallhelp, writer);
			}
			if (teamid != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(teamid, writer);
			}
		}
	}	
	/// <summary>
	/// Both methods are empty because the message declares no fields to transfer.
	/// </summary>
	public class MsgRequestCGhostAcceptHelper
	{
		public static void Copy(MsgRequestCGhostAccept dest, MsgRequestCGhostAccept src)
		{
		}
		
		public static void Merge(MsgRequestCGhostAccept dest, MsgRequestCGhostAccept src)
		{
		}
	}

	/// <summary>
	/// Copy takes dungeonid as is; Merge takes it only when it is non-zero.
	/// </summary>
	public class MsgRequestCGhostEnterHelper
	{
		public static void Copy(MsgRequestCGhostEnter dest, MsgRequestCGhostEnter src)
		{
			dest.dungeonid = src.dungeonid;
		}
		
		public static void Merge(MsgRequestCGhostEnter dest, MsgRequestCGhostEnter src)
		{
			if (src.dungeonid != 0)
			{
				dest.dungeonid = src.dungeonid;
			}
		}
	}

	/// <summary>
	/// Empty Copy and Merge for the field-less employ request.
	/// </summary>
	public class MsgRequestCGhostEmployHelper
	{
		public static void Copy(MsgRequestCGhostEmploy dest, MsgRequestCGhostEmploy src)
		{
		}
		
		public static void Merge(MsgRequestCGhostEmploy dest, MsgRequestCGhostEmploy src)
		{
		}
	}

	/// <summary>
	/// Copy and Merge for the finish response's ring and result fields.
	/// </summary>
	public class MsgResponseCGhostFinishHelper
	{
		/// <summary>
		/// Unconditional: a 0 in src replaces whatever dest held.
		/// </summary>
		public static void Copy(MsgResponseCGhostFinish dest, MsgResponseCGhostFinish src)
		{
			dest.ring = src.ring;
			dest.result = src.result;
		}
		
		/// <summary>
		/// Each field is taken only when non-zero. Example: dest ring 3, result 1 merged with src
		/// ring 0, result 2 gives ring 3, result 2.
		/// </summary>
		public static void Merge(MsgResponseCGhostFinish dest, MsgResponseCGhostFinish src)
		{
			if (src.ring != 0)
			{
				dest.ring = src.ring;
			}
			if (src.result != 0)
			{
				dest.result = src.result;
			}
		}
	}
}
