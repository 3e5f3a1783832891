/*
 * Defines the team PvP network messages and registers them with MsgFactory by numeric id. Each
 * message class sets MsgId in its constructor, and Register pairs that same number with the type,
 * so the two must stay equal. Read walks the field headers of an incoming body: it stores known
 * field numbers in typed fields and sends any other field number into a Lua table kept in extend.
 * Write emits only typed fields that differ from their default and never writes extend. Messages
 * with no typed fields have empty Read and Write methods.
 */
namespace game_common.net_msg
{
    using System;

    /// <summary>
    /// Has no typed fields. Read and Write are empty, so nothing is decoded into or encoded from
    /// this message, and extend is left as it is.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestPVPQuickEnter")]
    public class MsgRequestPVPQuickEnter : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields that have no typed member. Nothing in this class assigns it, because Read
        /// is empty.
        /// </summary>
        public XLua.LuaTable extend;

        public MsgRequestPVPQuickEnter()
        {
            // Must equal the id given for this type in TeamPvP_register.Register.
            base.MsgId = 1233190187u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Same shape as MsgRequestPVPQuickEnter: no typed fields and empty Read and Write. Only the id
    /// differs.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestPVPTeamEnter")]
    public class MsgRequestPVPTeamEnter : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestPVPTeamEnter()
        {
            // Matches the RegCreator entry for this type.
            base.MsgId = 291534058u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Carries one int, playerid, as protobuf field 1.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestPVPInvite")]
    public class MsgRequestPVPInvite : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Null after Read unless the body held a field number other than 1. In that case it is a
        /// Lua table created for this MsgId that holds those extra fields.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// Field 1 is a plain varint (TwosComplement, not zigzag). Small positive ids take one or
        /// two bytes, while any negative id takes ten.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="playerid", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int playerid;

        public MsgRequestPVPInvite()
        {
            base.MsgId = 1193743490u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Cleared first so that a reused instance does not keep Lua fields from an earlier
            // body.
            this.extend = null;
            int num;
            // ReadFieldHeader yields 0 at the end of the body, which stops the loop. Each positive
            // value is the number of the field that follows.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // If field 1 appears more than once, each read overwrites the last, so the
                        // final value wins.
                        this.playerid = reader.ReadInt32();
                        break;

                    default:
                        // Field numbers other than 1 are not dropped. They are decoded into Lua,
                        // keyed by this MsgId and the field number.
                        LuaManager instance = LuaManager.Instance;
                        // The table is created only on the first unknown field. A body holding
                        // only field 1 therefore leaves extend null.
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(instance.LuaEnv.L, instance.LuaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(instance.LuaEnv.L, reader, instance.LuaEnv.translator, this.extend, base.MsgId, num);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A zero playerid is not written, which matches DefaultValue(0). For example, playerid
            // 5 writes the header byte 0x08 (field 1, wire type 0) followed by 0x05.
            if (this.playerid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.playerid, writer);
            }
        }
    }

    /// <summary>
    /// Same layout and rules as MsgRequestPVPInvite, with agreeid as field 1.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestPVPAgreeInvite")]
    public class MsgRequestPVPAgreeInvite : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(1, IsRequired=false, Name="agreeid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int agreeid;

        public MsgRequestPVPAgreeInvite()
        {
            base.MsgId = 4107038365u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset so that extend reflects only the body being read now.
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.agreeid = reader.ReadInt32();
                        break;

                    // Any field other than 1 goes to the lazily created Lua table, as in the other
                    // readers.
                    default:
                        LuaManager instance = LuaManager.Instance;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(instance.LuaEnv.L, instance.LuaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(instance.LuaEnv.L, reader, instance.LuaEnv.translator, this.extend, base.MsgId, num);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Zero is omitted, so a receiver sees 0 and "absent" the same way.
            if (this.agreeid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.agreeid, writer);
            }
        }
    }

    /// <summary>
    /// No typed fields. Read and Write are empty.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestPVPReady")]
    public class MsgRequestPVPReady : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestPVPReady()
        {
            base.MsgId = 2297830202u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// No typed fields. Read and Write are empty.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestPVPCancelReady")]
    public class MsgRequestPVPCancelReady : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestPVPCancelReady()
        {
            base.MsgId = 216611116u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Carries one int, process, as varint field 1, under the same read and write rules as the
    /// other single-field messages.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestPVPProcess")]
    public class MsgRequestPVPProcess : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="process", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int process;

        public MsgRequestPVPProcess()
        {
            base.MsgId = 2644277481u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset before reading so that unknown fields from an earlier body do not linger.
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // Last occurrence of field 1 wins.
                        this.process = reader.ReadInt32();
                        break;

                    default:
                        LuaManager instance = LuaManager.Instance;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(instance.LuaEnv.L, instance.LuaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(instance.LuaEnv.L, reader, instance.LuaEnv.translator, this.extend, base.MsgId, num);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A process of 0 writes nothing, so the reader keeps whatever process already holds (0
            // on a new instance).
            if (this.process != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.process, writer);
            }
        }
    }

    /// <summary>
    /// No typed fields. Read and Write are empty.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestPVPLeaveTeam")]
    public class MsgRequestPVPLeaveTeam : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestPVPLeaveTeam()
        {
            base.MsgId = 3317584044u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// No typed fields. Read and Write are empty.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestPVPPublish")]
    public class MsgRequestPVPPublish : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestPVPPublish()
        {
            base.MsgId = 2736106558u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// No typed fields. Read and Write are empty.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestPVPInfo")]
    public class MsgRequestPVPInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestPVPInfo()
        {
            base.MsgId = 2734021815u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// No typed fields. Read and Write are empty.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestPVPDailyAward")]
    public class MsgRequestPVPDailyAward : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestPVPDailyAward()
        {
            base.MsgId = 4065761546u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// No typed fields. Read and Write are empty.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestPVPDailyAwardInfo")]
    public class MsgRequestPVPDailyAwardInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestPVPDailyAwardInfo()
        {
            base.MsgId = 1234605200u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// No typed fields. Read and Write are empty.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestEnterPVPWaitMap")]
    public class MsgRequestEnterPVPWaitMap : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestEnterPVPWaitMap()
        {
            base.MsgId = 216915106u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// No typed fields. Read and Write are empty.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestLeavePvPFightMap")]
    public class MsgRequestLeavePvPFightMap : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgRequestLeavePvPFightMap()
        {
            base.MsgId = 2517944737u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Carries playerid as varint field 1 and name as length-delimited field 2.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="MsgResponsePVPInvite")]
    public class MsgResponsePVPInvite : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="playerid", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int playerid;
        /// <summary>
        /// The default of "" here must agree with the constructor and with the check in Write.
        /// </summary>
        [System.ComponentModel.DefaultValue(""), ProtoBuf.ProtoMember(2, IsRequired=false, Name="name", DataFormat=ProtoBuf.DataFormat.Default)]
        public string name;

        public MsgResponsePVPInvite()
        {
            // Starts as the empty string, matching DefaultValue(""), so Write skips it until a
            // name is assigned.
            this.name = "";
            base.MsgId = 2370871890u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.playerid = reader.ReadInt32();
                        break;

                    case 2:
                        // Replaces name only when field 2 is present. A body without field 2
                        // leaves the current value.
                        this.name = reader.ReadString();
                        break;

                    // Field numbers other than 1 and 2 are stored in the Lua table, which is
                    // created on first use.
                    default:
                        LuaManager instance = LuaManager.Instance;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(instance.LuaEnv.L, instance.LuaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(instance.LuaEnv.L, reader, instance.LuaEnv.translator, this.extend, base.MsgId, num);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Fields are written in field-number order, and each is skipped when it is at its
            // default.
            if (this.playerid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.playerid, writer);
            }
            // Compared by value to the empty string, so an empty name is omitted. For example,
            // "ab" writes 0x12 (field 2, wire type 2), the length 0x02, then the two characters.
            if (this.name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.name, writer);
            }
        }
    }

    /// <summary>
    /// Holds the registration entry point for the PvP message ids.
    /// </summary>
    public class TeamPvP_register
    {
        /// <summary>
        /// Pairs each id with a type through MsgFactory.RegCreator. For every message class defined
        /// in this file, the id here equals the one its constructor assigns, so a changed id must
        /// be updated in both places.
        /// </summary>
        public static void Register()
        {
            // The fifteen entries from here to MsgResponsePVPInvite use the same ids that those
            // classes set in their constructors.
            MsgFactory.RegCreator<MsgRequestPVPQuickEnter>(1233190187u);
            MsgFactory.RegCreator<MsgRequestPVPTeamEnter>(291534058u);
            MsgFactory.RegCreator<MsgRequestPVPInvite>(1193743490u);
            MsgFactory.RegCreator<MsgRequestPVPAgreeInvite>(4107038365u);
            MsgFactory.RegCreator<MsgRequestPVPReady>(2297830202u);
            MsgFactory.RegCreator<MsgRequestPVPCancelReady>(216611116u);
            MsgFactory.RegCreator<MsgRequestPVPProcess>(2644277481u);
            MsgFactory.RegCreator<MsgRequestPVPLeaveTeam>(3317584044u);
            MsgFactory.RegCreator<MsgRequestPVPPublish>(2736106558u);
            MsgFactory.RegCreator<MsgRequestPVPInfo>(2734021815u);
            MsgFactory.RegCreator<MsgRequestPVPDailyAward>(4065761546u);
            MsgFactory.RegCreator<MsgRequestPVPDailyAwardInfo>(1234605200u);
            MsgFactory.RegCreator<MsgRequestEnterPVPWaitMap>(216915106u);
            MsgFactory.RegCreator<MsgRequestLeavePvPFightMap>(2517944737u);
            MsgFactory.RegCreator<MsgResponsePVPInvite>(2370871890u);
            MsgFactory.RegCreator<PvPTeamerData>(1392507298u);
            MsgFactory.RegCreator<PvPTeamerScoreData>(385253957u);
            MsgFactory.RegCreator<PvPTeamerProcessData>(2892760653u);
            MsgFactory.RegCreator<MsgResponsePVPTeamList>(2425958500u);
            MsgFactory.RegCreator<MsgResponsePVPTeamState>(4210343460u);
            MsgFactory.RegCreator<MsgResponsePVPTeamEnterInfo>(3147724156u);
            MsgFactory.RegCreator<MsgResponsePVPProcess>(461757835u);
            MsgFactory.RegCreator<MsgResponsePVPFightInfo>(4272777357u);
            MsgFactory.RegCreator<MsgResponsePVPStartFight>(3729817160u);
            MsgFactory.RegCreator<MsgResponsePVPKillNotice>(1406917375u);
            MsgFactory.RegCreator<MsgResponsePVPConfirmCancel>(1073656756u);
            MsgFactory.RegCreator<MsgResponsePVPReBorn>(702352465u);
            MsgFactory.RegCreator<PvPAwardItemData>(1823343360u);
            MsgFactory.RegCreator<PVPPlayerAward>(1636105383u);
            MsgFactory.RegCreator<MsgResponsePVPEndInfo>(3452536819u);
            MsgFactory.RegCreator<MsgResponseInviteResult>(2509369668u);
            MsgFactory.RegCreator<MsgResponseMatchNum>(1207699094u);
            MsgFactory.RegCreator<MsgResponsePVPDailyAwardInfo>(3115078933u);
        }
    }
}
