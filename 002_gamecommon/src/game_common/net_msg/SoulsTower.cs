/*
 * Defines the souls tower wire messages and a Copy/Merge helper for each one. Register binds each
 * message type to a numeric id in MsgFactory, and each constructor sets that same id as MsgId.
 * Each Read loops over protobuf field headers, fills the fields it knows, and hands any other
 * field number to a Lua table held in extend. Each Write emits only non-zero scalars, plus every
 * list entry as a nested sub-message. MsgSoulsTowerInfo nests BaseSoulsTower entries and
 * MsgSoulsTowerPassDungeon nests BaseSoulsTowerAddItem entries, and the list helpers deep-copy
 * those entries through the per-item helpers.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.Collections.Generic;
    using XLua;
    using System.ComponentModel;

    public class SoulsTowerMsg_register
    {
        /// <summary>
        /// Each id passed here equals the MsgId set in that type's constructor, so the two have to
        /// change together.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<BaseSoulsTower>(650119646u);
            MsgFactory.RegCreator<MsgReqSoulsTowerInfo>(3553296553u);
            MsgFactory.RegCreator<MsgSoulsTowerInfo>(219981595u);
            MsgFactory.RegCreator<MsgChallengeSoulsTower>(966544051u);
            MsgFactory.RegCreator<BaseSoulsTowerAddItem>(2920634791u);
            MsgFactory.RegCreator<MsgSoulsTowerPassDungeon>(789508009u);
        }
    }

    /// <summary>
    /// One tower floor entry holding floor, points and star, all int32 varints at field numbers 1
    /// to 3. It is registered as a message in its own right and also serves as the element of
    /// MsgSoulsTowerInfo.infos.
    /// </summary>
    [ProtoContract(Name="BaseSoulsTower")]
    [Serializable]
    public class BaseSoulsTower : Msg
    {
        public override void Read(ProtoBuf.ProtoReader r)
        {
            // Clearing extend stops unknown fields from an earlier Read on this object from
            // carrying over. Floor, points and star are not reset, so a field missing from the
            // input keeps its current value.
            extend = null;

            int num;
            // ReadFieldHeader returns 0 at the end of the message or of the current sub-item, and
            // that ends the loop.
            while ((num = r.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    this.floor = r.ReadInt32();
                    break;
                    case 2:
                    this.points = r.ReadInt32();
                    break;
                    case 3:
                    this.star = r.ReadInt32();                
                    break;
                    // Any field number not listed above goes to Lua. The extend table is created
                    // for this MsgId on the first such field, and ReadFieldItem stores that field
                    // into it.
                    default:
                    {
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, r, luaenv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }            
        }
        
        public override void Write(ProtoWriter w)
        {
            // Zero values are not written, so a reader finds them absent and keeps whatever the
            // field already holds. Field numbers and varint encoding match the cases in Read.
            if (this.floor != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.floor, w);
            }
            if (this.points != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.points, w);
            }
            if (this.star != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.star, w);
            }
        }

        /// <summary>
        /// MsgId set here is also the key the Lua helpers receive when Read builds and fills
        /// extend.
        /// </summary>
        public BaseSoulsTower() : base()
        {
            MsgId = 650119646;
        }

        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="floor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]           
        public int floor;
        [ProtoMember(2, IsRequired=false, Name="points", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]        
        public int points;
        [ProtoMember(3, IsRequired=false, Name="star", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int star;
    }    

    /// <summary>
    /// This request carries no fields. Read and Write do nothing, so only its MsgId identifies it.
    /// </summary>
    [ProtoContract(Name="MsgReqSoulsTowerInfo")]
    [Serializable]
    public class MsgReqSoulsTowerInfo : Msg
    {
        public override void Read(ProtoBuf.ProtoReader r)
        {
        }
        
        public override void Write(ProtoWriter w)
        {
        }

        public MsgReqSoulsTowerInfo() : base()
        {
            MsgId = 3553296553;
        }

        public XLua.LuaTable extend;        
    }
    
    /// <summary>
    /// Tower state reply: times and floor as scalars, plus infos, a repeated BaseSoulsTower at
    /// field 3 encoded as nested length-delimited messages.
    /// </summary>
    [ProtoContract(Name="MsgSoulsTowerInfo")]
    [Serializable]
    public class MsgSoulsTowerInfo : Msg
    {
        public override void Read(ProtoBuf.ProtoReader r)
        {
            extend = null;

            int num;
            while ((num = r.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    this.times = r.ReadInt32();
                    break;
                    case 2:
                    this.floor = r.ReadInt32();
                    break;
                    case 3:
                    {
                        // Field number 3 is kept so the do-while below can go on taking entries
                        // for as long as the next header is again field 3.
                        int request_id = r.FieldNumber;
                        // The list is emptied before the run is read, so it ends up holding the
                        // decoded entries instead of adding them after older contents.
                        infos.Clear();
                        do
                        {
                            // StartSubItem limits the reader to this entry's bytes, so item.Read
                            // stops at the entry's end, and EndSubItem returns to the outer
                            // message. For example, two field-3 entries in a row give infos.Count
                            // == 2.
                            ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(r);
                            BaseSoulsTower item = new BaseSoulsTower();
                            item.Read(r);
                            infos.Add(item);
                            ProtoBuf.ProtoReader.EndSubItem(subToken, r);
                        }
                        while (r.TryReadFieldHeader(request_id));
                        break;
                    }
                    default:
                    {
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, r, luaenv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }            
        }
        
        public override void Write(ProtoWriter w)
        {
            if (this.times != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.times, w);
            }
            if (this.floor != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.floor, w);
            }
            // Each entry gets its own field-3 header with wire type String (length-delimited).
            // StartSubItem and EndSubItem wrap the bytes that item.Write produces so the length
            // prefix gets filled in. An empty list writes nothing.
            if (this.infos != null)
            {
                List<BaseSoulsTower> list = this.infos;
                foreach (BaseSoulsTower item in list)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, w);
                    ProtoBuf.SubItemToken subToken = ProtoWriter.StartSubItem(item, w);
                    item.Write(w);
                    ProtoWriter.EndSubItem(subToken, w);
                }
            }            
        }

        public MsgSoulsTowerInfo() : base()
        {
            MsgId = 219981595;
        }

        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="times", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]        
        public int times;
        [ProtoMember(2, IsRequired=false, Name="floor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]          
        public int floor;
        /// <summary>
        /// The list starts empty, so Read and the helpers use it without a null check.
        /// </summary>
        [ProtoMember(3, Name="infos", DataFormat = ProtoBuf.DataFormat.Default)]        
        public List<BaseSoulsTower> infos = new List<BaseSoulsTower>();
    }        
    
    /// <summary>
    /// Challenge message with floor and points at fields 1 and 2; Write skips either one when it is
    /// zero.
    /// </summary>
    [ProtoContract(Name="MsgChallengeSoulsTower")]
    [Serializable]
    public class MsgChallengeSoulsTower : Msg
    {
        public override void Read(ProtoBuf.ProtoReader r)
        {
            extend = null;

            int num;
            while ((num = r.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    this.floor = r.ReadInt32();
                    break;
                    case 2:
                    this.points = r.ReadInt32();
                    break;
                    default:
                    {
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, r, luaenv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }            
        }
        
        public override void Write(ProtoWriter w)
        {
            if (this.floor != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.floor, w);
            }
            if (this.points != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.points, w);
            }
        }

        public MsgChallengeSoulsTower() : base()
        {
            MsgId = 966544051;
        }

        public XLua.LuaTable extend;
        [DefaultValueAttribute(0)]        
        [ProtoMember(1, IsRequired=false, Name="floor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int floor;
        [ProtoMember(2, IsRequired=false, Name="points", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]        
        public int points;
    }            

    /// <summary>
    /// Reward entry with item_id and num, used as the element of MsgSoulsTowerPassDungeon.items.
    /// </summary>
    [ProtoContract(Name="BaseSoulsTowerAddItem")]
    [Serializable]
    public class BaseSoulsTowerAddItem : Msg
    {
        public override void Read(ProtoBuf.ProtoReader r)
        {
            extend = null;

            int num;
            while ((num = r.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    this.item_id = r.ReadInt32();
                    break;
                    case 2:
                    // this.num is needed here because the local num holds the current field
                    // number.
                    this.num = r.ReadInt32();
                    break;
                    default:
                    {
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, r, luaenv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }            
        }
        
        public override void Write(ProtoWriter w)
        {
            if (this.item_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.item_id, w);
            }
            if (this.num != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.num, w);
            }
        }

        public BaseSoulsTowerAddItem() : base()
        {
            MsgId = 2920634791;
        }

        public XLua.LuaTable extend;
        [DefaultValueAttribute(0)]        
        [ProtoMember(1, IsRequired=false, Name="item_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int item_id;
        [DefaultValueAttribute(0)]        
        [ProtoMember(2, IsRequired=false, Name="num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int num;
    }

    /// <summary>
    /// Dungeon pass message with result at field 1 and items, a repeated BaseSoulsTowerAddItem at
    /// field 2. Both are read and written the same way as MsgSoulsTowerInfo handles its fields.
    /// </summary>
    [ProtoContract(Name="MsgSoulsTowerPassDungeon")]
    [Serializable]
    public class MsgSoulsTowerPassDungeon : Msg
    {
        public override void Read(ProtoBuf.ProtoReader r)
        {
            extend = null;

            int num;
            while ((num = r.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    this.result = r.ReadInt32();
                    break;
                    case 2:
                    {
                        // Same run-of-entries reading as for infos, on field 2. The list is
                        // cleared, then each consecutive field-2 sub-message becomes one
                        // BaseSoulsTowerAddItem.
                        int request_id = r.FieldNumber;
                        items.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(r);
                            BaseSoulsTowerAddItem item = new BaseSoulsTowerAddItem();
                            item.Read(r);
                            items.Add(item);
                            ProtoBuf.ProtoReader.EndSubItem(subToken, r);
                        }
                        while (r.TryReadFieldHeader(request_id));
                        break;
                    }
                    default:
                    {
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, r, luaenv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }            
        }
        
        public override void Write(ProtoWriter w)
        {
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.result, w);
            }
            if (this.items != null)
            {
                List<BaseSoulsTowerAddItem> list = this.items;
                foreach (BaseSoulsTowerAddItem item in list)
                {
                    // One length-delimited field-2 entry per item; a list with no items writes no
                    // field 2 at all.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, w);
                    ProtoBuf.SubItemToken subToken = ProtoWriter.StartSubItem(item, w);
                    item.Write(w);
                    ProtoWriter.EndSubItem(subToken, w);
                }
            }            
        }

        public MsgSoulsTowerPassDungeon() : base()
        {
            MsgId = 789508009;
        }
        
        public XLua.LuaTable extend;
        [DefaultValueAttribute(0)]        
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int result;
        [ProtoMember(2, Name="items", DataFormat = ProtoBuf.DataFormat.Default)]        
        public List<BaseSoulsTowerAddItem> items = new List<BaseSoulsTowerAddItem>();
    }                

    /// <summary>
    /// Copy overwrites all three fields, while Merge treats 0 as unset and takes only non-zero src
    /// values. For example, dest {floor 5, points 40, star 2} merged with src {floor 0, points 60,
    /// star 0} gives {5, 60, 2}. Neither method touches extend.
    /// </summary>
    public class BaseSoulsTowerHelper
    {
        public static void Copy(BaseSoulsTower dest, BaseSoulsTower src)
        {
            dest.floor = src.floor;
            dest.points = src.points;
            dest.star = src.star;
        }

        public static void Merge(BaseSoulsTower dest, BaseSoulsTower src)
        {
            if (0 != src.floor)
            {
                dest.floor = src.floor;
            }
            if (0 != src.points)
            {
                dest.points = src.points;
            }
            if (0 != src.star)
            {
                dest.star = src.star;
            }
        }
    }
    
    /// <summary>
    /// Both methods are empty because the message has no fields to carry over.
    /// </summary>
    public class MsgReqSoulsTowerInfoHelper
    {
        public static void Copy(MsgReqSoulsTowerInfo dest, MsgReqSoulsTowerInfo src)
        {
        }

        public static void Merge(MsgReqSoulsTowerInfo dest, MsgReqSoulsTowerInfo src)
        {
        }
    }
        
    public class MsgSoulsTowerInfoHelper
    {
        /// <summary>
        /// The scalars are overwritten and infos is rebuilt from new BaseSoulsTower objects. As a
        /// result dest never shares entries with src, and editing an item in one list leaves the
        /// other list alone.
        /// </summary>
        public static void Copy(MsgSoulsTowerInfo dest, MsgSoulsTowerInfo src)
        {
            dest.times = src.times;
            dest.floor = src.floor;
            dest.infos.Clear();
            foreach (BaseSoulsTower node in src.infos)
            {
                BaseSoulsTower new_node = new BaseSoulsTower();
                BaseSoulsTowerHelper.Copy(new_node, node);
                dest.infos.Add(new_node);
            }
        }

        public static void Merge(MsgSoulsTowerInfo dest, MsgSoulsTowerInfo src)
        {
            if (0 != src.times)
            {
                dest.times = src.times;
            }
            if (0 != src.floor)
            {
                dest.floor = src.floor;
            }
            // Unlike the scalars, infos is not merged item by item. Dest's list is cleared and
            // replaced with copies of src's, so an empty src list leaves dest with no entries.
            dest.infos.Clear();
            foreach (BaseSoulsTower node in src.infos)
            {
                BaseSoulsTower new_node = new BaseSoulsTower();
                BaseSoulsTowerHelper.Copy(new_node, node);
                dest.infos.Add(new_node);
            }
        }
    }
                   
    public class MsgChallengeSoulsTowerHelper
    {
        public static void Copy(MsgChallengeSoulsTower dest, MsgChallengeSoulsTower src)
        {
            dest.floor = src.floor;
            dest.points = src.points;            
        }

        /// <summary>
        /// Zero src values are skipped. For example, src {floor 0, points 30} keeps dest's floor
        /// and sets points to 30.
        /// </summary>
        public static void Merge(MsgChallengeSoulsTower dest, MsgChallengeSoulsTower src)
        {
            if (0 != src.floor)
            {
                dest.floor = src.floor;
            }
            if (0 != src.points)
            {
                dest.points = src.points;
            }            
        }
    }
    
    /// <summary>
    /// Copy takes item_id and num as they are; Merge takes each one only when src's value is
    /// non-zero.
    /// </summary>
    public class BaseSoulsTowerAddItemHelper
    {
        public static void Copy(BaseSoulsTowerAddItem dest, BaseSoulsTowerAddItem src)
        {
            dest.item_id = src.item_id;
            dest.num = src.num;
        }

        public static void Merge(BaseSoulsTowerAddItem dest, BaseSoulsTowerAddItem src)
        {
            if (0 != src.item_id)
            {
                dest.item_id = src.item_id;
            }
            if (0 != src.num)
            {
                dest.num = src.num;
            }
        }
    }    
    
    /// <summary>
    /// Follows the MsgSoulsTowerInfoHelper pattern. In Merge, result obeys the zero-means-unset
    /// rule, while items is always replaced with per-item copies made by
    /// BaseSoulsTowerAddItemHelper.Copy.
    /// </summary>
    public class MsgSoulsTowerPassDungeonHelper
    {
        public static void Copy(MsgSoulsTowerPassDungeon dest, MsgSoulsTowerPassDungeon src)
        {
            dest.result = src.result;
            dest.items.Clear();
            foreach (BaseSoulsTowerAddItem node in src.items)
            {
                BaseSoulsTowerAddItem new_node = new BaseSoulsTowerAddItem();
                BaseSoulsTowerAddItemHelper.Copy(new_node, node);
                dest.items.Add(new_node);
            }
        }

        public static void Merge(MsgSoulsTowerPassDungeon dest, MsgSoulsTowerPassDungeon src)
        {
            if (0 != src.result)
            {
                dest.result = src.result;
            }
            dest.items.Clear();
            foreach (BaseSoulsTowerAddItem node in src.items)
            {
                BaseSoulsTowerAddItem new_node = new BaseSoulsTowerAddItem();
                BaseSoulsTowerAddItemHelper.Copy(new_node, node);
                dest.items.Add(new_node);
            }
        }
    }        
}
