/*
 * Hand-coded protobuf reading and writing for WorldBossInfo, plus Copy/Merge helpers for it and
 * related world-boss record types. Read resets the known fields, then reads field headers until
 * the stream ends. It stores fields 1 to 5 directly and hands any other field number to an XLua
 * table in extend. Write emits only non-zero fields, so a zero sent out comes back as the reset
 * value on Read. Copy assigns every field. Merge skips src fields still at their default, which is
 * why Merge never clears a value in dest.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// The ProtoMember numbers in these attributes match the case labels in Read and the field
	/// headers in Write, so a new field needs all three kept in step.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossInfo")]
	public class WorldBossInfo : global::ProtoBuf.Net.Msg
	{
        /// <summary>
        /// Created only when Read meets an unrecognised field number and left null otherwise; Write
        /// does not emit it.
        /// </summary>
        public XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_id;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint npc_id;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int state;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dungeon_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint dungeon_uid;

		public WorldBossInfo()
		{
            // The same MsgId is passed to LuaProtoUtility when unknown fields are read.
            MsgId=1650570896u;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
            // Resetting first lets one instance be reused: fields missing from the stream,
            // including zeros that Write skipped, end up 0 instead of keeping older values.
            extend = null;
            id = 0;
            scene_id = 0;
            npc_id = 0;
            state = 0;
            dungeon_uid = 0;
			while (true)
			{
				int i = reader.ReadFieldHeader();
				// A header of zero or less means there is no further field, which ends the loop.
				if (i <= 0)
					break;
				switch (i)
				{
                    case 1:
                        id = reader.ReadUInt32();
                        break;
                    case 2:
                        scene_id = reader.ReadUInt32();
                        break;
                    case 3:
                        npc_id = reader.ReadUInt32();
                        break;
                    case 4:
                        state = reader.ReadInt32();
                        break;
                    case 5:
                        dungeon_uid = reader.ReadUInt32();
                        break;
                    // Any other field number goes through the Lua environment from LuaManager. The
                    // table is made once per Read, on the first such field, and each further one
                    // is added to it.
                    default:
                        {
                            var env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, i);
                        }
                        break;
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
            // Zero is the default, so it is skipped to shorten the message, and Read restores it
            // by resetting first. Every field uses the Variant wire type because each is a 32-bit
            // integer.
            if (id != 0)
			{
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
            }
            if (scene_id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(scene_id, writer);
            }
            if (npc_id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(npc_id, writer);
            }
            if (state != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(state, writer);
            }
            if (dungeon_uid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(dungeon_uid, writer);
            }
        }

    }


    public class WorldBossBaseInfoHelper
    {
        /// <summary>
        /// Overwrites all three fields in dest, zeros included.
        /// </summary>
        public static void Copy(WorldBossBaseInfo dest, WorldBossBaseInfo src)
        {
            dest.id = src.id;
            dest.state = src.state;
            dest.next_time = src.next_time;
        }

        /// <summary>
        /// Example: dest.state 3 with src.state 0 leaves dest.state at 3, while src.state 5 sets it
        /// to 5.
        /// </summary>
        public static void Merge(WorldBossBaseInfo dest, WorldBossBaseInfo src)
        {
            if(src.id!=0)
            {
                dest.id = src.id;
            }
            if(src.state!=0)
            {
                dest.state = src.state;
            }
            if(src.next_time!=0)
            {
                dest.next_time = src.next_time;
            }
        }
    }

    public class WorldBossKillInfoHelper
    {
        public static void Copy(WorldBossKillInfo dest, WorldBossKillInfo src)
        {
            dest.id = src.id;
            dest.name = src.name;
            dest.time = src.time;
        }

        public static void Merge(WorldBossKillInfo dest, WorldBossKillInfo src)
        {
            if(src.id!=0)
            {
                dest.id = src.id;
            }
            if(src.name!="")
            {
                dest.name = src.name;
            }
            if(src.time!=0)
            {
                dest.time = src.time;
            }
        }
    }

    public class WorldBossDropInfoHelper
    {
        public static void Copy(WorldBossDropInfo dest, WorldBossDropInfo src)
        {
            dest.id = src.id;
            dest.name = src.name;
            dest.time = src.time;
            dest.item_id = src.item_id;
            dest.boss_id = src.boss_id;
        }

        public static void Merge(WorldBossDropInfo dest, WorldBossDropInfo src)
        {
            if(src.id!=0)
            {
                dest.id = src.id;
            }
            if(src.name!="")
            {
                dest.name = src.name;
            }
            if(src.time!=0)
            {
                dest.time = src.time;
            }
            if(src.item_id!=0)
            {
                dest.item_id = src.item_id;
            }
            if(src.boss_id!=0)
            {
                dest.boss_id = src.boss_id;
            }
        }
    }

    public class WorldBossInfoHelper
    {
        public static void Copy(WorldBossInfo dest, WorldBossInfo src)
        {
            dest.id = src.id;
            dest.scene_id = src.scene_id;
            dest.npc_id = src.npc_id;
            dest.state = src.state;
            dest.dungeon_uid = src.dungeon_uid;
        }

        public static void Merge(WorldBossInfo dest, WorldBossInfo src)
        {
            if(src.id!=0)
            {
                dest.id = src.id;
            }
            if(src.scene_id!=0)
            {
                dest.scene_id = src.scene_id;
            }
            if(src.npc_id!=0)
            {
                dest.npc_id = src.npc_id;
            }
            if(src.state!=0)
            {
                dest.state = src.state;
            }
            if(src.dungeon_uid!=0)
            {
                dest.dungeon_uid = src.dungeon_uid;
            }
        }
    }

    /// <summary>
    /// Same fields and behaviour as WorldBossBaseInfoHelper, applied to the Rpc record type.
    /// </summary>
    public class RpcWorldBossBaseInfoHelper
    {
        public static void Copy(RpcWorldBossBaseInfo dest, RpcWorldBossBaseInfo src)
        {
            dest.id = src.id;
            dest.state = src.state;
            dest.next_time = src.next_time;
        }

        public static void Merge(RpcWorldBossBaseInfo dest, RpcWorldBossBaseInfo src)
        {
            if(src.id!=0)
            {
                dest.id = src.id;
            }
            if(src.state!=0)
            {
                dest.state = src.state;
            }
            if(src.next_time!=0)
            {
                dest.next_time = src.next_time;
            }
        }
    }

    public class WorldBossTotalInfoHelper
    {
        /// <summary>
        /// Builds a new element for each item of src.kills and src.drops, so dest never shares list
        /// entries with src. Both lists in dest must already exist, since they are cleared, not
        /// created.
        /// </summary>
        public static void Copy(WorldBossTotalInfo dest, WorldBossTotalInfo src)
        {
            dest.id = src.id;
            dest.state = src.state;
            dest.next_time = src.next_time;
            dest.kills.Clear();
            foreach (WorldBossKillInfo i in src.kills)
            {
                WorldBossKillInfo tmp_1 = new WorldBossKillInfo();
                WorldBossKillInfoHelper.Copy(tmp_1, i);
                dest.kills.Add(tmp_1);
            }
            dest.drops.Clear();
            foreach (WorldBossDropInfo i in src.drops)
            {
                WorldBossDropInfo tmp_2 = new WorldBossDropInfo();
                WorldBossDropInfoHelper.Copy(tmp_2, i);
                dest.drops.Add(tmp_2);
            }
            dest.scene_id = src.scene_id;
            dest.dungeon_id = src.dungeon_id;
        }

        public static void Merge(WorldBossTotalInfo dest, WorldBossTotalInfo src)
        {
            if(src.id!=0)
            {
                dest.id = src.id;
            }
            if(src.state!=0)
            {
                dest.state = src.state;
            }
            if(src.next_time!=0)
            {
                dest.next_time = src.next_time;
            }
            // Unlike the scalar fields, kills and drops are replaced outright on Merge, so an
            // empty list in src empties the one in dest.
            dest.kills.Clear();
            foreach (WorldBossKillInfo i in src.kills)
            {
                WorldBossKillInfo tmp_1 = new WorldBossKillInfo();
                WorldBossKillInfoHelper.Copy(tmp_1, i);
                dest.kills.Add(tmp_1);
            }
            dest.drops.Clear();
            foreach (WorldBossDropInfo i in src.drops)
            {
                WorldBossDropInfo tmp_2 = new WorldBossDropInfo();
                WorldBossDropInfoHelper.Copy(tmp_2, i);
                dest.drops.Add(tmp_2);
            }
            if(src.scene_id!=0)
            {
                dest.scene_id = src.scene_id;
            }
            if(src.dungeon_id!=0)
            {
                dest.dungeon_id = src.dungeon_id;
            }
        }
    }

    /// <summary>
    /// Same Copy and Merge pattern for a two-field record.
    /// </summary>
    public class TreasureCountDropInfoHelper
    {
        public static void Copy(TreasureCountDropInfo dest, TreasureCountDropInfo src)
        {
            dest.id = src.id;
            dest.num = src.num;
        }

        public static void Merge(TreasureCountDropInfo dest, TreasureCountDropInfo src)
        {
            if(src.id!=0)
            {
                dest.id = src.id;
            }
            if(src.num!=0)
            {
                dest.num = src.num;
            }
        }
    }

}
