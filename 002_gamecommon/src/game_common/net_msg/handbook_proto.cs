/*
 * Defines protobuf messages for a handbook, piece resolving, join-reward counts and a market item.
 * Each message is a Msg subclass whose constructor sets a fixed MsgId and which implements Read
 * and Write by hand over protobuf-net's ProtoReader and ProtoWriter. Read loops over field headers
 * and stores each known field number into a public field. Any other field number is routed into a
 * per-message Lua table, created lazily from the LuaManager environment. Write emits nonzero
 * scalars and one header per list element; paired static helpers copy or merge one instance into
 * another, and MarketData_register maps ids to creators in MsgFactory.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;
    using System.Collections.Generic;

    [Serializable, ProtoContract(Name="MsgResponseHandBook")]
    public class MsgResponseHandBook : Msg
    {
        /// <summary>
        /// Receives every field whose number Read does not handle. It is reset to null at the start
        /// of each Read and built only when the first such field arrives, so it stays null when the
        /// input has known fields only. Write never emits it.
        /// </summary>
        public LuaTable extend;

        /// <summary>
        /// Repeated int32. Read accepts both the packed and the unpacked encoding, while Write
        /// always emits it unpacked. The list starts empty so Read can append without a null check.
        /// </summary>
        [ProtoMember(1, Name="activate_list", DataFormat=DataFormat.TwosComplement)]
        public List<int> activate_list = new List<int>();

        [ProtoMember(2, Name="group_list", DataFormat=DataFormat.TwosComplement)]
        public List<int> group_list = new List<int>();

        /// <summary>
        /// Omitted on the wire when zero, so a received 0 and an absent field look the same to the
        /// receiver.
        /// </summary>
        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="manual_lv", DataFormat=DataFormat.TwosComplement)]
        public int manual_lv;

        [ProtoMember(4, IsRequired=false, Name="manual_exp", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int manual_exp;

        public MsgResponseHandBook()
        {
            MsgId = 2956970364u;
        }
        /// <summary>
        /// Reads until ReadFieldHeader returns 0, the end of the message. Fields are not reset
        /// first: lists append to whatever the instance already holds, and scalars absent from the
        /// input keep their previous values. Only extend is cleared.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // WireType.String marks the packed form, which is one length-delimited
                        // block of consecutive varints. HasSubValue returns true until that block
                        // is used up.
                        if (reader.WireType == WireType.String)
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                activate_list.Add(reader.ReadInt32());
                            }
                            // EndSubItem pairs with StartSubItem so the reader returns to the
                            // outer message's position after the block.
                            ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            // Unpacked form: the current value is read first. TryReadFieldHeader
                            // then consumes further headers only while they carry this same field
                            // number. A run of three field-1 entries is therefore read in one
                            // pass, and the first header with a different number is left for the
                            // outer loop.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                activate_list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        // continue skips the Lua fallback below, so only field numbers that match
                        // no case fall out of the switch.
                        continue;

                    case 2:
                        if (reader.WireType == WireType.String)
                        {
                            SubItemToken token2 = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                group_list.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token2, reader);
                        }
                        else
                        {
                            int num3 = reader.FieldNumber;
                            do
                            {
                                group_list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(num3));
                        }
                        continue;

                    case 3:
                        manual_lv = reader.ReadInt32();
                        continue;

                    case 4:
                        manual_exp = reader.ReadInt32();
                        continue;
                }
                // Reached only for unmatched field numbers, for example a field 5 in this message.
                LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                    // Created once per Read, on the first unknown field. Later unknown fields in
                    // the same input go into the same table.
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                }
                // Nothing else in this loop reads an unknown field's value, so the reader, the
                // field number and the table are all handed over here.
                LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            }
        }

        /// <summary>
        /// Writes fields in ascending number order. Each list element gets its own header, so a
        /// list {3, 7} becomes two field-1 entries, which Read takes through its unpacked branch. A
        /// null or empty list writes nothing.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.activate_list != null)
            {
                foreach (int num in this.activate_list)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(num, writer);
                }
            }
            if (this.group_list != null)
            {
                foreach (int num2 in this.group_list)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(num2, writer);
                }
            }
            // Zero is skipped, in line with DefaultValue(0), so a fresh receiving instance still
            // reads 0. A negative value costs 10 bytes, because a TwosComplement int32 is
            // sign-extended to a 64-bit varint.
            if (this.manual_lv != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.manual_lv, writer);
            }
            if (this.manual_exp != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.manual_exp, writer);
            }
        }
    }


    /// <summary>
    /// Single-field request that follows the same Read and Write pattern. activate_id is left out
    /// when it is 0.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgRequestActivateHandBook")]
    public class MsgRequestActivateHandBook : Msg
    {
        public LuaTable extend;

        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="activate_id", DataFormat=DataFormat.TwosComplement)]
        public int activate_id;

        public MsgRequestActivateHandBook()
        {
            MsgId = 438681u;
        }
        /// <summary>
        /// A repeated field 1 overwrites the earlier value, so the last occurrence wins.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        activate_id = reader.ReadInt32();
                        continue;
                }
                LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.activate_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.activate_id, writer);
            }
        }
    }
    /// <summary>
    /// Reply with the same field number 1 and the same layout as the request; only MsgId differs.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseActivateHandBook")]
    public class MsgResponseActivateHandBook : Msg
    {
        public LuaTable extend;

        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="activate_id", DataFormat=DataFormat.TwosComplement)]
        public int activate_id;

        public MsgResponseActivateHandBook()
        {
            MsgId = 894726153u;
        }
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        activate_id = reader.ReadInt32();
                        continue;
                }
                LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            }
        }

        /// <summary>
        /// An activate_id of 0 produces an empty message body.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (activate_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(activate_id, writer);
            }
        }
    }
    /// <summary>
    /// Request carrying one group_id. It is omitted when 0, like every scalar in these messages.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgRequestActivateHandBookGroup")]
    public class MsgRequestActivateHandBookGroup : Msg
    {
        public LuaTable extend;

        [ProtoMember(1, IsRequired=false, Name="group_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int group_id;

        public MsgRequestActivateHandBookGroup()
        {
            MsgId = 3511974893u;
        }
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        group_id = reader.ReadInt32();
                        continue;
                }
                LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.group_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.group_id, writer);
            }
        }
    }
    /// <summary>
    /// Reply counterpart of the group request, with the same single field.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseActivateHandBookGroup")]
    public class MsgResponseActivateHandBookGroup : Msg
    {
        public LuaTable extend;

        [ProtoMember(1, IsRequired=false, Name="group_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int group_id;

        public MsgResponseActivateHandBookGroup()
        {
            MsgId = 61533686u;
        }
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        group_id = reader.ReadInt32();
                        continue;
                }
                LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.group_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.group_id, writer);
            }
        }
    }

    /// <summary>
    /// Request whose only field is the repeated grid_id, accepted in packed or unpacked form.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgRequestResolvePieces")]
    public class MsgRequestResolvePieces : Msg
    {
        public LuaTable extend;

        [ProtoMember(1, Name="grid_id", DataFormat=DataFormat.TwosComplement)]
        public List<int> grid_id = new List<int>();

        public MsgRequestResolvePieces()
        {
            MsgId = 920920663u;
        }
        /// <summary>
        /// Ids read here are appended to any already in grid_id, because the list is not cleared.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (reader.WireType == WireType.String)
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                grid_id.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                grid_id.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                }
                LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            }
        }

        /// <summary>
        /// Each id goes under its own field-1 header. With an empty list the message serialises to
        /// zero bytes.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.grid_id != null)
            {
                foreach (int num in this.grid_id)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(num, writer);
                }
            }
        }
    }
    /// <summary>
    /// Reply holding two scalars as fields 1 and 2, the same values that MsgResponseHandBook
    /// carries as fields 3 and 4.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseResolvePieces")]
    public class MsgResponseResolvePieces : Msg
    {
        public LuaTable extend;

        [ProtoMember(1, IsRequired=false, Name="manual_lv", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int manual_lv;

        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="manual_exp", DataFormat=DataFormat.TwosComplement)]
        public int manual_exp;

        public MsgResponseResolvePieces()
        {
            MsgId = 3400326643u;
        }
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        manual_lv = reader.ReadInt32();
                        continue;

                    case 2:
                        manual_exp = reader.ReadInt32();
                        continue;
                }
                LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.manual_lv != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.manual_lv, writer);
            }
            if (this.manual_exp != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.manual_exp, writer);
            }
        }
    }
    /// <summary>
    /// Carries no fields. Read leaves the reader untouched and Write emits nothing, so extend is
    /// never set.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgRequestJoinRewardCnt")]
    public class MsgRequestJoinRewardCnt : Msg
    {
        public LuaTable extend;

        public MsgRequestJoinRewardCnt()
        {
            MsgId = 1354627049u;
        }
        public override void Read(ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// Three independent int32 counters, numbered 1 to 3.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseJoinRewardCnt")]
    public class MsgResponseJoinRewardCnt : Msg
    {
        public LuaTable extend;

        [ProtoMember(1, IsRequired=false, Name="world_boss", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int world_boss;

        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="home_boss", DataFormat=DataFormat.TwosComplement)]
        public int home_boss;

        [ProtoMember(3, IsRequired=false, Name="inter_boss", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int inter_boss;

        public MsgResponseJoinRewardCnt()
        {
            MsgId = 2901739597u;
        }
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        world_boss = reader.ReadInt32();
                        continue;

                    case 2:
                        home_boss = reader.ReadInt32();
                        continue;

                    case 3:
                        inter_boss = reader.ReadInt32();
                        continue;
                }
                LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            }
        }

        /// <summary>
        /// Each counter is written on its own. For example, world_boss=2, home_boss=0 and
        /// inter_boss=1 emit only fields 1 and 3.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.world_boss != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.world_boss, writer);
            }
            if (this.home_boss != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.home_boss, writer);
            }
            if (this.inter_boss != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.inter_boss, writer);
            }
        }
    }





    /// <summary>
    /// Both methods need non-null lists on both instances, because the lists are cleared and
    /// enumerated without checks. Neither method touches extend or MsgId.
    /// </summary>
    public class MsgResponseHandBookHelper
    {
        /// <summary>
        /// Makes dest match src field by field, zeros included. Elements are added to dest's own
        /// lists, so later changes to src's lists do not show in dest.
        /// </summary>
        public static void Copy(MsgResponseHandBook dest, MsgResponseHandBook src)
        {
            dest.activate_list.Clear();
            foreach (int num in src.activate_list)
            {
                dest.activate_list.Add(num);
            }
            dest.group_list.Clear();
            foreach (int num2 in src.group_list)
            {
                dest.group_list.Add(num2);
            }
            dest.manual_lv = src.manual_lv;
            dest.manual_exp = src.manual_exp;
        }
        /// <summary>
        /// Lists are replaced rather than appended: dest ends with exactly src's elements, even
        /// when that list is empty. Scalars are taken only when nonzero. For example,
        /// dest.manual_lv=5 stays 5 when src.manual_lv is 0 and becomes 7 when src's value is 7.
        /// </summary>
        public static void Merge(MsgResponseHandBook dest, MsgResponseHandBook src)
        {
            dest.activate_list.Clear();
            foreach (int num in src.activate_list)
            {
                dest.activate_list.Add(num);
            }
            dest.group_list.Clear();
            foreach (int num2 in src.group_list)
            {
                dest.group_list.Add(num2);
            }
            if (src.manual_lv != 0)
            {
                dest.manual_lv = src.manual_lv;
            }
            if (src.manual_exp != 0)
            {
                dest.manual_exp = src.manual_exp;
            }
        }
    }

    /// <summary>
    /// Copy always overwrites. Merge treats a zero activate_id as not set, the same way Write does,
    /// so Merge can never reset dest's id to 0.
    /// </summary>
    public class MsgRequestActivateHandBookHelper
    {
        public static void Copy(MsgRequestActivateHandBook dest, MsgRequestActivateHandBook src)
        {
            dest.activate_id = src.activate_id;
        }
        public static void Merge(MsgRequestActivateHandBook dest, MsgRequestActivateHandBook src)
        {
            if (src.activate_id != 0)
            {
                dest.activate_id = src.activate_id;
            }
        }
    }
    /// <summary>
    /// Same Copy and Merge rule as the request helper, applied to the reply's activate_id.
    /// </summary>
    public class MsgResponseActivateHandBookHelper
    {
        public static void Copy(MsgResponseActivateHandBook dest, MsgResponseActivateHandBook src)
        {
            dest.activate_id = src.activate_id;
        }
        public static void Merge(MsgResponseActivateHandBook dest, MsgResponseActivateHandBook src)
        {
            if (src.activate_id != 0)
            {
                dest.activate_id = src.activate_id;
            }
        }
    }

    /// <summary>
    /// Copy overwrites group_id; Merge keeps dest's value when src's group_id is 0.
    /// </summary>
    public class MsgRequestActivateHandBookGroupHelper
    {
        public static void Copy(MsgRequestActivateHandBookGroup dest, MsgRequestActivateHandBookGroup src)
        {
            dest.group_id = src.group_id;
        }
        public static void Merge(MsgRequestActivateHandBookGroup dest, MsgRequestActivateHandBookGroup src)
        {
            if (src.group_id != 0)
            {
                dest.group_id = src.group_id;
            }
        }
    }
    /// <summary>
    /// Same rule for the group reply. Merging a src with group_id 0 leaves dest unchanged.
    /// </summary>
    public class MsgResponseActivateHandBookGroupHelper
    {
        public static void Copy(MsgResponseActivateHandBookGroup dest, MsgResponseActivateHandBookGroup src)
        {
            dest.group_id = src.group_id;
        }
        public static void Merge(MsgResponseActivateHandBookGroup dest, MsgResponseActivateHandBookGroup src)
        {
            if (src.group_id != 0)
            {
                dest.group_id = src.group_id;
            }
        }
    }

    /// <summary>
    /// Copy and Merge are identical here. With only a list field, Merge's replace-the-list rule is
    /// a full copy, so dest ends with exactly src's grid_id elements.
    /// </summary>
    public class MsgRequestResolvePiecesHelper
    {
        public static void Copy(MsgRequestResolvePieces dest, MsgRequestResolvePieces src)
        {
            dest.grid_id.Clear();
            foreach (int num in src.grid_id)
            {
                dest.grid_id.Add(num);
            }
        }
        public static void Merge(MsgRequestResolvePieces dest, MsgRequestResolvePieces src)
        {
            dest.grid_id.Clear();
            foreach (int num in src.grid_id)
            {
                dest.grid_id.Add(num);
            }
        }
    }

    /// <summary>
    /// Copy takes both values as they are. Merge takes each one only when it is nonzero, so merging
    /// manual_lv=0 and manual_exp=40 into dest updates only manual_exp.
    /// </summary>
    public class MsgResponseResolvePiecesHelper
    {
        public static void Copy(MsgResponseResolvePieces dest, MsgResponseResolvePieces src)
        {
            dest.manual_lv = src.manual_lv;
            dest.manual_exp = src.manual_exp;
        }
        public static void Merge(MsgResponseResolvePieces dest, MsgResponseResolvePieces src)
        {
            if (src.manual_lv != 0)
            {
                dest.manual_lv = src.manual_lv;
            }
            if (src.manual_exp != 0)
            {
                dest.manual_exp = src.manual_exp;
            }
        }
    }

    /// <summary>
    /// Both methods are empty because the message has no fields.
    /// </summary>
    public class MsgRequestJoinRewardCntHelper
    {
        public static void Copy(MsgRequestJoinRewardCnt dest, MsgRequestJoinRewardCnt src)
        {
        }
        public static void Merge(MsgRequestJoinRewardCnt dest, MsgRequestJoinRewardCnt src)
        {
        }
    }
    /// <summary>
    /// Copy overwrites all three counters. Merge skips zeros, so merging src with world_boss=0,
    /// home_boss=3 and inter_boss=0 changes only dest.home_boss.
    /// </summary>
    public class MsgResponseJoinRewardCntHelper
    {
        public static void Copy(MsgResponseJoinRewardCnt dest, MsgResponseJoinRewardCnt src)
        {
            dest.world_boss = src.world_boss;
            dest.home_boss = src.home_boss;
            dest.inter_boss = src.inter_boss;
        }
        public static void Merge(MsgResponseJoinRewardCnt dest, MsgResponseJoinRewardCnt src)
        {
            if (src.world_boss != 0)
            {
                dest.world_boss = src.world_boss;
            }
            if (src.home_boss != 0)
            {
                dest.home_boss = src.home_boss;
            }
            if (src.inter_boss != 0)
            {
                dest.inter_boss = src.inter_boss;
            }
        }
    }

    /// <summary>
    /// Applies the same Copy and Merge rule to ManualStruct's five scalar fields. Merge treats 0 in
    /// any of them as not set, so it cannot reset a field to 0.
    /// </summary>
    public class ManualStructHelper
    {
        public static void Copy(ManualStruct dest, ManualStruct src)
        {
            dest.id = src.id;
            dest.quality = src.quality;
            dest.level = src.level;
            dest.strength_exp = src.strength_exp;
            dest.score = src.score;
        }
        public static void Merge(ManualStruct dest, ManualStruct src)
        {
            if (src.id != 0)
            {
                dest.id = src.id;
            }
            if (src.quality != 0)
            {
                dest.quality = src.quality;
            }
            if (src.level != 0)
            {
                dest.level = src.level;
            }
            if (src.strength_exp != 0)
            {
                dest.strength_exp = src.strength_exp;
            }
            if (src.score != 0)
            {
                dest.score = src.score;
            }
        }
    }

    /// <summary>
    /// Copy mirrors whether src's map exists. A null map in src makes dest's map null; otherwise
    /// dest gets a map, created if missing, which SyncMapHelper.Copy fills. Merge never nulls
    /// dest's map, and a null map in src leaves dest unchanged.
    /// </summary>
    public class ManualDataHelper
    {
        public static void Copy(ManualData dest, ManualData src)
        {
            if (src.manuallist == null)
            {
                dest.manuallist = null;
                return;
            }
            // SyncMapHelper.Copy is passed the map itself rather than its owner, so it cannot
            // allocate one for dest; the map has to exist before the call.
            if (dest.manuallist == null)
            {
                dest.manuallist = new SyncMap();
            }
            SyncMapHelper.Copy(dest.manuallist, src.manuallist);
        }
        public static void Merge(ManualData dest, ManualData src)
        {
            if (src.manuallist != null)
            {
                if (dest.manuallist == null)
                {
                    dest.manuallist = new SyncMap();
                }
                SyncMapHelper.Merge(dest.manuallist, src.manuallist);
            }
        }
    }

    /// <summary>
    /// Registers creators with MsgFactory keyed by message id. The first id is the same value
    /// MarketItem's constructor assigns to MsgId.
    /// </summary>
    public class MarketData_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MarketItem>(1067925562u);
            MsgFactory.RegCreator<MarketItemSyncObj>(1149497603u);
        }

    }

    /// <summary>
    /// Mixes int32 varints with two floats that are stored as fixed 4-byte values because of
    /// DataFormat.FixedSize.
    /// </summary>
    [Serializable, ProtoContract(Name="MarketItem")]
    public class MarketItem : Msg
    {
        public LuaTable extend;

        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="itemid", DataFormat=DataFormat.TwosComplement)]
        public int itemid;

		/// <summary>
		/// Uses Fixed32 on the wire, so it always takes 4 bytes whatever the value; Read gets it
		/// back through ReadSingle.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="price", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
        public float price;

		[ProtoMember(3, IsRequired=false, Name="initprice", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
        public float initprice;

        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="buycount", DataFormat=DataFormat.TwosComplement)]
        public int buycount;

        [ProtoMember(5, IsRequired=false, Name="sellcount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int sellcount;

        [ProtoMember(6, IsRequired=false, Name="state", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int state;

        [ProtoMember(7, IsRequired=false, Name="subtype", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int subtype;

        public MarketItem()
        {
            MsgId = 1067925562u;
        }
        /// <summary>
        /// Every field here is scalar, so a repeated field number overwrites the earlier value. For
        /// example, two field-4 entries, 3 then 5, leave buycount at 5.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        itemid = reader.ReadInt32();
                        continue;

                    case 2:
                        price = reader.ReadSingle();
                        continue;

                    case 3:
                        initprice = reader.ReadSingle();
                        continue;

                    case 4:
                        buycount = reader.ReadInt32();
                        continue;

                    case 5:
                        sellcount = reader.ReadInt32();
                        continue;

                    case 6:
                        state = reader.ReadInt32();
                        continue;

                    case 7:
                        subtype = reader.ReadInt32();
                        continue;
                }
                LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                if (extend == null)
                {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.itemid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.itemid, writer);
            }
			// Comparing against 0 also skips -0f, since -0f != 0 is false. The receiver then sees
			// 0 for that price.
			if (this.price != 0)
			{
				// The header's Fixed32 wire type matches the FixedSize format declared on the
				// field, and it is the form Read's ReadSingle takes back.
				ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(this.price, writer);
			}
			if (this.initprice != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(this.initprice, writer);
			}
            if (this.buycount != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.buycount, writer);
            }
            if (this.sellcount != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.sellcount, writer);
            }
            // state and subtype follow the same rule as the other ints: zero is left out and reads
            // back as 0 on a fresh instance.
            if (this.state != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.state, writer);
            }
            if (this.subtype != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.subtype, writer);
            }
        }
    }
}
