/*
 * Holds the protobuf message classes for cross-server boss and statue data, plus Copy and Merge
 * helpers for these and related message types. Each message class sets its MsgId in the
 * constructor, and InterServiceBossSer_register maps the same ids to the classes in MsgFactory.
 * Read decodes fields by number and hands any undeclared field to a Lua table kept in extend.
 * Write emits only scalar fields that differ from zero or the empty string. Copy helpers overwrite
 * every field, Merge helpers overwrite only non-default scalars, and both rebuild lists from fresh
 * copies of the source elements.
 */
namespace game_common.net_msg{
		/// <summary>
		/// Copy assigns all four fields unconditionally, so zeros and empty strings in src do
		/// overwrite dest.
		/// </summary>
		public class MsgInterServiceBossPlayerDeadHelper{
			public static void Copy(MsgInterServiceBossPlayerDead dest,MsgInterServiceBossPlayerDead src){
				dest.times = src.times;
				dest.boss_id = src.boss_id;
				dest.killer_name = src.killer_name;
				dest.fearless = src.fearless;
			}
			/// <summary>
			/// Zero and the empty string count as unset here: src.times 0 against dest.times 4
			/// keeps 4, and src.fearless 2 replaces whatever dest held.
			/// </summary>
			public static void Merge(MsgInterServiceBossPlayerDead dest,MsgInterServiceBossPlayerDead src){
				if(src.times!=0){
					dest.times = src.times;
				}
				if(src.boss_id!=0){
					dest.boss_id = src.boss_id;
				}
				// String != is value comparison in C#, so only an empty killer_name is skipped; a
				// null one differs from "" and is copied into dest.
				if(src.killer_name!=""){
					dest.killer_name = src.killer_name;
				}
				if(src.fearless!=0){
					dest.fearless = src.fearless;
				}
			}
		}
		public class StatueInfoHelper{
			public static void Copy(StatueInfo dest,StatueInfo src){
				dest.id = src.id;
				dest.point = src.point;
				dest.state = src.state;
				dest.statue_id = src.statue_id;
				dest.time = src.time;
				dest.player_id = src.player_id;
			}
			/// <summary>
			/// Each of the six fields is taken only when non-zero, so a merge can set a field but
			/// never reset it to 0.
			/// </summary>
			public static void Merge(StatueInfo dest,StatueInfo src){
				if(src.id!=0){
					dest.id = src.id;
				}
				if(src.point!=0){
					dest.point = src.point;
				}
				if(src.state!=0){
					dest.state = src.state;
				}
				if(src.statue_id!=0){
					dest.statue_id = src.statue_id;
				}
				if(src.time!=0){
					dest.time = src.time;
				}
				if(src.player_id!=0){
					dest.player_id = src.player_id;
				}
			}
		}
		public class StatueBaseInfoHelper{
			public static void Copy(StatueBaseInfo dest,StatueBaseInfo src){
				dest.type = src.type;
				dest.num = src.num;
				dest.time = src.time;
			}
			/// <summary>
			/// Same non-zero rule, traced: src {type 2, num 0, time 9} merged into dest {1, 5, 3}
			/// leaves dest as {2, 5, 9}.
			/// </summary>
			public static void Merge(StatueBaseInfo dest,StatueBaseInfo src){
				if(src.type!=0){
					dest.type = src.type;
				}
				if(src.num!=0){
					dest.num = src.num;
				}
				if(src.time!=0){
					dest.time = src.time;
				}
			}
		}
		public class StatueCollectBaseInfoHelper{
			public static void Copy(StatueCollectBaseInfo dest,StatueCollectBaseInfo src){
				dest.drop_type = src.drop_type;
				dest.times = src.times;
			}
			/// <summary>
			/// src.times 0 keeps dest.times; a non-zero drop_type replaces dest's.
			/// </summary>
			public static void Merge(StatueCollectBaseInfo dest,StatueCollectBaseInfo src){
				if(src.drop_type!=0){
					dest.drop_type = src.drop_type;
				}
				if(src.times!=0){
					dest.times = src.times;
				}
			}
		}
		/// <summary>
		/// MsgReqStatueInfo has no fields handled here, so both methods are empty and calling them
		/// changes nothing.
		/// </summary>
		public class MsgReqStatueInfoHelper{
			public static void Copy(MsgReqStatueInfo dest,MsgReqStatueInfo src){
			}
			public static void Merge(MsgReqStatueInfo dest,MsgReqStatueInfo src){
			}
		}
		public class MsgRespStatueInfoHelper{
			/// <summary>
			/// Both lists are rebuilt. dest's old entries are dropped and each source element is
			/// copied into a new object, so dest and src share no element instances.
			/// </summary>
			public static void Copy(MsgRespStatueInfo dest,MsgRespStatueInfo src){
				dest.statues.Clear();
				foreach(var one in src.statues){
					var ____objone = new StatueBaseInfo();
					StatueBaseInfoHelper.Copy(____objone,one);
					dest.statues.Add(____objone);
				}
				dest.collects.Clear();
				foreach(var one in src.collects){
					var ____objone = new StatueCollectBaseInfo();
					StatueCollectBaseInfoHelper.Copy(____objone,one);
					dest.collects.Add(____objone);
				}
			}
			/// <summary>
			/// Lists are not combined: this body matches Copy, so an empty src.statues or
			/// src.collects also empties the matching list in dest.
			/// </summary>
			public static void Merge(MsgRespStatueInfo dest,MsgRespStatueInfo src){
			dest.statues.Clear();
				foreach(var one in src.statues){
					var ____objone = new StatueBaseInfo();
					StatueBaseInfoHelper.Copy(____objone,one);
					dest.statues.Add(____objone);
				}
				dest.collects.Clear();
				foreach(var one in src.collects){
					var ____objone = new StatueCollectBaseInfo();
					StatueCollectBaseInfoHelper.Copy(____objone,one);
					dest.collects.Add(____objone);
				}
			}
		}
		public class MsgReqCollectStatueHelper{
			public static void Copy(MsgReqCollectStatue dest,MsgReqCollectStatue src){
				dest.id = src.id;
			}
			/// <summary>
			/// A src.id of 0 leaves dest.id unchanged.
			/// </summary>
			public static void Merge(MsgReqCollectStatue dest,MsgReqCollectStatue src){
				if(src.id!=0){
					dest.id = src.id;
				}
			}
		}
		public class MsgCancelCollectStatueHelper{
			public static void Copy(MsgCancelCollectStatue dest,MsgCancelCollectStatue src){
				dest.id = src.id;
			}
			public static void Merge(MsgCancelCollectStatue dest,MsgCancelCollectStatue src){
				if(src.id!=0){
					dest.id = src.id;
				}
			}
		}
		public class MsgRespCollectStatueHelper{
			public static void Copy(MsgRespCollectStatue dest,MsgRespCollectStatue src){
				dest.code = src.code;
				dest.id = src.id;
			}
			/// <summary>
			/// A code of 0 in src does not overwrite dest.code, so a non-zero code already in dest
			/// survives the merge.
			/// </summary>
			public static void Merge(MsgRespCollectStatue dest,MsgRespCollectStatue src){
				if(src.code!=0){
					dest.code = src.code;
				}
				if(src.id!=0){
					dest.id = src.id;
				}
			}
		}
		public class MsgInterServiceBossChangeHelper{
			/// <summary>
			/// A null src.boss clears dest.boss. Otherwise the existing dest.boss object is filled
			/// in place, so anything else holding that reference sees the new values.
			/// </summary>
			public static void Copy(MsgInterServiceBossChange dest,MsgInterServiceBossChange src){
				if(src.boss==null){
					dest.boss = null;
				}else{
					if(dest.boss==null){
						dest.boss = new InterServiceBossBaseInfo();
					}
					InterServiceBossBaseInfoHelper.Copy(dest.boss, src.boss);
				}
			}
			/// <summary>
			/// A null src.boss counts as absent and dest.boss is left as it is. A missing dest.boss
			/// is created first so the nested merge has a target.
			/// </summary>
			public static void Merge(MsgInterServiceBossChange dest,MsgInterServiceBossChange src){
				if(src.boss != null){
					if(dest.boss==null){
						dest.boss = new InterServiceBossBaseInfo();
					}
					InterServiceBossBaseInfoHelper.Merge(dest.boss, src.boss);
				}
			}
		}
		/// <summary>
		/// No fields are copied, so both methods are empty.
		/// </summary>
		public class MsgRequestInterBossGroupHelper{
			public static void Copy(MsgRequestInterBossGroup dest,MsgRequestInterBossGroup src){
			}
			public static void Merge(MsgRequestInterBossGroup dest,MsgRequestInterBossGroup src){
			}
		}
		public class InterBossGroupHelper{
			public static void Copy(InterBossGroup dest,InterBossGroup src){
				dest.floor = src.floor;
				dest.group = src.group;
			}
			/// <summary>
			/// floor and group are each taken only when non-zero, the same rule as the other scalar
			/// merges.
			/// </summary>
			public static void Merge(InterBossGroup dest,InterBossGroup src){
				if(src.floor!=0){
					dest.floor = src.floor;
				}
				if(src.group!=0){
					dest.group = src.group;
				}
			}
		}
		public class MsgResponseInterBossGroupHelper{
			public static void Copy(MsgResponseInterBossGroup dest,MsgResponseInterBossGroup src){
				// group_list is replaced with new InterBossGroup copies, so edits to dest entries
				// never reach src.
				dest.group_list.Clear();
				foreach(var one in src.group_list){
					var ____objone = new InterBossGroup();
					InterBossGroupHelper.Copy(____objone,one);
					dest.group_list.Add(____objone);
				}
			}
			/// <summary>
			/// As with Copy, this clears dest.group_list before filling it, so entries in dest that
			/// are missing from src are lost.
			/// </summary>
			public static void Merge(MsgResponseInterBossGroup dest,MsgResponseInterBossGroup src){
			dest.group_list.Clear();
				foreach(var one in src.group_list){
					var ____objone = new InterBossGroup();
					InterBossGroupHelper.Copy(____objone,one);
					dest.group_list.Add(____objone);
				}
			}
		}
		
		/* 注册 */
		public class InterServiceBossSer_register{
			/// <summary>
			/// Each type is registered under the same id its constructor assigns to MsgId; for
			/// example RpcStatueBaseInfo uses 1660479207 in both places.
			/// </summary>
			public static void Register(){
					MsgFactory.RegCreator<RpcInterServiceBossKillInfo >(1526823528);
					MsgFactory.RegCreator<RpcInterServiceBossDropInfo >(3296504029);
					MsgFactory.RegCreator<InterServiceBossTotalInfo >(3354120911);
					MsgFactory.RegCreator<RpcInterServiceBossInfo >(1760061604);
					MsgFactory.RegCreator<RpcStatueBaseInfo >(1660479207);
			}
		}

	
}

namespace game_common.net_msg{
			/// <summary>
			/// Carries id, name and time as wire fields 1, 2 and 3. name is declared first but is
			/// field 2, and Read and Write follow the field numbers, not declaration order.
			/// </summary>
			[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RpcInterServiceBossKillInfo")]
			public class RpcInterServiceBossKillInfo : ProtoBuf.Net.Msg{
				/// <summary>
				/// This MsgId matches the id registered for the type and is also passed to
				/// LuaProtoUtility when extend is built.
				/// </summary>
				public RpcInterServiceBossKillInfo(){
					MsgId = 1526823528;
				}
				
						[global::ProtoBuf.ProtoMember(2, Name=@"name", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
						[global::System.ComponentModel.DefaultValue("")]
						public string name = "";
						[global::ProtoBuf.ProtoMember(1, Name=@"id", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(uint))]
						public uint id;
						[global::ProtoBuf.ProtoMember(3, Name=@"time", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int time;
				/// <summary>
				/// Collects fields whose numbers this class does not declare; it stays null when
				/// the last Read met none.
				/// </summary>
				public XLua.LuaTable extend;
				public override void Read(ProtoBuf.ProtoReader reader){
					// Cleared first so a reused object does not keep unknown fields from an
					// earlier decode. Declared fields are not reset, so one absent from the stream
					// keeps its earlier value.
					extend = null;
					int fieldNumber;
					// The loop ends when ReadFieldHeader returns 0, which marks the end of the
					// current message or sub-message.
					while ((fieldNumber = reader.ReadFieldHeader()) > 0)
						switch(fieldNumber){
						case 1:
							this.id = reader.ReadUInt32();
							break;
						case 2:
							this.name = reader.ReadString();
							break;
						case 3:
							this.time = reader.ReadInt32();
							break;
						default:
							// Any undeclared field number goes to LuaProtoUtility. The Lua table
							// is created only on the first such field, so messages without unknown
							// fields allocate none.
							var ___luaEnv = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(___luaEnv.L, ___luaEnv.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(___luaEnv.L, reader, ___luaEnv.translator, extend, MsgId, fieldNumber);
							break;

						}
				}
				
				/// <summary>
				/// Fields equal to their defaults are omitted. For example, id 0, name "" and time
				/// 7 writes only field 3, as a varint. extend is not written here.
				/// </summary>
				public override void Write(ProtoBuf.ProtoWriter writer){
						if(id != 0){
							ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
						}
						// An empty name is treated as absent and produces no bytes; a reader that
						// gets no field 2 keeps whatever name it already held.
						if(name != ""){
							ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
							ProtoBuf.ProtoWriter.WriteString(name, writer);
						}
						if(time != 0){
							ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteInt32(time, writer);
						}
				}
			
		
	}
		/// <summary>
		/// Same layout as the kill info message plus item_id and boss_id as fields 4 and 5, all
		/// integers read and written as varints.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RpcInterServiceBossDropInfo")]
			public class RpcInterServiceBossDropInfo : ProtoBuf.Net.Msg{
				public RpcInterServiceBossDropInfo(){
					MsgId = 3296504029;
				}
				
						[global::ProtoBuf.ProtoMember(2, Name=@"name", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
						[global::System.ComponentModel.DefaultValue("")]
						public string name = "";
						[global::ProtoBuf.ProtoMember(1, Name=@"id", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(uint))]
						public uint id;
						[global::ProtoBuf.ProtoMember(3, Name=@"time", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int time;
						[global::ProtoBuf.ProtoMember(4, Name=@"item_id", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int item_id;
						[global::ProtoBuf.ProtoMember(5, Name=@"boss_id", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int boss_id;
				public XLua.LuaTable extend;
				public override void Read(ProtoBuf.ProtoReader reader){
					// Same reset rule as above: only extend is cleared, and the five declared
					// fields keep old values unless the stream supplies them.
					extend = null;
					int fieldNumber;
					while ((fieldNumber = reader.ReadFieldHeader()) > 0)
						switch(fieldNumber){
						case 1:
							this.id = reader.ReadUInt32();
							break;
						case 2:
							this.name = reader.ReadString();
							break;
						case 3:
							this.time = reader.ReadInt32();
							break;
						case 4:
							this.item_id = reader.ReadInt32();
							break;
						case 5:
							this.boss_id = reader.ReadInt32();
							break;
						default:
							var ___luaEnv = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(___luaEnv.L, ___luaEnv.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(___luaEnv.L, reader, ___luaEnv.translator, extend, MsgId, fieldNumber);
							break;

						}
				}
				
				/// <summary>
				/// Fields are written in number order 1 to 5, and each is skipped when zero or
				/// empty.
				/// </summary>
				public override void Write(ProtoBuf.ProtoWriter writer){
						if(id != 0){
							ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
						}
						if(name != ""){
							ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
							ProtoBuf.ProtoWriter.WriteString(name, writer);
						}
						if(time != 0){
							ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteInt32(time, writer);
						}
						if(item_id != 0){
							ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
						}
						if(boss_id != 0){
							ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteInt32(boss_id, writer);
						}
				}
			
		
	}
		/// <summary>
		/// Boss summary whose kills field (number 4) is a repeated nested message, unlike the plain
		/// integer fields around it.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InterServiceBossTotalInfo")]
			public class InterServiceBossTotalInfo : ProtoBuf.Net.Msg{
				public InterServiceBossTotalInfo(){
					MsgId = 3354120911;
				}
				
						/// <summary>
						/// kills has no DefaultValue and starts as an empty list; Read refills it
						/// whenever field 4 appears.
						/// </summary>
						[global::ProtoBuf.ProtoMember(4, Name=@"kills", DataFormat = global::ProtoBuf.DataFormat.Default)]
						public global::System.Collections.Generic.List<RpcInterServiceBossKillInfo> kills = new global::System.Collections.Generic.List<RpcInterServiceBossKillInfo>();
						[global::ProtoBuf.ProtoMember(1, Name=@"id", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int id;
						[global::ProtoBuf.ProtoMember(2, Name=@"state", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int state;
						[global::ProtoBuf.ProtoMember(3, Name=@"next_time", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int next_time;
						[global::ProtoBuf.ProtoMember(5, Name=@"scene_id", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(uint))]
						public uint scene_id;
				public XLua.LuaTable extend;
				public override void Read(ProtoBuf.ProtoReader reader){
					extend = null;
					int fieldNumber;
					while ((fieldNumber = reader.ReadFieldHeader()) > 0)
						switch(fieldNumber){
						case 1:
							this.id = reader.ReadInt32();
							break;
						case 2:
							this.state = reader.ReadInt32();
							break;
						case 3:
							this.next_time = reader.ReadInt32();
							break;
						case 4:
							// The field number is kept so the loop below can consume consecutive
							// kill entries through TryReadFieldHeader.
							int killsField = reader.FieldNumber;
							// The list is cleared on entry to this case. If a separate, later run
							// of field 4 occurs in the same stream, it replaces the entries read
							// before it.
							kills.Clear();
							do {
								// Each entry is length-delimited. StartSubItem bounds the nested
								// Read so it stops at the entry's end, and EndSubItem returns to
								// the outer message.
								ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
								var val = new RpcInterServiceBossKillInfo();
								val.Read(reader);
								kills.Add(val);
								ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
							} while (reader.TryReadFieldHeader(killsField));
							break;
						case 5:
							this.scene_id = reader.ReadUInt32();
							break;
						default:
							var ___luaEnv = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(___luaEnv.L, ___luaEnv.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(___luaEnv.L, reader, ___luaEnv.translator, extend, MsgId, fieldNumber);
							break;

						}
				}
				
				public override void Write(ProtoBuf.ProtoWriter writer){
						if(id != 0){
							ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteInt32(id, writer);
						}
						if(state != 0){
							ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteInt32(state, writer);
						}
						if(next_time != 0){
							ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteInt32(next_time, writer);
						}
						// Each element gets its own field 4 header with wire type String, and
						// StartSubItem/EndSubItem wrap the nested write with its length. Three
						// kills write three headers, and an empty list writes nothing.
						if(kills!=null){
							foreach(var one in kills){
									ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
									ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoWriter.StartSubItem(one, writer);
									one.Write(writer);
									ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
							}
						}
						// scene_id comes last, after kills, keeping the output in field-number
						// order 1 to 5.
						if(scene_id != 0){
							ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteUInt32(scene_id, writer);
						}
				}
			
		
	}
		/// <summary>
		/// The same id, state and next_time fields as the summary message, without kills or
		/// scene_id.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RpcInterServiceBossInfo")]
			public class RpcInterServiceBossInfo : ProtoBuf.Net.Msg{
				public RpcInterServiceBossInfo(){
					MsgId = 1760061604;
				}
				
						[global::ProtoBuf.ProtoMember(1, Name=@"id", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int id;
						[global::ProtoBuf.ProtoMember(2, Name=@"state", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int state;
						[global::ProtoBuf.ProtoMember(3, Name=@"next_time", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int next_time;
				public XLua.LuaTable extend;
				public override void Read(ProtoBuf.ProtoReader reader){
					extend = null;
					int fieldNumber;
					while ((fieldNumber = reader.ReadFieldHeader()) > 0)
						switch(fieldNumber){
						case 1:
							this.id = reader.ReadInt32();
							break;
						case 2:
							this.state = reader.ReadInt32();
							break;
						case 3:
							this.next_time = reader.ReadInt32();
							break;
						default:
							var ___luaEnv = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(___luaEnv.L, ___luaEnv.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(___luaEnv.L, reader, ___luaEnv.translator, extend, MsgId, fieldNumber);
							break;

						}
				}
				
				public override void Write(ProtoBuf.ProtoWriter writer){
						if(id != 0){
							ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteInt32(id, writer);
						}
						if(state != 0){
							ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteInt32(state, writer);
						}
						if(next_time != 0){
							ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteInt32(next_time, writer);
						}
				}
			
		
	}
		/// <summary>
		/// Two integer fields, type and num; Write skips either when it is 0.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RpcStatueBaseInfo")]
			public class RpcStatueBaseInfo : ProtoBuf.Net.Msg{
				public RpcStatueBaseInfo(){
					MsgId = 1660479207;
				}
				
						[global::ProtoBuf.ProtoMember(1, Name=@"type", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int type;
						[global::ProtoBuf.ProtoMember(2, Name=@"num", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
						[global::System.ComponentModel.DefaultValue(default(int))]
						public int num;
				public XLua.LuaTable extend;
				public override void Read(ProtoBuf.ProtoReader reader){
					extend = null;
					int fieldNumber;
					while ((fieldNumber = reader.ReadFieldHeader()) > 0)
						switch(fieldNumber){
						case 1:
							this.type = reader.ReadInt32();
							break;
						case 2:
							this.num = reader.ReadInt32();
							break;
						default:
							var ___luaEnv = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(___luaEnv.L, ___luaEnv.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(___luaEnv.L, reader, ___luaEnv.translator, extend, MsgId, fieldNumber);
							break;

						}
				}
				
				/// <summary>
				/// With type 4 and num 0, only field 1 is written.
				/// </summary>
				public override void Write(ProtoBuf.ProtoWriter writer){
						if(type != 0){
							ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteInt32(type, writer);
						}
						if(num != 0){
							ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
							ProtoBuf.ProtoWriter.WriteInt32(num, writer);
						}
				}
			
		
	}
	
		public class RpcInterServiceBossKillInfoHelper{
			public static void Copy(RpcInterServiceBossKillInfo dest,RpcInterServiceBossKillInfo src){
				dest.id = src.id;
				dest.name = src.name;
				dest.time = src.time;
			}
			/// <summary>
			/// The empty name is skipped like a zero number, so src {id 0, name "", time 5} changes
			/// only dest.time.
			/// </summary>
			public static void Merge(RpcInterServiceBossKillInfo dest,RpcInterServiceBossKillInfo src){
				if(src.id!=0){
					dest.id = src.id;
				}
				if(src.name!=""){
					dest.name = src.name;
				}
				if(src.time!=0){
					dest.time = src.time;
				}
			}
		}
		public class RpcInterServiceBossDropInfoHelper{
			public static void Copy(RpcInterServiceBossDropInfo dest,RpcInterServiceBossDropInfo src){
				dest.id = src.id;
				dest.name = src.name;
				dest.time = src.time;
				dest.item_id = src.item_id;
				dest.boss_id = src.boss_id;
			}
			/// <summary>
			/// All five fields follow the non-default rule; a drop with item_id 0 keeps dest's
			/// item_id.
			/// </summary>
			public static void Merge(RpcInterServiceBossDropInfo dest,RpcInterServiceBossDropInfo src){
				if(src.id!=0){
					dest.id = src.id;
				}
				if(src.name!=""){
					dest.name = src.name;
				}
				if(src.time!=0){
					dest.time = src.time;
				}
				if(src.item_id!=0){
					dest.item_id = src.item_id;
				}
				if(src.boss_id!=0){
					dest.boss_id = src.boss_id;
				}
			}
		}
		public class InterServiceBossTotalInfoHelper{
			/// <summary>
			/// kills gets new element objects built by RpcInterServiceBossKillInfoHelper.Copy, so
			/// dest and src share no kill entries.
			/// </summary>
			public static void Copy(InterServiceBossTotalInfo dest,InterServiceBossTotalInfo src){
				dest.id = src.id;
				dest.state = src.state;
				dest.next_time = src.next_time;
			dest.kills.Clear();
				foreach(var one in src.kills){
					var ____objone = new RpcInterServiceBossKillInfo();
					RpcInterServiceBossKillInfoHelper.Copy(____objone,one);
					dest.kills.Add(____objone);
				}
				dest.scene_id = src.scene_id;
			}
			/// <summary>
			/// Scalars merge only when non-zero, but kills is always replaced.
			/// </summary>
			public static void Merge(InterServiceBossTotalInfo dest,InterServiceBossTotalInfo src){
				if(src.id!=0){
					dest.id = src.id;
				}
				if(src.state!=0){
					dest.state = src.state;
				}
				if(src.next_time!=0){
					dest.next_time = src.next_time;
				}
			// Even when every scalar in src is 0, dest.kills ends up with the same content as
			// src.kills, and an empty src list empties dest's.
			dest.kills.Clear();
				foreach(var one in src.kills){
					var ____objone = new RpcInterServiceBossKillInfo();
					RpcInterServiceBossKillInfoHelper.Copy(____objone,one);
					dest.kills.Add(____objone);
				}
				if(src.scene_id!=0){
					dest.scene_id = src.scene_id;
				}
			}
		}
		public class RpcInterServiceBossInfoHelper{
			public static void Copy(RpcInterServiceBossInfo dest,RpcInterServiceBossInfo src){
				dest.id = src.id;
				dest.state = src.state;
				dest.next_time = src.next_time;
			}
			/// <summary>
			/// id, state and next_time are each kept in dest when src has 0.
			/// </summary>
			public static void Merge(RpcInterServiceBossInfo dest,RpcInterServiceBossInfo src){
				if(src.id!=0){
					dest.id = src.id;
				}
				if(src.state!=0){
					dest.state = src.state;
				}
				if(src.next_time!=0){
					dest.next_time = src.next_time;
				}
			}
		}
		public class RpcStatueBaseInfoHelper{
			public static void Copy(RpcStatueBaseInfo dest,RpcStatueBaseInfo src){
				dest.type = src.type;
				dest.num = src.num;
			}
			/// <summary>
			/// src.num 0 keeps dest.num; src.type 3 replaces dest.type.
			/// </summary>
			public static void Merge(RpcStatueBaseInfo dest,RpcStatueBaseInfo src){
				if(src.type!=0){
					dest.type = src.type;
				}
				if(src.num!=0){
					dest.num = src.num;
				}
			}
		}
		
	
}
