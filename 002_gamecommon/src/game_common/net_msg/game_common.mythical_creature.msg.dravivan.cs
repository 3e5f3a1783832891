/*
 * Defines request messages for mythical creature operations, plus the grid item record that the
 * decompose request carries, and registers each with MsgFactory under the id its constructor sets.
 * The star-up, strengthen, enchant and activate requests share one shape: a single int id in field
 * 1. Decompose instead carries a repeated list of grid entries, each framed as a nested
 * sub-message. All of them follow the same header-loop Read and skip-zero Write, with unknown
 * fields routed to a Lua extend table. Helper classes add a Copy that overwrites every field and a
 * Merge for each message.
 */
using ProtoBuf.Net;
using ProtoBuf;
using XLua;
using System.Collections.Generic;
using System;
using System.ComponentModel;

namespace game_common.net_msg
{
	public class MythicalCreatureMsg_register
	{
		/// <summary>
		/// Each id must match the MsgId set in the corresponding constructor; for example,
		/// RequestMythicalCreatureDecompose goes with 1891726771.
		/// </summary>
		public static void Register()	
		{
			MsgFactory.RegCreator<RequestMythicalCreatureStarUp>(2996990243);
			MsgFactory.RegCreator<RequestMythicalCreatureStrength>(3112776444);
			MsgFactory.RegCreator<RequestMythicalCreatureEnchante>(3656026939);
			MsgFactory.RegCreator<RequestMythicalCreatureActive>(2327634327);
			MsgFactory.RegCreator<MythicalCreatureGridData>(1868479354);
			MsgFactory.RegCreator<RequestMythicalCreatureDecompose>(1891726771);
		}
	}

    /**
     * @brief 升星
     */
    [Serializable, ProtoContract(Name = @"RequestMythicalCreatureStarUp")]
	public class RequestMythicalCreatureStarUp : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		public RequestMythicalCreatureStarUp()
		{
			MsgId = 2996990243;
		}

		/// <summary>
		/// Reads field 1 into id. Any other number is stored in extend, which exists only if such a
		/// field was met during this Read.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldId;
			while((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					case 1:
						id = reader.ReadInt32();
						break;
					default:
						{
							LuaEnv ENV = LuaManager.Instance.LuaEnv;
							if (extend == null)
								extend = LuaProtoUtility.CreateLuaTable(ENV.L, ENV.translator, MsgId);
							LuaProtoUtility.ReadFieldItem(ENV.L, reader, ENV.translator, extend, MsgId, fieldId);
							
						}
					break;
				}
			}
		}

		/// <summary>
		/// An id of 0 is not written, so the body is empty and the receiver keeps its default of 0.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if(id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(id, writer);
			}
		}



		/// <summary>
		/// 编号
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public int id;
	}


    /**
     * @brief 强化
     */
    [Serializable, ProtoContract(Name = @"RequestMythicalCreatureStrength")]
	public class RequestMythicalCreatureStrength : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		public RequestMythicalCreatureStrength()
		{
			MsgId = 3112776444;
		}

		/// <summary>
		/// Same single-field layout as the star-up request, differing only in MsgId.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldId;
			while((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					case 1:
						id = reader.ReadInt32();
						break;
					default:
						{
							LuaEnv ENV = LuaManager.Instance.LuaEnv;
							if (extend == null)
								extend = LuaProtoUtility.CreateLuaTable(ENV.L, ENV.translator, MsgId);
							LuaProtoUtility.ReadFieldItem(ENV.L, reader, ENV.translator, extend, MsgId, fieldId);
							
						}
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if(id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(id, writer);
			}
		}



		/// <summary>
		/// 编号
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public int id;
	}


    /**
     * @brief 附魔
     */
    [Serializable, ProtoContract(Name = @"RequestMythicalCreatureEnchante")]
	public class RequestMythicalCreatureEnchante : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		public RequestMythicalCreatureEnchante()
		{
			MsgId = 3656026939;
		}

		/// <summary>
		/// Same single-field layout as the star-up request, differing only in MsgId.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldId;
			while((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					case 1:
						id = reader.ReadInt32();
						break;
					default:
						{
							LuaEnv ENV = LuaManager.Instance.LuaEnv;
							if (extend == null)
								extend = LuaProtoUtility.CreateLuaTable(ENV.L, ENV.translator, MsgId);
							LuaProtoUtility.ReadFieldItem(ENV.L, reader, ENV.translator, extend, MsgId, fieldId);
							
						}
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if(id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(id, writer);
			}
		}



		/// <summary>
		/// 编号
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public int id;
	}


    /**
     * @brief 激活奇兽
     */
    [Serializable, ProtoContract(Name = @"RequestMythicalCreatureActive")]
	public class RequestMythicalCreatureActive : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		public RequestMythicalCreatureActive()
		{
			MsgId = 2327634327;
		}

		/// <summary>
		/// Same single-field layout as the star-up request, differing only in MsgId.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldId;
			while((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					case 1:
						id = reader.ReadInt32();
						break;
					default:
						{
							LuaEnv ENV = LuaManager.Instance.LuaEnv;
							if (extend == null)
								extend = LuaProtoUtility.CreateLuaTable(ENV.L, ENV.translator, MsgId);
							LuaProtoUtility.ReadFieldItem(ENV.L, reader, ENV.translator, extend, MsgId, fieldId);
							
						}
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if(id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(id, writer);
			}
		}



		/// <summary>
		/// 编号
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public int id;
	}


    /**
     * @brief 对应格子道具数据
     */
    [Serializable, ProtoContract(Name = @"MythicalCreatureGridData")]
	public class MythicalCreatureGridData : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		public MythicalCreatureGridData()
		{
			MsgId = 1868479354;
		}

		/// <summary>
		/// Reads grid_index and num. When this runs as a child of a decompose request, it stops at
		/// the end of the sub-item frame the parent opened.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldId;
			while((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					case 1:
						grid_index = reader.ReadInt32();
						break;
					case 2:
						num = reader.ReadInt32();
						break;
					default:
						{
							LuaEnv ENV = LuaManager.Instance.LuaEnv;
							if (extend == null)
								extend = LuaProtoUtility.CreateLuaTable(ENV.L, ENV.translator, MsgId);
							LuaProtoUtility.ReadFieldItem(ENV.L, reader, ENV.translator, extend, MsgId, fieldId);
							
						}
					break;
				}
			}
		}

		/// <summary>
		/// Each field is skipped independently when it is zero. For example, grid_index 0 with num
		/// 5 writes only field 2, and the reader then keeps grid_index at its default of 0.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if(grid_index != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(grid_index, writer);
			}
			if(num != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
		}



		/// <summary>
		/// 格子编号
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"grid_index", DataFormat = DataFormat.TwosComplement)]
		public int grid_index;

		/// <summary>
		/// 道具数量
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
		public int num;
	}


    /**
     * @brief 分解
     */
    [Serializable, ProtoContract(Name = @"RequestMythicalCreatureDecompose")]
	public class RequestMythicalCreatureDecompose : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		public RequestMythicalCreatureDecompose()
		{
			MsgId = 1891726771;
		}

		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldId;
			while((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					case 1:
						// Grid entries arrive as consecutive field-1 records; the saved number
						// lets TryReadFieldHeader continue the loop while the next header repeats
						// it.
						var grids_lead = reader.FieldNumber;
						// Prior contents are dropped once the field appears, so a reused instance
						// does not accumulate grids across reads.
						grids.Clear();
						do
						{
							// StartSubItem confines the child's Read to one entry's bytes, and
							// EndSubItem must follow for the outer loop to resume correctly.
							var token1 = ProtoReader.StartSubItem(reader);
							var objdata = new MythicalCreatureGridData();
							objdata.Read(reader);
							grids.Add(objdata);
							ProtoReader.EndSubItem(token1, reader);
						}while(reader.TryReadFieldHeader(grids_lead));
						break;
					default:
						{
							LuaEnv ENV = LuaManager.Instance.LuaEnv;
							if (extend == null)
								extend = LuaProtoUtility.CreateLuaTable(ENV.L, ENV.translator, MsgId);
							LuaProtoUtility.ReadFieldItem(ENV.L, reader, ENV.translator, extend, MsgId, fieldId);
							
						}
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// One field-1 length-delimited record per grid, in list order; an empty list produces
			// no bytes.
			if(this.grids != null)
			{
				foreach(var objdata in this.grids as System.Collections.Generic.List<game_common.net_msg.MythicalCreatureGridData>)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					var token1 = ProtoWriter.StartSubItem(objdata, writer);
					objdata.Write(writer);
					ProtoWriter.EndSubItem(token1, writer);
				}
			}
		}



		/// <summary>
		/// 道具格子
		/// </summary>
		[ProtoMember(1, Name=@"grids", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<MythicalCreatureGridData> grids = new System.Collections.Generic.List<MythicalCreatureGridData>();
	}

    public class RequestMythicalCreatureStarUpHelper
	{
		/// <summary>
		/// Copy assigns unconditionally, including 0.
		/// </summary>
		public static void Copy(RequestMythicalCreatureStarUp dest, RequestMythicalCreatureStarUp src)
		{
			dest.id = src.id;
		}

		/// <summary>
		/// A source id of 0 counts as unset, so Merge never resets dest.id to 0. For example, with
		/// dest 7, a src of 0 leaves 7 and a src of 9 gives 9.
		/// </summary>
		public static void Merge(RequestMythicalCreatureStarUp dest, RequestMythicalCreatureStarUp src)
		{
			if(src.id != 0)
			{
				dest.id = src.id;
			}
		}
	}

	public class RequestMythicalCreatureStrengthHelper
	{
		public static void Copy(RequestMythicalCreatureStrength dest, RequestMythicalCreatureStrength src)
		{
			dest.id = src.id;
		}

		/// <summary>
		/// Same rule as the star-up Merge: only a non-zero src.id overwrites.
		/// </summary>
		public static void Merge(RequestMythicalCreatureStrength dest, RequestMythicalCreatureStrength src)
		{
			if(src.id != 0)
			{
				dest.id = src.id;
			}
		}
	}

	public class RequestMythicalCreatureEnchanteHelper
	{
		public static void Copy(RequestMythicalCreatureEnchante dest, RequestMythicalCreatureEnchante src)
		{
			dest.id = src.id;
		}

		/// <summary>
		/// Same rule as the star-up Merge: only a non-zero src.id overwrites.
		/// </summary>
		public static void Merge(RequestMythicalCreatureEnchante dest, RequestMythicalCreatureEnchante src)
		{
			if(src.id != 0)
			{
				dest.id = src.id;
			}
		}
	}

	public class RequestMythicalCreatureActiveHelper
	{
		public static void Copy(RequestMythicalCreatureActive dest, RequestMythicalCreatureActive src)
		{
			dest.id = src.id;
		}

		/// <summary>
		/// Same rule as the star-up Merge: only a non-zero src.id overwrites.
		/// </summary>
		public static void Merge(RequestMythicalCreatureActive dest, RequestMythicalCreatureActive src)
		{
			if(src.id != 0)
			{
				dest.id = src.id;
			}
		}
	}

	public class MythicalCreatureGridDataHelper
	{
		public static void Copy(MythicalCreatureGridData dest, MythicalCreatureGridData src)
		{
			dest.grid_index = src.grid_index;
			dest.num = src.num;
		}

		/// <summary>
		/// Each field is merged on its own. For example, dest (grid_index 2, num 5) merged with src
		/// (0, 8) becomes (2, 8).
		/// </summary>
		public static void Merge(MythicalCreatureGridData dest, MythicalCreatureGridData src)
		{
			if(src.grid_index != 0)
			{
				dest.grid_index = src.grid_index;
			}
			if(src.num != 0)
			{
				dest.num = src.num;
			}
		}
	}

	public class RequestMythicalCreatureDecomposeHelper
	{
		/// <summary>
		/// Deep copy: dest's list is emptied and refilled with new grid objects copied field by
		/// field, so dest shares no entries with src.
		/// </summary>
		public static void Copy(RequestMythicalCreatureDecompose dest, RequestMythicalCreatureDecompose src)
		{
			dest.grids.Clear();
			foreach(var objSrc in src.grids as System.Collections.Generic.List<game_common.net_msg.MythicalCreatureGridData>)
			{
				var objDest = new game_common.net_msg.MythicalCreatureGridData();
				game_common.net_msg.MythicalCreatureGridDataHelper.Copy(objDest,objSrc);
				dest.grids.Add(objDest);
			}
		}

		/// <summary>
		/// Unlike the scalar Merge methods, this replaces dest.grids outright with deep copies of
		/// src.grids; an empty src list leaves dest empty.
		/// </summary>
		public static void Merge(RequestMythicalCreatureDecompose dest, RequestMythicalCreatureDecompose src)
		{
			dest.grids.Clear();
			foreach(var objSrc in src.grids as System.Collections.Generic.List<game_common.net_msg.MythicalCreatureGridData>)
			{
				var objDest = new game_common.net_msg.MythicalCreatureGridData();
				game_common.net_msg.MythicalCreatureGridDataHelper.Copy(objDest,objSrc);
				dest.grids.Add(objDest);
			}
		}
	}
}
