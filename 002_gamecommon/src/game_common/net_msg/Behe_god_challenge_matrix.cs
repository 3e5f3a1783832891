/*
 * Registers ten message creators with MsgFactory and defines three protobuf records.
 * MentorMasterData and MentorDiscipleData share player id, level, career, name, model id, time and
 * is_graduated fields, and MentorRecieveDiscipleTeachReward is an id/flag pair that
 * MentorDiscipleData embeds as a list. Each record's constructor sets the MsgId that Register
 * binds to its type. Read consumes field headers until the message ends, decodes known numbers
 * into fields and routes unknown ones into a lazily created Lua table. Write emits non-zero and
 * non-empty fields in field-number order, and the nested list goes through the pair's own Read and
 * Write inside sub-item tokens.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    public class MentorData_register
        {

            /// <summary>
            /// Binds each numeric id to its type through MsgFactory.RegCreator. For the three
            /// records defined below, the id equals the MsgId their constructors assign.
            /// </summary>
            public static void Register() {
                MsgFactory.RegCreator<MentorMasterData>(3021287213u);
                MsgFactory.RegCreator<MentorRecieveDiscipleTeachReward>(3113935021u);
                MsgFactory.RegCreator<MentorDiscipleData>(2053834064u);
                MsgFactory.RegCreator<MentorData>(1157290446u);
                MsgFactory.RegCreator<MentorCardInfoData>(439334255u);
                MsgFactory.RegCreator<MentorCardInfoList>(4078222868u);
                MsgFactory.RegCreator<MentorForumCardData>(3039173504u);
                MsgFactory.RegCreator<MentorForumCardDataList>(1627744683u);
                MsgFactory.RegCreator<FamousMasterData>(1824294668u);
                MsgFactory.RegCreator<FamousMasterListData>(4195770303u);
            }

    }
    [Serializable, ProtoContract(Name = "MentorMasterData")]
    public  class MentorMasterData : Msg
    {
        /// <summary>
        /// Collects fields whose numbers the Read switch does not handle. It stays null when none
        /// appear, and Write does not emit it.
        /// </summary>
        public LuaTable extend;

        [DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "player_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int player_id;

        [DefaultValue(0), ProtoMember(2, IsRequired = false, Name = "level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int level;

        [DefaultValue(0), ProtoMember(3, IsRequired = false, Name = "career", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int career;

        /// <summary>
        /// Starts as the empty string, which Write treats as absent.
        /// </summary>
        [DefaultValue(""), ProtoMember(4, IsRequired = false, Name = "name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name = "";

        [DefaultValue(0), ProtoMember(5, IsRequired = false, Name = "model_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int model_id;

        [DefaultValue(0), ProtoMember(6, IsRequired = false, Name = "storage_gardener_point", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int storage_gardener_point;

        [DefaultValue(0), ProtoMember(7, IsRequired = false, Name = "time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int time;

        [DefaultValue(0), ProtoMember(8, IsRequired = false, Name = "is_graduated", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int is_graduated;

        public MentorMasterData()
        {

            this.MsgId = 3021287213u;
        }

        public override void Read(ProtoReader reader)
        {
            // Reset so unknown fields from a previous Read of a reused instance are not kept.
            // Known fields are not reset and keep old values when they are absent from the stream.
            extend = null;

            int field;
            // The loop ends when ReadFieldHeader returns 0 at the end of the current message or
            // sub-item.
            while ((field = reader.ReadFieldHeader()) > 0)
            {

                switch (field)
                {

                    case 1:
                        this.player_id = reader.ReadInt32();
                        break;

                    case 2:
                        this.level = reader.ReadInt32();
                        break;

                    case 3:
                        this.career = reader.ReadInt32();
                        break;

                    // Field 4 is length-delimited UTF-8 text, and a repeated occurrence overwrites
                    // the earlier string.
                    case 4:
                        this.name = reader.ReadString();
                        break;

                    case 5:
                        this.model_id = reader.ReadInt32();
                        break;

                    case 6:
                        this.storage_gardener_point = reader.ReadInt32();
                        break;

                    case 7:
                        this.time = reader.ReadInt32();
                        break;

                    case 8:
                        this.is_graduated = reader.ReadInt32();
                        break;


                    // LuaProtoUtility receives the reader positioned just after the header, so it
                    // has to consume the field's payload. Otherwise the next ReadFieldHeader would
                    // start inside that payload.
                    default:
                        var  luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;

                }


            }
        }
        /// <summary>
        /// Fields are emitted in ascending number order, each only when it differs from its
        /// default, so a freshly built record writes no bytes.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {

            if(this.player_id !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.player_id,writer);
            }


            if(this.level !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.level,writer);
            }


            if(this.career !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.career,writer);
            }


            // Strings use the length-delimited wire type, and an empty name counts as absent, like
            // a zero int.
            if(this.name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4,ProtoBuf.WireType.String, writer); 
                ProtoBuf.ProtoWriter.WriteString(this.name,writer);
            }


            if(this.model_id !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.model_id,writer);
            }


            if(this.storage_gardener_point !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.storage_gardener_point,writer);
            }


            if(this.time !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.time,writer);
            }


            if(this.is_graduated !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.is_graduated,writer);
            }



        }



    }
    [Serializable, ProtoContract(Name = "MentorRecieveDiscipleTeachReward")]
    public  class MentorRecieveDiscipleTeachReward : Msg
    {
        public LuaTable extend;

        [DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int id;

        [DefaultValue(0), ProtoMember(2, IsRequired = false, Name = "recieve_flag", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int recieve_flag;

        public MentorRecieveDiscipleTeachReward()
        {

            this.MsgId = 3113935021u;
        }

        /// <summary>
        /// When this pair is nested in MentorDiscipleData, the reader is bounded by the sub-item
        /// token. The loop therefore stops at the item's end rather than at the outer message's
        /// end.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;

            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {

                switch (field)
                {

                    case 1:
                        this.id = reader.ReadInt32();
                        break;

                    case 2:
                        this.recieve_flag = reader.ReadInt32();
                        break;


                    default:
                        var  luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;

                }


            }
        }
        /// <summary>
        /// Zero values are omitted, so a pair with id 0 and recieve_flag 0 is written as an empty
        /// sub-message.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {

            if(this.id !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.id,writer);
            }


            if(this.recieve_flag !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.recieve_flag,writer);
            }



        }



    }
    [Serializable, ProtoContract(Name = "MentorDiscipleData")]
    public  class MentorDiscipleData : Msg
    {
        public LuaTable extend;

        [DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "player_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int player_id;

        [DefaultValue(0), ProtoMember(2, IsRequired = false, Name = "level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int level;

        [DefaultValue(0), ProtoMember(3, IsRequired = false, Name = "career", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int career;

        [DefaultValue(""), ProtoMember(4, IsRequired = false, Name = "name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name = "";

        [DefaultValue(0), ProtoMember(5, IsRequired = false, Name = "model_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int model_id;

        [DefaultValue(0), ProtoMember(6, IsRequired = false, Name = "time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int time;

        /// <summary>
        /// Field numbers run 1 to 6 and then 8 to 11. A field 7 on the wire falls to the default
        /// branch and lands in extend.
        /// </summary>
        [DefaultValue(0), ProtoMember(8, IsRequired = false, Name = "is_graduated", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int is_graduated;

        [DefaultValue(0), ProtoMember(9, IsRequired = false, Name = "master_score", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int master_score;

        /// <summary>
        /// Starts as an empty list so Read can call Clear and Add on it without a null check.
        /// </summary>
        [ProtoMember(10, Name = "reward_rec_list", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<MentorRecieveDiscipleTeachReward> reward_rec_list = new List<MentorRecieveDiscipleTeachReward>();

        [DefaultValue(0), ProtoMember(11, IsRequired = false, Name = "max_capability", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int max_capability;

        public MentorDiscipleData()
        {

            this.MsgId = 2053834064u;
        }

        public override void Read(ProtoReader reader)
        {
            extend = null;

            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // num holds the field number so the inner loop can pick up consecutive items,
                // while token and sub hold the nested item currently being read.
                var num = 0; 
                SubItemToken token;
                MentorRecieveDiscipleTeachReward sub;
                switch (field)
                {

                    case 1:
                        this.player_id = reader.ReadInt32();
                        break;

                    case 2:
                        this.level = reader.ReadInt32();
                        break;

                    case 3:
                        this.career = reader.ReadInt32();
                        break;

                    case 4:
                        this.name = reader.ReadString();
                        break;

                    case 5:
                        this.model_id = reader.ReadInt32();
                        break;

                    case 6:
                        this.time = reader.ReadInt32();
                        break;

                    case 8:
                        this.is_graduated = reader.ReadInt32();
                        break;

                    case 9:
                        this.master_score = reader.ReadInt32();
                        break;

                    case 10:
                        // Repeated items arrive as consecutive field-10 entries. Three in a row
                        // are read by one pass of the do-while: TryReadFieldHeader(10) succeeds
                        // twice, then fails on the next different field or at the end.
                        num = reader.FieldNumber;
                        // Discards entries left from an earlier Read before this run of items is
                        // appended.
                        this.reward_rec_list.Clear();
                        // StartSubItem limits the reader to the item's length so the nested Read
                        // stops at the item boundary. EndSubItem must follow to restore the outer
                        // position.
                        do{ token = ProtoBuf.ProtoReader.StartSubItem( reader);
                             sub = new MentorRecieveDiscipleTeachReward();
                            sub.Read(reader);
                            this.reward_rec_list.Add(sub);
                            ProtoReader.EndSubItem(token, reader);
                            }while(reader.TryReadFieldHeader(num));
                        break;

                    case 11:
                        this.max_capability = reader.ReadInt32();
                        break;


                    default:
                        var  luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;

                }


            }
        }
        public override void Write(ProtoWriter writer)
        {

            if(this.player_id !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.player_id,writer);
            }


            if(this.level !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.level,writer);
            }


            if(this.career !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.career,writer);
            }


            if(this.name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4,ProtoBuf.WireType.String, writer); 
                ProtoBuf.ProtoWriter.WriteString(this.name,writer);
            }


            if(this.model_id !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.model_id,writer);
            }


            if(this.time !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.time,writer);
            }


            if(this.is_graduated !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.is_graduated,writer);
            }


            if(this.master_score !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.master_score,writer);
            }


            // Each element gets its own field-10 header with the length-delimited wire type. An
            // empty list writes nothing, and Read clears the list only when at least one field-10
            // item arrives.
            if(null!=this.reward_rec_list)
            {
                foreach(MentorRecieveDiscipleTeachReward subMsg11 in this.reward_rec_list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10,ProtoBuf.WireType.String, writer); 
                    // StartSubItem and EndSubItem wrap the nested Write so the item's length
                    // prefix is filled in once its bytes are known.
                    SubItemToken subTokenmsg11 = ProtoBuf.ProtoWriter.StartSubItem(subMsg11, writer);
                    subMsg11.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(subTokenmsg11,writer);
                }
            }


            // Written after the list so the output stays in field-number order.
            if(this.max_capability !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.max_capability,writer);
            }



        }



    }
}
