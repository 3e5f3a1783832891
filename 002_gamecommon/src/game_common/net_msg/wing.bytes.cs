/*
 * Defines six wing request messages, plus Copy and Merge helpers for them and for the Appearance,
 * WingStruct and WingData types. Each message sets a fixed MsgId and reads its declared int32
 * fields by field number. It passes any other field number to LuaProtoUtility, and it writes a
 * field only when the value is nonzero. Copy helpers overwrite every field: a nested object or map
 * becomes null when the source has none, and otherwise the source is copied into dest's existing
 * instance or a new one. Merge helpers change a field only when the source holds a non-default
 * value, and they merge nested objects and maps recursively.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using System.Runtime.CompilerServices;
using XLua;

/**
* @brief Generate By tdata_for_csharp.proto
*/
namespace game_common.net_msg
{
    /// <summary>
    /// This message has no payload fields, and its Read and Write bodies are empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestAddWingToPlayer")]
    public class MsgRequestAddWingToPlayer : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestAddWingToPlayer() {
            // WingMsg_register registers this type with MsgFactory under this same number.
            this.MsgId = 215202032;
        }

        public override void Read(ProtoBuf.ProtoReader reader){
        }

        public override void Write(ProtoBuf.ProtoWriter writer){
}

    }

	/**
	* @brief 请求使用物品强化
	*/
    [Serializable, ProtoContract(Name = @"MsgRequestStrengthWing")]
    public class MsgRequestStrengthWing : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Receives field numbers this class does not declare. It stays null when none arrive.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// 物品id
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int item_id = 0;
        /// <summary>
        /// Signed varint. Write leaves it out when it is 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"use_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int use_times = 0;
        public MsgRequestStrengthWing() {
            // Matches the number WingMsg_register passes to MsgFactory for this type.
            this.MsgId = 4264213714;
        }

        /// <summary>
        /// Resets extend first so unknown fields from an earlier decode do not carry over. Declared
        /// fields missing from the stream keep their current values.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader){
            extend = null;
            int field;
            // The loop ends when ReadFieldHeader returns 0 at the end of the message.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                case 1:
                    this.item_id = reader.ReadInt32();
                    
                    break;
case 2:
                    this.use_times = reader.ReadInt32();
                    
                    break;
                // Any other field number goes to LuaProtoUtility with this MsgId. The extend table
                // is created at the first one.
                default:
                    {
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L,reader, luaenv.translator, extend, this.MsgId, field);
                    }
                    
                    break;
                }
            }
            
        }

        /// <summary>
        /// Example: item_id 1001 with use_times 0 writes only field 1. A freshly constructed reader
        /// object therefore keeps use_times at 0.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer){
            if(this.item_id != 0)
            {
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(this.item_id, writer);
                }
                
            }
if(this.use_times != 0)
            {
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(this.use_times, writer);
                }
                
            }
}

    }

	/**
	* @brief 翅膀解锁
	*/
    [Serializable, ProtoContract(Name = @"MsgRequestWingUnlock")]
    public class MsgRequestWingUnlock : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// 翅膀id
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id = 0;
        /// <summary>
        /// Id registered for this type in WingMsg_register.
        /// </summary>
        public MsgRequestWingUnlock() {
            this.MsgId = 1490597305;
        }

        public override void Read(ProtoBuf.ProtoReader reader){
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                case 1:
                    this.id = reader.ReadInt32();
                    
                    break;
                default:
                    {
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L,reader, luaenv.translator, extend, this.MsgId, field);
                    }
                    
                    break;
                }
            }
            
        }

        /// <summary>
        /// An id of 0 is not sent, so on the wire it looks the same as a missing field.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer){
            if(this.id != 0)
            {
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(this.id, writer);
                }
                
            }
}

    }

	/**
	* @brief 请求使用物品强化
	*/
    [Serializable, ProtoContract(Name = @"MsgRequestStrengthAttr")]
    public class MsgRequestStrengthAttr : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// 物品id
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int item_id = 0;
        [ProtoMember(2, IsRequired = false, Name = @"use_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int use_times = 0;
        /// <summary>
        /// Differs from MsgRequestStrengthWing only in this id and the class name. The field
        /// numbers and types are the same.
        /// </summary>
        public MsgRequestStrengthAttr() {
            this.MsgId = 1112971906;
        }

        /// <summary>
        /// Same decoding as MsgRequestStrengthWing: extend is reset, fields 1 and 2 are read as
        /// int32, and other numbers go to Lua.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader){
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                case 1:
                    this.item_id = reader.ReadInt32();
                    
                    break;
case 2:
                    this.use_times = reader.ReadInt32();
                    
                    break;
                default:
                    {
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L,reader, luaenv.translator, extend, this.MsgId, field);
                    }
                    
                    break;
                }
            }
            
        }

        public override void Write(ProtoBuf.ProtoWriter writer){
            if(this.item_id != 0)
            {
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(this.item_id, writer);
                }
                
            }
if(this.use_times != 0)
            {
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(this.use_times, writer);
                }
                
            }
}

    }

	/**
	* @brief 请求使用翅膀
	*/
    [Serializable, ProtoContract(Name = @"MsgRequestUsingWing")]
    public class MsgRequestUsingWing : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// 翅膀id
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"wing_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int wing_id = 0;
        public MsgRequestUsingWing() {
            // Id registered for this type in WingMsg_register.
            this.MsgId = 3502889261;
        }

        public override void Read(ProtoBuf.ProtoReader reader){
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                case 1:
                    this.wing_id = reader.ReadInt32();
                    
                    break;
                default:
                    {
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L,reader, luaenv.translator, extend, this.MsgId, field);
                    }
                    
                    break;
                }
            }
            
        }

        /// <summary>
        /// A wing_id of 0 produces an empty message body.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer){
            if(this.wing_id != 0)
            {
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(this.wing_id, writer);
                }
                
            }
}

    }

	/**
	* @brief 改变翅膀显示状态
	*/
    [Serializable, ProtoContract(Name = @"MsgRequestChangeWingShowState")]
    public class MsgRequestChangeWingShowState : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// This message has no payload fields either. Its Read and Write bodies are empty.
        /// </summary>
        public XLua.LuaTable extend;
        public MsgRequestChangeWingShowState() {
            this.MsgId = 2565635187;
        }

        public override void Read(ProtoBuf.ProtoReader reader){
        }

        public override void Write(ProtoBuf.ProtoWriter writer){
}

    }

}

namespace game_common.net_msg
{
	public class MsgRequestAddWingToPlayerHelper
	{
		/// <summary>
		/// Empty, because the message has no fields to transfer.
		/// </summary>
		public static void Copy(MsgRequestAddWingToPlayer dest, MsgRequestAddWingToPlayer src){

}

		public static void Merge(MsgRequestAddWingToPlayer dest, MsgRequestAddWingToPlayer src){

}

	}
}

namespace game_common.net_msg
{
	public class MsgRequestStrengthWingHelper
	{
		/// <summary>
		/// Overwrites every field of dest, including zeros.
		/// </summary>
		public static void Copy(MsgRequestStrengthWing dest, MsgRequestStrengthWing src){
dest.item_id = src.item_id;

dest.use_times = src.use_times;

}

		/// <summary>
		/// Only nonzero source values overwrite dest. For example, if dest.item_id is 5 and
		/// src.item_id is 0, dest keeps 5.
		/// </summary>
		public static void Merge(MsgRequestStrengthWing dest, MsgRequestStrengthWing src){
if(src.item_id != 0){
dest.item_id = src.item_id;
}

if(src.use_times != 0){
dest.use_times = src.use_times;
}

}

	}
}

namespace game_common.net_msg
{
	public class MsgRequestWingUnlockHelper
	{
		/// <summary>
		/// Copies id even when it is 0.
		/// </summary>
		public static void Copy(MsgRequestWingUnlock dest, MsgRequestWingUnlock src){
dest.id = src.id;

}

		/// <summary>
		/// Leaves dest.id alone when src.id is 0.
		/// </summary>
		public static void Merge(MsgRequestWingUnlock dest, MsgRequestWingUnlock src){
if(src.id != 0){
dest.id = src.id;
}

}

	}
}

namespace game_common.net_msg
{
	public class MsgRequestStrengthAttrHelper
	{
		/// <summary>
		/// Same overwrite rule as the MsgRequestStrengthWing copy.
		/// </summary>
		public static void Copy(MsgRequestStrengthAttr dest, MsgRequestStrengthAttr src){
dest.item_id = src.item_id;

dest.use_times = src.use_times;

}

		/// <summary>
		/// Same rule as MsgRequestStrengthWingHelper.Merge: zero source values are ignored.
		/// </summary>
		public static void Merge(MsgRequestStrengthAttr dest, MsgRequestStrengthAttr src){
if(src.item_id != 0){
dest.item_id = src.item_id;
}

if(src.use_times != 0){
dest.use_times = src.use_times;
}

}

	}
}

namespace game_common.net_msg
{
	public class MsgRequestUsingWingHelper
	{
		public static void Copy(MsgRequestUsingWing dest, MsgRequestUsingWing src){
dest.wing_id = src.wing_id;

}

		public static void Merge(MsgRequestUsingWing dest, MsgRequestUsingWing src){
if(src.wing_id != 0){
dest.wing_id = src.wing_id;
}

}

	}
}

namespace game_common.net_msg
{
	public class MsgRequestChangeWingShowStateHelper
	{
		/// <summary>
		/// Empty, because the message has no fields.
		/// </summary>
		public static void Copy(MsgRequestChangeWingShowState dest, MsgRequestChangeWingShowState src){

}

		public static void Merge(MsgRequestChangeWingShowState dest, MsgRequestChangeWingShowState src){

}

	}
}

namespace game_common.net_msg
{
	public class AppearanceHelper
	{
		public static void Copy(Appearance dest, Appearance src){
dest.id = src.id;

dest.level = src.level;

dest.wing_id = src.wing_id;

}

		/// <summary>
		/// Merge treats 0 as unset for id and wing_id, but -1 as unset for level. So a source level
		/// of 0 is copied, while a level of -1 leaves dest.level unchanged.
		/// </summary>
		public static void Merge(Appearance dest, Appearance src){
if(src.id != 0){
dest.id = src.id;
}

if(src.level != -1){
dest.level = src.level;
}

if(src.wing_id != 0){
dest.wing_id = src.wing_id;
}

}

	}
}

namespace game_common.net_msg
{
	public class WingStructHelper
	{
		/// <summary>
		/// Overwrites the scalar fields, including zeros. It then copies each map.
		/// </summary>
		public static void Copy(WingStruct dest, WingStruct src){
dest.wing_id = src.wing_id;

dest.level = src.level;

dest.strength_exp = src.strength_exp;

// A null source map sets dest to null. Otherwise dest's map is reused, or created if it is null,
// and then filled by SyncMapHelper.Copy.
if(src.unlockwings == null){
dest.unlockwings = null;
}else{
if(dest.unlockwings == null){
dest.unlockwings = new SyncMap();
}
SyncMapHelper.Copy(dest.unlockwings,src.unlockwings);
}

if(src.changewings == null){
dest.changewings = null;
}else{
if(dest.changewings == null){
dest.changewings = new SyncMap();
}
SyncMapHelper.Copy(dest.changewings,src.changewings);
}

}

		/// <summary>
		/// Unlike Copy, a zero or null source value never clears anything in dest. Maps are
		/// combined with SyncMapHelper.Merge.
		/// </summary>
		public static void Merge(WingStruct dest, WingStruct src){
if(src.wing_id != 0){
dest.wing_id = src.wing_id;
}

if(src.level != 0){
dest.level = src.level;
}

if(src.strength_exp != 0){
dest.strength_exp = src.strength_exp;
}

// A dest map is created only when the source has a map to merge into it.
if(src.unlockwings != null){
if(dest.unlockwings == null){
dest.unlockwings = new SyncMap();
}
SyncMapHelper.Merge(dest.unlockwings,src.unlockwings);
}

if(src.changewings != null){
if(dest.changewings == null){
dest.changewings = new SyncMap();
}
SyncMapHelper.Merge(dest.changewings,src.changewings);
}

}

	}
}

namespace game_common.net_msg
{
	public class WingDataHelper
	{
		/// <summary>
		/// Copies field by field: wing_data goes through WingStructHelper.Copy and both maps
		/// through SyncMapHelper.Copy, so nested instances already in dest are reused.
		/// </summary>
		public static void Copy(WingData dest, WingData src){
if(src.wing_data == null){
dest.wing_data = null;
}else{
if(dest.wing_data == null){
dest.wing_data = new WingStruct();
}
WingStructHelper.Copy(dest.wing_data,src.wing_data);
}

if(src.wingskills == null){
dest.wingskills = null;
}else{
if(dest.wingskills == null){
dest.wingskills = new SyncMap();
}
SyncMapHelper.Copy(dest.wingskills,src.wingskills);
}

dest.wing_score = src.wing_score;

if(src.itemusetimes == null){
dest.itemusetimes = null;
}else{
if(dest.itemusetimes == null){
dest.itemusetimes = new SyncMap();
}
SyncMapHelper.Copy(dest.itemusetimes,src.itemusetimes);
}

dest.is_hide = src.is_hide;

}

		/// <summary>
		/// A false is_hide or a zero wing_score in src leaves dest unchanged. A merge can therefore
		/// set these fields but never reset them.
		/// </summary>
		public static void Merge(WingData dest, WingData src){
if(src.wing_data != null){
if(dest.wing_data == null){
dest.wing_data = new WingStruct();
}
WingStructHelper.Merge(dest.wing_data,src.wing_data);
}

if(src.wingskills != null){
if(dest.wingskills == null){
dest.wingskills = new SyncMap();
}
SyncMapHelper.Merge(dest.wingskills,src.wingskills);
}

if(src.wing_score != 0){
dest.wing_score = src.wing_score;
}

if(src.itemusetimes != null){
if(dest.itemusetimes == null){
dest.itemusetimes = new SyncMap();
}
SyncMapHelper.Merge(dest.itemusetimes,src.itemusetimes);
}

if(src.is_hide != false){
dest.is_hide = src.is_hide;
}

}

	}
}
