/*
 * Defines nine protobuf messages and registers their ids with MsgFactory. Each class decodes by
 * hand. Read loops over field headers, fills declared fields by field number, and sends any other
 * field number into a Lua table held in extend, which is created on first use. Write emits only
 * declared fields, skipping a zero id and a null object, and never writes extend back out. Each
 * element of a list field is encoded as its own length-delimited entry.
 */
using System;
using XLua;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
	public class AbyssBossSysMsg_register
	{
		public static void Register() 
		{
			// Each id here must equal the MsgId that the class sets in its constructor. For
			// example, MsgRequestAbyssBossInfo uses 880460709 in both places.
			MsgFactory.RegCreator<MsgRequestAbyssBossInfo>(880460709u);			
			MsgFactory.RegCreator<MsgResponseAbyssBossInfo>(3358735361u);			
			MsgFactory.RegCreator<MsgResponseAbyssBossChange>(3523705844u);			
			MsgFactory.RegCreator<MsgResponseAbyssBossJoinNum>(2662371970u);			
			MsgFactory.RegCreator<MsgRequestAbyssBossKillInfo>(389700299u);			
			MsgFactory.RegCreator<MsgResponseAbyssBossKillInfo>(3875576654u);			
			MsgFactory.RegCreator<MsgRequestAbyssBossDropInfo>(2286389374u);			
			MsgFactory.RegCreator<MsgResponseAbyssBossDropInfo>(2021476859u);			
			MsgFactory.RegCreator<MsgRequestEnterAbyssBoss>(3885305918u);		
		}

	}
}


namespace game_common.net_msg
{
	[SerializableAttribute]
	[ProtoBuf.ProtoContract(Name="MsgRequestAbyssBossInfo")]
	public class MsgRequestAbyssBossInfo : ProtoBuf.Net.Msg
	{		
		/// <summary>
		/// Holds fields whose numbers the class does not declare, read through LuaProtoUtility into
		/// a Lua table built for this MsgId. Here Read has an empty body, so this field is never
		/// set.
		/// </summary>
		public LuaTable extend;
		public MsgRequestAbyssBossInfo()
		{
			MsgId = 880460709u;
		}
		/// <summary>
		/// The body is empty, so nothing is read and extend is left as it is.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
		}
		public override void Write(ProtoWriter writer)
		{
		}
	}

	[SerializableAttribute]
	[ProtoBuf.ProtoContract(Name="MsgResponseAbyssBossInfo")]
	public class MsgResponseAbyssBossInfo : ProtoBuf.Net.Msg
	{		
		public LuaTable extend;
		public MsgResponseAbyssBossInfo()
		{
			MsgId = 3358735361u;
		}
		[ProtoMember(1, Name = @"boss", DataFormat = ProtoBuf.DataFormat.Default)]		
 		public List<WorldBossBaseInfo> boss = new List<WorldBossBaseInfo>();
		/// <summary>
		/// Read assigns only the fields that appear in the input, so an absent field keeps whatever
		/// the instance already held. The exception is extend, which is reset to null first.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			// ReadFieldHeader returns 0 when this message's data ends, which ends the loop.
			while(reader.ReadFieldHeader() > 0)
			{
				switch(reader.FieldNumber)
				{
				case 1:
					fieldNumber = reader.FieldNumber;
					// The outer loop has already consumed the first header, so the do-while reads
					// that entry first. TryReadFieldHeader then takes the next header only if it
					// is field 1 again, so a run of consecutive entries is gathered in one pass. A
					// later, separate run of field 1 clears the list again, leaving only that run.
					boss.Clear();
					do
					{
						// StartSubItem limits reading to this entry's length prefix, so
						// WorldBossBaseInfo.Read stops at the entry's end. EndSubItem then returns
						// to the outer message.
						SubItemToken st1 = ProtoReader.StartSubItem(reader);
						var temp2 = new WorldBossBaseInfo();
						temp2.Read(reader);
						boss.Add(temp2);
						ProtoReader.EndSubItem(st1, reader);
					} while (reader.TryReadFieldHeader(fieldNumber));
					break;
				default:
					// The Lua table is built when the first unknown field arrives, so a payload
					// holding only known fields leaves extend null.
					var luaEnv = LuaManager.Instance.LuaEnv;
					if(extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, reader.FieldNumber);
					break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if(boss != null)
			{
				foreach (var temp3 in boss)
				{
					// Each element gets its own header with wire type String, which is
					// length-delimited. For field 1 the tag byte is 0x0A, so three bosses produce
					// three entries each starting with 0x0A.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken st4 = ProtoWriter.StartSubItem(temp3, writer);
					temp3.Write(writer);
					ProtoWriter.EndSubItem(st4, writer);
				}
			}
		}
	}
	[SerializableAttribute]
	[ProtoBuf.ProtoContract(Name="MsgResponseAbyssBossChange")]
	public class MsgResponseAbyssBossChange : ProtoBuf.Net.Msg
	{		
		public LuaTable extend;
		public MsgResponseAbyssBossChange()
		{
			MsgId = 3523705844u;
		}
		[DefaultValue(null)]
		[ProtoMember(1, IsRequired = false, Name="boss", DataFormat = ProtoBuf.DataFormat.Default)]			
		public WorldBossBaseInfo boss  = null;
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				switch (reader.FieldNumber)
				{
				case 1:
					SubItemToken st1 = ProtoReader.StartSubItem(reader);
					// A repeated field 1 is read into the existing WorldBossBaseInfo rather than a
					// new one.
					if (boss == null)
					{
						boss = new WorldBossBaseInfo();
					}					
					boss.Read(reader);
					ProtoReader.EndSubItem(st1, reader);
					break;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if(extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, reader.FieldNumber);
					break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// A null boss writes nothing, which the reading side sees as an absent field.
			if(boss != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken st2 = ProtoWriter.StartSubItem(boss, writer);
				boss.Write(writer);
				ProtoWriter.EndSubItem(st2, writer);
			}			
		}
	}
	[SerializableAttribute]
	[ProtoBuf.ProtoContract(Name="MsgResponseAbyssBossJoinNum")]
	public class MsgResponseAbyssBossJoinNum : ProtoBuf.Net.Msg
	{		
		public LuaTable extend;
		public MsgResponseAbyssBossJoinNum()
		{
			MsgId = 2662371970u;
		}
		[DefaultValue(0u)]
		[ProtoMember(1, IsRequired = false, Name="join_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]			
		public uint join_num  = 0u;
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				switch (reader.FieldNumber)
				{
				case 1:
					// The value is a plain varint, since TwosComplement format means no zigzag
					// encoding. For example, 300 arrives as the bytes 0xAC 0x02.
					join_num = reader.ReadUInt32();
					break;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if(extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, reader.FieldNumber);
					break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// Zero is not written. A reader starting from a new instance gets the initializer's
			// 0u, so a value of 0 still round-trips. Any other value is written after a header
			// byte of 0x08, which is field 1 with wire type Variant.
			if(join_num != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(join_num, writer);
			}
		}
	}
	[SerializableAttribute]
	[ProtoBuf.ProtoContract(Name="MsgRequestAbyssBossKillInfo")]
	public class MsgRequestAbyssBossKillInfo : ProtoBuf.Net.Msg
	{		
		public LuaTable extend;
		public MsgRequestAbyssBossKillInfo()
		{
			MsgId = 389700299u;
		}
		[DefaultValue(0u)]
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]			
		public uint id  = 0u;
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				switch (reader.FieldNumber)
				{
				case 1:
					id = reader.ReadUInt32();
					break;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if(extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, reader.FieldNumber);
					break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if(id != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(id, writer);
			}
		}
	}
	[SerializableAttribute]
	[ProtoBuf.ProtoContract(Name="MsgResponseAbyssBossKillInfo")]
	public class MsgResponseAbyssBossKillInfo : ProtoBuf.Net.Msg
	{		
		public LuaTable extend;
		public MsgResponseAbyssBossKillInfo()
		{
			MsgId = 3875576654u;
		}
		[DefaultValue(0u)]
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]			
		public uint id  = 0u;
		[ProtoMember(2, Name = @"kills", DataFormat = ProtoBuf.DataFormat.Default)]		
 		public List<WorldBossKillInfo> kills = new List<WorldBossKillInfo>();
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while(reader.ReadFieldHeader() > 0)
			{
				switch(reader.FieldNumber)
				{
				case 1:
					id = reader.ReadUInt32();
					break;
				// Field 2 uses the same handling of a contiguous run as boss in
				// MsgResponseAbyssBossInfo.
				case 2:
					fieldNumber = reader.FieldNumber;
					kills.Clear();
					do
					{
						SubItemToken st1 = ProtoReader.StartSubItem(reader);
						var temp2 = new WorldBossKillInfo();
						temp2.Read(reader);
						kills.Add(temp2);
						ProtoReader.EndSubItem(st1, reader);
					} while (reader.TryReadFieldHeader(fieldNumber));
					break;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if(extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, reader.FieldNumber);
					break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if(id != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(id, writer);
			}
			if(kills != null)
			{
				foreach (var temp5 in kills)
				{
					// Each kill entry gets tag byte 0x12 (field 2, wire type String). These
					// entries follow id, so a non-zero id appears first in the bytes.
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken st6 = ProtoWriter.StartSubItem(temp5, writer);
					temp5.Write(writer);
					ProtoWriter.EndSubItem(st6, writer);
				}
			}
		}
	}
	[SerializableAttribute]
	[ProtoBuf.ProtoContract(Name="MsgRequestAbyssBossDropInfo")]
	public class MsgRequestAbyssBossDropInfo : ProtoBuf.Net.Msg
	{		
		public LuaTable extend;
		public MsgRequestAbyssBossDropInfo()
		{
			MsgId = 2286389374u;
		}
		/// <summary>
		/// The message declares no fields, so Read consumes nothing and Write emits an empty body.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
		}
		public override void Write(ProtoWriter writer)
		{
		}
	}
	[SerializableAttribute]
	[ProtoBuf.ProtoContract(Name="MsgResponseAbyssBossDropInfo")]
	public class MsgResponseAbyssBossDropInfo : ProtoBuf.Net.Msg
	{		
		public LuaTable extend;
		public MsgResponseAbyssBossDropInfo()
		{
			MsgId = 2021476859u;
		}
		[ProtoMember(1, Name = @"drops", DataFormat = ProtoBuf.DataFormat.Default)]		
 		public List<WorldBossDropInfo> drops = new List<WorldBossDropInfo>();
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while(reader.ReadFieldHeader() > 0)
			{
				switch(reader.FieldNumber)
				{
				case 1:
					fieldNumber = reader.FieldNumber;
					drops.Clear();
					do
					{
						SubItemToken st1 = ProtoReader.StartSubItem(reader);
						var temp2 = new WorldBossDropInfo();
						temp2.Read(reader);
						drops.Add(temp2);
						ProtoReader.EndSubItem(st1, reader);
					} while (reader.TryReadFieldHeader(fieldNumber));
					break;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if(extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, reader.FieldNumber);
					break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// An empty list writes nothing at all, so on the wire it looks the same as a null
			// list.
			if(drops != null)
			{
				foreach (var temp3 in drops)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken st4 = ProtoWriter.StartSubItem(temp3, writer);
					temp3.Write(writer);
					ProtoWriter.EndSubItem(st4, writer);
				}
			}
		}
	}
	[SerializableAttribute]
	[ProtoBuf.ProtoContract(Name="MsgRequestEnterAbyssBoss")]
	public class MsgRequestEnterAbyssBoss : ProtoBuf.Net.Msg
	{		
		public LuaTable extend;
		public MsgRequestEnterAbyssBoss()
		{
			MsgId = 3885305918u;
		}
		[DefaultValue(0u)]
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]			
		public uint id  = 0u;
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				switch (reader.FieldNumber)
				{
				case 1:
					id = reader.ReadUInt32();
					break;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if(extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, reader.FieldNumber);
					break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// An id of 0 is not sent, so the reader cannot tell it apart from an id that was never
			// set.
			if(id != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(id, writer);
			}
		}
	}
}
