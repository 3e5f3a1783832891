/*
 * Decodes and encodes a response with four signed integers, result, cost, add_staying_point and
 * current_staying_point, as protobuf fields 1 to 4. Read switches on each field header. A matched
 * case reads its int and continues the loop, while an unmatched number drops out of the switch
 * into the Lua fallback below it, which stores the field in the table at extend. Write emits the
 * four fields in field-number order, each only when non-zero.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [ProtoContract(Name="MsgResponsePlayerBuyStayingPoint")]
    [Serializable]
    public class MsgResponsePlayerBuyStayingPoint : Msg
    {
        /// <summary>
        /// Stays null unless Read meets a field number outside 1 to 4.
        /// </summary>
        public LuaTable extend = null;
        
		[DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
        public int result;       
		[DefaultValue(0)]
        [ProtoMember(2, IsRequired=false, Name="cost", DataFormat=DataFormat.TwosComplement)]
        public int cost;        
		[DefaultValue(0)]
        [ProtoMember(3, IsRequired=false, Name="add_staying_point", DataFormat=DataFormat.TwosComplement)]
        public int add_staying_point;       
		[DefaultValue(0)]
        [ProtoMember(4, IsRequired=false, Name="current_staying_point", DataFormat=DataFormat.TwosComplement)]
        public int current_staying_point;

        public MsgResponsePlayerBuyStayingPoint()
        {
            this.MsgId = 1123878731u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    // A header of zero or less marks the end of the message and leaves the loop.
                    break;
                }
                // Each case ends with continue rather than break, which keeps known fields away
                // from the Lua code after the switch. A break would send them there as well.
                switch (num)
                {
                    case 1:
                    {
                        this.result = reader.ReadInt32();
                        continue;
                    }
                    case 2:
                    {
                        this.cost = reader.ReadInt32();
                        continue;
                    }
                    case 3:
                    {
                        this.add_staying_point = reader.ReadInt32();
                        continue;
                    }
                    case 4:
                    {
                        this.current_staying_point = reader.ReadInt32();
                        continue;
                    }
                }
                // Reached only for field numbers other than 1 to 4. For example, field 5 goes to
                // ReadFieldItem with num 5.
                LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                if (this.extend == null)
                {
                    this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                }
                LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
            // With cost 0 and the other three set, only fields 1, 3 and 4 are written, with
            // headers 0x08, 0x18 and 0x20.
            if (this.cost != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.cost, writer);
            }
            if (this.add_staying_point != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.add_staying_point, writer);
            }
            if (this.current_staying_point != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.current_staying_point, writer);
            }

        }
    }

}
