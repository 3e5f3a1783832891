/*
 * Holds one player's scene data as a protobuf message with 46 typed fields (numbers 1 to 19 and 21
 * to 47) and a Lua table for any other field number. Read decodes a full message into the fields.
 * SyncReadFromStream decodes a partial update, records the name of each field it touches in
 * mUpdateFieldFlag, and then calls DispatchFieldUpdate once. Write encodes every field that
 * differs from its default, in ascending field order. The fourteen nested-message fields are
 * decoded by calling the same-mode method on the nested object, which is reused when it already
 * exists, so the field numbers must agree across the attributes and all three methods.
 */
using System;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    /// <summary>
    /// The ProtoMember numbers and DefaultValue values on each field mirror what the hand-written
    /// methods below use. The numbers pick the switch cases in both read paths, and the defaults
    /// (0, the empty string, null) are exactly the values Write leaves out. Changing a number or a
    /// default in one place means changing it in the attributes, in Read, in SyncReadFromStream and
    /// in Write together.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"ScenePlayer")]
    public class ScenePlayer : ProtoBuf.Net.SyncObject
    {
    
        /// <summary>
        /// Field 1 is a length-delimited string. It starts as "" rather than null, and Write skips
        /// it while it equals "", so a cleared value sends no bytes at all. A read that never sees
        /// field 1 leaves whatever value the object already held.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name = "";
        
        /// <summary>
        /// Field 2 is read and written as an unsigned varint through ReadUInt32 and WriteUInt32.
        /// Because 0 is the default and is never written, a receiver cannot tell a stored 0 from an
        /// absent field.
        /// </summary>
        [System.ComponentModel.DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint playerid = default(uint);
        
        /// <summary>
        /// The attribute order here differs from the neighbouring fields but has no effect; only
        /// the number 3 and the varint encoding matter. Under TwosComplement a negative value such
        /// as -1 is written as a ten-byte varint, while small positive values take a single byte.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"sex", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int sex = default(int);
        
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"model_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int model_id = default(int);
        
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"career", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int career = default(int);
        
        /// <summary>
        /// Field 6 is a nested message, and null means absent. Write emits it only when non-null,
        /// and both read paths create it on first sight and then decode into that same instance, so
        /// nested fields the stream does not carry keep their earlier values.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [ProtoMember(6, IsRequired = false, Name = @"player", DataFormat = ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.Player player = null;
        
        [System.ComponentModel.DefaultValue(null)]
        [ProtoMember(7, IsRequired = false, Name = @"final_fight_attr", DataFormat = ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.EntityFightAttr final_fight_attr = null;
        
        [System.ComponentModel.DefaultValue(null)]
        [ProtoMember(8, IsRequired = false, Name = @"syncselfset", DataFormat = ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.SyncSelfPlayerData syncselfset = null;
        
        [System.ComponentModel.DefaultValue(null)]
        [ProtoMember(9, IsRequired = false, Name = @"sync_buff_data", DataFormat = ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.BuffsSyncData sync_buff_data = null;
        
        [System.ComponentModel.DefaultValue(null)]
        [ProtoMember(10, IsRequired = false, Name = @"moveinfo", DataFormat = ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.MoveData moveinfo = null;
        
        [System.ComponentModel.DefaultValue(null)]
        [ProtoMember(11, IsRequired = false, Name = @"fight_info", DataFormat = ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.EntityFightInfo fight_info = null;
        
        [System.ComponentModel.DefaultValue(null)]
        [ProtoMember(12, IsRequired = false, Name = @"teamdata", DataFormat = ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.ScenePlayerTeamData teamdata = null;
        
        /// <summary>
        /// Field 13 holds an int rather than a bool. Write sends it for any non-zero value, so 1
        /// and -1 both reach the wire while 0 does not.
        /// </summary>
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(13, IsRequired = false, Name = @"isghost", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int isghost = default(int);
        
        /// <summary>
        /// Fields 14 and 23 share the DyeData type but are separate members with separate numbers.
        /// Decoding one never creates or changes the other.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [ProtoMember(14, IsRequired = false, Name = @"cur_dye", DataFormat = ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.DyeData cur_dye = null;
        
        [ProtoMember(15, IsRequired = false, Name = @"instructor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int instructor = default(int);
        
        /// <summary>
        /// Field 16 is unsigned like field 2. Its tag is the first whose varint needs two bytes (16
        /// &lt;&lt; 3 = 128), while fields 1 to 15 fit a one-byte tag.
        /// </summary>
        [System.ComponentModel.DefaultValue(default(uint))]
        [ProtoMember(16, IsRequired = false, Name = @"observer_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint observer_id = default(uint);
        
        [System.ComponentModel.DefaultValue(null)]
        [ProtoMember(17, IsRequired = false, Name = @"title_data", DataFormat = ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.SyncUsingTitleData title_data = null;
        
        [System.ComponentModel.DefaultValue("")]
        [ProtoMember(18, IsRequired = false, Name = @"mate_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string mate_name = "";
        
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(19, IsRequired = false, Name = @"ring_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ring_id = default(int);
        
        /// <summary>
        /// Numbering jumps from 19 to 21 here. No member uses 20, so a field 20 arriving on the
        /// wire falls to the default branch of both read switches and is stored in extend.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [ProtoMember(21, IsRequired = false, Name = @"fight_data_census", DataFormat = ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.ScenePlayerFightDataCensus fight_data_census = null;
        
        [ProtoMember(22, IsRequired = false, Name = @"wing_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int wing_id = default(int);
        
        [System.ComponentModel.DefaultValue(null)]
        [ProtoMember(23, IsRequired = false, Name = @"tmp_dye", DataFormat = ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.DyeData tmp_dye = null;
        
        [ProtoMember(24, IsRequired = false, Name = @"chess_uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int chess_uid = default(int);
        
        [ProtoMember(25, IsRequired = false, Name = @"hunt_war_job", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int hunt_war_job = default(int);
        
        [ProtoMember(26, IsRequired = false, Name = @"hunt_war_hp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int hunt_war_hp = default(int);
        
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(27, IsRequired = false, Name = @"hunt_war_state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int hunt_war_state = default(int);
        
        [ProtoMember(28, IsRequired = false, Name = @"weapon_model_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int weapon_model_id = default(int);
        
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(29, IsRequired = false, Name = @"state_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int state_id = default(int);
        
        [ProtoMember(30, IsRequired = false, Name = @"using_fashion_data", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public game_common.net_msg.UsingFashionData using_fashion_data = null;
        
        [ProtoMember(31, IsRequired = false, Name = @"is_server_ai_control", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int is_server_ai_control = default(int);
        
        [ProtoMember(32, IsRequired = false, Name = @"head_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int head_id = default(int);
        
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(33, IsRequired = false, Name = @"rest_state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int rest_state = default(int);
        
        /// <summary>
        /// Field 34 follows the same rule as the other strings. Write compares by value against "",
        /// so a non-empty string is emitted and "" is left out.
        /// </summary>
        [ProtoMember(34, IsRequired = false, Name = @"guild_name", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string guild_name = "";
        
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(35, IsRequired = false, Name = @"trump_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int trump_id = default(int);
        
        /// <summary>
        /// Field 36 is the third unsigned field, after 2 and 16. All three go through ReadUInt32
        /// and WriteUInt32, so a value above int.MaxValue round-trips without any signed
        /// conversion.
        /// </summary>
        [ProtoMember(36, IsRequired = false, Name = @"fight_mode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint fight_mode = default(uint);
        
        /// <summary>
        /// Field 37 is a plain signed int. Write treats 0 as not set, so a stored 0 and a missing
        /// field look identical to the receiver.
        /// </summary>
        [ProtoMember(37, IsRequired = false, Name = @"double_rest_start_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int double_rest_start_time = default(int);
        
        [ProtoMember(38, IsRequired = false, Name = @"immortal_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int immortal_id = default(int);
        
        /// <summary>
        /// Fields 39 and 40 are carried as strings, not integers, and keep the "" default. Write
        /// omits only the empty string, so a value such as "0" is still sent.
        /// </summary>
        [ProtoMember(39, IsRequired = false, Name = @"client_server_id", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string client_server_id = "";
        
        [System.ComponentModel.DefaultValue("")]
        [ProtoMember(40, IsRequired = false, Name = @"client_server_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string client_server_name = "";

        [ProtoMember(41, IsRequired = false, Name = @"matrix_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int matrix_id = default(int);
        
        [ProtoMember(42, IsRequired = false, Name = @"mount_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int mount_id = default(int);
        
        [ProtoMember(43, IsRequired = false, Name = @"holy_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int holy_id = default(int);
        
        [ProtoMember(44, IsRequired = false, Name = @"fore_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int fore_id = default(int);
        
        /// <summary>
        /// Fields 45 and 46 are the last two nested messages. Like the others, they are created on
        /// first read and written only when non-null.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [ProtoMember(45, IsRequired = false, Name = @"using_weapon_fashion_data", DataFormat = ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.UsingWeaponFashionData using_weapon_fashion_data = null;
        
        [System.ComponentModel.DefaultValue(null)]
        [ProtoMember(46, IsRequired = false, Name = @"using_wing_fashion_data", DataFormat = ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.UsingWingFashionData using_wing_fashion_data = null;
        
        /// <summary>
        /// Field 47 is the highest number handled by the switches. Its tag value is 376 (47
        /// &lt;&lt; 3 | 0), which is encoded as a two-byte varint.
        /// </summary>
        [ProtoMember(47, IsRequired = false, Name = @"kun_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int kun_id = default(int);
        
        /// <summary>
        /// This Lua table collects every field whose number has no case in the read switches, such
        /// as 20 or anything above 47. It is created lazily through LuaProtoUtility.CreateLuaTable
        /// using MsgId. Read resets it to null before decoding, while SyncReadFromStream keeps it.
        /// Write never emits its contents, so these fields are lost on a decode-then-encode round
        /// trip.
        /// </summary>
        public XLua.LuaTable extend = null;
        
        /// <summary>
        /// The constructor only sets MsgId; every other field keeps its declared default. A fresh
        /// instance passed straight to Write therefore produces an empty message body.
        /// </summary>
        public ScenePlayer()
        {
            // MsgId is later passed to every LuaProtoUtility call in the default branches, tying
            // the extension table to this message type. The literal is larger than int.MaxValue,
            // so MsgId cannot be a 32-bit signed int.
            MsgId = 4247785382;
        }
        
        /// <summary>
        /// Applies a partial update on top of the current state. For each field present in the
        /// stream, it overwrites the member (or decodes into it, for nested messages) and adds the
        /// member's name to mUpdateFieldFlag. Fields absent from the stream are neither touched nor
        /// flagged. DispatchFieldUpdate is called only after the last field, so every change in one
        /// update is in place before that call.
        /// </summary>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            // ReadFieldHeader returns the next field number, or 0 when the current message or
            // sub-message ends, which stops the loop. Fields may arrive in any order and more than
            // once, and each occurrence is handled on its own.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                // For example, an update carrying only field 26 with value 500 sets hunt_war_hp to
                // 500 and adds "hunt_war_hp" to mUpdateFieldFlag. The loop then exits, leaving the
                // other 45 typed fields as they were.
                switch (fieldNumber)
                {
                    case 1:
                    {
                        name = reader.ReadString();
                        // The flag records this literal string, not the member itself. Renaming
                        // the field without changing the literal leaves the two out of step.
                        mUpdateFieldFlag.Add("name");
                        break;
                    }
                    case 2:
                    {
                        playerid = reader.ReadUInt32();
                        // If the same field number appears twice in one update, the later value
                        // wins and Add is called a second time with the same name.
                        mUpdateFieldFlag.Add("playerid");
                        break;
                    }
                    case 3:
                    {
                        sex = reader.ReadInt32();
                        mUpdateFieldFlag.Add("sex");
                        break;
                    }
                    case 4:
                    {
                        model_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("model_id");
                        break;
                    }
                    case 5:
                    {
                        career = reader.ReadInt32();
                        mUpdateFieldFlag.Add("career");
                        break;
                    }
                    case 6:
                    {
                        // StartSubItem reads the nested message's length prefix and bounds the
                        // following reads to it. This makes the nested loop stop at the end of the
                        // sub-message instead of running on into this message's next field.
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The nested object is created only when absent; an existing one is
                        // updated in place, so a partial nested update merges into what was there.
                        // A zero-length sub-message still creates the instance here and still
                        // flags the field.
                        if (player == null)
                        {
                            player = new Player();
                        }
                        // This calls the nested object's SyncReadFromStream, not Read, so the
                        // nested type decodes in the same update mode as this method.
                        this.player.SyncReadFromStream(reader);
                        // EndSubItem must be paired with the StartSubItem above using the same
                        // token. It returns the reader to the enclosing message so the outer loop
                        // resumes with the next field header.
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        // The field is flagged after the nested decode finishes, so its name is
                        // added even when the nested message changed nothing.
                        mUpdateFieldFlag.Add("player");
                        break;
                    }
                    case 7:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (final_fight_attr == null)
                        {
                            final_fight_attr = new EntityFightAttr();
                        }
                        this.final_fight_attr.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        mUpdateFieldFlag.Add("final_fight_attr");
                        break;
                    }
                    case 8:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (syncselfset == null)
                        {
                            syncselfset = new SyncSelfPlayerData();
                        }
                        this.syncselfset.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        mUpdateFieldFlag.Add("syncselfset");
                        break;
                    }
                    case 9:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (sync_buff_data == null)
                        {
                            sync_buff_data = new BuffsSyncData();
                        }
                        this.sync_buff_data.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        mUpdateFieldFlag.Add("sync_buff_data");
                        break;
                    }
                    case 10:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (moveinfo == null)
                        {
                            moveinfo = new MoveData();
                        }
                        this.moveinfo.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        mUpdateFieldFlag.Add("moveinfo");
                        break;
                    }
                    case 11:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (fight_info == null)
                        {
                            fight_info = new EntityFightInfo();
                        }
                        this.fight_info.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        mUpdateFieldFlag.Add("fight_info");
                        break;
                    }
                    case 12:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (teamdata == null)
                        {
                            teamdata = new ScenePlayerTeamData();
                        }
                        this.teamdata.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        mUpdateFieldFlag.Add("teamdata");
                        break;
                    }
                    case 13:
                    {
                        // Scalar cases assign the decoded value directly, with no range check and
                        // no comparison to the old value. Receiving the current value again still
                        // flags the field.
                        isghost = reader.ReadInt32();
                        mUpdateFieldFlag.Add("isghost");
                        break;
                    }
                    case 14:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (cur_dye == null)
                        {
                            cur_dye = new DyeData();
                        }
                        this.cur_dye.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        mUpdateFieldFlag.Add("cur_dye");
                        break;
                    }
                    case 15:
                    {
                        instructor = reader.ReadInt32();
                        mUpdateFieldFlag.Add("instructor");
                        break;
                    }
                    case 16:
                    {
                        observer_id = reader.ReadUInt32();
                        mUpdateFieldFlag.Add("observer_id");
                        break;
                    }
                    case 17:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (title_data == null)
                        {
                            title_data = new SyncUsingTitleData();
                        }
                        this.title_data.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        mUpdateFieldFlag.Add("title_data");
                        break;
                    }
                    case 18:
                    {
                        mate_name = reader.ReadString();
                        mUpdateFieldFlag.Add("mate_name");
                        break;
                    }
                    case 19:
                    {
                        ring_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("ring_id");
                        break;
                    }
                    // Case numbering skips 20 in this switch as well, so that number goes to the
                    // default branch.
                    case 21:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (fight_data_census == null)
                        {
                            fight_data_census = new ScenePlayerFightDataCensus();
                        }
                        this.fight_data_census.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        mUpdateFieldFlag.Add("fight_data_census");
                        break;
                    }
                    case 22:
                    {
                        wing_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("wing_id");
                        break;
                    }
                    case 23:
                    {
                        // tmp_dye is created and decoded on its own; the null check here is
                        // independent of the one for cur_dye in case 14.
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (tmp_dye == null)
                        {
                            tmp_dye = new DyeData();
                        }
                        this.tmp_dye.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        mUpdateFieldFlag.Add("tmp_dye");
                        break;
                    }
                    case 24:
                    {
                        chess_uid = reader.ReadInt32();
                        mUpdateFieldFlag.Add("chess_uid");
                        break;
                    }
                    case 25:
                    {
                        hunt_war_job = reader.ReadInt32();
                        mUpdateFieldFlag.Add("hunt_war_job");
                        break;
                    }
                    case 26:
                    {
                        hunt_war_hp = reader.ReadInt32();
                        mUpdateFieldFlag.Add("hunt_war_hp");
                        break;
                    }
                    case 27:
                    {
                        hunt_war_state = reader.ReadInt32();
                        mUpdateFieldFlag.Add("hunt_war_state");
                        break;
                    }
                    case 28:
                    {
                        weapon_model_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("weapon_model_id");
                        break;
                    }
                    case 29:
                    {
                        state_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("state_id");
                        break;
                    }
                    case 30:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (using_fashion_data == null)
                        {
                            using_fashion_data = new UsingFashionData();
                        }
                        this.using_fashion_data.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        mUpdateFieldFlag.Add("using_fashion_data");
                        break;
                    }
                    case 31:
                    {
                        is_server_ai_control = reader.ReadInt32();
                        mUpdateFieldFlag.Add("is_server_ai_control");
                        break;
                    }
                    case 32:
                    {
                        head_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("head_id");
                        break;
                    }
                    case 33:
                    {
                        rest_state = reader.ReadInt32();
                        mUpdateFieldFlag.Add("rest_state");
                        break;
                    }
                    case 34:
                    {
                        guild_name = reader.ReadString();
                        mUpdateFieldFlag.Add("guild_name");
                        break;
                    }
                    case 35:
                    {
                        trump_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("trump_id");
                        break;
                    }
                    case 36:
                    {
                        fight_mode = reader.ReadUInt32();
                        mUpdateFieldFlag.Add("fight_mode");
                        break;
                    }
                    case 37:
                    {
                        double_rest_start_time = reader.ReadInt32();
                        mUpdateFieldFlag.Add("double_rest_start_time");
                        break;
                    }
                    case 38:
                    {
                        immortal_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("immortal_id");
                        break;
                    }
                    case 39:
                    {
                        client_server_id = reader.ReadString();
                        mUpdateFieldFlag.Add("client_server_id");
                        break;
                    }
                    case 40:
                    {
                        client_server_name = reader.ReadString();
                        mUpdateFieldFlag.Add("client_server_name");
                        break;
                    }
                    case 41:
                    {
                        matrix_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("matrix_id");
                        break;
                    }
                    case 42:
                    {
                        mount_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("mount_id");
                        break;
                    }
                    case 43:
                    {
                        holy_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("holy_id");
                        break;
                    }
                    case 44:
                    {
                        fore_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("fore_id");
                        break;
                    }
                    case 45:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (using_weapon_fashion_data == null)
                        {
                            using_weapon_fashion_data = new UsingWeaponFashionData();
                        }
                        this.using_weapon_fashion_data.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        mUpdateFieldFlag.Add("using_weapon_fashion_data");
                        break;
                    }
                    case 46:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (using_wing_fashion_data == null)
                        {
                            using_wing_fashion_data = new UsingWingFashionData();
                        }
                        this.using_wing_fashion_data.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        mUpdateFieldFlag.Add("using_wing_fashion_data");
                        break;
                    }
                    case 47:
                    {
                        kun_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("kun_id");
                        break;
                    }
                    // Any number without a case, for example 20 or 48, is handed to the Lua side
                    // instead of being skipped. The Lua environment comes from the LuaManager
                    // singleton, so that environment must exist whenever such a field arrives.
                    default:
                    {
                        var env = LuaManager.Instance.LuaEnv;
                        // The table is created on the first unknown field and reused for later
                        // ones. Nothing in this method resets it, so it also persists across
                        // separate updates.
                        if (extend == null)
                        {
                            // CreateLuaTable receives the Lua state, the translator and MsgId, so
                            // the table it builds is keyed to this message type's id.
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        // Unlike the call in Read, this one also receives mUpdateFieldFlag, so the
                        // Lua helper gets the same collection the typed cases add names to. The
                        // payload of fieldNumber is still unread at this point and is left for the
                        // helper to read.
                        LuaProtoUtility.SyncReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber, mUpdateFieldFlag);
                        break;
                    }
                }
            }
            
            // DispatchFieldUpdate runs once per call, after all fields are applied. It runs even
            // when the stream was empty and nothing was flagged.
            DispatchFieldUpdate();
        }
        
        /// <summary>
        /// Decodes a complete message using the same switch layout as SyncReadFromStream, but it
        /// flags nothing and never calls DispatchFieldUpdate, so values change silently. Fields
        /// absent from the stream keep whatever the object held before; only extend is reset.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Clearing extend first drops unknown-field values from any earlier decode. After this
            // call, extend holds only fields from this stream, or stays null if there were none.
            extend = null;
            int fieldNumber;
            // Because the typed fields are not reset first, decoding into a reused instance
            // merges. For example, if model_id was 7 and the stream lacks field 4, model_id stays
            // 7 after the call.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        name = reader.ReadString();
                        break;
                    }
                    case 2:
                    {
                        playerid = reader.ReadUInt32();
                        break;
                    }
                    case 3:
                    {
                        sex = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        model_id = reader.ReadInt32();
                        break;
                    }
                    case 5:
                    {
                        career = reader.ReadInt32();
                        break;
                    }
                    case 6:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (player == null)
                        {
                            player = new Player();
                        }
                        // Nested objects are decoded through their own Read, so the whole tree is
                        // filled in the non-flagging mode.
                        this.player.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
                    case 7:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (final_fight_attr == null)
                        {
                            final_fight_attr = new EntityFightAttr();
                        }
                        this.final_fight_attr.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
                    case 8:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (syncselfset == null)
                        {
                            syncselfset = new SyncSelfPlayerData();
                        }
                        this.syncselfset.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
                    case 9:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (sync_buff_data == null)
                        {
                            sync_buff_data = new BuffsSyncData();
                        }
                        this.sync_buff_data.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
                    case 10:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (moveinfo == null)
                        {
                            moveinfo = new MoveData();
                        }
                        this.moveinfo.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
                    case 11:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (fight_info == null)
                        {
                            fight_info = new EntityFightInfo();
                        }
                        this.fight_info.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
                    case 12:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (teamdata == null)
                        {
                            teamdata = new ScenePlayerTeamData();
                        }
                        this.teamdata.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
                    case 13:
                    {
                        isghost = reader.ReadInt32();
                        break;
                    }
                    case 14:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (cur_dye == null)
                        {
                            cur_dye = new DyeData();
                        }
                        this.cur_dye.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
                    case 15:
                    {
                        instructor = reader.ReadInt32();
                        break;
                    }
                    case 16:
                    {
                        observer_id = reader.ReadUInt32();
                        break;
                    }
                    case 17:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (title_data == null)
                        {
                            title_data = new SyncUsingTitleData();
                        }
                        this.title_data.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
                    case 18:
                    {
                        mate_name = reader.ReadString();
                        break;
                    }
                    case 19:
                    {
                        ring_id = reader.ReadInt32();
                        break;
                    }
                    // Field 20 has no case here either and reaches the default branch.
                    case 21:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (fight_data_census == null)
                        {
                            fight_data_census = new ScenePlayerFightDataCensus();
                        }
                        this.fight_data_census.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
                    case 22:
                    {
                        wing_id = reader.ReadInt32();
                        break;
                    }
                    case 23:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (tmp_dye == null)
                        {
                            tmp_dye = new DyeData();
                        }
                        this.tmp_dye.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
                    case 24:
                    {
                        chess_uid = reader.ReadInt32();
                        break;
                    }
                    case 25:
                    {
                        hunt_war_job = reader.ReadInt32();
                        break;
                    }
                    case 26:
                    {
                        hunt_war_hp = reader.ReadInt32();
                        break;
                    }
                    case 27:
                    {
                        hunt_war_state = reader.ReadInt32();
                        break;
                    }
                    case 28:
                    {
                        weapon_model_id = reader.ReadInt32();
                        break;
                    }
                    case 29:
                    {
                        state_id = reader.ReadInt32();
                        break;
                    }
                    case 30:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (using_fashion_data == null)
                        {
                            using_fashion_data = new UsingFashionData();
                        }
                        this.using_fashion_data.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
                    case 31:
                    {
                        is_server_ai_control = reader.ReadInt32();
                        break;
                    }
                    case 32:
                    {
                        head_id = reader.ReadInt32();
                        break;
                    }
                    case 33:
                    {
                        rest_state = reader.ReadInt32();
                        break;
                    }
                    case 34:
                    {
                        guild_name = reader.ReadString();
                        break;
                    }
                    case 35:
                    {
                        trump_id = reader.ReadInt32();
                        break;
                    }
                    case 36:
                    {
                        fight_mode = reader.ReadUInt32();
                        break;
                    }
                    case 37:
                    {
                        double_rest_start_time = reader.ReadInt32();
                        break;
                    }
                    case 38:
                    {
                        immortal_id = reader.ReadInt32();
                        break;
                    }
                    case 39:
                    {
                        client_server_id = reader.ReadString();
                        break;
                    }
                    case 40:
                    {
                        client_server_name = reader.ReadString();
                        break;
                    }
                    case 41:
                    {
                        matrix_id = reader.ReadInt32();
                        break;
                    }
                    case 42:
                    {
                        mount_id = reader.ReadInt32();
                        break;
                    }
                    case 43:
                    {
                        holy_id = reader.ReadInt32();
                        break;
                    }
                    case 44:
                    {
                        fore_id = reader.ReadInt32();
                        break;
                    }
                    case 45:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (using_weapon_fashion_data == null)
                        {
                            using_weapon_fashion_data = new UsingWeaponFashionData();
                        }
                        this.using_weapon_fashion_data.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
                    case 46:
                    {
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (using_wing_fashion_data == null)
                        {
                            using_wing_fashion_data = new UsingWingFashionData();
                        }
                        this.using_wing_fashion_data.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
                    case 47:
                    {
                        kun_id = reader.ReadInt32();
                        break;
                    }
                    default:
                    {
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        // ReadFieldItem takes no flag collection, which matches the non-flagging
                        // behaviour of this method.
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Encodes fields in ascending number order and skips each one that still holds its
        /// default, so an untouched instance encodes to nothing. Nothing in extend is written, and
        /// no flagging or dispatch code is called here.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            
            // The comparison is against "" only. For example, name = "A" writes tag byte 10 (1 <<
            // 3 | 2), then length 1, then the single byte for A, while name = "" writes nothing.
            if (name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
            // Variant is protobuf's varint wire type. For playerid = 300, this emits tag byte 16
            // (2 << 3 | 0) followed by the two-byte varint encoding of 300.
            if (playerid != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            // Zero is skipped; sex = 2 emits tag byte 24 (3 << 3 | 0) and then the single byte 2.
            if (sex != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(sex, writer);
            }
            if (model_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(model_id, writer);
            }
            if (career != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(career, writer);
            }
            // A nested message is written whenever its reference is non-null, even if every field
            // inside it is at its default. Such an object goes out as a tag plus a zero length,
            // and the reader will still create the nested instance.
            if (player != null)
            {
                // Wire type String is the length-delimited type used for nested messages as well
                // as text; for field 6 this gives tag byte 50 (6 << 3 | 2).
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed region for the nested object, and
                // EndSubItem with the matching token completes the length. Each Start must be
                // closed before the next field header is written.
                ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(player, writer);
                this.player.Write(writer);
                // The nested Write runs between Start and End, so the bytes it emits become the
                // sub-message body counted in the length prefix.
                ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
            }
            if (final_fight_attr != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(final_fight_attr, writer);
                this.final_fight_attr.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
            }
            if (syncselfset != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(syncselfset, writer);
                this.syncselfset.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
            }
            if (sync_buff_data != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(sync_buff_data, writer);
                this.sync_buff_data.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
            }
            if (moveinfo != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(moveinfo, writer);
                this.moveinfo.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
            }
            if (fight_info != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(fight_info, writer);
                this.fight_info.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
            }
            if (teamdata != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(teamdata, writer);
                this.teamdata.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
            }
            // isghost follows the same non-zero rule as the other ints. Negative values are
            // written too, each as a ten-byte varint.
            if (isghost != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(isghost, writer);
            }
            if (cur_dye != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(cur_dye, writer);
                this.cur_dye.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
            }
            if (instructor != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(instructor, writer);
            }
            if (observer_id != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(observer_id, writer);
            }
            if (title_data != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(title_data, writer);
                this.title_data.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
            }
            if (mate_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(mate_name, writer);
            }
            if (ring_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(ring_id, writer);
            }
            // After field 19 the next possible output is field 21; no path ever writes number 20.
            if (fight_data_census != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(fight_data_census, writer);
                this.fight_data_census.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
            }
            if (wing_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(wing_id, writer);
            }
            if (tmp_dye != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(tmp_dye, writer);
                this.tmp_dye.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
            }
            if (chess_uid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(chess_uid, writer);
            }
            if (hunt_war_job != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(hunt_war_job, writer);
            }
            if (hunt_war_hp != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(hunt_war_hp, writer);
            }
            if (hunt_war_state != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(hunt_war_state, writer);
            }
            if (weapon_model_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(weapon_model_id, writer);
            }
            if (state_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(state_id, writer);
            }
            if (using_fashion_data != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(using_fashion_data, writer);
                this.using_fashion_data.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
            }
            if (is_server_ai_control != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(is_server_ai_control, writer);
            }
            if (head_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(head_id, writer);
            }
            if (rest_state != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(rest_state, writer);
            }
            if (guild_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
            }
            if (trump_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(trump_id, writer);
            }
            // fight_mode uses WriteUInt32, matching the ReadUInt32 calls in both read methods.
            // Switching only one side to a signed call would change how values above int.MaxValue
            // decode.
            if (fight_mode != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(fight_mode, writer);
            }
            if (double_rest_start_time != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(double_rest_start_time, writer);
            }
            if (immortal_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(38, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(immortal_id, writer);
            }
            // client_server_id is compared with "" like the other strings, so "0" is written and
            // only the empty string is omitted.
            if (client_server_id != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(39, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(client_server_id, writer);
            }
            if (client_server_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(40, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(client_server_name, writer);
            }
            if (matrix_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(41, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(matrix_id, writer);
            }
            if (mount_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(42, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(mount_id, writer);
            }
            if (holy_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(43, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(holy_id, writer);
            }
            if (fore_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(44, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(fore_id, writer);
            }
            if (using_weapon_fashion_data != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(45, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(using_weapon_fashion_data, writer);
                this.using_weapon_fashion_data.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
            }
            if (using_wing_fashion_data != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(46, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(using_wing_fashion_data, writer);
                this.using_wing_fashion_data.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
            }
            // This is the last field written, and the method adds nothing after it. Any value held
            // only in extend is therefore absent from the output.
            if (kun_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(47, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(kun_id, writer);
            }
        }
    }
}
