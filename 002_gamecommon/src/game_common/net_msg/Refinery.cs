/*
 * Defines the wire messages for decomposing, refining and extracting items and for opening grid
 * slots, plus helper classes that copy or merge these messages. Each message class stamps its own
 * MsgId in its constructor. Its Write method emits the fields it knows as protobuf fields, and its
 * Read method parses them back. Read hands any field number it does not recognise to
 * LuaProtoUtility, which stores it in a per-instance Lua table named extend. The Helper classes
 * give each message a Copy, which makes every field match the source. Their Merge copies only
 * scalars that are non-zero and nested grids that are non-null, and replaces lists rather than
 * appending to them. Neither Copy nor Merge touches extend.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
namespace game_common.net_msg
{
	#region Messge
	[global::System.Serializable, ProtoContract(Name = @"MsgDecompositionRequest")]
	public partial class MsgDecompositionRequest : Msg
	{
		/// <summary>
		/// The constructor stamps the message id that LuaProtoUtility later receives along with
		/// unknown fields. A caller that changes MsgId after construction also changes which id
		/// those Lua calls get.
		/// </summary>
		public MsgDecompositionRequest()
		{
			this.MsgId = 1903223065;
		}
		
		/// <summary>
		/// The list starts out non-null and empty, so Read and the helpers can call Clear and Add
		/// on it without a null check. On the wire it is repeated field 1, and each entry is a
		/// separate length-delimited sub-message.
		/// </summary>
		[ProtoMember(1, Name = @"item_list")]
		public List<RefineryItem> item_list = new List<RefineryItem>();
		/// <summary>
		/// This stays null unless Read meets a field number not handled in its switch. It is then a
		/// Lua table that holds those fields, so callers must allow for null.
		/// </summary>
		public XLua.LuaTable extend;
		/// <summary>
		/// Read loops over field headers until the reader reports none left. Known numbers are
		/// parsed into fields, and every other number goes to the Lua table. Each case ends with
		/// continue, so the loop goes on to the next header.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
// Resetting extend first means that a reused instance never keeps unknown fields from an earlier
// Read.
extend = null;
			// ReadFieldHeader returns 0 when the current message or sub-item has no more fields,
			// and that ends the loop.
			while (reader.ReadFieldHeader() > 0)
			{
				int fkValue = reader.FieldNumber;
				switch (fkValue){
					
					case 1:{  // item_list
						// The tag is saved so that TryReadFieldHeader below consumes only the
						// following headers that carry this same field number. For example, three
						// item_list entries in a row are read in one pass of the do-while.
						var repeatTag =  reader.FieldNumber;
						// The list is cleared before the run is read, so entries left by an
						// earlier Read of this instance are dropped rather than kept alongside the
						// new ones.
						item_list.Clear();
						do
						{
							// StartSubItem limits the reader to the entry's length-prefixed bytes,
							// so that RefineryItem.Read stops at the end of the entry. EndSubItem
							// must be called with the same token to restore the outer limit.
							SubItemToken item_list_subtoken = ProtoReader.StartSubItem(reader);
							RefineryItem item_list_obj = new RefineryItem();
							item_list_obj.Read(reader);
							item_list.Add(item_list_obj);
							ProtoReader.EndSubItem( item_list_subtoken, reader);
						}
						while (reader.TryReadFieldHeader(repeatTag));
						continue ;
					}
					
					
					default:
					
						// The Lua environment comes from the LuaManager singleton. It must
						// therefore be available whenever a message with an unrecognised field
						// number is read.
						var L = LuaManager.Instance.LuaEnv;
						// The table is created only on the first unknown field, and later unknown
						// fields in the same Read are added to it.
						if (extend == null) extend =LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fkValue);
						continue;
						
				}
				
				
				
			}
			
			
		}
		
		/// <summary>
		/// Write sends each item_list entry as its own field 1. A null list and an empty list both
		/// produce no bytes, and extend is never written back.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
		
			{
				if(this.item_list != null)
				{
					
					var item_list_list = this.item_list;
					foreach(var item_list_item in item_list_list)
					{
						// WireType.String marks a length-delimited field. Entries are written one
						// header each, in list order, which is the layout the do-while in Read
						// expects.
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem((object)item_list_item,writer);
						item_list_item.Write(writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
			
			
			
			
			
			
			
			
			
			
		}
		
		
	}
	
	[global::System.Serializable, ProtoContract(Name = @"MsgDecompositionResponse")]
	public partial class MsgDecompositionResponse : Msg
	{
		/// <summary>
		/// This response carries only an integer result, plus any unknown fields that Read passes
		/// to Lua.
		/// </summary>
		public MsgDecompositionResponse()
		{
			this.MsgId = 988465792;
		}
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		public int result;
		public XLua.LuaTable extend;
		public override void Read(ProtoReader reader)
		{
extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				int fkValue = reader.FieldNumber;
				switch (fkValue){
					
					case 1:{  // result
						// ReadInt32 decodes the varint that Write produced with WriteInt32.
						result =  reader.ReadInt32();
						continue ;
					}
					
					
					default:
					
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null) extend =LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fkValue);
						continue;
						
				}
				
				
				
			}
			
			
		}
		
		public override void Write(ProtoWriter writer)
		{
		
			{ //result
				// A zero result is not sent at all, and Read leaves the field at its default of 0.
				// Zero and absent therefore mean the same thing. For example, result 0 adds no
				// bytes, while result 3 adds a header and one varint byte.
				if (this.result != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					// Under protobuf's two's-complement varint rules, a negative value written
					// here takes ten bytes.
					ProtoWriter.WriteInt32(this.result, writer);
					
				}
				
			}
			
			
			
			
			
			
			
		}
		
		
	}
	
	[global::System.Serializable, ProtoContract(Name = @"MsgOpenGridRequest")]
	public partial class MsgOpenGridRequest : Msg
	{
		/// <summary>
		/// This request names an item and a slot index. Both are optional integers that are sent
		/// only when non-zero.
		/// </summary>
		public MsgOpenGridRequest()
		{
			this.MsgId = 3158205694;
		}
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
		public int item_id;
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
		public int index;
		public XLua.LuaTable extend;
		/// <summary>
		/// Fields 1 and 2 may arrive in either order. If a number repeats, the last value read wins
		/// because each case simply assigns.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				int fkValue = reader.FieldNumber;
				switch (fkValue){
					
					case 1:{  // item_id
						item_id =  reader.ReadInt32();
						continue ;
					}
					
					case 2:{  // index
						index =  reader.ReadInt32();
						continue ;
					}
					
					
					default:
					
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null) extend =LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fkValue);
						continue;
						
				}
				
				
				
			}
			
			
		}
		
		/// <summary>
		/// Fields are written in field-number order. An item_id of 0 or an index of 0 is left out,
		/// so the receiver cannot tell it apart from a missing field.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
		
			{ //item_id
				if (this.item_id != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(this.item_id, writer);
					
				}
				
			}
			
			
			
			{ //index
				if (this.index != default(int))
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(this.index, writer);
					
				}
				
			}
			
			
			
			
			
		}
		
		
	}
	
	[global::System.Serializable, ProtoContract(Name = @"MsgOpenGridResponse")]
	public partial class MsgOpenGridResponse : Msg
	{
		/// <summary>
		/// This response returns a result code, the item id and an optional nested RefineryGrid.
		/// </summary>
		public MsgOpenGridResponse()
		{
			this.MsgId = 71955422;
		}
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		public int result;
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
		public int item_id;
		
		/// <summary>
		/// A null grid is the default. Write sends nothing for it, and Read leaves it null unless
		/// field 3 arrives.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(null)]
		[ProtoMember(3, IsRequired = false, Name = @"grid", DataFormat = DataFormat.Default)]
		public RefineryGrid grid;
		public XLua.LuaTable extend;
		public override void Read(ProtoReader reader)
		{
extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				int fkValue = reader.FieldNumber;
				switch (fkValue){
					
					case 1:{  // result
						result =  reader.ReadInt32();
						continue ;
					}
					
					case 2:{  // item_id
						item_id =  reader.ReadInt32();
						continue ;
					}
					
					case 3:{  // grid
						SubItemToken grid_subtoken = ProtoReader.StartSubItem(reader);
						// An existing grid instance is reused and read into rather than replaced.
						// References to it held elsewhere therefore see the new values.
						if(grid == null) grid = new RefineryGrid();
						grid.Read(reader);
						ProtoReader.EndSubItem( grid_subtoken, reader);
						continue ;
					}
					
					
					default:
					
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null) extend =LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fkValue);
						continue;
						
				}
				
				
				
			}
			
			
		}
		
		public override void Write(ProtoWriter writer)
		{
		
			{ //result
				if (this.result != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(this.result, writer);
					
				}
				
			}
			
			
			
			{ //item_id
				if (this.item_id != default(int))
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(this.item_id, writer);
					
				}
				
			}
			
			
			
			{ //grid
				// The grid is written only when present, so a null grid and an absent field 3 look
				// the same to the reader.
				if (this.grid != null)
				{
					
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					// The nested grid must be written between StartSubItem and EndSubItem, which
					// frame its bytes as the length-delimited body of field 3.
					SubItemToken token = ProtoWriter.StartSubItem((object)this.grid,writer);
					this.grid.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
				
			}
			
		}
		
		
	}
	
	[global::System.Serializable, ProtoContract(Name = @"MsgRefineryRequest")]
	public partial class MsgRefineryRequest : Msg
	{
		/// <summary>
		/// This request has the same two fields and the same wire layout as MsgOpenGridRequest.
		/// Only its MsgId differs.
		/// </summary>
		public MsgRefineryRequest()
		{
			this.MsgId = 3734605160;
		}
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
		public int item_id;
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
		public int index;
		public XLua.LuaTable extend;
		public override void Read(ProtoReader reader)
		{
extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				int fkValue = reader.FieldNumber;
				switch (fkValue){
					
					case 1:{  // item_id
						item_id =  reader.ReadInt32();
						continue ;
					}
					
					case 2:{  // index
						index =  reader.ReadInt32();
						continue ;
					}
					
					
					default:
					
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null) extend =LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fkValue);
						continue;
						
				}
				
				
				
			}
			
			
		}
		
		public override void Write(ProtoWriter writer)
		{
		
			{ //item_id
				if (this.item_id != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(this.item_id, writer);
					
				}
				
			}
			
			
			
			{ //index
				if (this.index != default(int))
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(this.index, writer);
					
				}
				
			}
			
			
			
			
			
		}
		
		
	}
	
	[global::System.Serializable, ProtoContract(Name = @"MsgRefineryResponse")]
	public partial class MsgRefineryResponse : Msg
	{
		/// <summary>
		/// This response has the same fields and handling as MsgOpenGridResponse, but a different
		/// MsgId.
		/// </summary>
		public MsgRefineryResponse()
		{
			this.MsgId = 491217478;
		}
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		public int result;
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
		public int item_id;
		
		[global::System.ComponentModel.DefaultValue(null)]
		[ProtoMember(3, IsRequired = false, Name = @"grid", DataFormat = DataFormat.Default)]
		public RefineryGrid grid;
		public XLua.LuaTable extend;
		public override void Read(ProtoReader reader)
		{
extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				int fkValue = reader.FieldNumber;
				switch (fkValue){
					
					case 1:{  // result
						result =  reader.ReadInt32();
						continue ;
					}
					
					case 2:{  // item_id
						item_id =  reader.ReadInt32();
						continue ;
					}
					
					case 3:{  // grid
						SubItemToken grid_subtoken = ProtoReader.StartSubItem(reader);
						// As in the other responses, a grid already present is filled in place,
						// and a new one is created only when the field is null.
						if(grid == null) grid = new RefineryGrid();
						grid.Read(reader);
						ProtoReader.EndSubItem( grid_subtoken, reader);
						continue ;
					}
					
					
					default:
					
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null) extend =LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fkValue);
						continue;
						
				}
				
				
				
			}
			
			
		}
		
		public override void Write(ProtoWriter writer)
		{
		
			{ //result
				if (this.result != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(this.result, writer);
					
				}
				
			}
			
			
			
			{ //item_id
				if (this.item_id != default(int))
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(this.item_id, writer);
					
				}
				
			}
			
			
			
			{ //grid
				if (this.grid != null)
				{
					
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem((object)this.grid,writer);
					this.grid.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
				
			}
			
		}
		
		
	}
	
	[global::System.Serializable, ProtoContract(Name = @"MsgRefineryAllRequest")]
	public partial class MsgRefineryAllRequest : Msg
	{
		/// <summary>
		/// This request carries no fields, so the only thing that identifies it is its MsgId.
		/// </summary>
		public MsgRefineryAllRequest()
		{
			this.MsgId = 3976168244;
		}
		
		public XLua.LuaTable extend;
		/// <summary>
		/// Read consumes nothing and does not reset extend.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			
		}
		
		/// <summary>
		/// Write emits no fields, so the serialized body is empty.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			
		}
		
		
	}
	
	[global::System.Serializable, ProtoContract(Name = @"MsgRefineryAllResponse")]
	public partial class MsgRefineryAllResponse : Msg
	{
		/// <summary>
		/// This response pairs a result code with a list of changed grid entries.
		/// </summary>
		public MsgRefineryAllResponse()
		{
			this.MsgId = 2141723031;
		}
		
		/// <summary>
		/// changegrid is declared before result, but it is field 2. Its entries are MsgRefineryList
		/// sub-messages, one field header each.
		/// </summary>
		[ProtoMember(2, Name = @"changegrid")]
		public List<MsgRefineryList> changegrid = new List<MsgRefineryList>();
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		public int result;
		public XLua.LuaTable extend;
		public override void Read(ProtoReader reader)
		{
extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				int fkValue = reader.FieldNumber;
				switch (fkValue){
					
					case 1:{  // result
						result =  reader.ReadInt32();
						continue ;
					}
					
					// The same run-reading pattern as item_list applies here. The list is cleared,
					// then each consecutive field-2 entry is read into a new MsgRefineryList.
					case 2:{  // changegrid
						var repeatTag =  reader.FieldNumber;
						changegrid.Clear();
						do
						{
							SubItemToken changegrid_subtoken = ProtoReader.StartSubItem(reader);
							MsgRefineryList changegrid_obj = new MsgRefineryList();
							changegrid_obj.Read(reader);
							changegrid.Add(changegrid_obj);
							ProtoReader.EndSubItem( changegrid_subtoken, reader);
						}
						while (reader.TryReadFieldHeader(repeatTag));
						continue ;
					}
					
					
					default:
					
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null) extend =LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fkValue);
						continue;
						
				}
				
				
				
			}
			
			
		}
		
		public override void Write(ProtoWriter writer)
		{
		
			{ //result
				// result is written first, then each changegrid entry, which keeps the field
				// numbers in ascending order.
				if (this.result != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(this.result, writer);
					
				}
				
			}
			
			
			
			{
				if(this.changegrid != null)
				{
					
					var changegrid_list = this.changegrid;
					foreach(var changegrid_item in changegrid_list)
					{
						// Each list element becomes its own field 2 with a length prefix. An empty
						// list adds nothing.
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem((object)changegrid_item,writer);
						changegrid_item.Write(writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
			
			
			
			
			
			
			
		}
		
		
	}
	
	[global::System.Serializable, ProtoContract(Name = @"MsgExtractRequest")]
	public partial class MsgExtractRequest : Msg
	{
		/// <summary>
		/// This request has the same item_id and index layout as the open-grid and refinery
		/// requests, under its own MsgId.
		/// </summary>
		public MsgExtractRequest()
		{
			this.MsgId = 2763712953;
		}
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
		public int item_id;
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
		public int index;
		public XLua.LuaTable extend;
		public override void Read(ProtoReader reader)
		{
extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				int fkValue = reader.FieldNumber;
				switch (fkValue){
					
					case 1:{  // item_id
						item_id =  reader.ReadInt32();
						continue ;
					}
					
					case 2:{  // index
						index =  reader.ReadInt32();
						continue ;
					}
					
					
					default:
					
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null) extend =LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fkValue);
						continue;
						
				}
				
				
				
			}
			
			
		}
		
		public override void Write(ProtoWriter writer)
		{
		
			{ //item_id
				if (this.item_id != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(this.item_id, writer);
					
				}
				
			}
			
			
			
			{ //index
				if (this.index != default(int))
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(this.index, writer);
					
				}
				
			}
			
			
			
			
			
		}
		
		
	}
	
	[global::System.Serializable, ProtoContract(Name = @"MsgExtractResponse")]
	public partial class MsgExtractResponse : Msg
	{
		/// <summary>
		/// This response has the same result, item_id and grid layout as the other single-item
		/// responses.
		/// </summary>
		public MsgExtractResponse()
		{
			this.MsgId = 3974734688;
		}
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		public int result;
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
		public int item_id;
		
		[global::System.ComponentModel.DefaultValue(null)]
		[ProtoMember(3, IsRequired = false, Name = @"grid", DataFormat = DataFormat.Default)]
		public RefineryGrid grid;
		public XLua.LuaTable extend;
		public override void Read(ProtoReader reader)
		{
extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				int fkValue = reader.FieldNumber;
				switch (fkValue){
					
					case 1:{  // result
						result =  reader.ReadInt32();
						continue ;
					}
					
					case 2:{  // item_id
						item_id =  reader.ReadInt32();
						continue ;
					}
					
					case 3:{  // grid
						SubItemToken grid_subtoken = ProtoReader.StartSubItem(reader);
						// The grid is reused when already set, as in the other responses.
						if(grid == null) grid = new RefineryGrid();
						grid.Read(reader);
						ProtoReader.EndSubItem( grid_subtoken, reader);
						continue ;
					}
					
					
					default:
					
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null) extend =LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fkValue);
						continue;
						
				}
				
				
				
			}
			
			
		}
		
		public override void Write(ProtoWriter writer)
		{
		
			{ //result
				if (this.result != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(this.result, writer);
					
				}
				
			}
			
			
			
			{ //item_id
				if (this.item_id != default(int))
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(this.item_id, writer);
					
				}
				
			}
			
			
			
			{ //grid
				if (this.grid != null)
				{
					
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem((object)this.grid,writer);
					this.grid.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
				
			}
			
		}
		
		
	}
	
	[global::System.Serializable, ProtoContract(Name = @"MsgExtractAllRequest")]
	public partial class MsgExtractAllRequest : Msg
	{
		/// <summary>
		/// Like MsgRefineryAllRequest, this request has no fields, and both Read and Write do
		/// nothing.
		/// </summary>
		public MsgExtractAllRequest()
		{
			this.MsgId = 3275883416;
		}
		
		public XLua.LuaTable extend;
		public override void Read(ProtoReader reader)
		{
			
		}
		
		public override void Write(ProtoWriter writer)
		{
			
		}
		
		
	}
	
	[global::System.Serializable, ProtoContract(Name = @"MsgExtractAllResponse")]
	public partial class MsgExtractAllResponse : Msg
	{
		/// <summary>
		/// This response has the same layout as MsgRefineryAllResponse: result is field 1 and the
		/// repeated changegrid is field 2.
		/// </summary>
		public MsgExtractAllResponse()
		{
			this.MsgId = 2699512788;
		}
		
		[ProtoMember(2, Name = @"changegrid")]
		public List<MsgRefineryList> changegrid = new List<MsgRefineryList>();
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		public int result;
		public XLua.LuaTable extend;
		public override void Read(ProtoReader reader)
		{
extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				int fkValue = reader.FieldNumber;
				switch (fkValue){
					
					case 1:{  // result
						result =  reader.ReadInt32();
						continue ;
					}
					
					// A run of field-2 headers replaces the list contents with freshly read
					// MsgRefineryList objects.
					case 2:{  // changegrid
						var repeatTag =  reader.FieldNumber;
						changegrid.Clear();
						do
						{
							SubItemToken changegrid_subtoken = ProtoReader.StartSubItem(reader);
							MsgRefineryList changegrid_obj = new MsgRefineryList();
							changegrid_obj.Read(reader);
							changegrid.Add(changegrid_obj);
							ProtoReader.EndSubItem( changegrid_subtoken, reader);
						}
						while (reader.TryReadFieldHeader(repeatTag));
						continue ;
					}
					
					
					default:
					
						var L = LuaManager.Instance.LuaEnv;
						if (extend == null) extend =LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fkValue);
						continue;
						
				}
				
				
				
			}
			
			
		}
		
		/// <summary>
		/// Output order is result, when non-zero, followed by every changegrid entry.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
		
			{ //result
				if (this.result != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(this.result, writer);
					
				}
				
			}
			
			
			
			{
				if(this.changegrid != null)
				{
					
					var changegrid_list = this.changegrid;
					foreach(var changegrid_item in changegrid_list)
					{
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem((object)changegrid_item,writer);
						changegrid_item.Write(writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
			
			
			
			
			
			
			
		}
		
		
	}
	
	#endregion
	
	#region Helper
	public partial class MsgCheckRefineryResquestHelper 
	{
		/// <summary>
		/// MsgCheckRefineryResquest has nothing for these helpers to copy, so both methods leave
		/// dest unchanged.
		/// </summary>
		public static void Copy (MsgCheckRefineryResquest dest, MsgCheckRefineryResquest src)
		{
		}

		public static void Merge (MsgCheckRefineryResquest dest, MsgCheckRefineryResquest src)
		{
		}
	}
	
	public partial class MsgCheckRefineryResponseHelper 
	{
		/// <summary>
		/// Copy deep-copies refine_info. It clears dest's list, then adds a new MsgRefineryList for
		/// each source entry, so the two messages never share list elements.
		/// </summary>
		public static void Copy (MsgCheckRefineryResponse dest, MsgCheckRefineryResponse src)
		{
		dest.refine_info.Clear();
			foreach(var item in src.refine_info)
			{
				MsgRefineryList newitem = new MsgRefineryList();
				game_common.net_msg.MsgRefineryListHelper.Copy(newitem, item);
				dest.refine_info.Add(newitem);
			}
		}

		/// <summary>
		/// Merge does exactly what Copy does for this list, so dest's entries are replaced, not
		/// added to. An empty source list leaves dest's list empty.
		/// </summary>
		public static void Merge (MsgCheckRefineryResponse dest, MsgCheckRefineryResponse src)
		{
		dest.refine_info.Clear();
			foreach(var item in src.refine_info)
			{
				MsgRefineryList newitem = new MsgRefineryList();
				game_common.net_msg.MsgRefineryListHelper.Copy(newitem, item);
				dest.refine_info.Add(newitem);
			}
		}
	}
	
	public partial class MsgDecompositionRequestHelper 
	{
		/// <summary>
		/// Each RefineryItem is copied through RefineryItemHelper.Copy into a new object, so later
		/// edits to src do not reach dest.
		/// </summary>
		public static void Copy (MsgDecompositionRequest dest, MsgDecompositionRequest src)
		{
		dest.item_list.Clear();
			foreach(var item in src.item_list)
			{
				RefineryItem newitem = new RefineryItem();
				game_common.net_msg.RefineryItemHelper.Copy(newitem, item);
				dest.item_list.Add(newitem);
			}
		}

		/// <summary>
		/// Merge clears and rebuilds item_list in the same way as Copy, so merging from a message
		/// with two items leaves dest with exactly those two.
		/// </summary>
		public static void Merge (MsgDecompositionRequest dest, MsgDecompositionRequest src)
		{
		dest.item_list.Clear();
			foreach(var item in src.item_list)
			{
				RefineryItem newitem = new RefineryItem();
				game_common.net_msg.RefineryItemHelper.Copy(newitem, item);
				dest.item_list.Add(newitem);
			}
		}
	}
	
	public partial class MsgDecompositionResponseHelper 
	{
		/// <summary>
		/// Copy always overwrites the result, including with 0.
		/// </summary>
		public static void Copy (MsgDecompositionResponse dest, MsgDecompositionResponse src)
		{
				dest.result = src.result;
		}

		/// <summary>
		/// Merge treats 0 as unset. For example, if dest.result is 5 and src.result is 0, dest
		/// keeps 5, while a src.result of 2 makes it 2.
		/// </summary>
		public static void Merge (MsgDecompositionResponse dest, MsgDecompositionResponse src)
		{
			if(src.result != default(int))
			{
				dest.result = src.result;
			}
		}
	}
	
	public partial class MsgOpenGridRequestHelper 
	{
		/// <summary>
		/// Both integers are copied as they are, zeros included.
		/// </summary>
		public static void Copy (MsgOpenGridRequest dest, MsgOpenGridRequest src)
		{
				dest.item_id = src.item_id;
				dest.index = src.index;
		}

		/// <summary>
		/// Each field is taken from src only when it is non-zero. For example, src item_id 7 with
		/// index 0 updates item_id and leaves dest.index as it was.
		/// </summary>
		public static void Merge (MsgOpenGridRequest dest, MsgOpenGridRequest src)
		{
			if(src.item_id != default(int))
			{
				dest.item_id = src.item_id;
			}
			if(src.index != default(int))
			{
				dest.index = src.index;
			}
		}
	}
	
	public partial class MsgOpenGridResponseHelper 
	{
		/// <summary>
		/// Copy makes dest match src exactly, with grid handled by reference state. A null source
		/// grid clears dest.grid; otherwise the grid's contents are copied.
		/// </summary>
		public static void Copy (MsgOpenGridResponse dest, MsgOpenGridResponse src)
		{
				dest.result = src.result;
				dest.item_id = src.item_id;
				// Setting dest.grid to null here is what separates Copy from Merge, which leaves
				// dest.grid untouched when the source grid is null.
				if(src.grid == null)
				{
					dest.grid = null;
				}
				else
				{
					// An existing dest grid is reused and filled by RefineryGridHelper.Copy, so
					// other references to that grid also see the copied values.
					if(dest.grid == null)    
						dest.grid = new RefineryGrid();
					game_common.net_msg.RefineryGridHelper.Copy(dest.grid, src.grid);
				}
		}

		/// <summary>
		/// Merge updates only the non-zero scalars, and it updates the grid only when the source
		/// has one.
		/// </summary>
		public static void Merge (MsgOpenGridResponse dest, MsgOpenGridResponse src)
		{
			if(src.result != default(int))
			{
				dest.result = src.result;
			}
			if(src.item_id != default(int))
			{
				dest.item_id = src.item_id;
			}
			if(src.grid != null)
			{
				if(dest.grid == null)    
					dest.grid = new RefineryGrid();
				// The grid is merged rather than copied, so its fields follow RefineryGridHelper's
				// merge rules instead of being overwritten wholesale.
				game_common.net_msg.RefineryGridHelper.Merge(dest.grid, src.grid);
			}
		}
	}
	
	public partial class MsgRefineryRequestHelper 
	{
		/// <summary>
		/// Copy sets both fields unconditionally, as for the other item and index requests.
		/// </summary>
		public static void Copy (MsgRefineryRequest dest, MsgRefineryRequest src)
		{
				dest.item_id = src.item_id;
				dest.index = src.index;
		}

		/// <summary>
		/// A zero in src never overwrites dest, because 0 stands for an unset field here.
		/// </summary>
		public static void Merge (MsgRefineryRequest dest, MsgRefineryRequest src)
		{
			if(src.item_id != default(int))
			{
				dest.item_id = src.item_id;
			}
			if(src.index != default(int))
			{
				dest.index = src.index;
			}
		}
	}
	
	public partial class MsgRefineryResponseHelper 
	{
		/// <summary>
		/// This has the same full-copy behaviour as MsgOpenGridResponseHelper.Copy: the scalars are
		/// always copied, and the grid is cleared or deep-copied to follow src.
		/// </summary>
		public static void Copy (MsgRefineryResponse dest, MsgRefineryResponse src)
		{
				dest.result = src.result;
				dest.item_id = src.item_id;
				if(src.grid == null)
				{
					dest.grid = null;
				}
				else
				{
					if(dest.grid == null)    
						dest.grid = new RefineryGrid();
					game_common.net_msg.RefineryGridHelper.Copy(dest.grid, src.grid);
				}
		}

		/// <summary>
		/// This has the same partial-update behaviour as MsgOpenGridResponseHelper.Merge: non-zero
		/// scalars are taken, and a non-null source grid is merged into a reused or new dest grid.
		/// </summary>
		public static void Merge (MsgRefineryResponse dest, MsgRefineryResponse src)
		{
			if(src.result != default(int))
			{
				dest.result = src.result;
			}
			if(src.item_id != default(int))
			{
				dest.item_id = src.item_id;
			}
			if(src.grid != null)
			{
				if(dest.grid == null)    
					dest.grid = new RefineryGrid();
				game_common.net_msg.RefineryGridHelper.Merge(dest.grid, src.grid);
			}
		}
	}
	
	public partial class MsgRefineryAllRequestHelper 
	{
		/// <summary>
		/// The message has no fields, so both helpers do nothing.
		/// </summary>
		public static void Copy (MsgRefineryAllRequest dest, MsgRefineryAllRequest src)
		{
		}

		public static void Merge (MsgRefineryAllRequest dest, MsgRefineryAllRequest src)
		{
		}
	}
	
	public partial class MsgRefineryAllResponseHelper 
	{
		/// <summary>
		/// result is copied as it is, then changegrid is rebuilt from fresh copies of each source
		/// entry.
		/// </summary>
		public static void Copy (MsgRefineryAllResponse dest, MsgRefineryAllResponse src)
		{
				dest.result = src.result;
		dest.changegrid.Clear();
			foreach(var item in src.changegrid)
			{
				MsgRefineryList newitem = new MsgRefineryList();
				game_common.net_msg.MsgRefineryListHelper.Copy(newitem, item);
				dest.changegrid.Add(newitem);
			}
		}

		/// <summary>
		/// result follows the non-zero rule, but changegrid is always replaced. Merging a source
		/// with an empty list therefore empties dest's list.
		/// </summary>
		public static void Merge (MsgRefineryAllResponse dest, MsgRefineryAllResponse src)
		{
			if(src.result != default(int))
			{
				dest.result = src.result;
			}
		dest.changegrid.Clear();
			foreach(var item in src.changegrid)
			{
				MsgRefineryList newitem = new MsgRefineryList();
				game_common.net_msg.MsgRefineryListHelper.Copy(newitem, item);
				dest.changegrid.Add(newitem);
			}
		}
	}
	
	public partial class MsgExtractRequestHelper 
	{
		/// <summary>
		/// Copy overwrites item_id and index even when they are 0.
		/// </summary>
		public static void Copy (MsgExtractRequest dest, MsgExtractRequest src)
		{
				dest.item_id = src.item_id;
				dest.index = src.index;
		}

		/// <summary>
		/// Only the non-zero fields of src reach dest, which matches how Write leaves zero fields
		/// out.
		/// </summary>
		public static void Merge (MsgExtractRequest dest, MsgExtractRequest src)
		{
			if(src.item_id != default(int))
			{
				dest.item_id = src.item_id;
			}
			if(src.index != default(int))
			{
				dest.index = src.index;
			}
		}
	}
	#endregion
}
