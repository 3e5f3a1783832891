/*
 * Holds a player's team fields as five 32-bit integers and converts them to and from protobuf with
 * two read paths. SyncReadFromStream flags each received field name and then dispatches once,
 * while Read clears the Lua extension table and decodes silently. Unknown field numbers go to that
 * table, and Write emits only the five integers.
 */
using UnityEngine;
using System;
using ProtoBuf;
using ProtoBuf.Serializers;
using game_common.net_msg;

namespace game_common.net_msg
{


		[ProtoBuf.ProtoContract(Name = @"ScenePlayerTeamData")]
		[System.Serializable]
		public class ScenePlayerTeamData : ProtoBuf.Net.SyncObject
		{
				/// <summary>
				/// Created lazily on the first unknown field number and never written back by
				/// Write.
				/// </summary>
				public XLua.LuaTable extend;

				[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(default(int))]
				public int teamid;
				[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"teamnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(default(int))]
				public int teamnum;
				/// <summary>
				/// isleader and isleave are plain ints on the wire, not booleans. Any nonzero value
				/// is written, and zero is omitted like every other field here.
				/// </summary>
				[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isleader", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(default(int))]
				public int isleader;
				[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isleave", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(default(int))]
				public int isleave;
				[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"leaderid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(default(int))]
				public int leaderid;

				/// <summary>
				/// The MsgId set here is passed to LuaProtoUtility when the extension table is
				/// created and filled.
				/// </summary>
				public ScenePlayerTeamData()
				{
					this.MsgId = 3455820022U;
				}
 
			    /// <summary>
			    /// Only fields present in the stream are overwritten and flagged. After the loop
			    /// ends at a zero header, DispatchFieldUpdate runs once for the whole batch.
			    /// </summary>
			    public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
				{
					int num;
					while ((num = reader.ReadFieldHeader()) > 0)
					{
						switch (num)
						{ 
						case 1:
							teamid = reader.ReadInt32();
							this.mUpdateFieldFlag.Add("teamid");
							break;
						case 2:
							teamnum = reader.ReadInt32();
							this.mUpdateFieldFlag.Add("teamnum");
							break;
						case 3:
							isleader = reader.ReadInt32();
							this.mUpdateFieldFlag.Add("isleader");
							break;
						case 4:
							isleave = reader.ReadInt32();
							this.mUpdateFieldFlag.Add("isleave");
							break;
						case 5:
							leaderid = reader.ReadInt32();
							this.mUpdateFieldFlag.Add("leaderid");
							break;
						default:
							var env = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
							}
							LuaProtoUtility.SyncReadFieldItem(env.L,reader,env.translator,extend,MsgId,num,this.mUpdateFieldFlag);
							break;
						}
					}
					this.DispatchFieldUpdate();
				}

				/// <summary>
				/// Clears extend, then decodes with no flags and no dispatch. Fields absent from
				/// the stream keep their earlier values.
				/// </summary>
				public override void Read(ProtoBuf.ProtoReader reader)
				{
					this.extend = null;
					int num;
					while ((num = reader.ReadFieldHeader()) > 0)
					{
						switch (num)
						{ 
						case 1:
							teamid = reader.ReadInt32();
							break;
						case 2:
							teamnum = reader.ReadInt32();
							break;
						case 3:
							isleader = reader.ReadInt32();
							break;
						case 4:
							isleave = reader.ReadInt32();
							break;
						case 5:
							leaderid = reader.ReadInt32();
							break;
						default:
							var env = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(env.L,reader,env.translator,extend,MsgId,num);
							break;
						}
					}
				}

				/// <summary>
				/// Each field is written as a varint, and only when it is nonzero. For example,
				/// teamnum = 3 becomes header byte 16 then value byte 3, while teamnum = 0 produces
				/// nothing, so a receiver's existing value stays. A negative value such as leaderid
				/// = -1 takes ten bytes, because WriteInt32 sign-extends it to 64 bits.
				/// </summary>
				public override void Write(ProtoBuf.ProtoWriter writer)
				{
					if (teamid != default(int))
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(teamid, writer);
					}
					if (teamnum != default(int))
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(teamnum, writer);
					}
					if (isleader != default(int))
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(isleader, writer);
					}
					if (isleave != default(int))
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(isleave, writer);
					}
					if (leaderid != default(int))
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(leaderid, writer);
					}
				}
		}
}
