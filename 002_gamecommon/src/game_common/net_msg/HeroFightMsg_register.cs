/*
 * Defines the protobuf messages for hero fight tasks, the request to enter a fight, and award
 * previews, and registers each message type with MsgFactory under a numeric id. Each message class
 * sets the same id as its MsgId, reads fields by number with a ProtoReader, and writes only
 * non-zero scalars and every list entry. Field numbers the class does not declare are handed to
 * LuaProtoUtility and collected in a per-message Lua table, extend. The two list messages nest
 * PlayerHeroFightTaskData or HeroFightAwardData entries as length-delimited sub-items. The helper
 * classes copy or merge one instance of a message into another.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;
using ProtoBuf.Meta;

namespace game_common.net_msg {
public class HeroFightMsg_register {


    
    /// <summary>
    /// Binds each message type to its numeric id in MsgFactory. Each id here is also assigned to
    /// MsgId in that class's constructor, so an id must be changed in both places together.
    /// </summary>
    public static void Register() {

        MsgFactory.RegCreator<PlayerHeroFightTaskData>((uint)3283410793);
        
        MsgFactory.RegCreator<MsgRequestHeroFightTask>((uint)1750578976);
        
        MsgFactory.RegCreator<MsgResponseHeroFightTask>((uint)2485078148);
        
        MsgFactory.RegCreator<MsgRequestHeroFightEnter>((uint)3374325133);
        
        MsgFactory.RegCreator<HeroFightAwardData>((uint)958445341);
        
        MsgFactory.RegCreator<MsgNoticeHeroFightGetAwardItem>((uint)1231475570);
        
        MsgFactory.RegCreator<MsgResponseHeroFightNoticeGetAward>((uint)2120008116);
        

    }

}

// 玩家英雄战斗任务数据
[System.Serializable, ProtoContract(Name = @"PlayerHeroFightTaskData")]
public class PlayerHeroFightTaskData : ProtoBuf.Net.Msg {
    
    /// <summary>
    /// Lua table that holds the fields Read met but the class does not declare. It is null when the
    /// last Read found none. Write never serializes it, and the helpers never copy it.
    /// </summary>
    public XLua.LuaTable extend;
    /// <summary>
    /// Field 1, encoded as a plain varint (TwosComplement). A negative value therefore takes ten
    /// bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int task_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"task_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int task_state;

    /// <summary>
    /// Sets MsgId to the id registered for this type. Read uses MsgId to shape the Lua table it
    /// creates for unknown fields.
    /// </summary>
    public PlayerHeroFightTaskData() {
      MsgId = 3283410793;
    }

    /// <summary>
    /// Reads headers until ReadFieldHeader returns 0, which marks the end of the message or of the
    /// current sub-item. Declared fields are not cleared first, so a field missing from the input
    /// keeps whatever value the object already held.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
        // Drops unknown fields left over from an earlier Read on the same instance.
        extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                        task_id = reader.ReadInt32();
                        break;
                case 2:
                        task_state = reader.ReadInt32();
                        break;
                // An undeclared field number goes to the Lua side. The table is created only on
                // the first such field, so a message with no unknown fields allocates no table.
                default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                    if(null == extend) {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }

                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                break;
            }
        }
    }

    /// <summary>
    /// Skips any field equal to zero, matching its DefaultValue of 0. A receiver reading into a
    /// fresh object still sees 0. For example, task_id 7 and task_state 0 put only field 1 on the
    /// wire.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
        
        if (task_id != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(task_id, writer);
        }
        
        
        if (task_state != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(task_state, writer);
        }
        

    }

}

// 请求英雄战斗任务
[System.Serializable, ProtoContract(Name = @"MsgRequestHeroFightTask")]
public class MsgRequestHeroFightTask : ProtoBuf.Net.Msg {
    
    public XLua.LuaTable extend;

    public MsgRequestHeroFightTask() {
      MsgId = 1750578976;
    }

    /// <summary>
    /// The message has no fields, so nothing is read or written, and extend is left untouched.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
        
        

    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
        
        
    }

}

// 返回英雄战斗任务
[System.Serializable, ProtoContract(Name = @"MsgResponseHeroFightTask")]
public class MsgResponseHeroFightTask : ProtoBuf.Net.Msg {
    
    public XLua.LuaTable extend;
    /// <summary>
    /// Repeated field 1. Each entry is a PlayerHeroFightTaskData nested as a length-delimited
    /// sub-item.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"hero_state_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<game_common.net_msg.PlayerHeroFightTaskData> hero_state_list = new List<game_common.net_msg.PlayerHeroFightTaskData>();

    public MsgResponseHeroFightTask() {
      MsgId = 2485078148;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
        extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                        // Captures the current field number so that the loop below keeps consuming
                        // entries only while the next header repeats it. For example, three
                        // back-to-back field-1 entries enter this case once and yield a list of
                        // three. If a later, separate run of field 1 appears, the case is entered
                        // again and Clear discards what was read before.
                        var fieldNumber_1 = reader.FieldNumber;
                        hero_state_list.Clear();
                        do {
                            // StartSubItem limits the reader to the entry's length prefix, so
                            // item_1.Read stops at the entry's end. EndSubItem then returns the
                            // reader to the outer message. The two calls must stay paired in this
                            // order.
                            var subtoken_1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var item_1 = new PlayerHeroFightTaskData();
                            item_1.Read(reader);
                            hero_state_list.Add(item_1);
                            ProtoBuf.ProtoReader.EndSubItem(subtoken_1, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber_1));
                        break;
                default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                    if(null == extend) {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }

                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                break;
            }
        }
    }

    /// <summary>
    /// Writes each element as its own field-1 entry with wire type String (length-delimited). A
    /// null or empty list writes nothing, so the receiver ends up with an empty list.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
        
        if (hero_state_list != null) {
            var tmp_2 = hero_state_list;
            foreach(game_common.net_msg.PlayerHeroFightTaskData data_2 in tmp_2)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested Write so that the writer can emit
                // the entry's length prefix.
                var subtoken_2 = ProtoBuf.ProtoWriter.StartSubItem(data_2, writer);
                data_2.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(subtoken_2, writer);
            }
        }
    }

}

// 请求进入战斗
[System.Serializable, ProtoContract(Name = @"MsgRequestHeroFightEnter")]
public class MsgRequestHeroFightEnter : ProtoBuf.Net.Msg {
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int task_id;
    /// <summary>
    /// Field 2, a plain varint. It is omitted on write when zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"task_hard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int task_hard;

    public MsgRequestHeroFightEnter() {
      MsgId = 3374325133;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
        extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                        task_id = reader.ReadInt32();
                        break;
                case 2:
                        task_hard = reader.ReadInt32();
                        break;
                default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                    if(null == extend) {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }

                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                break;
            }
        }
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
        
        if (task_id != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(task_id, writer);
        }
        
        
        if (task_hard != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(task_hard, writer);
        }
        

    }

}

// 英雄战斗奖励项
[System.Serializable, ProtoContract(Name = @"HeroFightAwardData")]
public class HeroFightAwardData : ProtoBuf.Net.Msg {
    
    public XLua.LuaTable extend;
    /// <summary>
    /// Fields 1 to 3 below all follow the same rule: varint-encoded, read into ints, and left out
    /// on write when zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int item_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int item_num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_real", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int item_real;

    public HeroFightAwardData() {
      MsgId = 958445341;
    }

    /// <summary>
    /// Reads the three declared ints and sends any other field number to the Lua table. This method
    /// also runs for each award entry nested inside MsgResponseHeroFightNoticeGetAward.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
        extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                        item_id = reader.ReadInt32();
                        break;
                case 2:
                        item_num = reader.ReadInt32();
                        break;
                case 3:
                        item_real = reader.ReadInt32();
                        break;
                default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                    if(null == extend) {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }

                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                break;
            }
        }
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
        
        if (item_id != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
        }
        
        
        if (item_num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(item_num, writer);
        }
        
        
        if (item_real != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(item_real, writer);
        }
        

    }

}

// 通知奖励预览
[System.Serializable, ProtoContract(Name = @"MsgNoticeHeroFightGetAwardItem")]
public class MsgNoticeHeroFightGetAwardItem : ProtoBuf.Net.Msg {
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int task_id;

    public MsgNoticeHeroFightGetAwardItem() {
      MsgId = 1231475570;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
        extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                        task_id = reader.ReadInt32();
                        break;
                default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                    if(null == extend) {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }

                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                break;
            }
        }
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
        
        if (task_id != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(task_id, writer);
        }
        

    }

}

// 通知返回奖励预览
[System.Serializable, ProtoContract(Name = @"MsgResponseHeroFightNoticeGetAward")]
public class MsgResponseHeroFightNoticeGetAward : ProtoBuf.Net.Msg {
    
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, Name=@"award_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<game_common.net_msg.HeroFightAwardData> award_list = new List<game_common.net_msg.HeroFightAwardData>();

    public MsgResponseHeroFightNoticeGetAward() {
      MsgId = 2120008116;
    }

    /// <summary>
    /// Reads one consecutive run of field-1 award entries into award_list. Each entry is read as a
    /// sub-item by HeroFightAwardData.Read.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
        extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:
                        var fieldNumber_1 = reader.FieldNumber;
                        award_list.Clear();
                        do {
                            var subtoken_1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var item_1 = new HeroFightAwardData();
                            item_1.Read(reader);
                            award_list.Add(item_1);
                            ProtoBuf.ProtoReader.EndSubItem(subtoken_1, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber_1));
                        break;
                default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                    if(null == extend) {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }

                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                break;
            }
        }
    }

    /// <summary>
    /// Emits each award as a length-delimited field-1 entry. A null or empty list produces no
    /// bytes.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
        
        if (award_list != null) {
            var tmp_2 = award_list;
            foreach(game_common.net_msg.HeroFightAwardData data_2 in tmp_2)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                var subtoken_2 = ProtoBuf.ProtoWriter.StartSubItem(data_2, writer);
                data_2.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(subtoken_2, writer);
            }
        }
    }

}

public class PlayerHeroFightTaskDataHelper {
    
    /// <summary>
    /// Copy overwrites every declared field, zeros included.
    /// </summary>
    public static void Copy(PlayerHeroFightTaskData dest, PlayerHeroFightTaskData src) {
        dest.task_id = src.task_id;
        dest.task_state = src.task_state;
    }

    /// <summary>
    /// Merge overwrites only where the source value is non-zero. For example, dest (task_id 5,
    /// task_state 2) merged with src (0, 3) becomes (5, 3). This means a zero in src can never
    /// clear a value in dest.
    /// </summary>
    public static void Merge(PlayerHeroFightTaskData dest, PlayerHeroFightTaskData src) {
        
        if (src.task_id != 0) {
            dest.task_id = src.task_id;
        }
        
        
        if (src.task_state != 0) {
            dest.task_state = src.task_state;
        }
        
    }
}

public class MsgRequestHeroFightTaskHelper {
    
    public static void Copy(MsgRequestHeroFightTask dest, MsgRequestHeroFightTask src) {

    }

    public static void Merge(MsgRequestHeroFightTask dest, MsgRequestHeroFightTask src) {

    }
}

public class MsgResponseHeroFightTaskHelper {
    
    /// <summary>
    /// Replaces dest's list with new element objects, each filled by
    /// PlayerHeroFightTaskDataHelper.Copy. Later changes to src's elements therefore do not reach
    /// dest.
    /// </summary>
    public static void Copy(MsgResponseHeroFightTask dest, MsgResponseHeroFightTask src) {
        dest.hero_state_list.Clear();
        {
            var tmp_1 = src.hero_state_list;
            foreach(game_common.net_msg.PlayerHeroFightTaskData vo_1 in tmp_1)
            {
                var data_1 = new game_common.net_msg.PlayerHeroFightTaskData();
                game_common.net_msg.PlayerHeroFightTaskDataHelper.Copy(data_1, vo_1);
                dest.hero_state_list.Add(data_1);
            
            }
        }
    }

    /// <summary>
    /// Does the same as Copy: the whole list is replaced rather than merged element by element. The
    /// non-zero rule of the element Merge is not applied.
    /// </summary>
    public static void Merge(MsgResponseHeroFightTask dest, MsgResponseHeroFightTask src) {
        dest.hero_state_list.Clear();
        {
            var tmp_1 = src.hero_state_list;
            foreach(game_common.net_msg.PlayerHeroFightTaskData vo_1 in tmp_1)
            {
                var data_1 = new game_common.net_msg.PlayerHeroFightTaskData();
                game_common.net_msg.PlayerHeroFightTaskDataHelper.Copy(data_1, vo_1);
                dest.hero_state_list.Add(data_1);
            
            }
        }
    }
}

public class MsgRequestHeroFightEnterHelper {
    
    public static void Copy(MsgRequestHeroFightEnter dest, MsgRequestHeroFightEnter src) {
        dest.task_id = src.task_id;
        dest.task_hard = src.task_hard;
    }

    /// <summary>
    /// Example: dest (task_id 4, task_hard 1) merged with src (0, 2) becomes (4, 2).
    /// </summary>
    public static void Merge(MsgRequestHeroFightEnter dest, MsgRequestHeroFightEnter src) {
        
        if (src.task_id != 0) {
            dest.task_id = src.task_id;
        }
        
        
        if (src.task_hard != 0) {
            dest.task_hard = src.task_hard;
        }
        
    }
}

public class HeroFightAwardDataHelper {
    
    /// <summary>
    /// Copies item_id, item_num and item_real, zeros included.
    /// </summary>
    public static void Copy(HeroFightAwardData dest, HeroFightAwardData src) {
        dest.item_id = src.item_id;
        dest.item_num = src.item_num;
        dest.item_real = src.item_real;
    }

    /// <summary>
    /// Each of the three fields is overwritten only when the source value is non-zero.
    /// </summary>
    public static void Merge(HeroFightAwardData dest, HeroFightAwardData src) {
        
        if (src.item_id != 0) {
            dest.item_id = src.item_id;
        }
        
        
        if (src.item_num != 0) {
            dest.item_num = src.item_num;
        }
        
        
        if (src.item_real != 0) {
            dest.item_real = src.item_real;
        }
        
    }
}

public class MsgNoticeHeroFightGetAwardItemHelper {
    
    public static void Copy(MsgNoticeHeroFightGetAwardItem dest, MsgNoticeHeroFightGetAwardItem src) {
        dest.task_id = src.task_id;
    }

    public static void Merge(MsgNoticeHeroFightGetAwardItem dest, MsgNoticeHeroFightGetAwardItem src) {
        
        if (src.task_id != 0) {
            dest.task_id = src.task_id;
        }
        
    }
}

public class MsgResponseHeroFightNoticeGetAwardHelper {
    
    /// <summary>
    /// Rebuilds dest.award_list from fresh HeroFightAwardData objects, each copied field by field
    /// from src.
    /// </summary>
    public static void Copy(MsgResponseHeroFightNoticeGetAward dest, MsgResponseHeroFightNoticeGetAward src) {
        dest.award_list.Clear();
        {
            var tmp_1 = src.award_list;
            foreach(game_common.net_msg.HeroFightAwardData vo_1 in tmp_1)
            {
                var data_1 = new game_common.net_msg.HeroFightAwardData();
                game_common.net_msg.HeroFightAwardDataHelper.Copy(data_1, vo_1);
                dest.award_list.Add(data_1);
            
            }
        }
    }

    /// <summary>
    /// Replaces the list wholesale, exactly as Copy does.
    /// </summary>
    public static void Merge(MsgResponseHeroFightNoticeGetAward dest, MsgResponseHeroFightNoticeGetAward src) {
        dest.award_list.Clear();
        {
            var tmp_1 = src.award_list;
            foreach(game_common.net_msg.HeroFightAwardData vo_1 in tmp_1)
            {
                var data_1 = new game_common.net_msg.HeroFightAwardData();
                game_common.net_msg.HeroFightAwardDataHelper.Copy(data_1, vo_1);
                dest.award_list.Add(data_1);
            
            }
        }
    }
}

}
