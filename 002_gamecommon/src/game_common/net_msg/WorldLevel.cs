/*
 * Declares the request/response pair for world level data, their hand-coded protobuf Read/Write,
 * and their Copy/Merge helpers. Register hands MsgFactory a creator for each type under the same
 * id that type's constructor puts in MsgId. The request has no fields, so its Read, Write, Copy
 * and Merge do nothing. The response carries four int fields numbered 1 to 4. Write skips zeros,
 * and Read sends unknown field numbers to the extend Lua table.
 */
namespace game_common.net_msg
{
    public class WorldLevel_register
    {
        public static void Register()
        {
            // Each id equals the MsgId that the matching constructor assigns.
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestGetWorldLevel   >(3835895452u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseGetWorldLevel   >(418111800u);
        }
    }

	#region Messages
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestGetWorldLevel")]
	public class MsgRequestGetWorldLevel : global::ProtoBuf.Net.Msg
	{
        public XLua.LuaTable extend;

		public MsgRequestGetWorldLevel()
		{
            MsgId=3835895452u;
		}

		/// <summary>
		/// Empty because the request defines no fields to read or write.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}

	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseGetWorldLevel")]
	public class MsgResponseGetWorldLevel : global::ProtoBuf.Net.Msg
	{
        public XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"worldlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int worldlevel;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"serveropentime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int serveropentime;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"aveworldlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int aveworldlevel;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"effectlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int effectlevel;
		public MsgResponseGetWorldLevel()
		{
            MsgId=418111800u;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
            extend = null;
			while (true)
			{
				// A header of zero or less marks the end of the message and stops the loop.
				int i = reader.ReadFieldHeader();
				if (i <= 0)
					break;
				switch (i)
				{
                    case 1:
                        worldlevel = reader.ReadInt32();
                        break;
                    case 2:
                        serveropentime = reader.ReadInt32();
                        break;
                    case 3:
                        aveworldlevel = reader.ReadInt32();
                        break;
                    case 4:
                        effectlevel = reader.ReadInt32();
                        break;
                    // Unknown field numbers are stored in extend through LuaProtoUtility, creating
                    // the table on the first one.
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
            // Each field is written as a Variant only when non-zero; e.g. worldlevel 0 sends no
            // bytes for field 1.
            if (worldlevel != 0)
			{
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(worldlevel, writer);
            }
            if (serveropentime != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(serveropentime, writer);
            }
            if (aveworldlevel != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(aveworldlevel, writer);
            }
            if (effectlevel != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(effectlevel, writer);
            }
        }

    }

    #endregion

    /// <summary>
    /// Both methods are empty because the request has no fields.
    /// </summary>
    public class MsgRequestGetWorldLevelHelper
    {
        public static void Copy(MsgRequestGetWorldLevel dest, MsgRequestGetWorldLevel src)
        {
        }

        public static void Merge(MsgRequestGetWorldLevel dest, MsgRequestGetWorldLevel src)
        {
        }
    }

    public class MsgResponseGetWorldLevelHelper
    {
        /// <summary>
        /// Assigns all four fields, zeros included.
        /// </summary>
        public static void Copy(MsgResponseGetWorldLevel dest, MsgResponseGetWorldLevel src)
        {
            dest.worldlevel = src.worldlevel;
            dest.serveropentime = src.serveropentime;
            dest.aveworldlevel = src.aveworldlevel;
            dest.effectlevel = src.effectlevel;
        }

        /// <summary>
        /// Non-zero src values overwrite dest and zeros leave dest unchanged, so Merge cannot set a
        /// field back to 0.
        /// </summary>
        public static void Merge(MsgResponseGetWorldLevel dest, MsgResponseGetWorldLevel src)
        {
            if(src.worldlevel!=0)
            {
                dest.worldlevel = src.worldlevel;
            }
            if(src.serveropentime!=0)
            {
                dest.serveropentime = src.serveropentime;
            }
            if(src.aveworldlevel!=0)
            {
                dest.aveworldlevel = src.aveworldlevel;
            }
            if(src.effectlevel!=0)
            {
                dest.effectlevel = src.effectlevel;
            }
        }
    }

}
