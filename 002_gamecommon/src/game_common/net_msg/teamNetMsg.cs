/*
 * Defines team-related request messages as protobuf-net Msg subclasses. Each constructor sets a
 * fixed MsgId, and each class supplies its own Read and Write. Write emits a declared field with a
 * varint header only when its value is nonzero. Read walks field headers until the reader reports
 * none left and assigns each known field number to its member. A field number that a class does
 * not declare is handed to LuaProtoUtility and collected in that instance's extend Lua table,
 * which Read first resets to null and then builds lazily from the shared LuaManager environment.
 * Several of the messages carry no fields, so their Read and Write bodies are empty.
 */
namespace game_common.net_msg
{
	using System;
	using System.Collections.Generic;
	using XLua;
	using ProtoBuf;
	using System.ComponentModel;
	using ProtoBuf.Net;

	/// <summary>
	/// Carries one unsigned player id under field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgInviteRequest")]
	public  class MsgInviteRequest : global::ProtoBuf.Net.Msg 
	{
	
		public MsgInviteRequest() 
		{ 
			// The id is a fixed constant for this class, and Write never reads it. Read uses it
			// only when it passes unknown fields to LuaProtoUtility.
			this.MsgId = 0x8B088616;
		} 
		/// <summary>
		/// Holds fields that arrived under numbers this class does not declare. It stays null when
		/// every field in the stream was known, so anything that reads it must handle null.
		/// </summary>
		public XLua.LuaTable extend;
		/// <summary>
		/// The default of zero matches Write, which omits the field when playerid is 0. On the wire
		/// a zero id and an absent id therefore look the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint playerid;
		public override void Read(ProtoBuf.ProtoReader reader) {
			System.Int32 id;
			// Cleared before decoding so that extras from an earlier Read on a reused instance do
			// not survive. Scalar members are not reset, so a member whose field is absent keeps
			// its old value.
			extend = null;
						
			// ReadFieldHeader returns 0 at the end of the message, which ends the loop. Each
			// positive value is a field number, and exactly one branch below must consume that
			// field's value before the next header is read.
			while ((id=reader.ReadFieldHeader())>0)
			{
				switch(id)
				{
					case 1:
						// ReadUInt32 decodes the varint as an unsigned value, so the bytes 08 2A
						// set playerid to 42.
						this.playerid = reader.ReadUInt32();
						break;
					default:
					// The Lua environment is fetched only in this branch, so a message made up
					// entirely of known fields never touches LuaManager.
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					// The table is created on the first unknown field, and later unknown fields in
					// the same message go into that same table.
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					// The reader is positioned on the unknown field's value, so this call has to
					// consume it; otherwise the next ReadFieldHeader would start in the middle of
					// a value.
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, id);
					break;
				}
			}
                
			
		}
	

		/// <summary>
		/// Emits only the declared member and writes nothing from extend, so unknown fields
		/// collected by Read are not carried over if the object is written again.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.playerid != default(uint))
			{
				// Under the protobuf rule (field << 3) | wiretype, field 1 with varint wire type
				// gives the header byte 0x08. A playerid of 300 then follows as AC 02.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.playerid, writer);
			}
		}
    }
    

	/// <summary>
	/// Carries three signed ints. Because zero is never written, an is_refuse of 0 produces no
	/// field 3, and the receiver sees only fields 1 and 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgAgreeInviteRequest")]
	public  class MsgAgreeInviteRequest : global::ProtoBuf.Net.Msg 
	{
	
		public MsgAgreeInviteRequest() 
		{ 
			this.MsgId = 0x23CE6C4A;
		} 
		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int teamid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inviteid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int inviteid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_refuse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int is_refuse;
		public override void Read(ProtoBuf.ProtoReader reader) {
			System.Int32 id;
			extend = null;
						
			while ((id=reader.ReadFieldHeader())>0)
			{
				switch(id)
				{
					// Field numbers map one to one onto the ProtoMember numbers above. Fields may
					// arrive in any order, and a repeated number overwrites the earlier value.
					case 1:
						this.teamid = reader.ReadInt32();
						break;
					case 2:
						this.inviteid = reader.ReadInt32();
						break;
					case 3:
						// Any nonzero value is kept exactly as read; nothing here limits it to 0
						// or 1.
						this.is_refuse = reader.ReadInt32();
						break;
					default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, id);
					break;
				}
			}
                
			
		}
	

		/// <summary>
		/// Fields are written in ascending order, 1 then 2 then 3, each only when nonzero. For
		/// example, teamid 7, inviteid 0 and is_refuse 1 give 08 07 18 01.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.teamid != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.teamid, writer);
			}
			if(this.inviteid != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.inviteid, writer);
			}
			if(this.is_refuse != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.is_refuse, writer);
			}
		}
    }
    

	/// <summary>
	/// Declares no members, so Read consumes nothing and Write emits nothing.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgLeaveTeamForTimeRequest")]
	public  class MsgLeaveTeamForTimeRequest : global::ProtoBuf.Net.Msg 
	{
	
		
		public MsgLeaveTeamForTimeRequest() 
		{ 
			this.MsgId = 0x355CC477;
		} 
		public XLua.LuaTable extend;
		
		/// <summary>
		/// Unlike the classes that have fields, this Read neither loops over headers nor touches
		/// extend, so extend keeps whatever value it already had.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader) {
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
		}
    }
    

	/// <summary>
	/// Has the same empty layout as the leave-for-time message; only the MsgId set in the
	/// constructor tells the two apart.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBackToTeamRequest")]
	public  class MsgBackToTeamRequest : global::ProtoBuf.Net.Msg 
	{
	
		
		public MsgBackToTeamRequest() 
		{ 
			this.MsgId = 0x2D98C4E3;
		} 
		public XLua.LuaTable extend;
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
		}
    }
    

	/// <summary>
	/// Another empty request; its extend field is declared, but nothing in this class assigns it.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgLeaveTeamRequest")]
	public  class MsgLeaveTeamRequest : global::ProtoBuf.Net.Msg 
	{
	
		
		public MsgLeaveTeamRequest() 
		{ 
			this.MsgId = 0xE7C353A5;
		} 
		public XLua.LuaTable extend;
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
		}
    }
    

	/// <summary>
	/// Its field layout is identical to MsgInviteRequest's, so the same bytes decode into either
	/// class, and MsgId alone keeps the two distinct.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgKickOutRequest")]
	public  class MsgKickOutRequest : global::ProtoBuf.Net.Msg 
	{
	
		public MsgKickOutRequest() 
		{ 
			this.MsgId = 0x25C535C3;
		} 
		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint playerid;
		public override void Read(ProtoBuf.ProtoReader reader) {
			System.Int32 id;
			extend = null;
						
			while ((id=reader.ReadFieldHeader())>0)
			{
				switch(id)
				{
					case 1:
						// Because playerid is a uint, a value such as 3000000000 round-trips
						// intact as a five-byte varint.
						this.playerid = reader.ReadUInt32();
						break;
					default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, id);
					break;
				}
			}
                
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.playerid != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				// WriteUInt32 pairs with the ReadUInt32 above; the largest value, 4294967295,
				// encodes as FF FF FF FF 0F.
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.playerid, writer);
			}
		}
    }
    

	/// <summary>
	/// Also carries a single playerid under field 1. Decoding a body with no bytes leaves playerid
	/// at its current value, which is 0 on a fresh instance.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgChangeLeaderRequest")]
	public  class MsgChangeLeaderRequest : global::ProtoBuf.Net.Msg 
	{
	
		public MsgChangeLeaderRequest() 
		{ 
			this.MsgId = 0x0BC38FB1;
		} 
		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint playerid;
		public override void Read(ProtoBuf.ProtoReader reader) {
			System.Int32 id;
			extend = null;
						
			while ((id=reader.ReadFieldHeader())>0)
			{
				switch(id)
				{
					case 1:
						this.playerid = reader.ReadUInt32();
						break;
					default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, id);
					break;
				}
			}
                
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.playerid != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.playerid, writer);
			}
		}
    }
    

	/// <summary>
	/// Combines a repeated signed-int list under field 1 with a scalar int under field 2. It is the
	/// only message here with a repeated field, and the only one whose Read accepts two wire
	/// encodings for one field.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgSelfAutoMatchRequest")]
	public  class MsgSelfAutoMatchRequest : global::ProtoBuf.Net.Msg 
	{
	
		public MsgSelfAutoMatchRequest() 
		{ 
			this.MsgId = 0x550BBA41;
		} 
		public XLua.LuaTable extend;
		/// <summary>
		/// Starts as an empty list so that Read can append to it without a null check. An empty
		/// list writes no field 1 at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> targetid = new global::System.Collections.Generic.List<int>();
  
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"auto_cross_server", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int auto_cross_server;
		public override void Read(ProtoBuf.ProtoReader reader) {
			System.Int32 id;
			extend = null;
						
			while ((id=reader.ReadFieldHeader())>0)
			{
				switch(id)
				{
					// Field 1 may arrive packed or unpacked, and both branches append to targetid,
					// so any entries already in the list before Read stay ahead of the decoded
					// ones.
					case 1:
						// Wire type String means length-delimited, which is the packed form: one
						// header, a byte length, then back-to-back varints. For example, 0A 02 03
						// 07 holds the values 3 and 7.
						if (reader.WireType == ProtoBuf.WireType.String)
						{
							// StartSubItem limits reading to the declared length and returns a
							// token that EndSubItem needs to restore the outer message bounds, so
							// the two calls must stay paired.
							var packedLengthToken = ProtoReader.StartSubItem(reader);
							// HasSubValue stays true while bytes remain inside the packed block,
							// so a zero-length block adds nothing.
							while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
								targetid.Add(reader.ReadInt32());
							ProtoReader.EndSubItem(packedLengthToken, reader);
						}
						else
						{
							// In the unpacked form each element has its own header, as in 08 03 08
							// 07. The field number is saved so that consecutive repeats can be
							// read in one pass.
							var repeatedFieldNumber = reader.FieldNumber;
							// A do-while is used because the outer loop has already consumed the
							// first element's header.
							do
							{
								// TryReadFieldHeader consumes the next header only when it has the
								// same number and otherwise leaves it for the outer loop. Elements
								// separated by other fields therefore still reach the list through
								// a later pass of case 1.
								targetid.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(repeatedFieldNumber));
						}
						break;
					case 2:
						// This field may also appear before or between targetid elements; the
						// switch handles whichever header comes next.
						this.auto_cross_server = reader.ReadInt32();
						break;
					default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, id);
					break;
				}
			}
                
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			// A null list writes nothing, and so does an empty one.
			if(targetid != null)
			{
				// Writes the unpacked form, one header per element, so [3, 7] becomes 08 03 08 07,
				// which Read above also accepts. Zero elements are written too, unlike zero
				// scalars.
				foreach(var item in targetid)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
				}
			}
			if(this.auto_cross_server != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.auto_cross_server, writer);
			}
		}
    }
    

	/// <summary>
	/// Has a zero-byte body, so its type is carried only by MsgId.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCancelMatchRequest")]
	public  class MsgCancelMatchRequest : global::ProtoBuf.Net.Msg 
	{
	
		
		public MsgCancelMatchRequest() 
		{ 
			this.MsgId = 0x251699F2;
		} 
		public XLua.LuaTable extend;
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
		}
    }

	/// <summary>
	/// Numbers its fields the opposite way from the self auto-match message: auto_cross_server is
	/// field 1 and targetid is a single int under field 2. The two byte layouts are therefore not
	/// interchangeable.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTeamAutoMatchRequest")]
	public  class MsgTeamAutoMatchRequest : global::ProtoBuf.Net.Msg 
	{
	
		public MsgTeamAutoMatchRequest() 
		{ 
			this.MsgId = 0xF26EC723;
		} 
		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"auto_cross_server", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int auto_cross_server;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int targetid;
		public override void Read(ProtoBuf.ProtoReader reader) {
			System.Int32 id;
			extend = null;
						
			while ((id=reader.ReadFieldHeader())>0)
			{
				switch(id)
				{
					case 1:
						this.auto_cross_server = reader.ReadInt32();
						break;
					case 2:
						// Holds a single value, so if field 2 appears more than once the last one
						// wins, rather than accumulating as in the self auto-match list.
						this.targetid = reader.ReadInt32();
						break;
					default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, id);
					break;
				}
			}
                
			
		}
	

		/// <summary>
		/// With auto_cross_server 1 and targetid 0, this writes just 08 01.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.auto_cross_server != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.auto_cross_server, writer);
			}
			if(this.targetid != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.targetid, writer);
			}
		}
    }
    

	/// <summary>
	/// An empty request that differs from the cancel-match request only by MsgId.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCancelTeamMatchRequest")]
	public  class MsgCancelTeamMatchRequest : global::ProtoBuf.Net.Msg 
	{
	
		
		public MsgCancelTeamMatchRequest() 
		{ 
			this.MsgId = 0xAC70FE3C;
		} 
		public XLua.LuaTable extend;
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
		}
    }

	/// <summary>
	/// Carries a target id and two level bounds. The code places no relation between minlevel and
	/// maxlevel, so a minimum above the maximum is encoded and decoded as given.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgSetTargetRequest")]
	public  class MsgSetTargetRequest : global::ProtoBuf.Net.Msg 
	{
	
		public MsgSetTargetRequest() 
		{ 
			this.MsgId = 0xE9FF7364;
		} 
		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int targetid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"minlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int minlevel;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int maxlevel;
		public override void Read(ProtoBuf.ProtoReader reader) {
			System.Int32 id;
			extend = null;
						
			while ((id=reader.ReadFieldHeader())>0)
			{
				switch(id)
				{
					case 1:
						this.targetid = reader.ReadInt32();
						break;
					case 2:
						this.minlevel = reader.ReadInt32();
						break;
					case 3:
						this.maxlevel = reader.ReadInt32();
						break;
					default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, id);
					break;
				}
			}
                
			
		}
	

		/// <summary>
		/// Each of the three fields can be omitted on its own. For example, targetid 4, minlevel 0
		/// and maxlevel 60 write 08 04 18 3C, and a reader sees minlevel as absent.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.targetid != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.targetid, writer);
			}
			if(this.minlevel != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				// A negative minlevel such as -1 is still written, since only zero is skipped. As
				// a sign-extended int32 varint it takes ten bytes.
				global::ProtoBuf.ProtoWriter.WriteInt32(this.minlevel, writer);
			}
			if(this.maxlevel != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.maxlevel, writer);
			}
		}
    }
    

	/// <summary>
	/// A request with no parameters; the MsgId set in the constructor is its only content.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgAllTeamListRequest")]
	public  class MsgAllTeamListRequest : global::ProtoBuf.Net.Msg 
	{
	
		
		public MsgAllTeamListRequest() 
		{ 
			this.MsgId = 0xA5EBCFD0;
		} 
		public XLua.LuaTable extend;
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
		}
    }

	/// <summary>
	/// Has no fields, so Read never gives a received instance an extend table.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgClearApplyListRequest")]
	public  class MsgClearApplyListRequest : global::ProtoBuf.Net.Msg 
	{
	
		
		public MsgClearApplyListRequest() 
		{ 
			this.MsgId = 0x0AC1BBBF;
		} 
		public XLua.LuaTable extend;
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
		}
    }

	/// <summary>
	/// Has an empty body in both directions.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgMatchingInfoRequest")]
	public  class MsgMatchingInfoRequest : global::ProtoBuf.Net.Msg 
	{
	
		
		public MsgMatchingInfoRequest() 
		{ 
			this.MsgId = 0x39226297;
		} 
		public XLua.LuaTable extend;
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
		}
    }

	/// <summary>
	/// Uses the same field number, type and default as the other single-playerid messages.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCallLeaveTeammateRequest")]
	public  class MsgCallLeaveTeammateRequest : global::ProtoBuf.Net.Msg 
	{
	
		public MsgCallLeaveTeammateRequest() 
		{ 
			this.MsgId = 0xB84B90DD;
		} 
		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint playerid;
		public override void Read(ProtoBuf.ProtoReader reader) {
			System.Int32 id;
			extend = null;
						
			while ((id=reader.ReadFieldHeader())>0)
			{
				switch(id)
				{
					case 1:
						this.playerid = reader.ReadUInt32();
						break;
					default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, id);
					break;
				}
			}
                
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.playerid != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.playerid, writer);
			}
		}
    }
    

	/// <summary>
	/// Unlike the single-teammate call above, carries no player id, so its body is empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCallAllOneKeyRequest")]
	public  class MsgCallAllOneKeyRequest : global::ProtoBuf.Net.Msg 
	{
	
		
		public MsgCallAllOneKeyRequest() 
		{ 
			this.MsgId = 0x3F89C950;
		} 
		public XLua.LuaTable extend;
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
		}
    }

	/// <summary>
	/// Carries two signed indices. Because zero is skipped, an index of 0 is never sent, and on a
	/// fresh instance the receiver cannot tell it apart from an omitted index.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTeamMovePosRequest")]
	public  class MsgTeamMovePosRequest : global::ProtoBuf.Net.Msg 
	{
	
		public MsgTeamMovePosRequest() 
		{ 
			this.MsgId = 0xEDCC0165;
		} 
		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fromindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int fromindex;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"toindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int toindex;
		public override void Read(ProtoBuf.ProtoReader reader) {
			System.Int32 id;
			extend = null;
						
			while ((id=reader.ReadFieldHeader())>0)
			{
				switch(id)
				{
					case 1:
						// Indices are stored as read; nothing here checks their range or whether
						// fromindex differs from toindex.
						this.fromindex = reader.ReadInt32();
						break;
					case 2:
						this.toindex = reader.ReadInt32();
						break;
					default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, id);
					break;
				}
			}
                
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			// Moving from index 0 to index 2 writes only 10 02.
			if(this.fromindex != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.fromindex, writer);
			}
			if(this.toindex != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.toindex, writer);
			}
		}
    }

	/// <summary>
	/// A formation id of 0 produces an empty body, the same bytes as a message with no fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTeamSetFormationRequest")]
	public  class MsgTeamSetFormationRequest : global::ProtoBuf.Net.Msg 
	{
	
		public MsgTeamSetFormationRequest() 
		{ 
			this.MsgId = 0x5C99BFCC;
		} 
		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"formation_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int formation_id;
		public override void Read(ProtoBuf.ProtoReader reader) {
			System.Int32 id;
			extend = null;
						
			while ((id=reader.ReadFieldHeader())>0)
			{
				switch(id)
				{
					case 1:
						this.formation_id = reader.ReadInt32();
						break;
					default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, id);
					break;
				}
			}
                
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.formation_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.formation_id, writer);
			}
		}
    }

	/// <summary>
	/// Has no fields, so Read does not consume any bytes from reader.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTeamDiceDataRequest")]
	public  class MsgTeamDiceDataRequest : global::ProtoBuf.Net.Msg 
	{
	
		
		public MsgTeamDiceDataRequest() 
		{ 
			this.MsgId = 0xF7F297C8;
		} 
		public XLua.LuaTable extend;
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
		}
    }

	/// <summary>
	/// Has the same wire layout as the playerid messages even though the member is spelled
	/// player_id, because only the field number and type reach the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTeamConfirmLeaveRequest")]
	public  class MsgTeamConfirmLeaveRequest : global::ProtoBuf.Net.Msg 
	{
	
		public MsgTeamConfirmLeaveRequest() 
		{ 
			this.MsgId = 0xEADEC177;
		} 
		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint player_id;
		public override void Read(ProtoBuf.ProtoReader reader) {
			System.Int32 id;
			extend = null;
						
			while ((id=reader.ReadFieldHeader())>0)
			{
				switch(id)
				{
					case 1:
						this.player_id = reader.ReadUInt32();
						break;
					default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, id);
					break;
				}
			}
                
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.player_id != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
			}
		}
    }

	/// <summary>
	/// An empty request that differs from the enter-self-server request below only in MsgId.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTeamEnterCrossServerRequest")]
	public  class MsgTeamEnterCrossServerRequest : global::ProtoBuf.Net.Msg 
	{
	
		
		public MsgTeamEnterCrossServerRequest() 
		{ 
			this.MsgId = 0xC2CF597B;
		} 
		public XLua.LuaTable extend;
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
		}
    }

	/// <summary>
	/// Also empty, so decoding either of the two server-switch requests yields an object with no
	/// data set.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTeamEnterSelfServerRequest")]
	public  class MsgTeamEnterSelfServerRequest : global::ProtoBuf.Net.Msg 
	{
	
		
		public MsgTeamEnterSelfServerRequest() 
		{ 
			this.MsgId = 0x9F4A0F3D;
		} 
		public XLua.LuaTable extend;
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
		}
    }

	/// <summary>
	/// Carries one signed int named result under field 1. Any value, including a negative one, is
	/// passed through; only 0 is left off the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTeamCrossServerAutoMatchRequest")]
	public  class MsgTeamCrossServerAutoMatchRequest : global::ProtoBuf.Net.Msg 
	{
	
		public MsgTeamCrossServerAutoMatchRequest() 
		{ 
			this.MsgId = 0x198D9329;
		} 
		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;
		public override void Read(ProtoBuf.ProtoReader reader) {
			System.Int32 id;
			extend = null;
						
			while ((id=reader.ReadFieldHeader())>0)
			{
				switch(id)
				{
					case 1:
						this.result = reader.ReadInt32();
						break;
					default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, id);
					break;
				}
			}
                
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}
    }

	/// <summary>
	/// Names one other player by an unsigned id under field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestMergeTeam")]
	public  class MsgRequestMergeTeam : global::ProtoBuf.Net.Msg 
	{
	
		public MsgRequestMergeTeam() 
		{ 
			this.MsgId = 0x39F1682F;
		} 
		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"target_playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint target_playerid;
		public override void Read(ProtoBuf.ProtoReader reader) {
			System.Int32 id;
			extend = null;
						
			while ((id=reader.ReadFieldHeader())>0)
			{
				switch(id)
				{
					case 1:
						// Each field-1 occurrence overwrites the previous value, so the bytes 08
						// 05 08 09 leave target_playerid at 9.
						this.target_playerid = reader.ReadUInt32();
						break;
					default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, id);
					break;
				}
			}
                
			
		}
	

		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.target_playerid != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.target_playerid, writer);
			}
		}
    }
    

	/// <summary>
	/// Carries a signed team id under field 1, where the merge request carries an unsigned player
	/// id. Both are varints under field 1, so one message's bytes can be read by the other's Read.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestConfirmMergeTeam")]
	public  class MsgRequestConfirmMergeTeam : global::ProtoBuf.Net.Msg 
	{
	
		public MsgRequestConfirmMergeTeam() 
		{ 
			this.MsgId = 0xDB83D880;
		} 
		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int teamid;
		public override void Read(ProtoBuf.ProtoReader reader) {
			System.Int32 id;
			extend = null;
						
			while ((id=reader.ReadFieldHeader())>0)
			{
				switch(id)
				{
					case 1:
						this.teamid = reader.ReadInt32();
						break;
					default:
					XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, id);
					break;
				}
			}
                
			
		}
	

		/// <summary>
		/// Writes nothing for a teamid of 0. A receiver decoding into a fresh instance still reads
		/// teamid as 0, so the round trip keeps the value.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.teamid != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.teamid, writer);
			}
		}
    }
    
}
