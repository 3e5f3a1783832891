/*
 * Defines two protobuf messages for formation state: a per-formation record, and a container
 * holding the active formation id plus a map of those records keyed by int. Both types are
 * registered with MsgFactory. Each message decodes either with Read, which only fills fields, or
 * with SyncReadFromStream, which also adds every decoded field name to mUpdateFieldFlag and then
 * calls DispatchFieldUpdate. Field numbers not handled here are passed to LuaProtoUtility and kept
 * in a Lua table, extend. The helper classes copy or merge one instance into another, and merging
 * skips zero and null source values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
public class FormationData_register
{
/// <summary>
/// Each id passed here matches the MsgId set in that type's constructor, so keep the two in step
/// when changing either.
/// </summary>
public static void Register()
{
		MsgFactory.RegCreator<FormaitonStruct>(4004212903);
		MsgFactory.RegCreator<FormationData>(80337817);
}
}
		
		
		

		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FormaitonStruct")]
		public class FormaitonStruct : ProtoBuf.Net.SyncObject
		{
			public FormaitonStruct()
			{
				MsgId = 4004212903;
			}
			
			
			
			
			/// <summary>
			/// Holds fields whose numbers this class does not decode itself; it is null until the
			/// first such field arrives and is reset to null at the start of Read.
			/// </summary>
			public LuaTable extend;
						[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"formation_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int formation_id;
						
									[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int level;
						
									[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int exp;
						
									[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isopen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int isopen;
						
			/// <summary>
			/// Updates only the fields present in the stream, and absent fields keep their current
			/// values. For example, a stream carrying only fields 2 and 3 flags "level" and "exp"
			/// and leaves formation_id and isopen unchanged. DispatchFieldUpdate runs once, after
			/// all fields of this message have been applied.
			/// </summary>
			public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
			{
				int num;
				// ReadFieldHeader returns 0 at the end of the message or of the enclosing
				// sub-item, which ends the loop.
				while ((num = reader.ReadFieldHeader()) > 0)
					switch (num)
					{
					case 1:
						this.formation_id = reader.ReadInt32();
						mUpdateFieldFlag.Add("formation_id");
						break;
					case 2:
						this.level = reader.ReadInt32();
						mUpdateFieldFlag.Add("level");
						break;
					case 3:
						this.exp = reader.ReadInt32();
						mUpdateFieldFlag.Add("exp");
						break;
					case 4:
						this.isopen = reader.ReadInt32();
						mUpdateFieldFlag.Add("isopen");
						break;
					default:
					// Unknown field numbers go to LuaProtoUtility, which reads the value into
					// extend; extend is created for this MsgId on first need, and mUpdateFieldFlag
					// is passed along with it.
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, num, mUpdateFieldFlag);
					break;
					}
				this.DispatchFieldUpdate();
			}
			
			/// <summary>
			/// A plain decode with no change flags and no dispatch. extend is dropped first, but
			/// the four int fields are not reset, so on a reused instance any field absent from the
			/// stream keeps its previous value.
			/// </summary>
			public override void Read(ProtoBuf.ProtoReader reader)
			{
				int num;
				extend = null;
				while ((num = reader.ReadFieldHeader()) > 0)
					switch (num)
					{
					case 1:
						this.formation_id = reader.ReadInt32();
						break;
					case 2:
						this.level = reader.ReadInt32();
						break;
					case 3:
						this.exp = reader.ReadInt32();
						break;
					case 4:
						this.isopen = reader.ReadInt32();
						break;
					default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, num);
					break;
					}
			}
		
			/// <summary>
			/// Each field is emitted as a varint under its field number only when it is nonzero, so
			/// an all-zero record writes nothing. The contents of extend are not written.
			/// </summary>
			public override void Write(ProtoBuf.ProtoWriter writer)
			{
				if (this.formation_id != default(int))
			    {
			        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(formation_id,writer);
			    }
				
				
				if (this.level != default(int))
			    {
			        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(level,writer);
			    }
				
				
				if (this.exp != default(int))
			    {
			        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(exp,writer);
			    }
				
				
				if (this.isopen != default(int))
			    {
			        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(isopen,writer);
			    }
				
			}
		
		
		}
		
			[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FormationData")]
		public class FormationData : ProtoBuf.Net.SyncObject
		{
			public FormationData()
			{
				MsgId = 80337817;
			}
			/// <summary>
			/// Key and value readers for formationlist, built on first use and shared by every
			/// FormationData instance; SyncReadFromStream uses this pair and Read uses the _2 pair.
			/// </summary>
			private static READKEY formationlist_READKEY;
			private static READVALUE formationlist_READVALUE;
			private static READKEY formationlist_READKEY_2;
			private static READVALUE formationlist_READVALUE_2;
			
			
			
			public LuaTable extend;
						[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"using_formation_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int using_formation_id;
						
									/// <summary>
									/// A map from int key to FormaitonStruct; it is created on the
									/// first read of field 2, and Write skips it while it is null.
									/// </summary>
									[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"formationlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
						[global::System.ComponentModel.DefaultValue((string)null)]
						public SyncMap formationlist;
						
			public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
			{
				int num;
				while ((num = reader.ReadFieldHeader()) > 0)
					switch (num)
					{
					case 1:
						this.using_formation_id = reader.ReadInt32();
						mUpdateFieldFlag.Add("using_formation_id");
						break;
					// Field 2 is a length-delimited sub-item. StartSubItem and EndSubItem bound
					// the reader to it, so reading the map stops at its end.
					case 2:
						{
 							ProtoBuf.SubItemToken token  = ProtoBuf.ProtoReader.StartSubItem(reader);
							if (this.formationlist == null)
							this.formationlist = new SyncMap();
							// Each key is read as its own field header followed by an int32, so
							// keys are ints.
							var localformationlist_READKEY = formationlist_READKEY ?? (formationlist_READKEY = (ProtoBuf.ProtoReader subReader) =>
							{
								subReader.ReadFieldHeader();
								return subReader.ReadInt32();
							});
							this.formationlist.SetReadKeyFun(localformationlist_READKEY);
							// The map argument must be a Dictionary<object, object>. An existing
							// FormaitonStruct under the key is refilled in place through Read;
							// otherwise a new one is made. Either way the result is stored back,
							// replacing the null placeholder added for a new key, and each value
							// is decoded as its own nested sub-item.
							var localformationlist_READVALUE = formationlist_READVALUE ?? (formationlist_READVALUE = (object map, object key, ProtoBuf.ProtoReader subReader)=>
							{
								var obj = (map as System.Collections.Generic.Dictionary<object, object>);
								if (!obj.ContainsKey(key))
									obj[key] = null;
								var item = obj[key] as  FormaitonStruct;
								subReader.ReadFieldHeader();
								ProtoBuf.SubItemToken token_1  = ProtoBuf.ProtoReader.StartSubItem(subReader);
								if (item == null)
								item = new FormaitonStruct();
								item.Read(subReader);
								obj[key] = item;
								ProtoBuf.ProtoReader.EndSubItem(token_1, subReader);
							});
							this.formationlist.SetReadValueFun(localformationlist_READVALUE);
							// The key and value readers are installed on the map just before this
							// call.
							this.formationlist.Read(reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							// Only the map as a whole is flagged; its entries are decoded with
							// FormaitonStruct.Read, which records no per-field flags.
							this.mUpdateFieldFlag.Add("formationlist");
						}
						break;
					default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, num, mUpdateFieldFlag);
					break;
					}
				this.DispatchFieldUpdate();
			}
			
			/// <summary>
			/// Decodes like SyncReadFromStream but without flags or DispatchFieldUpdate, using the
			/// _2 readers. extend is cleared first. An existing formationlist is reused rather than
			/// replaced, and using_formation_id keeps its value unless the stream supplies one.
			/// </summary>
			public override void Read(ProtoBuf.ProtoReader reader)
			{
				int num;
				extend = null;
				while ((num = reader.ReadFieldHeader()) > 0)
					switch (num)
					{
					case 1:
						this.using_formation_id = reader.ReadInt32();
						break;
					case 2:
						{
 							ProtoBuf.SubItemToken token  = ProtoBuf.ProtoReader.StartSubItem(reader);
							if (this.formationlist == null)
							this.formationlist = new SyncMap();
							var localformationlist_READKEY_2 = formationlist_READKEY_2 ?? (formationlist_READKEY_2 = (ProtoBuf.ProtoReader subReader) =>
							{
								subReader.ReadFieldHeader();
								return subReader.ReadInt32();
							});
							this.formationlist.SetReadKeyFun(localformationlist_READKEY_2);
							var localformationlist_READVALUE_2 = formationlist_READVALUE_2 ?? (formationlist_READVALUE_2 = (object map, object key, ProtoBuf.ProtoReader subReader)=>
							{
								var obj = (map as System.Collections.Generic.Dictionary<object, object>);
								if (!obj.ContainsKey(key))
									obj[key] = null;
								var item = obj[key] as  FormaitonStruct;
								subReader.ReadFieldHeader();
								ProtoBuf.SubItemToken token_1  = ProtoBuf.ProtoReader.StartSubItem(subReader);
								if (item == null)
								item = new FormaitonStruct();
								item.Read(subReader);
								obj[key] = item;
								ProtoBuf.ProtoReader.EndSubItem(token_1, subReader);
							});
							this.formationlist.SetReadValueFun(localformationlist_READVALUE_2);
							this.formationlist.Read(reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						break;
					default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, num);
					break;
					}
			}
		
			/// <summary>
			/// using_formation_id is written only when nonzero. formationlist is written whenever
			/// it is non-null, as a length-delimited sub-item whose length prefix StartSubItem and
			/// EndSubItem fill in.
			/// </summary>
			public override void Write(ProtoBuf.ProtoWriter writer)
			{
				if (this.using_formation_id != default(int))
			    {
			        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(using_formation_id,writer);
			    }
				
				
				if (this.formationlist != null)
			    {
			        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(this.formationlist, writer);
					this.formationlist.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			    }
				
				
			}
		
		
		}
}
		
namespace game_common.net_msg
{
	public class FormaitonStructHelper
	{
		/// <summary>
		/// Overwrites all four fields, zeros included.
		/// </summary>
		public static void Copy(FormaitonStruct dest, FormaitonStruct src)
		{
			dest.formation_id = src.formation_id;
			dest.level = src.level;
			dest.exp = src.exp;
			dest.isopen = src.isopen;
		}

		/// <summary>
		/// Takes a source field only when it is nonzero, so a merge cannot clear a field: with
		/// dest.level 5, src.level 0 leaves 5 and src.level 7 gives 7.
		/// </summary>
		public static void Merge(FormaitonStruct dest, FormaitonStruct src)
		{
			if(src.formation_id != 0) 
			{
			dest.formation_id = src.formation_id;
			}
			if(src.level != 0) 
			{
			dest.level = src.level;
			}
			if(src.exp != 0) 
			{
			dest.exp = src.exp;
			}
			if(src.isopen != 0) 
			{
			dest.isopen = src.isopen;
			}
		}
	}
}
		
namespace game_common.net_msg
{
	public class FormationDataHelper
	{
		/// <summary>
		/// A null source map makes dest's map null. Otherwise dest keeps its own SyncMap, created
		/// if missing, and SyncMapHelper.Copy fills it.
		/// </summary>
		public static void Copy(FormationData dest, FormationData src)
		{
			dest.using_formation_id = src.using_formation_id;
			if(src.formationlist == null)
			dest.formationlist = null;
			else
			{
			if(dest.formationlist == null)
			dest.formationlist = new SyncMap();
			SyncMapHelper.Copy(dest.formationlist, src.formationlist);
			}
		}

		/// <summary>
		/// A null source map leaves dest's map as it is, and a zero using_formation_id leaves
		/// dest's id as it is.
		/// </summary>
		public static void Merge(FormationData dest, FormationData src)
		{
			if(src.using_formation_id != 0) 
			{
			dest.using_formation_id = src.using_formation_id;
			}
			if(src.formationlist != null) 
			{
			if(dest.formationlist == null)
			dest.formationlist = new SyncMap();
			SyncMapHelper.Merge(dest.formationlist, src.formationlist);
			}
		}
	}
}
