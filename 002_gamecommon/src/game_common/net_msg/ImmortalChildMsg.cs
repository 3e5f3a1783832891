/*
 * Defines four request message types about children, each with protobuf decode and encode, plus
 * copy and merge helpers; Register pairs each type with the numeric id that its constructor also
 * sets as MsgId. Each class derives from ProtoBuf.Net.Msg and has only Read and Write, with no
 * SyncReadFromStream, so no update flags or dispatch are involved. Read clears the Lua extend
 * table, copies the declared fields from the stream, and hands any other field number to
 * LuaProtoUtility. Write emits only non-zero ints. Each Merge helper likewise copies only non-zero
 * source fields, while each Copy helper copies every field.
 */
using Pathfinding;
using System;
using System.ComponentModel;
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
    public class ImmortalChildMsg_register
    {
      /// <summary>
      /// Each literal here must stay equal to the one set in the matching constructor. Otherwise
      /// the registered id and the instance's MsgId disagree.
      /// </summary>
      public static void Register()
      {
		MsgFactory.RegCreator<MsgRequestChildUpLevel>(497122339);
		MsgFactory.RegCreator<MsgRequestChildOpen>(953717392);
		MsgFactory.RegCreator<MsgRequestChangeChild>(3532146201);
		MsgFactory.RegCreator<MsgRequestHandleChildShow>(3464093005);
      }
    }
	[Serializable,ProtoContract(Name = @"MsgRequestChildUpLevel")]
	 public class MsgRequestChildUpLevel : ProtoBuf.Net.Msg
	{
        /// <summary>
        /// Holds undeclared fields by number. It is created on the first unknown field and reset to
        /// null at the start of each Read.
        /// </summary>
        public LuaTable extend;
					
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_id;
			
		/// <summary>
		/// Read's field-number local is also named num, so inside Read this field is reached only
		/// through this.num.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num;
			
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"child_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int child_id;

        public MsgRequestChildUpLevel()
        {
            MsgId = 497122339;
        }

        /// <summary>
        /// Decodes into the existing instance. Apart from extend, nothing is zeroed first, so
        /// fields missing from the stream keep their prior values. Here the local num is the field
        /// number, shadowing the num field.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.item_id = reader.ReadInt32();
                        break;
                    case 2:
                        this.num = reader.ReadInt32();
                        break;
                    case 3:
                        this.child_id = reader.ReadInt32();
                        break;
                    // Any number other than 1 to 3 is stored in extend by
                    // LuaProtoUtility.ReadFieldItem, keyed by this message's MsgId.
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }

                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// A field is written only when non-zero: item_id = 0, num = 2, child_id = 7 writes fields
        /// 2 and 3 and nothing for field 1. Negative values are still written, and under protobuf
        /// int32 rules each takes a ten-byte varint.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.item_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.item_id, writer);
            }
            if (this.num != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.num, writer);
            }
            if (this.child_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.child_id, writer);
            }
        }
	}
	[Serializable,ProtoContract(Name = @"MsgRequestChildOpen")]
	 public class MsgRequestChildOpen : ProtoBuf.Net.Msg
	{
        public LuaTable extend;
					
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"child_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int child_id;
			
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"otype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int otype;

        public MsgRequestChildOpen()
        {
            MsgId = 953717392;
        }

        /// <summary>
        /// Field 1 maps to child_id and field 2 to otype. Any other number goes to extend, and
        /// absent fields keep their prior values.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.child_id = reader.ReadInt32();
                        break;
                    case 2:
                        this.otype = reader.ReadInt32();
                        break;
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }

                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Same zero-skipping rule: with child_id and otype both zero, the body is empty.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.child_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.child_id, writer);
            }
            if (this.otype != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.otype, writer);
            }
        }
	}
	[Serializable,ProtoContract(Name = @"MsgRequestChangeChild")]
	 public class MsgRequestChangeChild : ProtoBuf.Net.Msg
	{
        public LuaTable extend;
					
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"child_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int child_id;

        public MsgRequestChangeChild()
        {
            MsgId = 3532146201;
        }

        /// <summary>
        /// Only field 1 is declared, so every other field number present is routed into extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.child_id = reader.ReadInt32();
                        break;
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }

                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// child_id = 0 produces an empty body, which decodes the same as a message that never set
        /// the field.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.child_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.child_id, writer);
            }
        }
	}
	[Serializable,ProtoContract(Name = @"MsgRequestHandleChildShow")]
	 public class MsgRequestHandleChildShow : ProtoBuf.Net.Msg
	{
        public LuaTable extend;
					
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_show;

        public MsgRequestHandleChildShow()
        {
            MsgId = 3464093005;
        }

        /// <summary>
        /// Only is_show is declared. When field 1 is absent, the instance keeps whatever is_show it
        /// held before.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.is_show = reader.ReadInt32();
                        break;
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }

                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// is_show = 0 writes nothing, so a receiver cannot tell it from an unset value.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.is_show != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.is_show, writer);
            }
        }
	}
    public class MsgRequestChildUpLevelHelper
    {
        /// <summary>
        /// Copies all three fields, zeros included.
        /// </summary>
        public static void Copy(MsgRequestChildUpLevel dest, MsgRequestChildUpLevel src)
        {
            dest.item_id = src.item_id;
            dest.num = src.num;
            dest.child_id = src.child_id;
        }

        /// <summary>
        /// Skips zero source values: merging src.num = 0 into dest.num = 3 leaves 3, and the same
        /// holds for item_id and child_id.
        /// </summary>
        public static void Merge(MsgRequestChildUpLevel dest, MsgRequestChildUpLevel src)
        {
            if (src.item_id != default(int))
            {
                dest.item_id = src.item_id;
            }

            if (src.num != default(int))
            {
                dest.num = src.num;
            }

            if (src.child_id != default(int))
            {
                dest.child_id = src.child_id;
            }
        }
    }
    public class MsgRequestChildOpenHelper
    {
        /// <summary>
        /// Unconditional copy of both fields.
        /// </summary>
        public static void Copy(MsgRequestChildOpen dest, MsgRequestChildOpen src)
        {
            dest.child_id = src.child_id;
            dest.otype = src.otype;
        }

        /// <summary>
        /// A zero child_id or otype in src leaves the destination's value unchanged.
        /// </summary>
        public static void Merge(MsgRequestChildOpen dest, MsgRequestChildOpen src)
        {
            if (src.child_id != default(int))
            {
                dest.child_id = src.child_id;
            }

            if (src.otype != default(int))
            {
                dest.otype = src.otype;
            }
        }
    }
    public class MsgRequestChangeChildHelper
    {
        public static void Copy(MsgRequestChangeChild dest, MsgRequestChangeChild src)
        {
            dest.child_id = src.child_id;
        }

        /// <summary>
        /// A zero src.child_id leaves dest.child_id unchanged; only Copy can set it to zero.
        /// </summary>
        public static void Merge(MsgRequestChangeChild dest, MsgRequestChangeChild src)
        {
            if (src.child_id != default(int))
            {
                dest.child_id = src.child_id;
            }
        }
    }
    public class MsgRequestHandleChildShowHelper
    {
        public static void Copy(MsgRequestHandleChildShow dest, MsgRequestHandleChildShow src)
        {
            dest.is_show = src.is_show;
        }

        /// <summary>
        /// A zero src.is_show is ignored, so Merge cannot reset is_show to zero.
        /// </summary>
        public static void Merge(MsgRequestHandleChildShow dest, MsgRequestHandleChildShow src)
        {
            if (src.is_show != default(int))
            {
                dest.is_show = src.is_show;
            }
        }
    }
}
