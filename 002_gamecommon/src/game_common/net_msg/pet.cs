/*
 * Defines protobuf messages for pet equipment grids, equipment composing, level-up, star-up and
 * transfer requests, each hand-coding its encoding against protobuf-net's ProtoReader and
 * ProtoWriter. Each Read loops over field headers, fills the known fields, and sends any other
 * field number into a Lua table called extend, using the LuaEnv held by LuaManager.Instance. Each
 * Write emits known fields in ascending field order, skips zero scalars and writes repeated and
 * nested messages as length-delimited sub-items. The static Copy and Merge pairs copy values
 * between two instances of one type: Copy overwrites every field, while Merge skips zero scalars
 * and replaces lists with deep copies. Register associates message ids with types through
 * MsgFactory.RegCreator.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using game_common.net_msg;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg
{
	/// <summary>
	/// One equipment grid record: a grid number, a strength level and a repeated list of ghost
	/// entries. It is decoded both as a list entry of MsgRespPetEquipGridList and as the single
	/// grid_data of MsgRespUpdatePetEquipGrid.
	/// </summary>
	[global::System.Serializable, global ::ProtoBuf.ProtoContract(Name = @"PetEquipGridData")]
	public class PetEquipGridData : ProtoBuf.Net.Msg

	{

        /// <summary>
        /// Holds the values of any field numbered other than 1 to 3 as a Lua table. It stays null
        /// until such a field is read, and Write never emits it.
        /// </summary>
        public LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"equip_grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int equip_grid;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strength_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int strength_lv;

		/// <summary>
		/// Created non-null so that Read can Clear and Add and the Copy and Merge helpers can
		/// iterate without null checks.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name = @"ghostlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PetEquipGridGhost> ghostlist = new List<PetEquipGridGhost>();

        public PetEquipGridData() {
            this.MsgId = 4265121194u;
        }
		
        public override void Read(ProtoReader reader)
        {
			// Drops extension values left from an earlier decode of a reused instance. The int
			// fields are not reset, so a field missing from the new payload keeps its previous
			// value.
			extend = null;
            int fieldId;
			
			// ReadFieldHeader returns 0 at the end of input or at the end of the enclosing
			// sub-item. That is how a nested Read, called inside StartSubItem/EndSubItem by a
			// parent, stops at its own message boundary.
			while ((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					
					case 1:

						equip_grid = reader.ReadInt32();

						break;

					
					case 2:

						strength_lv = reader.ReadInt32();

						break;

					
					case 3:

						// Records the current field number so that the do/while below consumes
						// only the entries that follow directly under this same number.
						int token_ghostlist = reader.FieldNumber;

						// Empties the list before loading the first entry, so entries from an
						// earlier Read of a reused instance do not remain.
						ghostlist.Clear();

						do
						{
							// Each entry is length-prefixed. StartSubItem limits reading to that
							// length and returns the token that EndSubItem needs to restore the
							// outer position, so each Start must be matched by its End after the
							// entry's Read.
							var st_ghostlist = global::ProtoBuf.ProtoReader.StartSubItem(reader);

							var new_ghostlist = new PetEquipGridGhost();
				            new_ghostlist.Read(reader);
							ghostlist.Add(new_ghostlist);

							global::ProtoBuf.ProtoReader.EndSubItem(st_ghostlist, reader);
						}
						while (reader.TryReadFieldHeader(token_ghostlist));

						break;

					
					default:
						// Any unexpected field number is handled through the global Lua
						// environment. Decoding such a message therefore needs
						// LuaManager.Instance.LuaEnv to be usable, while payloads that hold only
						// fields 1 to 3 never touch Lua.
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							// The table is created only on the first unknown field of this Read,
							// keyed by this message's MsgId, and later unknown fields go into the
							// same table.
							this.extend =LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						// Hands the reader, the field number and MsgId to LuaProtoUtility so the
						// field's value is stored in extend.
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldId);
						break;
				}
			}
        }


        /// <summary>
        /// Writes fields in ascending number. For example, equip_grid 3, strength_lv 0 and two
        /// ghosts produce field 1 with value 3, no field 2, then two separate field-3 sub-items. A
        /// reader then sees strength_lv as absent and, per Read, leaves its own value unchanged.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {



		        // Convert.ToInt32(default(int)) is 0, so this test writes any non-zero value. A
		        // negative int is still written, and as a two's-complement varint it takes ten
		        // bytes.
		        if (equip_grid != global::System.Convert.ToInt32(default(int))) {

		            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		            global::ProtoBuf.ProtoWriter.WriteInt32(equip_grid, writer);
		        }





		        if (strength_lv != global::System.Convert.ToInt32(default(int))) {

		            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		            global::ProtoBuf.ProtoWriter.WriteInt32(strength_lv, writer);
		        }



		        // Each element gets its own field-3 header (unpacked repeated encoding), which is
		        // the shape Read's do/while loop expects. An empty list writes nothing.
		        if (ghostlist != null) {

		        	var list = ghostlist;

		        	foreach (var val in list) {

			            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);

			            // StartSubItem reserves the length prefix and EndSubItem fills it in once
			            // val.Write has written the body, so the three calls must stay in this
			            // order.
			            var token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
			            val.Write(writer);
			            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		        	}

		        }

		}



	}
	
	/// <summary>
	/// A message with no fields. Read and Write are empty, so it is defined only by its MsgId, and
	/// extend is never assigned here.
	/// </summary>
	[global::System.Serializable, global ::ProtoBuf.ProtoContract(Name = @"MsgRequestPetEquipGridList")]
	public class MsgRequestPetEquipGridList : ProtoBuf.Net.Msg

	{

        public LuaTable extend;
		
        public MsgRequestPetEquipGridList() {
            this.MsgId = 16356516u;
        }
		
        public override void Read(ProtoReader reader)
        {
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {

		}



	}
	
	/// <summary>
	/// The full grid list. Each entry is a PetEquipGridData decoded by that class's Read inside its
	/// own sub-item.
	/// </summary>
	[global::System.Serializable, global ::ProtoBuf.ProtoContract(Name = @"MsgRespPetEquipGridList")]
	public class MsgRespPetEquipGridList : ProtoBuf.Net.Msg

	{

        public LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, Name = @"gridlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PetEquipGridData> gridlist = new List<PetEquipGridData>();

        public MsgRespPetEquipGridList() {
            this.MsgId = 567815441u;
        }
		
        public override void Read(ProtoReader reader)
        {
			extend = null;
            int fieldId;
			
			while ((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					
					case 1:

						// Field number kept so that only the consecutive field-1 entries are
						// gathered into gridlist.
						int token_gridlist = reader.FieldNumber;

						// Clears the previous contents before decoding the new run of grids.
						gridlist.Clear();

						do
						{
							// Bounds the nested PetEquipGridData.Read to this entry's length, so
							// its header loop stops at the entry's end.
							var st_gridlist = global::ProtoBuf.ProtoReader.StartSubItem(reader);

							var new_gridlist = new PetEquipGridData();
							new_gridlist.Read(reader);
							gridlist.Add(new_gridlist);

							global::ProtoBuf.ProtoReader.EndSubItem(st_gridlist, reader);

						}
						while (reader.TryReadFieldHeader(token_gridlist));

						break;
					
					default:
						// Unknown field numbers (anything but 1) go to the Lua-backed extend
						// table, as in the other messages.
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend =LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldId);
						break;
				}
			}
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {

		        // Every grid is written as its own field-1 length-delimited sub-item. An empty
		        // list writes nothing.
		        if (gridlist != null) {

		        	var list = gridlist;

		        	foreach (var val in list) {

			            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);

			            var token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
			            val.Write(writer);
			            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		        	}

		        }

		}



	}
	
	/// <summary>
	/// Carries one optional grid record. It is left null when field 1 is absent.
	/// </summary>
	[global::System.Serializable, global ::ProtoBuf.ProtoContract(Name = @"MsgRespUpdatePetEquipGrid")]
	public class MsgRespUpdatePetEquipGrid : ProtoBuf.Net.Msg

	{

        public LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"grid_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute((string)null)]
        public PetEquipGridData grid_data;

        public MsgRespUpdatePetEquipGrid() {
            this.MsgId = 3390554053u;
        }
		
        public override void Read(ProtoReader reader)
        {
			extend = null;
            int fieldId;
			
			while ((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					
					case 1:

						// Opens the nested message so grid_data.Read stops at its length boundary.
						var st_grid_data = global::ProtoBuf.ProtoReader.StartSubItem(reader);

						// An existing grid_data is reused rather than replaced. Because
						// PetEquipGridData.Read does not reset its int fields, values missing from
						// this payload stay from earlier, and a second field 1 in one payload is
						// read into the same object.
						if (grid_data == null) {
							grid_data = new PetEquipGridData();
						}
				        grid_data.Read(reader);

						global::ProtoBuf.ProtoReader.EndSubItem(st_grid_data, reader);

						break;
					
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend =LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldId);
						break;
				}
			}
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {





		        // A null grid_data writes nothing. A non-null grid whose scalars are all 0 and
		        // whose ghostlist is empty still writes a field-1 header with a zero-length body.
		        if (grid_data != null) {

		            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);

		            var token = global::ProtoBuf.ProtoWriter.StartSubItem(grid_data, writer);
		            grid_data.Write(writer);
		            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		        }

		}



	}
	
	/// <summary>
	/// Compose request: a compose id plus a repeated list of ItemPos entries, each read and written
	/// by ItemPos's own Read and Write.
	/// </summary>
	[global::System.Serializable, global ::ProtoBuf.ProtoContract(Name = @"MsgRequestPetEquipCompose")]
	public class MsgRequestPetEquipCompose : ProtoBuf.Net.Msg

	{

        public LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int compose_id;

		[global::ProtoBuf.ProtoMember(2, Name = @"cost_equip_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ItemPos> cost_equip_list = new List<ItemPos>();

        public MsgRequestPetEquipCompose() {
            this.MsgId = 3924832319u;
        }
		
        public override void Read(ProtoReader reader)
        {
			extend = null;
            int fieldId;
			
			while ((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					
					case 1:

						compose_id = reader.ReadInt32();

						break;

					
					case 2:

						// Field number remembered so that only consecutive field-2 ItemPos entries
						// are consumed in this loop.
						int token_cost_equip_list = reader.FieldNumber;

						// Clears earlier entries before decoding this run.
						cost_equip_list.Clear();

						do
						{
							// Each ItemPos is length-delimited, and the Start/End pair confines
							// its Read to that span.
							var st_cost_equip_list = global::ProtoBuf.ProtoReader.StartSubItem(reader);

							var new_cost_equip_list = new ItemPos();
							new_cost_equip_list.Read(reader);
							cost_equip_list.Add(new_cost_equip_list);

							global::ProtoBuf.ProtoReader.EndSubItem(st_cost_equip_list, reader);

						}
						while (reader.TryReadFieldHeader(token_cost_equip_list));

						break;

					
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend =LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldId);
						break;
				}
			}
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {



		        // A compose_id of 0 is omitted and decodes as absent.
		        if (compose_id != global::System.Convert.ToInt32(default(int))) {

		            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		            global::ProtoBuf.ProtoWriter.WriteInt32(compose_id, writer);
		        }



		        if (cost_equip_list != null) {

		        	var list = cost_equip_list;

		        	foreach (var val in list) {

			            // One field-2 header per ItemPos; an empty list writes no field 2.
			            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);

			            var token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
			            val.Write(writer);
			            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		        	}

		        }

		}



	}
	
	/// <summary>
	/// Compose response: result and compose_id, both plain int32 varints.
	/// </summary>
	[global::System.Serializable, global ::ProtoBuf.ProtoContract(Name = @"MsgResponsePetEquipCompose")]
	public class MsgResponsePetEquipCompose : ProtoBuf.Net.Msg

	{

        public LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int compose_id;

        public MsgResponsePetEquipCompose() {
            this.MsgId = 244931095u;
        }
		
        public override void Read(ProtoReader reader)
        {
			extend = null;
            int fieldId;
			
			while ((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					
					// Field 1 fills result and field 2 fills compose_id. Other numbers fall
					// through to the Lua extend table.
					case 1:

						result = reader.ReadInt32();

						break;

					
					case 2:

						compose_id = reader.ReadInt32();

						break;
					
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend =LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldId);
						break;
				}
			}
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {



		        // A result of 0 is not written, so on the receiving side it is indistinguishable
		        // from a missing result and leaves the reader's prior value in place.
		        if (result != global::System.Convert.ToInt32(default(int))) {

		            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		            global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
		        }



		        if (compose_id != global::System.Convert.ToInt32(default(int))) {

		            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		            global::ProtoBuf.ProtoWriter.WriteInt32(compose_id, writer);
		        }

		}



	}
	
    /// <summary>
    /// Copy assigns bag_index unconditionally. Merge treats 0 as "not set": with dest.bag_index 4,
    /// a src of 0 leaves 4, and a src of 9 makes it 9.
    /// </summary>
    public class MsgRequestPetEquipDressHelper
	{
        public static void Copy(MsgRequestPetEquipDress dest, MsgRequestPetEquipDress src)
		{
            dest.bag_index = src.bag_index;
        }
        public static void Merge(MsgRequestPetEquipDress dest, MsgRequestPetEquipDress src)
		{
            if (src.bag_index != 0) {
                dest.bag_index = src.bag_index;
            }
        }

    }
	
    /// <summary>
    /// Same scheme for result: Copy always assigns, while Merge assigns only a non-zero src.result,
    /// so Merge can never set result back to 0.
    /// </summary>
    public class MsgResponsePetEquipDressHelper
	{
        public static void Copy(MsgResponsePetEquipDress dest, MsgResponsePetEquipDress src)
		{
            dest.result = src.result;
        }
        public static void Merge(MsgResponsePetEquipDress dest, MsgResponsePetEquipDress src)
		{
            if (src.result != 0) {
                dest.result = src.result;
            }
        }

    }
	
    /// <summary>
    /// Copies bag_index between two MsgRequestPetEquipUnDress objects. Merge skips a zero source
    /// value.
    /// </summary>
    public class MsgRequestPetEquipUnDressHelper
	{
        public static void Copy(MsgRequestPetEquipUnDress dest, MsgRequestPetEquipUnDress src)
		{
            dest.bag_index = src.bag_index;
        }
        public static void Merge(MsgRequestPetEquipUnDress dest, MsgRequestPetEquipUnDress src)
		{
            if (src.bag_index != 0) {
                dest.bag_index = src.bag_index;
            }
        }

    }
	
    /// <summary>
    /// Copy assigns result directly; Merge assigns it only when the source is non-zero.
    /// </summary>
    public class MsgResponsePetEquipUnDressHelper
	{
        public static void Copy(MsgResponsePetEquipUnDress dest, MsgResponsePetEquipUnDress src)
		{
            dest.result = src.result;
        }
        public static void Merge(MsgResponsePetEquipUnDress dest, MsgResponsePetEquipUnDress src)
		{
            if (src.result != 0) {
                dest.result = src.result;
            }
        }

    }
	
    /// <summary>
    /// Handles equip_grid. Merge leaves dest unchanged when src.equip_grid is 0.
    /// </summary>
    public class MsgRequestPetEquipStrengthHoleHelper
	{
        public static void Copy(MsgRequestPetEquipStrengthHole dest, MsgRequestPetEquipStrengthHole src)
		{
            dest.equip_grid = src.equip_grid;
        }
        public static void Merge(MsgRequestPetEquipStrengthHole dest, MsgRequestPetEquipStrengthHole src)
		{
            if (src.equip_grid != 0) {
                dest.equip_grid = src.equip_grid;
            }
        }

    }
	
    /// <summary>
    /// Copy and Merge for result, with 0 skipped in Merge.
    /// </summary>
    public class MsgRespPetEquipStrengthHoleHelper
	{
        public static void Copy(MsgRespPetEquipStrengthHole dest, MsgRespPetEquipStrengthHole src)
		{
            dest.result = src.result;
        }
        public static void Merge(MsgRespPetEquipStrengthHole dest, MsgRespPetEquipStrengthHole src)
		{
            if (src.result != 0) {
                dest.result = src.result;
            }
        }

    }
	
    /// <summary>
    /// Merge tests each field on its own. For src equip_grid 2 and grid_index 0 with dest 5 and 7,
    /// dest becomes 2 and 7.
    /// </summary>
    public class MsgRequestPetEquipAttachGhostHelper
	{
        public static void Copy(MsgRequestPetEquipAttachGhost dest, MsgRequestPetEquipAttachGhost src)
		{
            dest.equip_grid = src.equip_grid;
            dest.grid_index = src.grid_index;
        }
        public static void Merge(MsgRequestPetEquipAttachGhost dest, MsgRequestPetEquipAttachGhost src)
		{
            if (src.equip_grid != 0) {
                dest.equip_grid = src.equip_grid;
            }
            if (src.grid_index != 0) {
                dest.grid_index = src.grid_index;
            }
        }

    }
	
    /// <summary>
    /// Copy assigns result; Merge assigns result only when the source value is non-zero.
    /// </summary>
    public class MsgRespPetEquipAttachGhostHelper
	{
        public static void Copy(MsgRespPetEquipAttachGhost dest, MsgRespPetEquipAttachGhost src)
		{
            dest.result = src.result;
        }
        public static void Merge(MsgRespPetEquipAttachGhost dest, MsgRespPetEquipAttachGhost src)
		{
            if (src.result != 0) {
                dest.result = src.result;
            }
        }

    }
	
    /// <summary>
    /// Three int fields: Copy assigns all three, while Merge assigns each one only if its source
    /// value is non-zero.
    /// </summary>
    public class PetEquipGridGhostHelper
	{
        public static void Copy(PetEquipGridGhost dest, PetEquipGridGhost src)
		{
            dest.index = src.index;
            dest.lv = src.lv;
            dest.item_id = src.item_id;
        }
        public static void Merge(PetEquipGridGhost dest, PetEquipGridGhost src)
		{
            if (src.index != 0) {
                dest.index = src.index;
            }
            if (src.lv != 0) {
                dest.lv = src.lv;
            }
            if (src.item_id != 0) {
                dest.item_id = src.item_id;
            }
        }

    }
	
    /// <summary>
    /// Copy overwrites both scalars and rebuilds ghostlist from fresh PetEquipGridGhost objects, so
    /// dest never shares list elements with src.
    /// </summary>
    public class PetEquipGridDataHelper
	{
        public static void Copy(PetEquipGridData dest, PetEquipGridData src)
		{
            dest.equip_grid = src.equip_grid;
            dest.strength_lv = src.strength_lv;

            dest.ghostlist.Clear();
            var ghostlist_list = src.ghostlist;
            foreach (var srcghostlist in ghostlist_list) {
                var new_ghostlist = new PetEquipGridGhost();
                PetEquipGridGhostHelper.Copy(new_ghostlist, srcghostlist);
                dest.ghostlist.Add(new_ghostlist);
            }
        }
        /// <summary>
        /// Merge skips zero scalars but still replaces ghostlist entirely with deep copies rather
        /// than appending. An empty src.ghostlist therefore clears dest.ghostlist.
        /// </summary>
        public static void Merge(PetEquipGridData dest, PetEquipGridData src)
		{
            if (src.equip_grid != 0) {
                dest.equip_grid = src.equip_grid;
            }
            if (src.strength_lv != 0) {
                dest.strength_lv = src.strength_lv;
            }

            dest.ghostlist.Clear();
            var ghostlist_list = src.ghostlist;
            foreach (var srcghostlist in ghostlist_list) {
                var new_ghostlist = new PetEquipGridGhost();
                PetEquipGridGhostHelper.Copy(new_ghostlist, srcghostlist);
                dest.ghostlist.Add(new_ghostlist);
            }
        }

    }
	
    /// <summary>
    /// The message has no fields, so both methods leave dest untouched.
    /// </summary>
    public class MsgRequestPetEquipGridListHelper
	{
        public static void Copy(MsgRequestPetEquipGridList dest, MsgRequestPetEquipGridList src)
		{
        }
        public static void Merge(MsgRequestPetEquipGridList dest, MsgRequestPetEquipGridList src)
		{
        }

    }
	
    public class MsgRespPetEquipGridListHelper
	{
        /// <summary>
        /// Replaces dest.gridlist with new PetEquipGridData objects, each filled by
        /// PetEquipGridDataHelper.Copy, so no grid or ghost object is shared with src.
        /// </summary>
        public static void Copy(MsgRespPetEquipGridList dest, MsgRespPetEquipGridList src)
		{
            dest.gridlist.Clear();
            var gridlist_list = src.gridlist;
            foreach (var srcgridlist in gridlist_list) {
                var new_gridlist = new PetEquipGridData();
                PetEquipGridDataHelper.Copy(new_gridlist, srcgridlist);
                dest.gridlist.Add(new_gridlist);
            }
        }
        /// <summary>
        /// Merge behaves exactly like Copy here: the list is replaced, not merged, and each element
        /// is copied with Copy rather than Merge.
        /// </summary>
        public static void Merge(MsgRespPetEquipGridList dest, MsgRespPetEquipGridList src)
		{
            dest.gridlist.Clear();
            var gridlist_list = src.gridlist;
            foreach (var srcgridlist in gridlist_list) {
                var new_gridlist = new PetEquipGridData();
                PetEquipGridDataHelper.Copy(new_gridlist, srcgridlist);
                dest.gridlist.Add(new_gridlist);
            }
        }

    }
	
    public class MsgRespUpdatePetEquipGridHelper
	{
        /// <summary>
        /// A null source grid makes dest.grid_data null. Otherwise an existing dest object is
        /// reused and fully overwritten by PetEquipGridDataHelper.Copy.
        /// </summary>
        public static void Copy(MsgRespUpdatePetEquipGrid dest, MsgRespUpdatePetEquipGrid src)
		{
            if (src.grid_data == null) {
                dest.grid_data = null;
            }
            else {
                if (dest.grid_data == null) {
                    dest.grid_data = new PetEquipGridData();
                }
                PetEquipGridDataHelper.Copy(dest.grid_data, src.grid_data);
            }
        }
        /// <summary>
        /// A null source grid leaves dest.grid_data as it is. Otherwise the nested Merge applies
        /// non-zero scalars and replaces the ghost list, creating dest.grid_data first if it is
        /// null.
        /// </summary>
        public static void Merge(MsgRespUpdatePetEquipGrid dest, MsgRespUpdatePetEquipGrid src)
		{
            if (src.grid_data != null) {
                if (dest.grid_data == null) {
                    dest.grid_data = new PetEquipGridData();
                }
                PetEquipGridDataHelper.Merge(dest.grid_data, src.grid_data);
            }
        }

    }
	
    public class MsgRequestPetEquipComposeHelper
	{
        /// <summary>
        /// Copy assigns compose_id and rebuilds cost_equip_list from new ItemPos objects filled by
        /// ItemPosHelper.Copy.
        /// </summary>
        public static void Copy(MsgRequestPetEquipCompose dest, MsgRequestPetEquipCompose src)
		{
            dest.compose_id = src.compose_id;

            dest.cost_equip_list.Clear();
            var cost_equip_list_list = src.cost_equip_list;
            foreach (var srccost_equip_list in cost_equip_list_list) {
                var new_cost_equip_list = new ItemPos();
                ItemPosHelper.Copy(new_cost_equip_list, srccost_equip_list);
                dest.cost_equip_list.Add(new_cost_equip_list);
            }
        }
        /// <summary>
        /// compose_id is merged only when non-zero, but cost_equip_list is always replaced by
        /// copies of the source list, even if that list is empty.
        /// </summary>
        public static void Merge(MsgRequestPetEquipCompose dest, MsgRequestPetEquipCompose src)
		{
            if (src.compose_id != 0) {
                dest.compose_id = src.compose_id;
            }

            dest.cost_equip_list.Clear();
            var cost_equip_list_list = src.cost_equip_list;
            foreach (var srccost_equip_list in cost_equip_list_list) {
                var new_cost_equip_list = new ItemPos();
                ItemPosHelper.Copy(new_cost_equip_list, srccost_equip_list);
                dest.cost_equip_list.Add(new_cost_equip_list);
            }
        }

    }
	
    /// <summary>
    /// Copy assigns both fields; Merge assigns each one only when its source value is not 0.
    /// </summary>
    public class MsgResponsePetEquipComposeHelper
	{
        public static void Copy(MsgResponsePetEquipCompose dest, MsgResponsePetEquipCompose src)
		{
            dest.result = src.result;
            dest.compose_id = src.compose_id;
        }
        public static void Merge(MsgResponsePetEquipCompose dest, MsgResponsePetEquipCompose src)
		{
            if (src.result != 0) {
                dest.result = src.result;
            }
            if (src.compose_id != 0) {
                dest.compose_id = src.compose_id;
            }
        }

    }
	
	/// <summary>
	/// Pairs six message ids with their types through MsgFactory.RegCreator. For the four of those
	/// types defined here, each id equals the MsgId that the type's constructor sets.
	/// </summary>
	public class PetMsg_register
	{
		public static void Register()
        {
			MsgFactory.RegCreator<ExpItems>(3645532972u);
			MsgFactory.RegCreator<MsgRequestUpLevel>(3470626703u);
			MsgFactory.RegCreator<MsgRequestUpStart>(3410892307u);
			MsgFactory.RegCreator<MsgRequestTrans>(1544714871u);
			MsgFactory.RegCreator<MsgRequestChangePet>(201324524u);
			MsgFactory.RegCreator<MsgRequestHandleShow>(1163615516u);
        }
    }
	
	/// <summary>
	/// A pair of ints, index and num, used as the repeated entry type of MsgRequestUpLevel.items.
	/// </summary>
	[global::System.Serializable, global ::ProtoBuf.ProtoContract(Name = @"ExpItems")]
	public class ExpItems : ProtoBuf.Net.Msg

	{

        public LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int num;

        public ExpItems() {
            this.MsgId = 3645532972u;
        }
		
        public override void Read(ProtoReader reader)
        {
			// Extension data from a previous decode is discarded; index and num keep their old
			// values if their fields are missing.
			extend = null;
            int fieldId;
			
			while ((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					
					case 1:

						index = reader.ReadInt32();

						break;

					
					case 2:

						num = reader.ReadInt32();

						break;
					
					// Any field other than 1 or 2 is stored through LuaProtoUtility in the lazily
					// created extend table.
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend =LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldId);
						break;
				}
			}
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {



		        // Zero index or num values are skipped, so an ExpItems with both at 0 encodes as
		        // an empty sub-item.
		        if (index != global::System.Convert.ToInt32(default(int))) {

		            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		            global::ProtoBuf.ProtoWriter.WriteInt32(index, writer);
		        }



		        if (num != global::System.Convert.ToInt32(default(int))) {

		            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		        }

		}



	}
	
	/// <summary>
	/// Level-up request: a repeated list of ExpItems in field 1 and an int type in field 2.
	/// </summary>
	[global::System.Serializable, global ::ProtoBuf.ProtoContract(Name = @"MsgRequestUpLevel")]
	public class MsgRequestUpLevel : ProtoBuf.Net.Msg

	{

        public LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ExpItems> items = new List<ExpItems>();

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type;

        public MsgRequestUpLevel() {
            this.MsgId = 3470626703u;
        }
		
        public override void Read(ProtoReader reader)
        {
			extend = null;
            int fieldId;
			
			while ((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					
					case 1:

						// Keeps field 1's number so that only the consecutive ExpItems entries are
						// read in this loop.
						int token_items = reader.FieldNumber;

						// Drops entries from a prior Read before adding the new ones.
						items.Clear();

						do
						{
							// Each ExpItems entry is read inside its own length-limited sub-item.
							var st_items = global::ProtoBuf.ProtoReader.StartSubItem(reader);

							var new_items = new ExpItems();
							new_items.Read(reader);
							items.Add(new_items);

							global::ProtoBuf.ProtoReader.EndSubItem(st_items, reader);

						}
						while (reader.TryReadFieldHeader(token_items));

						break;

					
					case 2:

						type = reader.ReadInt32();

						break;
					
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend =LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldId);
						break;
				}
			}
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {

		        // All field-1 entries are written before field 2, giving ascending field order.
		        // Each ExpItems is a separate length-delimited sub-item.
		        if (items != null) {
		        	var list = items;
		            foreach (var ele in list) {
			            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			            var token = global::ProtoBuf.ProtoWriter.StartSubItem(ele, writer);
			            ele.Write(writer);
			            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		            }
		        }


		        // A type of 0 is not written, so the receiver sees no field 2.
		        if (type != global::System.Convert.ToInt32(default(int))) {

		            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		            global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
		        }

		}



	}
	
	/// <summary>
	/// Star-up request: item_id in field 1 and num in field 2, both int32 varints.
	/// </summary>
	[global::System.Serializable, global ::ProtoBuf.ProtoContract(Name = @"MsgRequestUpStart")]
	public class MsgRequestUpStart : ProtoBuf.Net.Msg

	{

        public LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int item_id;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int num;

        public MsgRequestUpStart() {
            this.MsgId = 3410892307u;
        }
		
        public override void Read(ProtoReader reader)
        {
			// Clears extension data only; item_id and num are overwritten only when their fields
			// appear.
			extend = null;
            int fieldId;
			
			while ((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					
					case 1:

						item_id = reader.ReadInt32();

						break;

					
					case 2:

						num = reader.ReadInt32();

						break;
					
					// Unknown fields go to the Lua extend table, which is created on first use.
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend =LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldId);
						break;
				}
			}
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {



		        // Each of item_id and num is written only when it is non-zero.
		        if (item_id != global::System.Convert.ToInt32(default(int))) {

		            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		            global::ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
		        }



		        if (num != global::System.Convert.ToInt32(default(int))) {

		            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		        }

		}



	}

    /// <summary>
    /// Transfer request carrying a single pet_id in field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestTrans")]
    public class MsgRequestTrans : ProtoBuf.Net.Msg

    {

        public LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pet_id;

        public MsgRequestTrans()
        {
            this.MsgId = 1544714871u;
        }

        public override void Read(ProtoReader reader)
        {
            // Resets extend for this decode; pet_id keeps its previous value if field 1 is absent.
            extend = null;
            int fieldId;

            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId)
                {
                    case 1:

                        pet_id = reader.ReadInt32();

                        break;

                    // Any field number other than 1 is passed to LuaProtoUtility.ReadFieldItem to
                    // store its value in extend.
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldId);
                        break;
                }
            }
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {



            // A pet_id of 0 produces an empty payload, which Read treats as no pet_id at all.
            if (pet_id != global::System.Convert.ToInt32(default(int)))
            {

                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(pet_id, writer);
            }

        }



    }
}
