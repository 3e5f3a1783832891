/*
 * Defines wire message classes for a request/response protocol, plus static helpers that copy or
 * merge message fields between instances. Each message class fixes its MsgId in its constructor.
 * Classes with fields write each field only when it differs from its default. They read by walking
 * field headers until the reader reports none left: recognised numbers go into public fields, and
 * any other number goes into a Lua table named extend, created on first need. The helpers work on
 * already built instances: Copy overwrites every listed field of dest, while Merge overwrites a
 * scalar only when src holds a non-default value and replaces repeated lists outright with fresh
 * element copies.
 */
namespace game_common.net_msg
{
    /// <summary>
    /// Response with a single int result in field 1. Field numbers it does not know are handed to
    /// Lua rather than ignored.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseLeaveDefenseMatch")]
    public class MsgResponseLeaveDefenseMatch : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds the fields whose numbers Read does not recognise. It stays null when a message
        /// contains only known fields, so any code reading it must expect null.
        /// </summary>
        public XLua.LuaTable extend;

        /// <summary>
        /// Fixed identifier for this type. The MsgId member is inherited from the base Msg class,
        /// and the constructor is the only place it is set here.
        /// </summary>
        public MsgResponseLeaveDefenseMatch() { this.MsgId = 1049637095U; }
        
        /// <summary>
        /// Field 1, encoded as a plain varint because of TwosComplement. A small positive result
        /// takes one byte, while a negative one takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;

        /// <summary>
        /// Decodes fields in whatever order they arrive. If a field number repeats in one message,
        /// the later value overwrites the earlier one.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
			// Only extend is reset here; result is not. An instance that is read a second time
			// keeps its earlier result when the new stream lacks field 1, as it does whenever the
			// sender's value was zero.
			extend = null;
			
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the message, which ends the loop. An empty
            // payload therefore reads no fields and leaves extend null.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                 
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    // Any field number other than 1, for example 3, arrives here. It is passed to
                    // the Lua side together with its number and this message's MsgId.
                    default: {
						    	var _luaEnv = LuaManager.Instance.LuaEnv;
								// The table is created only on the first unknown field. Later
								// unknown fields in the same message go into that same table
								// instead of replacing it.
								if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(_luaEnv.L,_luaEnv.translator, MsgId); }
								// Receives the reader at this field along with its number, with
								// extend as the target table.
								LuaProtoUtility.ReadFieldItem(_luaEnv.L,reader,_luaEnv.translator,extend,MsgId,fieldNumber);
							}                       
                        break;
                }
            }
        }
        
        /// <summary>
        /// Emits only fields that differ from their default. Extend is not consulted, so fields
        /// that Read placed there are not part of the output.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A zero result is left out entirely. Result 5 becomes the two bytes 0x08 0x05, where
            // the tag is field 1 shifted left by three combined with wire type 0; result 0
            // produces an empty body.
            if (result != default(int))
            {
                // The header has to come first, because the varint that WriteInt32 writes is read
                // back under the Variant wire type announced here.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }

    }

    /// <summary>
    /// Request with no fields: its body is empty, and both Read and Write do nothing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestFreeBuyHuntWarHpTime")]
    public class MsgRequestFreeBuyHuntWarHpTime : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestFreeBuyHuntWarHpTime() { this.MsgId = 110999737U; }
        
        /// <summary>
        /// Nothing is read, and unlike the classes with fields, extend is never assigned here.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }

    }

    /// <summary>
    /// Response with one int named time in field 1. It is read and written the same way as result
    /// in the first response.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseBuyHuntWarHpTime")]
    public class MsgResponseBuyHuntWarHpTime : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        /// <summary>
        /// The MsgId is distinct from that of the request types nearby, and it is the only thing
        /// that tells this body apart from other one-int bodies.
        /// </summary>
        public MsgResponseBuyHuntWarHpTime() { this.MsgId = 391950396U; }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int time;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
			extend = null;
			
            int fieldNumber;
            // The loop stops on a header value of 0, so a body with no bytes leaves time
            // unchanged.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                 
                switch (fieldNumber)
                {
                    case 1:
                        time = reader.ReadInt32();
                        break;
                    // Field numbers other than 1 go to the Lua table, just as in the leave-defense
                    // response.
                    default: {
						    	var _luaEnv = LuaManager.Instance.LuaEnv;
								if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(_luaEnv.L,_luaEnv.translator, MsgId); }
								LuaProtoUtility.ReadFieldItem(_luaEnv.L,reader,_luaEnv.translator,extend,MsgId,fieldNumber);
							}                       
                        break;
                }
            }
        }
        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A time of 0 is never sent, so a receiver cannot tell zero from absent: in both cases
            // time keeps the value the instance already had.
            if (time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(time, writer);
            }
        }

    }

    /// <summary>
    /// Response with two ints, remain_dts in field 1 and result in field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseDtsBuyHuntWarHp")]
    public class MsgResponseDtsBuyHuntWarHp : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgResponseDtsBuyHuntWarHp() { this.MsgId = 3296761943U; }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"remain_dts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int remain_dts;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
			extend = null;
			
            int fieldNumber;
            // Fields may arrive in either order. If 2 arrives before 1, result is set first and
            // then remain_dts, with the same final state.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                 
                switch (fieldNumber)
                {
                    case 1:
                        remain_dts = reader.ReadInt32();
                        break;
                    case 2:
                        result = reader.ReadInt32();
                        break;
                    // Only numbers other than 1 and 2 reach the Lua table.
                    default: {
						    	var _luaEnv = LuaManager.Instance.LuaEnv;
								if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(_luaEnv.L,_luaEnv.translator, MsgId); }
								LuaProtoUtility.ReadFieldItem(_luaEnv.L,reader,_luaEnv.translator,extend,MsgId,fieldNumber);
							}                       
                        break;
                }
            }
        }
        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Each field is tested on its own. With remain_dts 3 and result 0, only 0x08 0x03 is
            // written; with remain_dts 0 and result 2, only 0x10 0x02 is written.
            if (remain_dts != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(remain_dts, writer);
            }
            // Result is written after remain_dts, so in the output field 2 always follows field 1
            // whenever both are present.
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }

    }

    /// <summary>
    /// Request with no fields, so Read and Write are both empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestBuyHuntWarToken")]
    public class MsgRequestBuyHuntWarToken : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestBuyHuntWarToken() { this.MsgId = 3035423908U; }
        
        /// <summary>
        /// The body is not parsed, and extend is never set on this type.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }

    }

    /// <summary>
    /// Response with an int result in field 1, handled the same way as the other result-only
    /// responses.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseBuyHuntWarToken")]
    public class MsgResponseBuyHuntWarToken : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgResponseBuyHuntWarToken() { this.MsgId = 1401261708U; }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
			// Resetting extend first means a table from an earlier read does not survive into this
			// one.
			extend = null;
			
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                 
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    // Numbers other than 1 are forwarded to Lua together with this type's MsgId.
                    default: {
						    	var _luaEnv = LuaManager.Instance.LuaEnv;
								if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(_luaEnv.L,_luaEnv.translator, MsgId); }
								LuaProtoUtility.ReadFieldItem(_luaEnv.L,reader,_luaEnv.translator,extend,MsgId,fieldNumber);
							}                       
                        break;
                }
            }
        }
        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A zero result writes nothing, so an all-zero response serialises to an empty body.
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }

    }

    /// <summary>
    /// Request carrying an unsigned inter_uid in field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestOpenHuntWarServerRewardBox")]
    public class MsgRequestOpenHuntWarServerRewardBox : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestOpenHuntWarServerRewardBox() { this.MsgId = 2058813517U; }
        
        /// <summary>
        /// Declared as uint, so any value up to 4294967295 fits. Its varint takes at most five
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inter_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint inter_uid;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
			extend = null;
			
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                 
                switch (fieldNumber)
                {
                    case 1:
                        // Read as unsigned, matching Write's WriteUInt32, so a value above
                        // int.MaxValue comes back unchanged instead of as a negative number.
                        inter_uid = reader.ReadUInt32();
                        break;
                    default: {
						    	var _luaEnv = LuaManager.Instance.LuaEnv;
								if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(_luaEnv.L,_luaEnv.translator, MsgId); }
								LuaProtoUtility.ReadFieldItem(_luaEnv.L,reader,_luaEnv.translator,extend,MsgId,fieldNumber);
							}                       
                        break;
                }
            }
        }
        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // An inter_uid of 0 is never sent, so a receiver cannot tell 0 from a missing id.
            if (inter_uid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(inter_uid, writer);
            }
        }

    }

    /// <summary>
    /// Response with an int result in field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseOpenHuntWarServerRewardBox")]
    public class MsgResponseOpenHuntWarServerRewardBox : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgResponseOpenHuntWarServerRewardBox() { this.MsgId = 4193837537U; }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
			extend = null;
			
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                 
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    default: {
						    	var _luaEnv = LuaManager.Instance.LuaEnv;
								if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(_luaEnv.L,_luaEnv.translator, MsgId); }
								// Unknown fields are added to one table per message, which is
								// created at the first one encountered.
								LuaProtoUtility.ReadFieldItem(_luaEnv.L,reader,_luaEnv.translator,extend,MsgId,fieldNumber);
							}                       
                        break;
                }
            }
        }
        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }

    }

    /// <summary>
    /// Request with no fields; its Read and Write do nothing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestRefreshServerHuntWarBox")]
    public class MsgRequestRefreshServerHuntWarBox : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestRefreshServerHuntWarBox() { this.MsgId = 915053657U; }
        
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Response with an int result in field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseRefreshServerHuntWarBox")]
    public class MsgResponseRefreshServerHuntWarBox : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgResponseRefreshServerHuntWarBox() { this.MsgId = 2261824332U; }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
			// Result is not reset, only extend, so the previous value persists when field 1 is
			// absent.
			extend = null;
			
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                 
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    default: {
						    	var _luaEnv = LuaManager.Instance.LuaEnv;
								if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(_luaEnv.L,_luaEnv.translator, MsgId); }
								LuaProtoUtility.ReadFieldItem(_luaEnv.L,reader,_luaEnv.translator,extend,MsgId,fieldNumber);
							}                       
                        break;
                }
            }
        }
        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }

    }

    /// <summary>
    /// Request carrying an int npc_id in field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequesetLeaderOpenBuyHuntWarHp")]
    public class MsgRequesetLeaderOpenBuyHuntWarHp : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequesetLeaderOpenBuyHuntWarHp() { this.MsgId = 3734462276U; }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int npc_id;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
			extend = null;
			
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                 
                switch (fieldNumber)
                {
                    case 1:
                        // Npc_id is read as a signed int, which matches WriteInt32 in Write.
                        npc_id = reader.ReadInt32();
                        break;
                    default: {
						    	var _luaEnv = LuaManager.Instance.LuaEnv;
								if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(_luaEnv.L,_luaEnv.translator, MsgId); }
								LuaProtoUtility.ReadFieldItem(_luaEnv.L,reader,_luaEnv.translator,extend,MsgId,fieldNumber);
							}                       
                        break;
                }
            }
        }
        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // An npc_id of 0 is omitted, so zero and absent read back the same.
            if (npc_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(npc_id, writer);
            }
        }

    }

    /// <summary>
    /// Notice with result in field 1 and npc_id in field 2. Either field is left out of the output
    /// when it is zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNoticeTeamerOpenBuyHuntWarHp")]
    public class MsgNoticeTeamerOpenBuyHuntWarHp : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgNoticeTeamerOpenBuyHuntWarHp() { this.MsgId = 1264464945U; }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int npc_id;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
			extend = null;
			
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                 
                // Fields 1 and 2 map to result and npc_id; any other number is forwarded to Lua.
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        npc_id = reader.ReadInt32();
                        break;
                    default: {
						    	var _luaEnv = LuaManager.Instance.LuaEnv;
								if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(_luaEnv.L,_luaEnv.translator, MsgId); }
								LuaProtoUtility.ReadFieldItem(_luaEnv.L,reader,_luaEnv.translator,extend,MsgId,fieldNumber);
							}                       
                        break;
                }
            }
        }
        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            // Npc_id is written after result, so field 2 follows field 1. Read accepts the two in
            // either order.
            if (npc_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(npc_id, writer);
            }
        }

    }

}


namespace game_common.net_msg
{
    /// <summary>
    /// Copy sets both fields unconditionally, while Merge sets each one only when src holds a
    /// non-default value.
    /// </summary>
    public class MsgRequestAttackPatronSaintHelper
    {
        public static void Copy(MsgRequestAttackPatronSaint dest, MsgRequestAttackPatronSaint src)
        {
            dest.monster_uid = src.monster_uid;
            dest.team_leader_player_id = src.team_leader_player_id;
        }

        /// <summary>
        /// With dest monster_uid 7 and src monster_uid 0, Merge keeps 7, while Copy would set 0. A
        /// value can never be cleared back to its default through Merge.
        /// </summary>
        public static void Merge(MsgRequestAttackPatronSaint dest, MsgRequestAttackPatronSaint src)
        {
            if (src.monster_uid != default)
            {
                dest.monster_uid = src.monster_uid;
            }
            // Each field is checked separately, so a src with only team_leader_player_id set
            // updates just that field.
            if (src.team_leader_player_id != default)
            {
                dest.team_leader_player_id = src.team_leader_player_id;
            }
        }
    }

    public class MsgResponseAttackPatronSaintHelper
    {
        /// <summary>
        /// Copies result even when it is zero, which overwrites whatever dest held.
        /// </summary>
        public static void Copy(MsgResponseAttackPatronSaint dest, MsgResponseAttackPatronSaint src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseAttackPatronSaint dest, MsgResponseAttackPatronSaint src)
        {
            // A zero result in src leaves dest's result unchanged.
            if (src.result != default)
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgRequestProtectPatronSaintHelper
    {
        public static void Copy(MsgRequestProtectPatronSaint dest, MsgRequestProtectPatronSaint src)
        {
            dest.monster_uid = src.monster_uid;
        }

        public static void Merge(MsgRequestProtectPatronSaint dest, MsgRequestProtectPatronSaint src)
        {
            if (src.monster_uid != default)
            {
                dest.monster_uid = src.monster_uid;
            }
        }
    }

    public class MsgResponseProtectPatronSaintHelper
    {
        public static void Copy(MsgResponseProtectPatronSaint dest, MsgResponseProtectPatronSaint src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseProtectPatronSaint dest, MsgResponseProtectPatronSaint src)
        {
            if (src.result != default)
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgRequestAttackHunterHelper
    {
        /// <summary>
        /// The attacked id is copied whether or not it is set.
        /// </summary>
        public static void Copy(MsgRequestAttackHunter dest, MsgRequestAttackHunter src)
        {
            dest.attacked_player_id = src.attacked_player_id;
        }

        public static void Merge(MsgRequestAttackHunter dest, MsgRequestAttackHunter src)
        {
            // A src id at its default leaves dest's attacked id in place.
            if (src.attacked_player_id != default)
            {
                dest.attacked_player_id = src.attacked_player_id;
            }
        }
    }

    public class MsgResponseAttackHunterHelper
    {
        public static void Copy(MsgResponseAttackHunter dest, MsgResponseAttackHunter src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseAttackHunter dest, MsgResponseAttackHunter src)
        {
            if (src.result != default)
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// This message type has no fields, so both of its helpers do nothing.
    /// </summary>
    public class MsgEnterHuntWarSceneHelper
    {
        public static void Copy(MsgEnterHuntWarScene dest, MsgEnterHuntWarScene src)
        {
        }

        public static void Merge(MsgEnterHuntWarScene dest, MsgEnterHuntWarScene src)
        {
        }
    }

    /// <summary>
    /// Also a fieldless message, so both Copy and Merge are empty.
    /// </summary>
    public class MsgRequestGetJoinHuntWarCondiHelper
    {
        public static void Copy(MsgRequestGetJoinHuntWarCondi dest, MsgRequestGetJoinHuntWarCondi src)
        {
        }

        public static void Merge(MsgRequestGetJoinHuntWarCondi dest, MsgRequestGetJoinHuntWarCondi src)
        {
        }
    }

    public class SyncHuntWarCondiPlayerInfoHelper
    {
        /// <summary>
        /// Both fields are copied unconditionally, including the name string reference.
        /// </summary>
        public static void Copy(SyncHuntWarCondiPlayerInfo dest, SyncHuntWarCondiPlayerInfo src)
        {
            dest.player_id = src.player_id;
            dest.player_name = src.player_name;
        }

        public static void Merge(SyncHuntWarCondiPlayerInfo dest, SyncHuntWarCondiPlayerInfo src)
        {
            if (src.player_id != default)
            {
                dest.player_id = src.player_id;
            }
            // The name is compared with the empty-string literal, so a blank name in src leaves
            // dest's name as it was.
            if (src.player_name != "")
            {
                dest.player_name = src.player_name;
            }
        }
    }

    public class MsgResponseGetJoinHuntWarCondiHelper
    {
        /// <summary>
        /// Rebuilds dest's list with new elements, so dest never shares element objects with src,
        /// and later edits to one list's entries do not show in the other.
        /// </summary>
        public static void Copy(MsgResponseGetJoinHuntWarCondi dest, MsgResponseGetJoinHuntWarCondi src)
        {
            dest.has_condi = src.has_condi;
            // Clearing first is what makes this a copy rather than an append; without it, dest
            // would keep its old entries ahead of the new ones.
            dest.not_has_condi_player_list.Clear();
            foreach (var item in src.not_has_condi_player_list)
            {
                var copyItem = new SyncHuntWarCondiPlayerInfo();
                SyncHuntWarCondiPlayerInfoHelper.Copy(copyItem, item);
                dest.not_has_condi_player_list.Add(copyItem);
            }
        }

        /// <summary>
        /// Has_condi follows the usual merge rule, but the list does not: it is always replaced.
        /// </summary>
        public static void Merge(MsgResponseGetJoinHuntWarCondi dest, MsgResponseGetJoinHuntWarCondi src)
        {
            if (src.has_condi != default)
            {
                dest.has_condi = src.has_condi;
            }
            // Unlike the scalar fields, the list is cleared even when src's list is empty, so
            // merging from a src with no entries empties dest's list.
            dest.not_has_condi_player_list.Clear();
            foreach (var item in src.not_has_condi_player_list)
            {
                var copyItem = new SyncHuntWarCondiPlayerInfo();
                SyncHuntWarCondiPlayerInfoHelper.Copy(copyItem, item);
                dest.not_has_condi_player_list.Add(copyItem);
            }
        }
    }

    public class MsgRequestBuyHuntWarJoinCondiHelper
    {
        /// <summary>
        /// Dest's list is cleared, then refilled with a fresh copy of each src entry, made through
        /// SyncHuntWarCondiPlayerInfoHelper.Copy.
        /// </summary>
        public static void Copy(MsgRequestBuyHuntWarJoinCondi dest, MsgRequestBuyHuntWarJoinCondi src)
        {
            dest.not_has_condi_player_list.Clear();
            foreach (var item in src.not_has_condi_player_list)
            {
                var copyItem = new SyncHuntWarCondiPlayerInfo();
                SyncHuntWarCondiPlayerInfoHelper.Copy(copyItem, item);
                dest.not_has_condi_player_list.Add(copyItem);
            }
        }

        /// <summary>
        /// Copy and Merge are identical for this type: both replace the list with copied elements.
        /// </summary>
        public static void Merge(MsgRequestBuyHuntWarJoinCondi dest, MsgRequestBuyHuntWarJoinCondi src)
        {
            dest.not_has_condi_player_list.Clear();
            foreach (var item in src.not_has_condi_player_list)
            {
                var copyItem = new SyncHuntWarCondiPlayerInfo();
                SyncHuntWarCondiPlayerInfoHelper.Copy(copyItem, item);
                dest.not_has_condi_player_list.Add(copyItem);
            }
        }
    }

    public class MsgResponseBuyHuntWarJoinCondiHelper
    {
        public static void Copy(MsgResponseBuyHuntWarJoinCondi dest, MsgResponseBuyHuntWarJoinCondi src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseBuyHuntWarJoinCondi dest, MsgResponseBuyHuntWarJoinCondi src)
        {
            if (src.result != default)
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgRequestSelectHuntWarJobHelper
    {
        /// <summary>
        /// Job_type is copied even when it is at its default.
        /// </summary>
        public static void Copy(MsgRequestSelectHuntWarJob dest, MsgRequestSelectHuntWarJob src)
        {
            dest.job_type = src.job_type;
        }

        public static void Merge(MsgRequestSelectHuntWarJob dest, MsgRequestSelectHuntWarJob src)
        {
            // A default job_type in src does not overwrite dest.
            if (src.job_type != default)
            {
                dest.job_type = src.job_type;
            }
        }
    }

    public class MsgResponseSelectHuntWarJobHelper
    {
        public static void Copy(MsgResponseSelectHuntWarJob dest, MsgResponseSelectHuntWarJob src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseSelectHuntWarJob dest, MsgResponseSelectHuntWarJob src)
        {
            if (src.result != default)
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgRequestAttackHuntWarFieldMonsterHelper
    {
        public static void Copy(MsgRequestAttackHuntWarFieldMonster dest, MsgRequestAttackHuntWarFieldMonster src)
        {
            dest.monster_uid = src.monster_uid;
        }

        public static void Merge(MsgRequestAttackHuntWarFieldMonster dest, MsgRequestAttackHuntWarFieldMonster src)
        {
            // Only a non-default monster_uid from src replaces dest's value.
            if (src.monster_uid != default)
            {
                dest.monster_uid = src.monster_uid;
            }
        }
    }

    public class MsgResponseAttackHuntWarFieldMonsterHelper
    {
        public static void Copy(MsgResponseAttackHuntWarFieldMonster dest, MsgResponseAttackHuntWarFieldMonster src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseAttackHuntWarFieldMonster dest, MsgResponseAttackHuntWarFieldMonster src)
        {
            if (src.result != default)
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgSyncHuntWarSceneInfoHelper
    {
        /// <summary>
        /// Copies all nine fields unconditionally, covering both camps' values and win_camp.
        /// </summary>
        public static void Copy(MsgSyncHuntWarSceneInfo dest, MsgSyncHuntWarSceneInfo src)
        {
            dest.blue_score = src.blue_score;
            dest.red_score = src.red_score;
            dest.blue_dts = src.blue_dts;
            dest.red_dts = src.red_dts;
            dest.red_morale = src.red_morale;
            dest.blue_morale = src.blue_morale;
            dest.red_star = src.red_star;
            dest.blue_star = src.blue_star;
            dest.win_camp = src.win_camp;
        }

        /// <summary>
        /// With dest red_score 40, src red_score 0 and src blue_score 12, Merge leaves red_score at
        /// 40 and sets blue_score to 12. A value that really dropped to zero in src is not passed
        /// on.
        /// </summary>
        public static void Merge(MsgSyncHuntWarSceneInfo dest, MsgSyncHuntWarSceneInfo src)
        {
            if (src.blue_score != default)
            {
                dest.blue_score = src.blue_score;
            }
            if (src.red_score != default)
            {
                dest.red_score = src.red_score;
            }
            if (src.blue_dts != default)
            {
                dest.blue_dts = src.blue_dts;
            }
            if (src.red_dts != default)
            {
                dest.red_dts = src.red_dts;
            }
            if (src.red_morale != default)
            {
                dest.red_morale = src.red_morale;
            }
            if (src.blue_morale != default)
            {
                dest.blue_morale = src.blue_morale;
            }
            if (src.red_star != default)
            {
                dest.red_star = src.red_star;
            }
            if (src.blue_star != default)
            {
                dest.blue_star = src.blue_star;
            }
            // Win_camp follows the same rule, so a src still at its default never overwrites a
            // camp already set in dest.
            if (src.win_camp != default)
            {
                dest.win_camp = src.win_camp;
            }
        }
    }

    public class MsgRequestOpenHuntWarRewardBoxHelper
    {
        public static void Copy(MsgRequestOpenHuntWarRewardBox dest, MsgRequestOpenHuntWarRewardBox src)
        {
            dest.inter_uid = src.inter_uid;
        }

        public static void Merge(MsgRequestOpenHuntWarRewardBox dest, MsgRequestOpenHuntWarRewardBox src)
        {
            // Only a non-default inter_uid from src replaces dest's value.
            if (src.inter_uid != default)
            {
                dest.inter_uid = src.inter_uid;
            }
        }
    }

    public class MsgResponseOpenHuntWarRewardBoxHelper
    {
        public static void Copy(MsgResponseOpenHuntWarRewardBox dest, MsgResponseOpenHuntWarRewardBox src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseOpenHuntWarRewardBox dest, MsgResponseOpenHuntWarRewardBox src)
        {
            if (src.result != default)
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgRequestBuyHuntWarHpHelper
    {
        public static void Copy(MsgRequestBuyHuntWarHp dest, MsgRequestBuyHuntWarHp src)
        {
            dest.type = src.type;
        }

        public static void Merge(MsgRequestBuyHuntWarHp dest, MsgRequestBuyHuntWarHp src)
        {
            // A src type at its default leaves dest's type unchanged.
            if (src.type != default)
            {
                dest.type = src.type;
            }
        }
    }

    public class MsgResponseBuyHuntWarHpHelper
    {
        public static void Copy(MsgResponseBuyHuntWarHp dest, MsgResponseBuyHuntWarHp src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseBuyHuntWarHp dest, MsgResponseBuyHuntWarHp src)
        {
            if (src.result != default)
            {
                dest.result = src.result;
            }
        }
    }

    public class PatronSaintDefenseTeamInfoHelper
    {
        /// <summary>
        /// Copies all eight fields unconditionally, including the leader name string.
        /// </summary>
        public static void Copy(PatronSaintDefenseTeamInfo dest, PatronSaintDefenseTeamInfo src)
        {
            dest.team_leader_player_id = src.team_leader_player_id;
            dest.team_leader_player_name = src.team_leader_player_name;
            dest.team_leader_level = src.team_leader_level;
            dest.team_leader_career = src.team_leader_career;
            dest.hunt_war_job = src.hunt_war_job;
            dest.hunt_war_hp = src.hunt_war_hp;
            dest.is_fighting = src.is_fighting;
            dest.team_combat = src.team_combat;
        }

        /// <summary>
        /// Every field, is_fighting included, is tested against its default, so a src field at its
        /// default never overwrites dest.
        /// </summary>
        public static void Merge(PatronSaintDefenseTeamInfo dest, PatronSaintDefenseTeamInfo src)
        {
            if (src.team_leader_player_id != default)
            {
                dest.team_leader_player_id = src.team_leader_player_id;
            }
            // The name uses the same empty-literal test as SyncHuntWarCondiPlayerInfoHelper.
            if (src.team_leader_player_name != "")
            {
                dest.team_leader_player_name = src.team_leader_player_name;
            }
            if (src.team_leader_level != default)
            {
                dest.team_leader_level = src.team_leader_level;
            }
            if (src.team_leader_career != default)
            {
                dest.team_leader_career = src.team_leader_career;
            }
            if (src.hunt_war_job != default)
            {
                dest.hunt_war_job = src.hunt_war_job;
            }
            if (src.hunt_war_hp != default)
            {
                dest.hunt_war_hp = src.hunt_war_hp;
            }
            if (src.is_fighting != default)
            {
                dest.is_fighting = src.is_fighting;
            }
            if (src.team_combat != default)
            {
                dest.team_combat = src.team_combat;
            }
        }
    }

    public class MsgRequestGetPatronSaintDefenseTeamListHelper
    {
        /// <summary>
        /// Monster_uid is copied whether or not it is set.
        /// </summary>
        public static void Copy(MsgRequestGetPatronSaintDefenseTeamList dest, MsgRequestGetPatronSaintDefenseTeamList src)
        {
            dest.monster_uid = src.monster_uid;
        }

        public static void Merge(MsgRequestGetPatronSaintDefenseTeamList dest, MsgRequestGetPatronSaintDefenseTeamList src)
        {
            // A default monster_uid in src leaves dest's id in place.
            if (src.monster_uid != default)
            {
                dest.monster_uid = src.monster_uid;
            }
        }
    }

}
