/*
 * Defines protobuf-net message classes for pet-equipment requests and responses, and a
 * registration method that pairs each message type with a numeric id in MsgFactory. Each class
 * hand-writes its own Read and Write against ProtoReader/ProtoWriter instead of relying on
 * reflection. Read walks field headers until none remain, fills the declared fields by field
 * number, and sends any other field number to a Lua table in `extend` through LuaProtoUtility.
 * Write emits only declared fields whose value differs from the type default. `Register` must run
 * before these ids can be turned into objects by MsgFactory.
 */
#pragma warning disable 1591

#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;

namespace game_common.net_msg
{

  /// <summary>
  /// Holds the id-to-type table for this group of messages in one static method.
  /// </summary>
  public class PetEquipMsg_register
  {
    /// <summary>
    /// Registers each type with MsgFactory under the same number that the type's constructor puts
    /// into MsgId, so a message built from an incoming id carries that id again when it is written.
    /// Changing an id means changing both places.
    /// </summary>
    public static void Register()
    {
			// Pairs the dress request with its id; the id here equals the one assigned in the
			// MsgRequestPetEquipDress constructor.
			MsgFactory.RegCreator<MsgRequestPetEquipDress>(3631911415);
			MsgFactory.RegCreator<MsgResponsePetEquipDress>(607284819);
			MsgFactory.RegCreator<MsgRequestPetEquipUnDress>(3107585815);
			MsgFactory.RegCreator<MsgResponsePetEquipUnDress>(1582339391);
			MsgFactory.RegCreator<MsgRequestPetEquipStrengthHole>(1232433396);
			MsgFactory.RegCreator<MsgRespPetEquipStrengthHole>(1772097150);
			MsgFactory.RegCreator<MsgRequestPetEquipAttachGhost>(2895005682);
			MsgFactory.RegCreator<MsgRespPetEquipAttachGhost>(376798855);
			MsgFactory.RegCreator<PetEquipGridGhost>(3786940883);
			MsgFactory.RegCreator<PetEquipGridData>(4265121194);
			MsgFactory.RegCreator<MsgRequestPetEquipGridList>(16356516);
			MsgFactory.RegCreator<MsgRespPetEquipGridList>(567815441);
			MsgFactory.RegCreator<MsgRespUpdatePetEquipGrid>(3390554053);
			MsgFactory.RegCreator<MsgRequestPetEquipCompose>(3924832319);
			MsgFactory.RegCreator<MsgResponsePetEquipCompose>(244931095);
		}
	}

	#region Messages
	[global::ProtoBuf.ProtoContract(Name = "MsgRequestPetEquipDress")]
	[global::System.Serializable]
	public class MsgRequestPetEquipDress : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives field numbers that this class does not declare, as a Lua table. It stays null
		/// unless such a field arrives during Read.
		/// </summary>
		public XLua.LuaTable extend;

		/// <summary>
		/// Sets the id that MsgFactory and LuaProtoUtility use to identify this message type.
		/// </summary>
		public MsgRequestPetEquipDress() {MsgId = 3631911415;
		}

		/// <summary>
		/// Field 1 on the wire, encoded as a plain varint, with 0 as its default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int bag_index;
		/// <summary>
		/// Decodes fields in whatever order they arrive; a field number that appears twice ends up
		/// holding the value read last.
		/// </summary>
		public  override void Read(global::ProtoBuf.ProtoReader reader)
		{
			// Clears Lua extension data left from an earlier decode, so only unknown fields from
			// this message end up in `extend`.
			extend = null;
			int field_num;
			// ReadFieldHeader returns 0 once the current message or sub-item has no fields left,
			// which ends the loop; an empty payload leaves every field untouched.
			while ((field_num = reader.ReadFieldHeader()) > 0)
			{
				switch (field_num)
				{
					case 1:
						this.bag_index = reader.ReadInt32();
						break;
					// Any field number other than 1 is decoded into Lua, using the shared LuaEnv
					// from LuaManager.Instance; that environment must already exist when such a
					// field arrives.
					default:
						var lua_manager = LuaManager.Instance;
						var lua_env = lua_manager.LuaEnv;
						// The table is created on the first unknown field only, and every later
						// unknown field in the same message is added to that one table.
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
						}
						// Consumes the field's value from the reader as well; if it did not, the
						// next ReadFieldHeader would start in the middle of a value.
						LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, this.extend, MsgId, field_num);
						break;
				}
			}
		}
		
		/// <summary>
		/// Write emits only fields whose value is not the default. A bag_index of 0 produces no
		/// bytes, so on Read the field is absent and the receiving object keeps whatever value it
		/// already held.
		/// </summary>
		public override void Write(pb::ProtoWriter writer)
		{
			if (bag_index != default(int))
			{
				// As an example, bag_index = 7 is written as the header for field 1 with the
				// varint wire type, then the single varint byte 7. A negative value is
				// sign-extended and takes ten varint bytes.
				pb::ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(this.bag_index, writer);
			}
		}
	}
	
	[global::ProtoBuf.ProtoContract(Name = "MsgResponsePetEquipDress")]
	[global::System.Serializable]
	public class MsgResponsePetEquipDress : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;

		public MsgResponsePetEquipDress() {MsgId = 607284819;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;
		/// <summary>
		/// Same decoding pattern as the request: field 1 becomes `result` and everything else goes
		/// to `extend`.
		/// </summary>
		public  override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field_num;
			while ((field_num = reader.ReadFieldHeader()) > 0)
			{
				switch (field_num)
				{
					case 1:
						this.result = reader.ReadInt32();
						break;
					default:
						var lua_manager = LuaManager.Instance;
						var lua_env = lua_manager.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, this.extend, MsgId, field_num);
						break;
				}
			}
		}
		
		/// <summary>
		/// A result of 0 is never written, so a reader sees 0 only because the field is absent.
		/// </summary>
		public override void Write(pb::ProtoWriter writer)
		{
			if (result != default(int))
			{
				pb::ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}
	
	[global::ProtoBuf.ProtoContract(Name = "MsgRequestPetEquipUnDress")]
	[global::System.Serializable]
	public class MsgRequestPetEquipUnDress : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;

		public MsgRequestPetEquipUnDress() {MsgId = 3107585815;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int bag_index;
		/// <summary>
		/// Has the same shape as the dress request; only the MsgId differs, and that id is what
		/// routes it through MsgFactory and LuaProtoUtility.
		/// </summary>
		public  override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field_num;
			while ((field_num = reader.ReadFieldHeader()) > 0)
			{
				switch (field_num)
				{
					case 1:
						this.bag_index = reader.ReadInt32();
						break;
					default:
						var lua_manager = LuaManager.Instance;
						var lua_env = lua_manager.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, this.extend, MsgId, field_num);
						break;
				}
			}
		}
		
		public override void Write(pb::ProtoWriter writer)
		{
			if (bag_index != default(int))
			{
				pb::ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(this.bag_index, writer);
			}
		}
	}
	
	[global::ProtoBuf.ProtoContract(Name = "MsgResponsePetEquipUnDress")]
	[global::System.Serializable]
	public class MsgResponsePetEquipUnDress : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;

		public MsgResponsePetEquipUnDress() {MsgId = 1582339391;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;
		public  override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field_num;
			while ((field_num = reader.ReadFieldHeader()) > 0)
			{
				switch (field_num)
				{
					case 1:
						this.result = reader.ReadInt32();
						break;
					default:
						var lua_manager = LuaManager.Instance;
						var lua_env = lua_manager.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, this.extend, MsgId, field_num);
						break;
				}
			}
		}
		
		public override void Write(pb::ProtoWriter writer)
		{
			if (result != default(int))
			{
				pb::ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}
	
	[global::ProtoBuf.ProtoContract(Name = "MsgRequestPetEquipStrengthHole")]
	[global::System.Serializable]
	public class MsgRequestPetEquipStrengthHole : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;

		public MsgRequestPetEquipStrengthHole() {MsgId = 1232433396;
		}

		/// <summary>
		/// Unlike the int fields in this file, equip_grid is unsigned, so it is read with
		/// ReadUInt32 and written with WriteUInt32.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"equip_grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint equip_grid;
		public  override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field_num;
			while ((field_num = reader.ReadFieldHeader()) > 0)
			{
				switch (field_num)
				{
					case 1:
						// The value must be decoded as unsigned so that varints above int.MaxValue
						// keep their magnitude.
						this.equip_grid = reader.ReadUInt32();
						break;
					default:
						var lua_manager = LuaManager.Instance;
						var lua_env = lua_manager.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, this.extend, MsgId, field_num);
						break;
				}
			}
		}
		
		/// <summary>
		/// For example, equip_grid = 3000000000 writes field 1 followed by a five-byte varint, and
		/// equip_grid = 0 writes nothing.
		/// </summary>
		public override void Write(pb::ProtoWriter writer)
		{
			if (equip_grid != default(uint))
			{
				pb::ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				pb::ProtoWriter.WriteUInt32(this.equip_grid, writer);
			}
		}
	}
	
	[global::ProtoBuf.ProtoContract(Name = "MsgRespPetEquipStrengthHole")]
	[global::System.Serializable]
	public class MsgRespPetEquipStrengthHole : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;

		public MsgRespPetEquipStrengthHole() {MsgId = 1772097150;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;
		public  override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field_num;
			while ((field_num = reader.ReadFieldHeader()) > 0)
			{
				switch (field_num)
				{
					case 1:
						this.result = reader.ReadInt32();
						break;
					default:
						var lua_manager = LuaManager.Instance;
						var lua_env = lua_manager.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, this.extend, MsgId, field_num);
						break;
				}
			}
		}
		
		public override void Write(pb::ProtoWriter writer)
		{
			if (result != default(int))
			{
				pb::ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}
	
	[global::ProtoBuf.ProtoContract(Name = "MsgRequestPetEquipAttachGhost")]
	[global::System.Serializable]
	public class MsgRequestPetEquipAttachGhost : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;

		public MsgRequestPetEquipAttachGhost() {MsgId = 2895005682;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"equip_grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint equip_grid;

		/// <summary>
		/// Second field of this request; it is signed, unlike equip_grid in field 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"grid_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int grid_index;
		/// <summary>
		/// Fields 1 and 2 may arrive in any order or be missing; a missing field keeps its prior
		/// value.
		/// </summary>
		public  override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field_num;
			while ((field_num = reader.ReadFieldHeader()) > 0)
			{
				switch (field_num)
				{
					case 1:
						this.equip_grid = reader.ReadUInt32();
						break;
					case 2:
						this.grid_index = reader.ReadInt32();
						break;
					default:
						var lua_manager = LuaManager.Instance;
						var lua_env = lua_manager.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, this.extend, MsgId, field_num);
						break;
				}
			}
		}
		
		/// <summary>
		/// Fields are written in field-number order, and each one is skipped on its own when it is
		/// zero. For instance, equip_grid = 0 with grid_index = 2 sends only field 2.
		/// </summary>
		public override void Write(pb::ProtoWriter writer)
		{
			if (equip_grid != default(uint))
			{
				pb::ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				pb::ProtoWriter.WriteUInt32(this.equip_grid, writer);
			}
			if (grid_index != default(int))
			{
				pb::ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(this.grid_index, writer);
			}
		}
	}
	
	[global::ProtoBuf.ProtoContract(Name = "MsgRespPetEquipAttachGhost")]
	[global::System.Serializable]
	public class MsgRespPetEquipAttachGhost : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;

		public MsgRespPetEquipAttachGhost() {MsgId = 376798855;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;
		public  override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field_num;
			while ((field_num = reader.ReadFieldHeader()) > 0)
			{
				switch (field_num)
				{
					case 1:
						this.result = reader.ReadInt32();
						break;
					default:
						var lua_manager = LuaManager.Instance;
						var lua_env = lua_manager.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, this.extend, MsgId, field_num);
						break;
				}
			}
		}
		
		public override void Write(pb::ProtoWriter writer)
		{
			if (result != default(int))
			{
				pb::ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}
	
	/// <summary>
	/// Although it is registered and decoded like a message, this type carries only three int
	/// values, each written when non-zero.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "PetEquipGridGhost")]
	[global::System.Serializable]
	public class PetEquipGridGhost : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;

		public PetEquipGridGhost() {MsgId = 3786940883;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int index;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int lv;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int item_id;
		/// <summary>
		/// Field numbers 1, 2 and 3 map to index, lv and item_id. Any other number goes to
		/// `extend`.
		/// </summary>
		public  override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field_num;
			while ((field_num = reader.ReadFieldHeader()) > 0)
			{
				switch (field_num)
				{
					case 1:
						this.index = reader.ReadInt32();
						break;
					case 2:
						this.lv = reader.ReadInt32();
						break;
					case 3:
						this.item_id = reader.ReadInt32();
						break;
					default:
						var lua_manager = LuaManager.Instance;
						var lua_env = lua_manager.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, this.extend, MsgId, field_num);
						break;
				}
			}
		}
		
		/// <summary>
		/// With index = 0, lv = 4 and item_id = 0, only the header for field 2 and the varint 4 are
		/// written.
		/// </summary>
		public override void Write(pb::ProtoWriter writer)
		{
			if (index != default(int))
			{
				pb::ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(this.index, writer);
			}
			if (lv != default(int))
			{
				pb::ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(this.lv, writer);
			}
			if (item_id != default(int))
			{
				pb::ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(this.item_id, writer);
			}
		}
	}
	#endregion
}
#endregion
