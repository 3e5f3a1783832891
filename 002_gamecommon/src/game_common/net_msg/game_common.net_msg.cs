/*
 * Defines the protobuf message types under game_common.net_msg, each a subclass of
 * ProtoBuf.Net.Msg with hand-written Read and Write methods. Every constructor stamps a fixed
 * MsgId on the instance. Read loops over field headers until the reader returns 0, stores known
 * field numbers in typed fields and hands any other field number to LuaProtoUtility, which decodes
 * it into a lazily created Lua table held in extend. Write emits each declared field only when it
 * differs from its type's default, and writes nested SActivityDropItemInfo entries as
 * length-delimited sub-items. Classes with no declared fields have empty Read and Write.
 */
namespace game_common.net_msg
{
  /// <summary>
  /// The wire layout is a single optional int32, playerid, at field 1; every other field number
  /// that arrives is routed to extend.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseActivityNoticeGetWeeklyDoubleValue")]
  public class MsgResponseActivityNoticeGetWeeklyDoubleValue : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        /// <summary>
        /// Sets MsgId at construction so it is already in place when Read passes it to the Lua
        /// helpers for unknown fields; changing the number changes the id those helpers receive.
        /// </summary>
        public MsgResponseActivityNoticeGetWeeklyDoubleValue()
        {
            MsgId = 2231808720u;
        }
    
        
        /// <summary>
        /// Field 1 is encoded as a plain varint. The DefaultValue of 0 matches the default(int)
        /// test in Write, so a playerid of 0 never reaches the wire, and a fresh receiving instance
        /// reads it as 0.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int playerid;
    
        
        /// <summary>
        /// Each pass fetches the next field header, and a result of 0 marks the end of the message
        /// or sub-item, which ends the loop. Fields that are absent from the input keep whatever
        /// value the instance already held, because only extend is reset here.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
            // Clearing extend first keeps a reused instance from carrying unknown fields from an
            // earlier decode into this one.
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    // A field 1 that appears more than once is simply overwritten, so the last
                    // occurrence wins.
                    case (int)1:
                        playerid = (int)reader.ReadInt32();
                        break;          
                    // Any field number without its own case, for example a field 2, is passed to
                    // LuaProtoUtility along with this message's MsgId and the field number,
                    // instead of being dropped.
                    default:
                        // LuaManager.Instance must hold a usable LuaEnv whenever an unknown field
                        // arrives; messages that contain only known fields never reach this line.
                        var luaenv = LuaManager.Instance.LuaEnv;
                        // The table is created on the first unknown field only. extend therefore
                        // stays null when every field is known, and any later unknown fields in
                        // the same message go into that same table.
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num); 
                        break;
                }
            }      
        }
          
        /// <summary>
        /// Only the declared fields are written; anything held in extend is not emitted, so a
        /// message that is decoded and then sent again carries just its typed fields.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
    
            // With playerid 0 nothing is written. With playerid 150 the output is the header byte
            // 0x08, which is (1 << 3) | 0 for varint, followed by the varint bytes 0x96 0x01.
            if (playerid != default(int))
            {
                // The header must come before the value, and the Variant wire type matches the
                // TwosComplement data format declared on the field.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(playerid, writer);
            }
        }
    }
  
  /// <summary>
  /// Carries no declared fields, so its encoded body is empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestOnLineAwardInfo")]
  public class MsgRequestOnLineAwardInfo : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public MsgRequestOnLineAwardInfo()
        {
            MsgId = 1859448555u;
        }
    

        /// <summary>
        /// Read never calls ReadFieldHeader, so it consumes nothing from reader and does not reset
        /// extend, which stays at its initial null unless assigned directly.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
        }
          
        /// <summary>
        /// Writes nothing, so the serialized body of this message has zero length.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
  
  /// <summary>
  /// Has two independent optional int32 fields at numbers 1 and 2; either one, both or neither can
  /// be present in an encoded message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseOnLineAwardInfo")]
  public class MsgResponseOnLineAwardInfo : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public MsgResponseOnLineAwardInfo()
        {
            MsgId = 2310898883u;
        }
    
        
        /// <summary>
        /// Field 1 is omitted on write when it is 0, which is the same value as
        /// DefaultValueAttribute, so on a fresh instance an absent field and an explicit 0 look the
        /// same.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int)(int)0)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sum_online_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int sum_online_time;
        
        
        /// <summary>
        /// Field 2 is handled the same way as field 1 and does not depend on it.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int)(int)0)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gained_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int gained_time;
    
        
        /// <summary>
        /// Fields can arrive in any order, because the switch dispatches on field number rather
        /// than on position; a field 2 before a field 1 is decoded correctly.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case (int)1:
                        sum_online_time = (int)reader.ReadInt32();
                        break;
                    case (int)2:
                        gained_time = (int)reader.ReadInt32();
                        break;          
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num); 
                        break;
                }
            }      
        }
          
        /// <summary>
        /// Fields are written in ascending number order. With sum_online_time 0 and gained_time 5,
        /// only the bytes 0x10 0x05 are written, where 0x10 is (2 &lt;&lt; 3) | 0.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
    
            if (sum_online_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(sum_online_time, writer);
            }
            if (gained_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(gained_time, writer);
            }
        }
    }
  
  /// <summary>
  /// A request with one optional int32, online_rewardid, at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestGetOnLineAward")]
  public class MsgRequestGetOnLineAward : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public MsgRequestGetOnLineAward()
        {
            MsgId = 4009893691u;
        }
    
        
        /// <summary>
        /// A reward id of 0 cannot be told apart from an absent field on the wire, because Write
        /// drops it.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"online_rewardid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int online_rewardid;
    
        
        /// <summary>
        /// Same decode pattern as the other single-field messages: field 1 goes into
        /// online_rewardid and any other number goes through the Lua path into extend.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case (int)1:
                        online_rewardid = (int)reader.ReadInt32();
                        break;          
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num); 
                        break;
                }
            }      
        }
          
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
    
            // Negative ids are still written. Under the standard int32 varint rule, a value such
            // as -1 is sign-extended and takes 10 bytes after the header.
            if (online_rewardid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(online_rewardid, writer);
            }
        }
    }
  
  /// <summary>
  /// A response that carries a single int32 result code at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseGetOnLineAward")]
  public class MsgResponseGetOnLineAward : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public MsgResponseGetOnLineAward()
        {
            MsgId = 1044721717u;
        }
    
        
        /// <summary>
        /// Because Write omits 0, a receiver that decodes into a fresh instance sees 0 whether the
        /// sender set 0 or left the field out.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int result;
    
        
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
            // Resetting extend here matters if the same response object is used to decode several
            // messages in turn.
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case (int)1:
                        result = (int)reader.ReadInt32();
                        break;          
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num); 
                        break;
                }
            }      
        }
          
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
    
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
  
  /// <summary>
  /// Another request with no declared fields; its body is empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestNewYearInfo")]
  public class MsgRequestNewYearInfo : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public MsgRequestNewYearInfo()
        {
            MsgId = 1552141540u;
        }
    

        /// <summary>
        /// Like the other requests without fields, Read is a no-op and leaves reader where it was.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
        }
          
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
  
  /// <summary>
  /// Has three optional int32 fields at numbers 1 to 3, each decoded and encoded independently.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseNewYearInfo")]
  public class MsgResponseNewYearInfo : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public MsgResponseNewYearInfo()
        {
            MsgId = 4290368821u;
        }
    
        
        /// <summary>
        /// Field 1 uses default(int), which is the same 0 that the neighbouring fields spell out as
        /// (int)0.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"get_award_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int get_award_times;
        
        
        /// <summary>
        /// Field 2 is written only when it is non-zero.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exchange_normal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int exchange_normal;
        
        
        /// <summary>
        /// Field 3 is written only when it is non-zero; its header byte is (3 &lt;&lt; 3) | 0 =
        /// 0x18.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exchange_high", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int exchange_high;
    
        
        /// <summary>
        /// All three known numbers have their own case, so only field numbers 4 and above, or other
        /// numbers missing from the switch, create extend.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case (int)1:
                        get_award_times = (int)reader.ReadInt32();
                        break;
                    case (int)2:
                        exchange_normal = (int)reader.ReadInt32();
                        break;
                    case (int)3:
                        exchange_high = (int)reader.ReadInt32();
                        break;          
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num); 
                        break;
                }
            }      
        }
          
        /// <summary>
        /// Each field is tested on its own, so any subset can be present in the output; when all
        /// three are 0 the body is empty.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
    
            if (get_award_times != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(get_award_times, writer);
            }
            if (exchange_normal != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(exchange_normal, writer);
            }
            if (exchange_high != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(exchange_high, writer);
            }
        }
    }
  
  /// <summary>
  /// Carries no declared fields; Read and Write below do nothing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestEnterSecretAreaPrepareScene")]
  public class MsgRequestEnterSecretAreaPrepareScene : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        /// <summary>
        /// The constructor does nothing besides setting MsgId; extend keeps its initial null.
        /// </summary>
        public MsgRequestEnterSecretAreaPrepareScene()
        {
            MsgId = 3439011034u;
        }
    

        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
        }
          
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
  
  /// <summary>
  /// Its structure matches the other result-only responses: one int32 result at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseEnterSecretAreaPrepareScene")]
  public class MsgResponseEnterSecretAreaPrepareScene : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public MsgResponseEnterSecretAreaPrepareScene()
        {
            MsgId = 320374008u;
        }
    
        
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int result;
    
        
        /// <summary>
        /// Field 1 fills result; any other number goes into extend through LuaProtoUtility.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case (int)1:
                        result = (int)reader.ReadInt32();
                        break;          
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num); 
                        break;
                }
            }      
        }
          
        /// <summary>
        /// A result of 0 produces an empty body; any other value produces header 0x08 and its
        /// varint.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
    
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
  
  /// <summary>
  /// A request with one optional int32 field named type, at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestEnterSecretAreaFightScene")]
  public class MsgRequestEnterSecretAreaFightScene : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public MsgRequestEnterSecretAreaFightScene()
        {
            MsgId = 1498626925u;
        }
    
        
        /// <summary>
        /// type is a plain int rather than an enum, so Read accepts any int32 value without
        /// checking it.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int type;
    
        
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case (int)1:
                        type = (int)reader.ReadInt32();
                        break;          
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num); 
                        break;
                }
            }      
        }
          
        /// <summary>
        /// Writes type only when it is non-zero, so a type of 0 arrives as an absent field.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
    
            if (type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
        }
    }
  
  /// <summary>
  /// A result-only response with a single int32 at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseEnterSecretAreaFightScene")]
  public class MsgResponseEnterSecretAreaFightScene : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public MsgResponseEnterSecretAreaFightScene()
        {
            MsgId = 3308736634u;
        }
    
        
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int result;
    
        
        /// <summary>
        /// The decode loop runs until ReadFieldHeader returns 0; result keeps its previous value if
        /// field 1 is missing.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case (int)1:
                        result = (int)reader.ReadInt32();
                        break;          
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num); 
                        break;
                }
            }      
        }
          
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
    
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
  
  /// <summary>
  /// A request that carries one unsigned field, monster_uid, at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReqestFightSecretArenaEnemy")]
  public class MsgReqestFightSecretArenaEnemy : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public MsgReqestFightSecretArenaEnemy()
        {
            MsgId = 2350953679u;
        }
    
        
        /// <summary>
        /// monster_uid is unsigned and read with ReadUInt32, so the whole range from 0 to
        /// 4294967295 fits. A value of 0 is the default that Write omits.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"monster_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint monster_uid;
    
        
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case (int)1:
                        monster_uid = (uint)reader.ReadUInt32();
                        break;          
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num); 
                        break;
                }
            }      
        }
          
        /// <summary>
        /// Unsigned values never need the 10-byte sign-extended form that negative int32 values
        /// take; the largest uint takes 5 varint bytes.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
    
            // A uid of 300 is written as header 0x08 followed by the varint bytes 0xAC 0x02.
            if (monster_uid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(monster_uid, writer);
            }
        }
    }
  
  /// <summary>
  /// A result-only response that follows the same single int32 field 1 layout.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseFightSecretArenaEnemy")]
  public class MsgResponseFightSecretArenaEnemy : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public MsgResponseFightSecretArenaEnemy()
        {
            MsgId = 814625165u;
        }
    
        
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int result;
    
        
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case (int)1:
                        result = (int)reader.ReadInt32();
                        break;          
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num); 
                        break;
                }
            }      
        }
          
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
    
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
  
  /// <summary>
  /// A request that carries one unsigned field, inter_uid, at field 1, encoded like monster_uid.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestOpenSecretAreaBox")]
  public class MsgRequestOpenSecretAreaBox : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public MsgRequestOpenSecretAreaBox()
        {
            MsgId = 2418035159u;
        }
    
        
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inter_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint inter_uid;
    
        
        /// <summary>
        /// Field 1 is read with ReadUInt32 into inter_uid; any other field number is decoded into
        /// extend.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case (int)1:
                        inter_uid = (uint)reader.ReadUInt32();
                        break;          
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num); 
                        break;
                }
            }      
        }
          
        /// <summary>
        /// Writes inter_uid with WriteUInt32 and the Variant wire type only when it is non-zero.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
    
            if (inter_uid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(inter_uid, writer);
            }
        }
    }
  
  /// <summary>
  /// A result-only response with a single int32 at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseOpenSecretAreaBox")]
  public class MsgResponseOpenSecretAreaBox : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public MsgResponseOpenSecretAreaBox()
        {
            MsgId = 1612351570u;
        }
    
        
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int result;
    
        
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case (int)1:
                        result = (int)reader.ReadInt32();
                        break;          
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num); 
                        break;
                }
            }      
        }
          
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
    
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
  
  /// <summary>
  /// Carries no declared fields; its encoded body is empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestRollDice")]
  public class MsgRequestRollDice : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public MsgRequestRollDice()
        {
            MsgId = 3613159068u;
        }
    

        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
        }
          
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
  
  /// <summary>
  /// Has two independent int32 fields, result at 1 and dice_num at 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseRollDice")]
  public class MsgResponseRollDice : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public MsgResponseRollDice()
        {
            MsgId = 438842477u;
        }
    
        
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int result;
        
        
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dice_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int dice_num;
    
        
        /// <summary>
        /// Either field can be absent, in which case it keeps its earlier value; on a fresh
        /// instance that value is 0.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case (int)1:
                        result = (int)reader.ReadInt32();
                        break;
                    case (int)2:
                        dice_num = (int)reader.ReadInt32();
                        break;          
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num); 
                        break;
                }
            }      
        }
          
        /// <summary>
        /// With result 0 and dice_num 4, only 0x10 0x04 is written; with result 1 and dice_num 4
        /// the output is 0x08 0x01 0x10 0x04.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
    
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (dice_num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(dice_num, writer);
            }
        }
    }
  
  /// <summary>
  /// Has two int32 fields plus a repeated field 3 of nested SActivityDropItemInfo messages. It is
  /// the only type here that reads and writes sub-items.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBroadcastRollDice")]
  public class MsgBroadcastRollDice : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public MsgBroadcastRollDice()
        {
            MsgId = 2848284458u;
        }
    
        
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int player_id;
        
        
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dice_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int dice_num;
        
        
        /// <summary>
        /// Starts as an empty list, so Read can Clear and Add without a null check, and a fresh
        /// instance that receives no field 3 ends with an empty list instead of null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"drop_item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SActivityDropItemInfo> drop_item_list = new global::System.Collections.Generic.List<SActivityDropItemInfo>();
    
        
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Holds the field number that begins a run of repeated entries, so the inner loop
                // can tell whether the next header continues that run.
                int startFieldId;
                switch(num)
                {
                    case (int)1:
                        player_id = (int)reader.ReadInt32();
                        break;
                    case (int)2:
                        dice_num = (int)reader.ReadInt32();
                        break;
                    // Each entry of a repeated message field arrives under its own field 3 header.
                    // This case reads the first entry and keeps going while the next header is
                    // also field 3.
                    case (int)3:
                        // FieldNumber is the number from the header just read, which is 3 here.
                        startFieldId = (int)reader.FieldNumber;
                        // Clearing before the run means the list holds the entries of this run
                        // rather than adding to items left from an earlier decode of a reused
                        // instance.
                        this.drop_item_list.Clear();
                        do {
                            // StartSubItem reads the length prefix and limits reader to that many
                            // bytes, so the loop in obj6.Read sees header 0 at the end of the
                            // entry instead of running on into the outer message's fields.
                            global::ProtoBuf.SubItemToken subToken6 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            SActivityDropItemInfo obj6 = new SActivityDropItemInfo();
                            // obj6.Read has to run between StartSubItem and EndSubItem; EndSubItem
                            // then restores the outer message's limit.
                            obj6.Read(reader);
                            drop_item_list.Add(obj6);
                            global::ProtoBuf.ProtoReader.EndSubItem(subToken6, reader);
                        } while (reader.TryReadFieldHeader(startFieldId));
                        break;          
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num); 
                        break;
                }
            }      
        }
          
        /// <summary>
        /// Scalars come first, then one length-delimited block for each list entry.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
    
            if (player_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(player_id, writer);
            }
            if (dice_num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(dice_num, writer);
            }
            // The null check covers a caller that assigns null. An empty list runs the loop zero
            // times and writes nothing, so the receiver's fresh list stays empty.
            if (drop_item_list != null)
            {
                var __pool_drop_item_list = this.drop_item_list;
                global::ProtoBuf.SubItemToken token;
                foreach (var item in __pool_drop_item_list) {
                    // The header byte 0x1A is (3 << 3) | 2, the length-delimited wire type, and it
                    // is written once per item because the list is not packed.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem opens a length-prefixed block for the item; EndSubItem closes
                    // it so the prefix covers exactly what item.Write produced.
                    token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
  
  /// <summary>
  /// Has four optional int32 fields at numbers 1 to 4, team_id and three key counts, all decoded
  /// and encoded independently.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SecretAreaTeamInfo")]
  public class SecretAreaTeamInfo : global::ProtoBuf.Net.Msg {
    /// <summary>
    /// extend
    /// </summary>
        public XLua.LuaTable extend = null;
    
        public SecretAreaTeamInfo()
        {
            MsgId = 3289340532u;
        }
    
        
        /// <summary>
        /// team_id is field 1 and is omitted on write when it is 0.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int team_id;
        
        
        /// <summary>
        /// gold_key_num is field 2; a count of 0 is never written.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gold_key_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int gold_key_num;
        
        
        /// <summary>
        /// silver_key_num is field 3 and follows the same default rule.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"silver_key_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int silver_key_num;
        
        
        /// <summary>
        /// copper_key_num is field 4, with header byte (4 &lt;&lt; 3) | 0 = 0x20.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"copper_key_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int copper_key_num;
    
        
        /// <summary>
        /// Field numbers 1 to 4 are decoded into the typed fields, and any higher number goes to
        /// the Lua table in extend.
        /// </summary>
        public override void Read (global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case (int)1:
                        team_id = (int)reader.ReadInt32();
                        break;
                    case (int)2:
                        gold_key_num = (int)reader.ReadInt32();
                        break;
                    case (int)3:
                        silver_key_num = (int)reader.ReadInt32();
                        break;
                    case (int)4:
                        copper_key_num = (int)reader.ReadInt32();
                        break;          
                    default:
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num); 
                        break;
                }
            }      
        }
          
        /// <summary>
        /// With team_id 7 and only copper_key_num 2 set, the output is 0x08 0x07 0x20 0x02. The
        /// zero gold and silver counts add no bytes.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
    
            if (team_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(team_id, writer);
            }
            if (gold_key_num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(gold_key_num, writer);
            }
            if (silver_key_num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(silver_key_num, writer);
            }
            if (copper_key_num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(copper_key_num, writer);
            }
        }
    }
  
}
