/*
 * Decodes and encodes a list of nested SyncEliteRaceTeamInfo records at tag 1 and an integer
 * result at tag 2, with other tags going to a Lua table in extend. Each record travels as its own
 * length-delimited sub-message. Read opens it with StartSubItem, lets a fresh record's Read
 * consume the inner fields and closes it with EndSubItem, and Write mirrors this with the writer's
 * sub-item calls.
 */
using System;
using System.Collections.Generic;
namespace game_common.net_msg
{
	[Serializable, ProtoBuf.ProtoContract(Name="MsgResponseEliteRaceTeamLeaderSetList")]
	public class MsgResponseEliteRaceTeamLeaderSetList : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		/// <summary>
		/// Repeated nested team records; Read replaces the whole list, emptying it when the field is absent.
		/// </summary>
		[ProtoBuf.ProtoMember(1, DataFormat=ProtoBuf.DataFormat.Default, Name="list")]
		public List<SyncEliteRaceTeamInfo> list = new List<SyncEliteRaceTeamInfo>();
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(2, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="result")]
		public int result;
		public MsgResponseEliteRaceTeamLeaderSetList()
		{
			this.MsgId = 2250027428u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			if (this.list != null)
			{
				this.list.Clear();
			}
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
                {
                    // The field number is saved so the loop below can keep taking entries while
                    // the next header repeats tag 1.
                    int fieldNumber = reader.FieldNumber;
                    this.list.Clear();
                    do
                    {
                        // The token bounds the nested read to this record's length, so the
                        // record's own Read stops at its end instead of running into the outer
                        // fields.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        SyncEliteRaceTeamInfo item = new SyncEliteRaceTeamInfo();
                        item. Read(reader);
                        this.list.Add(item);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
				case 2:
					this.result = reader.ReadInt32();
					break;
				default:
				{
					XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
					    this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
					break;
				}
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.list != null)
			{
				List<SyncEliteRaceTeamInfo> list = this.list;
                foreach (SyncEliteRaceTeamInfo info in list)
                {
                    // Each entry is written with its own tag-1 header, in list order, as
                    // length-delimited data. An empty list writes nothing, so it reads back as
                    // absent.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
                    info.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
			}
			if (this.result != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}
}
