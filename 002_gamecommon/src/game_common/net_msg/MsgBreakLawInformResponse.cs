/*
 * A protobuf response holding one int result, with Read and Write written by hand.
 */
using System;
using System.ComponentModel;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBreakLawInformResponse")]
	public class MsgBreakLawInformResponse : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// MsgId matches the ID registered for this type in BreakLawInform_register.
		/// </summary>
		public MsgBreakLawInformResponse()
		{
			this.MsgId = 3906375824;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;

		/// <summary>
		/// Receives any field other than 1 during Read. It stays null when no such field arrived.
		/// </summary>
		public XLua.LuaTable extend;

        //----------------------------------------------------------------------
        public override void Read(ProtoReader reader)
        {
            // Resetting extend on each Read discards unknown fields from an earlier decode. result
            // keeps its old value when field 1 is absent.
            extend = null;
            int num;
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// A result of 0 writes nothing, so on a fresh object an empty message and result 0 decode
        /// the same way.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (result != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
	}
}
