/*
 * Defines the protobuf message classes for mount-equipment requests and responses, plus nested
 * grid data, each with hand-written Read and Write methods that follow the protobuf wire format.
 * Each constructor stamps a fixed MsgId, which MountEquipMsg_register maps back to the class so
 * that an incoming id can create the right type before Read fills it. Read loops over field
 * headers, sets known fields by tag, and passes any other tag to LuaProtoUtility together with a
 * per-message Lua table held in extend. Write emits only non-default scalars, so zero values never
 * reach the wire. MountEquipGridData nests a repeated list of MountEquipGridGhost sub-messages,
 * each written and read as its own length-delimited item.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace game_common.net_msg{

	// MsgRequestMountEquipDress
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMountEquipDress")]

	public class MsgRequestMountEquipDress : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Holds fields that this class has no case for. Read resets it to null and creates it only
		/// when the first unknown tag appears, so a message with only known fields leaves it null.
		/// </summary>
		public XLua.LuaTable extend;

		/// <summary>
		/// Field 1 is varint-encoded. Zero is the default and is never written, so the receiver
		/// sees no field 1 and keeps whatever bag_index its instance already holds.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bag_index;

		public MsgRequestMountEquipDress()
		{
			// Must equal the id registered for this type in MountEquipMsg_register.Register. The
			// same value is passed to LuaProtoUtility when building and filling extend.
			this.MsgId = 1997799942;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			// Only extend is cleared here, so unknown fields from an earlier message do not carry
			// over; the scalar fields are not reset, so on a reused instance an absent field keeps
			// its old value.
			this.extend = null;
			int tag;
			// ReadFieldHeader returns 0 at the end of the message or of the current sub-item,
			// which ends the loop; each positive value is a field number.
			while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				case 1:
					// ReadInt32 accepts the varint that Write produces; under protobuf's int32
					// rule a negative bag_index travels as a ten-byte varint.
					this.bag_index = reader.ReadInt32();
					break;
				default:
			        // The Lua environment is fetched only on this path, so a message made only of
			        // known tags never touches LuaManager.
			        var L = LuaManager.Instance.LuaEnv;
			        if (this.extend == null) {
			            // Created once per Read and then shared by every later unknown tag of the
			            // same message.
			            this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
			        }
			        // Hands the tag, the reader positioned just past that tag's header, the MsgId
			        // and the shared table to ReadFieldItem.
			        LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, tag);
					break;
			}
		}

		// write
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			// Skipping the default leaves the body empty when bag_index is 0; a fresh instance
			// reads that back as 0, so the round trip still holds.
			if(this.bag_index != default(int))
			{
				// Variant matches the TwosComplement format declared on the field; field number
				// and wire type form the header that Read's switch dispatches on.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.bag_index, writer);
			}
		}

	}

	// MsgResponseMountEquipDress
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseMountEquipDress")]

	public class MsgResponseMountEquipDress : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Same Read and Write pattern as the request, with result as the only known field.
		/// </summary>
		public XLua.LuaTable extend;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result;

		public MsgResponseMountEquipDress()
		{
			this.MsgId = 2424137774;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int tag;
			while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				case 1:
					this.result = reader.ReadInt32();
					break;
				default:
			        var L = LuaManager.Instance.LuaEnv;
			        if (this.extend == null) {
			            this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
			        }
			        LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, tag);
					break;
			}
		}

		// write
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			// A result of 0 sends an empty message, which a fresh instance reads as 0, so 0 and
			// absent cannot be told apart on the receiving side.
			if(this.result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}

	}

	// MsgRequestMountEquipUnDress
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMountEquipUnDress")]

	public class MsgRequestMountEquipUnDress : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Same wire shape as MsgRequestMountEquipDress; only the MsgId set in the constructor
		/// tells the two apart.
		/// </summary>
		public XLua.LuaTable extend;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bag_index;

		public MsgRequestMountEquipUnDress()
		{
			this.MsgId = 3717743227;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int tag;
			while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				case 1:
					this.bag_index = reader.ReadInt32();
					break;
				default:
			        var L = LuaManager.Instance.LuaEnv;
			        if (this.extend == null) {
			            this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
			        }
			        LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, tag);
					break;
			}
		}

		// write
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.bag_index != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.bag_index, writer);
			}
		}

	}

	// MsgResponseMountEquipUnDress
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseMountEquipUnDress")]

	public class MsgResponseMountEquipUnDress : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Same single-field layout as the other responses in this file, told apart only by MsgId.
		/// </summary>
		public XLua.LuaTable extend;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result;

		public MsgResponseMountEquipUnDress()
		{
			this.MsgId = 765625342;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int tag;
			while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				case 1:
					this.result = reader.ReadInt32();
					break;
				default:
			        var L = LuaManager.Instance.LuaEnv;
			        if (this.extend == null) {
			            this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
			        }
			        LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, tag);
					break;
			}
		}

		// write
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}

	}

	// MsgRequestMountEquipStrengthHole
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMountEquipStrengthHole")]

	public class MsgRequestMountEquipStrengthHole : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;

		/// <summary>
		/// Unsigned field: ReadUInt32 and WriteUInt32 keep values above int.MaxValue intact; for
		/// example 3000000000 is written as a five-byte varint.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equip_grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint equip_grid;

		public MsgRequestMountEquipStrengthHole()
		{
			this.MsgId = 595911947;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int tag;
			while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				case 1:
					this.equip_grid = reader.ReadUInt32();
					break;
				default:
			        var L = LuaManager.Instance.LuaEnv;
			        if (this.extend == null) {
			            this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
			        }
			        LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, tag);
					break;
			}
		}

		// write
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			// An equip_grid of 0 is not written, and a fresh receiver reads 0 back.
			if(this.equip_grid != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.equip_grid, writer);
			}
		}

	}

	// MsgRespMountEquipStrengthHole
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRespMountEquipStrengthHole")]

	public class MsgRespMountEquipStrengthHole : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Same single result field as the other responses, read and written the same way.
		/// </summary>
		public XLua.LuaTable extend;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result;

		public MsgRespMountEquipStrengthHole()
		{
			this.MsgId = 1431693604;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int tag;
			while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				case 1:
					this.result = reader.ReadInt32();
					break;
				default:
			        var L = LuaManager.Instance.LuaEnv;
			        if (this.extend == null) {
			            this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
			        }
			        LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, tag);
					break;
			}
		}

		// write
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}

	}

	// MsgRequestMountEquipAttachGhost
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMountEquipAttachGhost")]

	public class MsgRequestMountEquipAttachGhost : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equip_grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint equip_grid;

		/// <summary>
		/// Field 2 is independent of field 1; because Read switches per tag, the two may arrive in
		/// either order.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"grid_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int grid_index;

		public MsgRequestMountEquipAttachGhost()
		{
			this.MsgId = 3980085987;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int tag;
			while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				case 1:
					this.equip_grid = reader.ReadUInt32();
					break;
				case 2:
					this.grid_index = reader.ReadInt32();
					break;
				default:
			        var L = LuaManager.Instance.LuaEnv;
			        if (this.extend == null) {
			            this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
			        }
			        LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, tag);
					break;
			}
		}

		// write
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.equip_grid != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.equip_grid, writer);
			}
			// Each field is checked on its own, so equip_grid 4 with grid_index 0 sends only field
			// 1.
			if(this.grid_index != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.grid_index, writer);
			}
		}

	}

	// MsgRespMountEquipAttachGhost
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRespMountEquipAttachGhost")]

	public class MsgRespMountEquipAttachGhost : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Single result field, same pattern as the other responses.
		/// </summary>
		public XLua.LuaTable extend;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result;

		public MsgRespMountEquipAttachGhost()
		{
			this.MsgId = 3765892515;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int tag;
			while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				case 1:
					this.result = reader.ReadInt32();
					break;
				default:
			        var L = LuaManager.Instance.LuaEnv;
			        if (this.extend == null) {
			            this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
			        }
			        LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, tag);
					break;
			}
		}

		// write
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}

	}

	// MountEquipGridGhost
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MountEquipGridGhost")]

	public class MountEquipGridGhost : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Serves as the element type of MountEquipGridData.ghostlist, yet it keeps its own MsgId
		/// and registration.
		/// </summary>
		public XLua.LuaTable extend;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lv;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int item_id;

		public MountEquipGridGhost()
		{
			this.MsgId = 1223002229;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int tag;
			while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				// A repeated tag overwrites the earlier value, so the last occurrence in the
				// stream wins.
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
			        var L = LuaManager.Instance.LuaEnv;
			        if (this.extend == null) {
			            this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
			        }
			        LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, tag);
					break;
			}
		}

		// write
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			// With all three fields at zero, this writes nothing, which gives an empty sub-item
			// when it is nested in a list.
			if(this.index != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.index, writer);
			}
			if(this.lv != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.lv, writer);
			}
			if(this.item_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
			}
		}

	}

	// MountEquipGridData
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MountEquipGridData")]

	public class MountEquipGridData : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equip_grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int equip_grid;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strength_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int strength_lv;

		/// <summary>
		/// Repeated sub-message field 3. The list is created with the object, so Write's null check
		/// only matters if a caller assigns null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"ghostlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MountEquipGridGhost> ghostlist = new global::System.Collections.Generic.List<MountEquipGridGhost>();

		public MountEquipGridData()
		{
			this.MsgId = 524247110;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int tag;
			while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				case 1:
					this.equip_grid = reader.ReadInt32();
					break;
				case 2:
					this.strength_lv = reader.ReadInt32();
					break;
				case 3:
			        // Saved before the loop so that TryReadFieldHeader continues only while the
			        // next header is this same field number.
			        var fieldNumber = reader.FieldNumber;
					// Cleared each time this case is entered, so if field 3 entries come in two
					// separate runs with other fields between them, only the later run remains.
					this.ghostlist.Clear();
					// A do-while because the header of the first element was already consumed by
					// ReadFieldHeader; the loop then repeats while consecutive headers are also
					// field 3.
					do {
						// StartSubItem bounds the reader to this element's length-prefixed bytes,
						// so the nested Read loop stops at the element's end instead of consuming
						// the parent's fields.
						global::ProtoBuf.SubItemToken token_ghostlist = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						var value = new MountEquipGridGhost();
						value.Read(reader);
						this.ghostlist.Add(value);
			            // Must pair with the token from StartSubItem before TryReadFieldHeader
			            // looks at the next header.
			            global::ProtoBuf.ProtoReader.EndSubItem(token_ghostlist, reader);
					}
			        while (reader.TryReadFieldHeader(fieldNumber));
					break;
				default:
			        var L = LuaManager.Instance.LuaEnv;
			        if (this.extend == null) {
			            this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
			        }
			        LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, tag);
					break;
			}
		}

		// write
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.equip_grid != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.equip_grid, writer);
			}
			if(this.strength_lv != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.strength_lv, writer);
			}
			// Both an empty list and a null list write nothing, and either one reads back as an
			// empty list.
			if (this.ghostlist != null) {
					foreach(MountEquipGridGhost obj in this.ghostlist) {
						// The String wire type marks the field as length-delimited, which is the
						// form StartSubItem and EndSubItem produce around each element.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
						// Each element gets its own header and length prefix, matching the
						// one-element-per-iteration loop in Read.
						global::ProtoBuf.SubItemToken token_ghostlist = global::ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
						obj.Write(writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(token_ghostlist, writer);
					}
			}
		}

	}

	// MsgRequestMountEquipGridList
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMountEquipGridList")]

	public class MsgRequestMountEquipGridList : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Has no fields: Read reads no headers and Write emits nothing, so only the MsgId
		/// identifies this message.
		/// </summary>
		public XLua.LuaTable extend;

		public MsgRequestMountEquipGridList()
		{
			this.MsgId = 1150883946;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
		}

		// write
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
		}

	}

}
#pragma warning restore CS1591, CS0612, CS3021
