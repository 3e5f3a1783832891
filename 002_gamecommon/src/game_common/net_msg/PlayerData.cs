/*
 * Holds a player's saved state as one protocol-buffer message and converts it to and from the wire
 * by hand. Read loops over field headers until the reader reports tag 0. It assigns scalars
 * directly, merges nested messages into existing or newly created objects, and fills two integer
 * lists and three SyncMap fields through delegates that decode each key and value. Tags with no
 * case go to Lua helpers, which collect them into the extend table using this message's MsgId.
 * Write emits fields in ascending tag order, skips scalars equal to their declared default, null
 * objects and empty strings, and never emits extend.
 */
using System;
using System.Collections.Generic;
using XLua;
using UnityEngine;
using System.ComponentModel;

using ProtoBuf;
     
    
namespace game_common.net_msg {
/// <summary>
/// ProtoContract and the ProtoMember attributes record the schema for protobuf-net, while the
/// overridden Read and Write below hard-code the same numbers. A field's ProtoMember number, its
/// case label in Read and its header number in Write must stay equal, or data written by one side
/// lands in a different field on the other.
/// </summary>
[System.Serializable]
[ProtoContract(Name="PlayerData")]
public class PlayerData : ProtoBuf.Net.Msg{
      /// <summary>
      /// MsgId is fixed at construction. It is the only value the Lua fallback in Read receives to
      /// identify this message type: both CreateLuaTable and ReadFieldItem take it, so it must be
      /// set before any Read that meets an unknown tag.
      /// </summary>
      public PlayerData() {
        MsgId = (uint)593835463;
      }



      /// <summary>
      /// extend is not a ProtoMember and has no case in Read and no line in Write. Read sets it to
      /// null on entry, and the default branch creates and fills it only when a tag without a case
      /// appears, so it stays null for messages that carry only the listed fields. Write never
      /// emits it.
      /// </summary>
      public LuaTable extend;

      /// <summary>
      /// Field 1 is an unsigned varint. Write skips it when it is 0, so a decoded 0 and an absent
      /// field look the same. Example: player_id 300 is written as header byte 0x08, which is (1
      /// &lt;&lt; 3) | 0, followed by 0xAC 0x02.
      /// </summary>
      [ProtoMember(1, IsRequired = false, Name="player_id", DataFormat = DataFormat.TwosComplement)]
      [DefaultValue(default(uint))]
      public uint player_id = default(uint);

      /// <summary>
      /// TwosComplement stores int fields as plain varints, not zigzag. A negative value is
      /// therefore sign-extended to 64 bits and takes ten bytes on the wire, while small positive
      /// values take one or two. The same applies to every int field and both int lists below.
      /// </summary>
      [DefaultValue(default(int))]
      [ProtoMember(2, IsRequired = false, Name="register_time", DataFormat = DataFormat.TwosComplement)]
      public int register_time = default(int);

      [ProtoMember(3, IsRequired = false, Name="gm_flag", DataFormat = DataFormat.TwosComplement)]
      [DefaultValue(default(int))]
      public int gm_flag = default(int);

      [DefaultValue(default(int))]
      [ProtoMember(4, IsRequired = false, Name="last_login_time", DataFormat = DataFormat.TwosComplement)]
      public int last_login_time = default(int);

      [DefaultValue(default(int))]
      [ProtoMember(5, IsRequired = false, Name="last_logout_time", DataFormat = DataFormat.TwosComplement)]
      public int last_logout_time = default(int);

      /// <summary>
      /// Nested message fields start as null, and null means absent. Write emits nothing for them,
      /// and Read builds the object on the first occurrence of its tag, so callers reading such a
      /// field must handle null when the sender omitted it.
      /// </summary>
      [DefaultValue(null)]
      [ProtoMember(6, IsRequired = false, Name="player", DataFormat = DataFormat.Default)]
      public Player player = null;

      /// <summary>
      /// Each BagInventory field is a separate instance with its own tag, even though they share a
      /// type. Read and Write handle tags 7, 8, 14, 52, 53, 60, 69, 70, 71, 74, 75 and 77 to 80
      /// identically; only the number differs.
      /// </summary>
      [ProtoMember(7, IsRequired = false, Name="depdata", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public BagInventory depdata = null;

      [DefaultValue(null)]
      [ProtoMember(8, IsRequired = false, Name="bagdata", DataFormat = DataFormat.Default)]
      public BagInventory bagdata = null;

      /// <summary>
      /// last_login_scene (tag 9) and last_login_scene_id (tag 44) are separate fields. Read and
      /// Write never copy one into the other, so each must be set on its own.
      /// </summary>
      [ProtoMember(9, IsRequired = false, Name="last_login_scene", DataFormat = DataFormat.TwosComplement)]
      [DefaultValue(default(int))]
      public int last_login_scene = default(int);

      [DefaultValue(null)]
      [ProtoMember(10, IsRequired = false, Name="last_offline_pos", DataFormat = DataFormat.Default)]
      public Point3 last_offline_pos = null;

      [DefaultValue(null)]
      [ProtoMember(11, IsRequired = false, Name="save_buff_data", DataFormat = DataFormat.Default)]
      public SaveBuffData save_buff_data = null;

      [ProtoMember(12, IsRequired = false, Name="skill_save_data", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public SkillSaveData skill_save_data = null;

      [DefaultValue(null)]
      [ProtoMember(13, IsRequired = false, Name="task_save_data", DataFormat = DataFormat.Default)]
      public TasksSaveData task_save_data = null;

      [ProtoMember(14, IsRequired = false, Name="equipbagdata", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public BagInventory equipbagdata = null;

      [DefaultValue(null)]
      [ProtoMember(15, IsRequired = false, Name="equip_save_data", DataFormat = DataFormat.Default)]
      public EquipSaveData equip_save_data = null;

      [ProtoMember(16, IsRequired = false, Name="frienddata", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public FriendRecord frienddata = null;

      [DefaultValue(null)]
      [ProtoMember(17, IsRequired = false, Name="maildata", DataFormat = DataFormat.Default)]
      public MailRecord maildata = null;

      /// <summary>
      /// String fields default to the empty string rather than null, and Write compares against ""
      /// to decide whether to emit. An empty string is therefore never put on the wire, and a
      /// reader leaves the field at "".
      /// </summary>
      [ProtoMember(18, IsRequired = false, Name="accountname", DataFormat = DataFormat.Default)]
      [DefaultValue("")]
      public string accountname = "";

      [ProtoMember(19, IsRequired = false, Name="platformid", DataFormat = DataFormat.Default)]
      [DefaultValue("")]
      public string platformid = "";

      [DefaultValue("")]
      [ProtoMember(20, IsRequired = false, Name="lastloginip", DataFormat = DataFormat.Default)]
      public string lastloginip = "";

      [DefaultValue(default(int))]
      [ProtoMember(21, IsRequired = false, Name="isghost", DataFormat = DataFormat.TwosComplement)]
      public int isghost = default(int);

      [ProtoMember(22, IsRequired = false, Name="life_skill_save_data", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public LifeSkillSaveData life_skill_save_data = null;

      /// <summary>
      /// money_num and the other uint counters are written as unsigned varints. A value such as
      /// 4294967295 takes five bytes, and 0 is skipped entirely.
      /// </summary>
      [DefaultValue(default(uint))]
      [ProtoMember(23, IsRequired = false, Name="money_num", DataFormat = DataFormat.TwosComplement)]
      public uint money_num = default(uint);

      [ProtoMember(24, IsRequired = false, Name="game_money_num", DataFormat = DataFormat.TwosComplement)]
      [DefaultValue(default(uint))]
      public uint game_money_num = default(uint);

      /// <summary>
      /// activity is a SyncMap whose keys and values Read decodes as uint32 through the delegates
      /// set in case 25. chivalrouslimit uses the same pair, while newbie uses NewbieList values.
      /// </summary>
      [DefaultValue(null)]
      [ProtoMember(25, IsRequired = false, Name="activity", DataFormat = DataFormat.Default)]
      public SyncMap activity = null;

      [ProtoMember(26, IsRequired = false, Name="username", DataFormat = DataFormat.Default)]
      [DefaultValue("")]
      public string username = "";

      [ProtoMember(27, IsRequired = false, Name="nei_gong_save_data", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public NeiGongSaveData nei_gong_save_data = null;

      [DefaultValue(null)]
      [ProtoMember(28, IsRequired = false, Name="chivalrouslimit", DataFormat = DataFormat.Default)]
      public SyncMap chivalrouslimit = null;

      [DefaultValue(null)]
      [ProtoMember(29, IsRequired = false, Name="trialdata", DataFormat = DataFormat.Default)]
      public TrialData trialdata = null;

      [DefaultValue(null)]
      [ProtoMember(30, IsRequired = false, Name="refinerydata", DataFormat = DataFormat.Default)]
      public RefineryInfo refinerydata = null;

      [ProtoMember(31, IsRequired = false, Name="answerdata", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public AnswerInfo answerdata = null;

      /// <summary>
      /// Tag numbers go from 31 straight to 33 here. A tag-32 field on the wire has no case in Read
      /// and is handed to the Lua fallback like any other unlisted tag.
      /// </summary>
      [ProtoMember(33, IsRequired = false, Name="dye_data", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public ClosetInfo dye_data = null;

      [DefaultValue(null)]
      [ProtoMember(34, IsRequired = false, Name="cur_dye", DataFormat = DataFormat.Default)]
      public DyeData cur_dye = null;

      [DefaultValue(null)]
      [ProtoMember(35, IsRequired = false, Name="adt_data", DataFormat = DataFormat.Default)]
      public AttendantComplexData adt_data = null;

      [ProtoMember(36, IsRequired = false, Name="red_packet_record", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public RedPacketRecord red_packet_record = null;

      [ProtoMember(37, IsRequired = false, Name="marriage_record", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public MarriageData marriage_record = null;

      [ProtoMember(38, IsRequired = false, Name="mate_name", DataFormat = DataFormat.Default)]
      [DefaultValue("")]
      public string mate_name = "";

      [ProtoMember(39, IsRequired = false, Name="device", DataFormat = DataFormat.Default)]
      [DefaultValue("")]
      public string device = "";

      /// <summary>
      /// last_online_time is the only 64-bit field. Read uses ReadUInt64 and Write uses
      /// WriteUInt64, so values above uint.MaxValue round-trip intact.
      /// </summary>
      [DefaultValue(default(ulong))]
      [ProtoMember(40, IsRequired = false, Name="last_online_time", DataFormat = DataFormat.TwosComplement)]
      public ulong last_online_time = default(ulong);

      [ProtoMember(41, IsRequired = false, Name="reg_ip", DataFormat = DataFormat.Default)]
      [DefaultValue("")]
      public string reg_ip = "";

      [DefaultValue(default(int))]
      [ProtoMember(42, IsRequired = false, Name="first_pay_time", DataFormat = DataFormat.TwosComplement)]
      public int first_pay_time = default(int);

      [DefaultValue(default(int))]
      [ProtoMember(43, IsRequired = false, Name="last_pay_time", DataFormat = DataFormat.TwosComplement)]
      public int last_pay_time = default(int);

      [DefaultValue(default(int))]
      [ProtoMember(44, IsRequired = false, Name="last_login_scene_id", DataFormat = DataFormat.TwosComplement)]
      public int last_login_scene_id = default(int);

      [ProtoMember(45, IsRequired = false, Name="tmp_dye", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public DyeData tmp_dye = null;

      [ProtoMember(46, IsRequired = false, Name="chess_uid", DataFormat = DataFormat.TwosComplement)]
      [DefaultValue(default(int))]
      public int chess_uid = default(int);

      /// <summary>
      /// Unlike the other scalars, the default here is 1: the initializer, the DefaultValue
      /// attribute and the comparison in Write all use 1. A new instance reads back 1 when the tag
      /// is absent, and a value of 0 is written out explicitly, as the two-byte header for tag 47
      /// followed by a single 0x00 byte.
      /// </summary>
      [DefaultValue(1)]
      [ProtoMember(47, IsRequired = false, Name="first_join_city", DataFormat = DataFormat.TwosComplement)]
      public int first_join_city = 1;

      [DefaultValue(default(uint))]
      [ProtoMember(48, IsRequired = false, Name="accumulate_gold", DataFormat = DataFormat.TwosComplement)]
      public uint accumulate_gold = default(uint);

      [DefaultValue(default(uint))]
      [ProtoMember(49, IsRequired = false, Name="accumulate_silver", DataFormat = DataFormat.TwosComplement)]
      public uint accumulate_silver = default(uint);

      [ProtoMember(50, IsRequired = false, Name="consume_gold", DataFormat = DataFormat.TwosComplement)]
      [DefaultValue(default(uint))]
      public uint consume_gold = default(uint);

      [DefaultValue(default(uint))]
      [ProtoMember(51, IsRequired = false, Name="consume_silver", DataFormat = DataFormat.TwosComplement)]
      public uint consume_silver = default(uint);

      [ProtoMember(52, IsRequired = false, Name="house_depdata", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public BagInventory house_depdata = null;

      [ProtoMember(53, IsRequired = false, Name="temp_depdata", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public BagInventory temp_depdata = null;

      [ProtoMember(54, IsRequired = false, Name="hunt_war_job", DataFormat = DataFormat.TwosComplement)]
      [DefaultValue(default(int))]
      public int hunt_war_job = default(int);

      [DefaultValue(default(int))]
      [ProtoMember(55, IsRequired = false, Name="hunt_war_hp", DataFormat = DataFormat.TwosComplement)]
      public int hunt_war_hp = default(int);

      [ProtoMember(56, IsRequired = false, Name="is_newbie", DataFormat = DataFormat.TwosComplement)]
      [DefaultValue(default(int))]
      public int is_newbie = default(int);

      /// <summary>
      /// newbie maps uint keys to NewbieList messages rather than to plain numbers, so its value
      /// delegate in case 57 opens a nested sub-item for each entry.
      /// </summary>
      [ProtoMember(57, IsRequired = false, Name="newbie", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public SyncMap newbie = null;

      [ProtoMember(58, IsRequired = false, Name="real_login_time", DataFormat = DataFormat.TwosComplement)]
      [DefaultValue(default(int))]
      public int real_login_time = default(int);

      [ProtoMember(59, IsRequired = false, Name="moba_score", DataFormat = DataFormat.TwosComplement)]
      [DefaultValue(default(int))]
      public int moba_score = default(int);

      [DefaultValue(null)]
      [ProtoMember(60, IsRequired = false, Name="rune_depdata", DataFormat = DataFormat.Default)]
      public BagInventory rune_depdata = null;

      [ProtoMember(61, IsRequired = false, Name="renameinintegrarion", DataFormat = DataFormat.TwosComplement)]
      [DefaultValue(default(uint))]
      public uint renameinintegrarion = default(uint);

      [DefaultValue(null)]
      [ProtoMember(62, IsRequired = false, Name="god_weapon_data", DataFormat = DataFormat.Default)]
      public GodWeaponRecord god_weapon_data = null;

      [ProtoMember(63, IsRequired = false, Name="arena_data", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public ArenaData arena_data = null;

      [ProtoMember(64, IsRequired = false, Name="head_id", DataFormat = DataFormat.TwosComplement)]
      [DefaultValue(default(int))]
      public int head_id = default(int);

      [DefaultValue(null)]
      [ProtoMember(65, IsRequired = false, Name="hair", DataFormat = DataFormat.Default)]
      public ColorHSV hair = null;

      [ProtoMember(66, IsRequired = false, Name="trump", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public TrumpData trump = null;

      [ProtoMember(67, IsRequired = false, Name="client_server_id", DataFormat = DataFormat.Default)]
      [DefaultValue("")]
      public string client_server_id = "";

      [DefaultValue("")]
      [ProtoMember(68, IsRequired = false, Name="client_server_name", DataFormat = DataFormat.Default)]
      public string client_server_name = "";

      [DefaultValue(null)]
      [ProtoMember(69, IsRequired = false, Name="holy_bag", DataFormat = DataFormat.Default)]
      public BagInventory holy_bag = null;

      [DefaultValue(null)]
      [ProtoMember(70, IsRequired = false, Name="holy_equip_bag", DataFormat = DataFormat.Default)]
      public BagInventory holy_equip_bag = null;

      [DefaultValue(null)]
      [ProtoMember(71, IsRequired = false, Name="handbook_bag", DataFormat = DataFormat.Default)]
      public BagInventory handbook_bag = null;

      [DefaultValue("")]
      [ProtoMember(72, IsRequired = false, Name="idfa", DataFormat = DataFormat.Default)]
      public string idfa = "";

      [DefaultValue("")]
      [ProtoMember(73, IsRequired = false, Name="douyu_user_info", DataFormat = DataFormat.Default)]
      public string douyu_user_info = "";

      [ProtoMember(74, IsRequired = false, Name="shenyin_bag", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public BagInventory shenyin_bag = null;

      [ProtoMember(75, IsRequired = false, Name="shenyin_equip_bag", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public BagInventory shenyin_equip_bag = null;

      /// <summary>
      /// Repeated fields have no DefaultValue or IsRequired and start as empty lists rather than
      /// null. Read appends to the existing list instead of replacing it, so decoding into an
      /// instance that already holds entries keeps them ahead of the new ones.
      /// </summary>
      [ProtoMember(76, Name="priority_skill_list", DataFormat = DataFormat.TwosComplement)]
      public List<int> priority_skill_list = new List<int>();
      [ProtoMember(77, IsRequired = false, Name="pet_bag", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public BagInventory pet_bag = null;

      [DefaultValue(null)]
      [ProtoMember(78, IsRequired = false, Name="pet_equip_bag", DataFormat = DataFormat.Default)]
      public BagInventory pet_equip_bag = null;

      [ProtoMember(79, IsRequired = false, Name="mount_bag", DataFormat = DataFormat.Default)]
      [DefaultValue(null)]
      public BagInventory mount_bag = null;

      [DefaultValue(null)]
      [ProtoMember(80, IsRequired = false, Name="mount_equip_bag", DataFormat = DataFormat.Default)]
      public BagInventory mount_equip_bag = null;

      /// <summary>
      /// Handled the same way as priority_skill_list: tag 81 accepts packed or unpacked input in
      /// Read, and Write emits one header per element.
      /// </summary>
      [ProtoMember(81, Name="ai_not_auto_cast_list", DataFormat = DataFormat.TwosComplement)]
      public List<int> ai_not_auto_cast_list = new List<int>();

        /// <summary>
        /// Decodes fields into this instance until ReadFieldHeader returns 0. Only extend is reset
        /// on entry; every other field keeps its current value when its tag is absent. Callers that
        /// reuse an instance therefore see earlier values for omitted fields, and nested messages
        /// are merged rather than replaced.
        /// </summary>
        public override void Read(ProtoReader reader) {
          // Cleared first so the default branch starts a fresh Lua table for this decode instead
          // of adding to one left by a previous Read.
          extend = null;
          while (true) {
          // ReadFieldHeader returns the field number and records the wire type on the reader,
          // which cases 76 and 81 inspect through reader.WireType.
          int tag = reader.ReadFieldHeader();
          switch (tag) {
            // 0 marks the end of the stream or of the enclosing sub-item scope, so this return is
            // the loop's normal exit.
            case 0:
              return;
            // Each scalar case reads exactly one value. If the same tag appears twice, the later
            // value overwrites the earlier one, as protocol buffers requires for non-repeated
            // scalars.
            case 1: {
              player_id = reader.ReadUInt32();
              break;
            }
            case 2: {
              register_time = reader.ReadInt32();
              break;
            }
            case 3: {
              gm_flag = reader.ReadInt32();
              break;
            }
            case 4: {
              last_login_time = reader.ReadInt32();
              break;
            }
            case 5: {
              last_logout_time = reader.ReadInt32();
              break;
            }
            case 6: {
              // StartSubItem consumes the length prefix and limits the reader to that many bytes.
              // At the end of the nested message, player.Read sees 0 from ReadFieldHeader instead
              // of running into the outer fields.
              SubItemToken token = ProtoReader.StartSubItem(reader);
              // An existing object is reused, so a second occurrence of tag 6 merges into the
              // first instead of replacing it. The same holds for every nested-message case below.
              if (player == null) player = new Player();
              player.Read(reader);
              // EndSubItem must be called after the nested Read, with the token from StartSubItem,
              // to restore the outer limit so the loop continues with the next outer field.
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 7: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (depdata == null) depdata = new BagInventory();
              depdata.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 8: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (bagdata == null) bagdata = new BagInventory();
              bagdata.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 9: {
              last_login_scene = reader.ReadInt32();
              break;
            }
            case 10: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (last_offline_pos == null) last_offline_pos = new Point3();
              last_offline_pos.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 11: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (save_buff_data == null) save_buff_data = new SaveBuffData();
              save_buff_data.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 12: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (skill_save_data == null) skill_save_data = new SkillSaveData();
              skill_save_data.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 13: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (task_save_data == null) task_save_data = new TasksSaveData();
              task_save_data.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 14: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (equipbagdata == null) equipbagdata = new BagInventory();
              equipbagdata.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 15: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (equip_save_data == null) equip_save_data = new EquipSaveData();
              equip_save_data.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 16: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (frienddata == null) frienddata = new FriendRecord();
              frienddata.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 17: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (maildata == null) maildata = new MailRecord();
              maildata.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 18: {
              // ReadString decodes a length-prefixed UTF-8 string. A later duplicate of the same
              // tag replaces the earlier value.
              accountname = reader.ReadString();
              break;
            }
            case 19: {
              platformid = reader.ReadString();
              break;
            }
            case 20: {
              lastloginip = reader.ReadString();
              break;
            }
            case 21: {
              isghost = reader.ReadInt32();
              break;
            }
            case 22: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (life_skill_save_data == null) life_skill_save_data = new LifeSkillSaveData();
              life_skill_save_data.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 23: {
              money_num = reader.ReadUInt32();
              break;
            }
            case 24: {
              game_money_num = reader.ReadUInt32();
              break;
            }
            // The two delegates are built fresh on each occurrence of tag 25 and installed with
            // SetReadKeyFun and SetReadValueFun before activity.Read is called. A SyncMap created
            // here has no readers until these calls run.
            case 25: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (activity == null) activity = new SyncMap();
              // The key reader consumes one field header and returns the following varint as
              // uint32. It does not check the header's number, so it depends on the key being the
              // first value it meets.
              READKEY fun1 = delegate(ProtoReader subReader) {
                subReader.ReadFieldHeader();
                return subReader.ReadUInt32();
              };
              // The value reader receives the map as object, casts it to Dictionary<object,
              // object> and stores the uint32 under the key just read, so a repeated key
              // overwrites the earlier value. Keys are boxed uint values, so lookups from other
              // code must use uint keys, not int, to match.
              READVALUE fun2 = delegate(object map, object key, ProtoReader subReader) {
                Dictionary<object, object> dic = map as Dictionary<object, object>;
                subReader.ReadFieldHeader();
                dic[key] = subReader.ReadUInt32();
              };
              activity.SetReadKeyFun(fun1);
              activity.SetReadValueFun(fun2);
              activity.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 26: {
              username = reader.ReadString();
              break;
            }
            case 27: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (nei_gong_save_data == null) nei_gong_save_data = new NeiGongSaveData();
              nei_gong_save_data.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            // Same decoding as activity: uint32 keys and uint32 values, with its own delegate
            // instances installed on chivalrouslimit.
            case 28: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (chivalrouslimit == null) chivalrouslimit = new SyncMap();
              READKEY fun1 = delegate(ProtoReader subReader) {
                subReader.ReadFieldHeader();
                return subReader.ReadUInt32();
              };
              READVALUE fun2 = delegate(object map, object key, ProtoReader subReader) {
                Dictionary<object, object> dic = map as Dictionary<object, object>;
                subReader.ReadFieldHeader();
                dic[key] = subReader.ReadUInt32();
              };
              chivalrouslimit.SetReadKeyFun(fun1);
              chivalrouslimit.SetReadValueFun(fun2);
              chivalrouslimit.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 29: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (trialdata == null) trialdata = new TrialData();
              trialdata.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 30: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (refinerydata == null) refinerydata = new RefineryInfo();
              refinerydata.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 31: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (answerdata == null) answerdata = new AnswerInfo();
              answerdata.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            // dye_data holds a ClosetInfo while cur_dye and tmp_dye hold DyeData, so the three
            // cases build different types even though the names look alike.
            case 33: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (dye_data == null) dye_data = new ClosetInfo();
              dye_data.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 34: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (cur_dye == null) cur_dye = new DyeData();
              cur_dye.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 35: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (adt_data == null) adt_data = new AttendantComplexData();
              adt_data.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 36: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (red_packet_record == null) red_packet_record = new RedPacketRecord();
              red_packet_record.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 37: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (marriage_record == null) marriage_record = new MarriageData();
              marriage_record.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 38: {
              mate_name = reader.ReadString();
              break;
            }
            case 39: {
              device = reader.ReadString();
              break;
            }
            // Read as an unsigned 64-bit varint into the ulong field.
            case 40: {
              last_online_time = reader.ReadUInt64();
              break;
            }
            case 41: {
              reg_ip = reader.ReadString();
              break;
            }
            case 42: {
              first_pay_time = reader.ReadInt32();
              break;
            }
            case 43: {
              last_pay_time = reader.ReadInt32();
              break;
            }
            case 44: {
              last_login_scene_id = reader.ReadInt32();
              break;
            }
            case 45: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (tmp_dye == null) tmp_dye = new DyeData();
              tmp_dye.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 46: {
              chess_uid = reader.ReadInt32();
              break;
            }
            // A value read here replaces the initializer's 1. When tag 47 is absent, the field
            // keeps whatever it held before, which is 1 only for a new instance.
            case 47: {
              first_join_city = reader.ReadInt32();
              break;
            }
            case 48: {
              accumulate_gold = reader.ReadUInt32();
              break;
            }
            case 49: {
              accumulate_silver = reader.ReadUInt32();
              break;
            }
            case 50: {
              consume_gold = reader.ReadUInt32();
              break;
            }
            case 51: {
              consume_silver = reader.ReadUInt32();
              break;
            }
            case 52: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (house_depdata == null) house_depdata = new BagInventory();
              house_depdata.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 53: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (temp_depdata == null) temp_depdata = new BagInventory();
              temp_depdata.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 54: {
              hunt_war_job = reader.ReadInt32();
              break;
            }
            case 55: {
              hunt_war_hp = reader.ReadInt32();
              break;
            }
            case 56: {
              is_newbie = reader.ReadInt32();
              break;
            }
            // newbie differs from the other two maps: each value is a NewbieList message with its
            // own length prefix inside the map entry.
            case 57: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (newbie == null) newbie = new SyncMap();
              READKEY fun1 = delegate(ProtoReader subReader) {
                subReader.ReadFieldHeader();
                return subReader.ReadUInt32();
              };
              READVALUE fun2 = delegate(object map, object key, ProtoReader subReader) {
                Dictionary<object, object> dic = map as Dictionary<object, object>;
                // Inserting null first lets the indexer that follows run without a
                // KeyNotFoundException. If a NewbieList already sits under the same key it is
                // picked up instead, so duplicate keys merge their contents.
                if (!dic.ContainsKey(key)) dic[key] = null;
                NewbieList val = dic[key] as NewbieList;
                subReader.ReadFieldHeader();
                // The value is itself a length-delimited message, so it needs its own token.
                // token_1 is ended on subReader after val.Read, separately from the outer token
                // for the whole map.
                SubItemToken token_1 = ProtoReader.StartSubItem(subReader);
                if (val == null) val = new NewbieList();
                val.Read(subReader);
                // Stored back because a NewbieList created just above is not yet in the
                // dictionary, which only held null for that key.
                dic[key] = val;
                ProtoReader.EndSubItem(token_1, subReader);
              };
              newbie.SetReadKeyFun(fun1);
              newbie.SetReadValueFun(fun2);
              newbie.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 58: {
              real_login_time = reader.ReadInt32();
              break;
            }
            case 59: {
              moba_score = reader.ReadInt32();
              break;
            }
            case 60: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (rune_depdata == null) rune_depdata = new BagInventory();
              rune_depdata.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 61: {
              renameinintegrarion = reader.ReadUInt32();
              break;
            }
            case 62: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (god_weapon_data == null) god_weapon_data = new GodWeaponRecord();
              god_weapon_data.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 63: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (arena_data == null) arena_data = new ArenaData();
              arena_data.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 64: {
              head_id = reader.ReadInt32();
              break;
            }
            case 65: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (hair == null) hair = new ColorHSV();
              hair.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 66: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (trump == null) trump = new TrumpData();
              trump.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 67: {
              client_server_id = reader.ReadString();
              break;
            }
            case 68: {
              client_server_name = reader.ReadString();
              break;
            }
            case 69: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (holy_bag == null) holy_bag = new BagInventory();
              holy_bag.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 70: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (holy_equip_bag == null) holy_equip_bag = new BagInventory();
              holy_equip_bag.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 71: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (handbook_bag == null) handbook_bag = new BagInventory();
              handbook_bag.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 72: {
              idfa = reader.ReadString();
              break;
            }
            case 73: {
              douyu_user_info = reader.ReadString();
              break;
            }
            case 74: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (shenyin_bag == null) shenyin_bag = new BagInventory();
              shenyin_bag.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 75: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (shenyin_equip_bag == null) shenyin_equip_bag = new BagInventory();
              shenyin_equip_bag.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            // Repeated int32 fields accept both encodings. A header with wire type String is the
            // packed form: one length prefix, then varints until the sub-item ends. Any other wire
            // type is the unpacked form, with one header per element. Example: 5, 7, 9 packed
            // arrive as header bytes 0xE2 0x04 ((76 << 3) | 2 = 610), length 3, then 05 07 09.
            case 76: {
              if (reader.WireType == ProtoBuf.WireType.String) {
                // HasSubValue stays true while bytes remain inside the packed block, so each
                // ReadInt32 consumes one varint until the length from the prefix is used up. In
                // the example, the three values are read and the loop stops after the third byte.
                SubItemToken token = ProtoReader.StartSubItem(reader);
                while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) priority_skill_list.Add(reader.ReadInt32());
                ProtoReader.EndSubItem(token, reader);
                break;
              }
              // In the unpacked form the switch has already read the first header, and tempInt
              // keeps its field number. TryReadFieldHeader(tempInt) consumes the next header only
              // when it repeats that number, so a run of consecutive tag-76 entries is read in
              // this one case, and the first different header is left for the outer loop. Example:
              // 5, 7, 9 unpacked are E0 04 05 E0 04 07 E0 04 09, where 0xE0 0x04 encodes (76 << 3)
              // | 0 = 608.
              int tempInt = reader.FieldNumber;
              do {
                priority_skill_list.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(tempInt));
              break;
            }
            case 77: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (pet_bag == null) pet_bag = new BagInventory();
              pet_bag.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 78: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (pet_equip_bag == null) pet_equip_bag = new BagInventory();
              pet_equip_bag.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 79: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (mount_bag == null) mount_bag = new BagInventory();
              mount_bag.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            case 80: {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              if (mount_equip_bag == null) mount_equip_bag = new BagInventory();
              mount_equip_bag.Read(reader);
              ProtoReader.EndSubItem(token, reader);
              break;
            }
            // Same two-form handling as tag 76, appending to ai_not_auto_cast_list.
            case 81: {
              if (reader.WireType == ProtoBuf.WireType.String) {
                SubItemToken token = ProtoReader.StartSubItem(reader);
                while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) ai_not_auto_cast_list.Add(reader.ReadInt32());
                ProtoReader.EndSubItem(token, reader);
                break;
              }
              int tempInt = reader.FieldNumber;
              do {
                ai_not_auto_cast_list.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(tempInt));
              break;
            }
            // Any tag without a case arrives here. Instead of being skipped, the field is handed
            // to LuaProtoUtility together with the current tag.
            default: {
                // The Lua environment comes from the LuaManager singleton, so Read needs
                // LuaManager.Instance to be available whenever unknown tags can appear.
                LuaEnv myEnv = LuaManager.Instance.LuaEnv;
                // The table is created once per Read, on the first unknown tag, and then shared by
                // all later unknown tags in the same message.
                if (extend == null) {
                    extend = LuaProtoUtility.CreateLuaTable(myEnv.L, myEnv.translator, MsgId);
                }
                // ReadFieldItem gets the Lua state, the reader positioned after the header, the
                // extend table, MsgId and the tag. It must consume the field's value itself,
                // because the loop goes straight to the next ReadFieldHeader and would otherwise
                // read value bytes as a header.
                LuaProtoUtility.ReadFieldItem(myEnv.L, reader, myEnv.translator, extend, MsgId, tag);
                break;
            }
          }
          }
        }

  
        /// <summary>
        /// Writes fields in ascending number order, emitting a header and value only for those that
        /// differ from their defaults. Scalars equal to their initial value, null nested objects,
        /// empty strings and empty lists produce no bytes, so a freshly constructed PlayerData
        /// writes nothing at all.
        /// </summary>
        public override void Write(ProtoWriter writer) {
          // uint fields compare against (uint)0 and int fields against default(int). Both mean
          // zero, and skipping it matches what Read leaves in a new instance.
          if (this.player_id != (uint)0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(this.player_id, writer);
          }
          if (this.register_time != default(int)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.register_time, writer);
          }
          if (this.gm_flag != default(int)) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.gm_flag, writer);
          }
          if (this.last_login_time != default(int)) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.last_login_time, writer);
          }
          if (this.last_logout_time != default(int)) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.last_logout_time, writer);
          }
          if(player != null) {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested output so that the length prefix
            // matches what player.Write produced. The token from one must be passed to the other,
            // and player.Write must run between them.
            SubItemToken token_player = ProtoWriter.StartSubItem(player, writer);
            player.Write(writer);
            ProtoWriter.EndSubItem(token_player, writer);
          }
          if(depdata != null) {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            SubItemToken token_depdata = ProtoWriter.StartSubItem(depdata, writer);
            depdata.Write(writer);
            ProtoWriter.EndSubItem(token_depdata, writer);
          }
          if(bagdata != null) {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            SubItemToken token_bagdata = ProtoWriter.StartSubItem(bagdata, writer);
            bagdata.Write(writer);
            ProtoWriter.EndSubItem(token_bagdata, writer);
          }
          if (this.last_login_scene != default(int)) {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.last_login_scene, writer);
          }
          if(last_offline_pos != null) {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            SubItemToken token_last_offline_pos = ProtoWriter.StartSubItem(last_offline_pos, writer);
            last_offline_pos.Write(writer);
            ProtoWriter.EndSubItem(token_last_offline_pos, writer);
          }
          if(save_buff_data != null) {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            SubItemToken token_save_buff_data = ProtoWriter.StartSubItem(save_buff_data, writer);
            save_buff_data.Write(writer);
            ProtoWriter.EndSubItem(token_save_buff_data, writer);
          }
          if(skill_save_data != null) {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            SubItemToken token_skill_save_data = ProtoWriter.StartSubItem(skill_save_data, writer);
            skill_save_data.Write(writer);
            ProtoWriter.EndSubItem(token_skill_save_data, writer);
          }
          if(task_save_data != null) {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            SubItemToken token_task_save_data = ProtoWriter.StartSubItem(task_save_data, writer);
            task_save_data.Write(writer);
            ProtoWriter.EndSubItem(token_task_save_data, writer);
          }
          if(equipbagdata != null) {
            ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
            SubItemToken token_equipbagdata = ProtoWriter.StartSubItem(equipbagdata, writer);
            equipbagdata.Write(writer);
            ProtoWriter.EndSubItem(token_equipbagdata, writer);
          }
          if(equip_save_data != null) {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            SubItemToken token_equip_save_data = ProtoWriter.StartSubItem(equip_save_data, writer);
            equip_save_data.Write(writer);
            ProtoWriter.EndSubItem(token_equip_save_data, writer);
          }
          if(frienddata != null) {
            ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
            SubItemToken token_frienddata = ProtoWriter.StartSubItem(frienddata, writer);
            frienddata.Write(writer);
            ProtoWriter.EndSubItem(token_frienddata, writer);
          }
          if(maildata != null) {
            ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
            SubItemToken token_maildata = ProtoWriter.StartSubItem(maildata, writer);
            maildata.Write(writer);
            ProtoWriter.EndSubItem(token_maildata, writer);
          }
          // Empty strings are skipped, which is why the string fields start as "". Any other value
          // is written as header 18 with wire type String, then a length and the UTF-8 bytes.
          if (this.accountname != "") {
            ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
            ProtoWriter.WriteString(this.accountname, writer);
          }
          if (this.platformid != "") {
            ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
            ProtoWriter.WriteString(this.platformid, writer);
          }
          if (this.lastloginip != "") {
            ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
            ProtoWriter.WriteString(this.lastloginip, writer);
          }
          if (this.isghost != default(int)) {
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.isghost, writer);
          }
          if(life_skill_save_data != null) {
            ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
            SubItemToken token_life_skill_save_data = ProtoWriter.StartSubItem(life_skill_save_data, writer);
            life_skill_save_data.Write(writer);
            ProtoWriter.EndSubItem(token_life_skill_save_data, writer);
          }
          if (this.money_num != (uint)0) {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(this.money_num, writer);
          }
          if (this.game_money_num != (uint)0) {
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(this.game_money_num, writer);
          }
          // No key or value delegates are set before activity.Write, unlike case 25 in Read, which
          // installs them before every activity.Read.
          if(activity != null) {
            ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
            SubItemToken token_activity = ProtoWriter.StartSubItem(activity, writer);
            activity.Write(writer);
            ProtoWriter.EndSubItem(token_activity, writer);
          }
          if (this.username != "") {
            ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
            ProtoWriter.WriteString(this.username, writer);
          }
          if(nei_gong_save_data != null) {
            ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
            SubItemToken token_nei_gong_save_data = ProtoWriter.StartSubItem(nei_gong_save_data, writer);
            nei_gong_save_data.Write(writer);
            ProtoWriter.EndSubItem(token_nei_gong_save_data, writer);
          }
          if(chivalrouslimit != null) {
            ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
            SubItemToken token_chivalrouslimit = ProtoWriter.StartSubItem(chivalrouslimit, writer);
            chivalrouslimit.Write(writer);
            ProtoWriter.EndSubItem(token_chivalrouslimit, writer);
          }
          if(trialdata != null) {
            ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
            SubItemToken token_trialdata = ProtoWriter.StartSubItem(trialdata, writer);
            trialdata.Write(writer);
            ProtoWriter.EndSubItem(token_trialdata, writer);
          }
          if(refinerydata != null) {
            ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
            SubItemToken token_refinerydata = ProtoWriter.StartSubItem(refinerydata, writer);
            refinerydata.Write(writer);
            ProtoWriter.EndSubItem(token_refinerydata, writer);
          }
          if(answerdata != null) {
            ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
            SubItemToken token_answerdata = ProtoWriter.StartSubItem(answerdata, writer);
            answerdata.Write(writer);
            ProtoWriter.EndSubItem(token_answerdata, writer);
          }
          if(dye_data != null) {
            ProtoWriter.WriteFieldHeader(33, WireType.String, writer);
            SubItemToken token_dye_data = ProtoWriter.StartSubItem(dye_data, writer);
            dye_data.Write(writer);
            ProtoWriter.EndSubItem(token_dye_data, writer);
          }
          // cur_dye and tmp_dye are both DyeData but separate references. If both point at the
          // same object, its bytes are written twice, under tags 34 and 45, and Read then builds
          // two distinct objects.
          if(cur_dye != null) {
            ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
            SubItemToken token_cur_dye = ProtoWriter.StartSubItem(cur_dye, writer);
            cur_dye.Write(writer);
            ProtoWriter.EndSubItem(token_cur_dye, writer);
          }
          if(adt_data != null) {
            ProtoWriter.WriteFieldHeader(35, WireType.String, writer);
            SubItemToken token_adt_data = ProtoWriter.StartSubItem(adt_data, writer);
            adt_data.Write(writer);
            ProtoWriter.EndSubItem(token_adt_data, writer);
          }
          if(red_packet_record != null) {
            ProtoWriter.WriteFieldHeader(36, WireType.String, writer);
            SubItemToken token_red_packet_record = ProtoWriter.StartSubItem(red_packet_record, writer);
            red_packet_record.Write(writer);
            ProtoWriter.EndSubItem(token_red_packet_record, writer);
          }
          if(marriage_record != null) {
            ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
            SubItemToken token_marriage_record = ProtoWriter.StartSubItem(marriage_record, writer);
            marriage_record.Write(writer);
            ProtoWriter.EndSubItem(token_marriage_record, writer);
          }
          if (this.mate_name != "") {
            ProtoWriter.WriteFieldHeader(38, WireType.String, writer);
            ProtoWriter.WriteString(this.mate_name, writer);
          }
          if (this.device != "") {
            ProtoWriter.WriteFieldHeader(39, WireType.String, writer);
            ProtoWriter.WriteString(this.device, writer);
          }
          // The 64-bit counterpart of the uint checks: 0 is skipped, and anything else is written
          // with WriteUInt64.
          if (this.last_online_time != (ulong)0) {
            ProtoWriter.WriteFieldHeader(40, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(this.last_online_time, writer);
          }
          if (this.reg_ip != "") {
            ProtoWriter.WriteFieldHeader(41, WireType.String, writer);
            ProtoWriter.WriteString(this.reg_ip, writer);
          }
          if (this.first_pay_time != default(int)) {
            ProtoWriter.WriteFieldHeader(42, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.first_pay_time, writer);
          }
          if (this.last_pay_time != default(int)) {
            ProtoWriter.WriteFieldHeader(43, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.last_pay_time, writer);
          }
          if (this.last_login_scene_id != default(int)) {
            ProtoWriter.WriteFieldHeader(44, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.last_login_scene_id, writer);
          }
          if(tmp_dye != null) {
            ProtoWriter.WriteFieldHeader(45, WireType.String, writer);
            SubItemToken token_tmp_dye = ProtoWriter.StartSubItem(tmp_dye, writer);
            tmp_dye.Write(writer);
            ProtoWriter.EndSubItem(token_tmp_dye, writer);
          }
          if (this.chess_uid != default(int)) {
            ProtoWriter.WriteFieldHeader(46, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.chess_uid, writer);
          }
          // The only scalar checked against a non-zero default. A value of 1 is skipped, so a
          // reader recovers it only when it starts from an instance whose first_join_city is
          // already 1; a value of 0 is written out.
          if (this.first_join_city != 1) {
            ProtoWriter.WriteFieldHeader(47, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.first_join_city, writer);
          }
          if (this.accumulate_gold != (uint)0) {
            ProtoWriter.WriteFieldHeader(48, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(this.accumulate_gold, writer);
          }
          if (this.accumulate_silver != (uint)0) {
            ProtoWriter.WriteFieldHeader(49, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(this.accumulate_silver, writer);
          }
          if (this.consume_gold != (uint)0) {
            ProtoWriter.WriteFieldHeader(50, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(this.consume_gold, writer);
          }
          if (this.consume_silver != (uint)0) {
            ProtoWriter.WriteFieldHeader(51, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(this.consume_silver, writer);
          }
          // house_depdata and temp_depdata use the same BagInventory.Write as the other bags. Only
          // null is skipped, so an empty but non-null bag still produces at least a header and a
          // length.
          if(house_depdata != null) {
            ProtoWriter.WriteFieldHeader(52, WireType.String, writer);
            SubItemToken token_house_depdata = ProtoWriter.StartSubItem(house_depdata, writer);
            house_depdata.Write(writer);
            ProtoWriter.EndSubItem(token_house_depdata, writer);
          }
          if(temp_depdata != null) {
            ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
            SubItemToken token_temp_depdata = ProtoWriter.StartSubItem(temp_depdata, writer);
            temp_depdata.Write(writer);
            ProtoWriter.EndSubItem(token_temp_depdata, writer);
          }
          // hunt_war_hp and the other int fields are written with WriteInt32 as varints, so for
          // example -1 becomes ten bytes after its header: 0xFF nine times, then 0x01.
          if (this.hunt_war_job != default(int)) {
            ProtoWriter.WriteFieldHeader(54, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.hunt_war_job, writer);
          }
          if (this.hunt_war_hp != default(int)) {
            ProtoWriter.WriteFieldHeader(55, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.hunt_war_hp, writer);
          }
          if (this.is_newbie != default(int)) {
            ProtoWriter.WriteFieldHeader(56, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.is_newbie, writer);
          }
          // newbie is written whole through SyncMap.Write, with no NewbieList-specific code on
          // this side; the per-entry NewbieList handling exists only in case 57 of Read.
          if(newbie != null) {
            ProtoWriter.WriteFieldHeader(57, WireType.String, writer);
            SubItemToken token_newbie = ProtoWriter.StartSubItem(newbie, writer);
            newbie.Write(writer);
            ProtoWriter.EndSubItem(token_newbie, writer);
          }
          if (this.real_login_time != default(int)) {
            ProtoWriter.WriteFieldHeader(58, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.real_login_time, writer);
          }
          if (this.moba_score != default(int)) {
            ProtoWriter.WriteFieldHeader(59, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.moba_score, writer);
          }
          if(rune_depdata != null) {
            ProtoWriter.WriteFieldHeader(60, WireType.String, writer);
            SubItemToken token_rune_depdata = ProtoWriter.StartSubItem(rune_depdata, writer);
            rune_depdata.Write(writer);
            ProtoWriter.EndSubItem(token_rune_depdata, writer);
          }
          if (this.renameinintegrarion != (uint)0) {
            ProtoWriter.WriteFieldHeader(61, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(this.renameinintegrarion, writer);
          }
          if(god_weapon_data != null) {
            ProtoWriter.WriteFieldHeader(62, WireType.String, writer);
            SubItemToken token_god_weapon_data = ProtoWriter.StartSubItem(god_weapon_data, writer);
            god_weapon_data.Write(writer);
            ProtoWriter.EndSubItem(token_god_weapon_data, writer);
          }
          if(arena_data != null) {
            ProtoWriter.WriteFieldHeader(63, WireType.String, writer);
            SubItemToken token_arena_data = ProtoWriter.StartSubItem(arena_data, writer);
            arena_data.Write(writer);
            ProtoWriter.EndSubItem(token_arena_data, writer);
          }
          if (this.head_id != default(int)) {
            ProtoWriter.WriteFieldHeader(64, WireType.Variant, writer);
            ProtoWriter.WriteInt32(this.head_id, writer);
          }
          if(hair != null) {
            ProtoWriter.WriteFieldHeader(65, WireType.String, writer);
            SubItemToken token_hair = ProtoWriter.StartSubItem(hair, writer);
            hair.Write(writer);
            ProtoWriter.EndSubItem(token_hair, writer);
          }
          if(trump != null) {
            ProtoWriter.WriteFieldHeader(66, WireType.String, writer);
            SubItemToken token_trump = ProtoWriter.StartSubItem(trump, writer);
            trump.Write(writer);
            ProtoWriter.EndSubItem(token_trump, writer);
          }
          // client_server_id and client_server_name are independent strings, and each is skipped
          // on its own when empty.
          if (this.client_server_id != "") {
            ProtoWriter.WriteFieldHeader(67, WireType.String, writer);
            ProtoWriter.WriteString(this.client_server_id, writer);
          }
          if (this.client_server_name != "") {
            ProtoWriter.WriteFieldHeader(68, WireType.String, writer);
            ProtoWriter.WriteString(this.client_server_name, writer);
          }
          if(holy_bag != null) {
            ProtoWriter.WriteFieldHeader(69, WireType.String, writer);
            SubItemToken token_holy_bag = ProtoWriter.StartSubItem(holy_bag, writer);
            holy_bag.Write(writer);
            ProtoWriter.EndSubItem(token_holy_bag, writer);
          }
          if(holy_equip_bag != null) {
            ProtoWriter.WriteFieldHeader(70, WireType.String, writer);
            SubItemToken token_holy_equip_bag = ProtoWriter.StartSubItem(holy_equip_bag, writer);
            holy_equip_bag.Write(writer);
            ProtoWriter.EndSubItem(token_holy_equip_bag, writer);
          }
          if(handbook_bag != null) {
            ProtoWriter.WriteFieldHeader(71, WireType.String, writer);
            SubItemToken token_handbook_bag = ProtoWriter.StartSubItem(handbook_bag, writer);
            handbook_bag.Write(writer);
            ProtoWriter.EndSubItem(token_handbook_bag, writer);
          }
          // idfa and douyu_user_info are written as plain length-prefixed strings under tags 72
          // and 73 whenever they are non-empty.
          if (this.idfa != "") {
            ProtoWriter.WriteFieldHeader(72, WireType.String, writer);
            ProtoWriter.WriteString(this.idfa, writer);
          }
          if (this.douyu_user_info != "") {
            ProtoWriter.WriteFieldHeader(73, WireType.String, writer);
            ProtoWriter.WriteString(this.douyu_user_info, writer);
          }
          if(shenyin_bag != null) {
            ProtoWriter.WriteFieldHeader(74, WireType.String, writer);
            SubItemToken token_shenyin_bag = ProtoWriter.StartSubItem(shenyin_bag, writer);
            shenyin_bag.Write(writer);
            ProtoWriter.EndSubItem(token_shenyin_bag, writer);
          }
          if(shenyin_equip_bag != null) {
            ProtoWriter.WriteFieldHeader(75, WireType.String, writer);
            SubItemToken token_shenyin_equip_bag = ProtoWriter.StartSubItem(shenyin_equip_bag, writer);
            shenyin_equip_bag.Write(writer);
            ProtoWriter.EndSubItem(token_shenyin_equip_bag, writer);
          }
          // The list is written unpacked: every element gets its own tag-76 header with wire type
          // Variant, which case 76 in Read accepts through its TryReadFieldHeader loop. An empty
          // list writes nothing. Example: [5, 7, 9] produces E0 04 05 E0 04 07 E0 04 09.
          if (priority_skill_list != null) {
            foreach (var i in priority_skill_list) {
              ProtoWriter.WriteFieldHeader(76, WireType.Variant, writer);
              ProtoWriter.WriteInt32(i, writer);
            }
          }
          // Tags 77 to 80 follow the list at 76, so the repeated int entries appear between
          // shenyin_equip_bag and pet_bag, matching field-number order.
          if(pet_bag != null) {
            ProtoWriter.WriteFieldHeader(77, WireType.String, writer);
            SubItemToken token_pet_bag = ProtoWriter.StartSubItem(pet_bag, writer);
            pet_bag.Write(writer);
            ProtoWriter.EndSubItem(token_pet_bag, writer);
          }
          if(pet_equip_bag != null) {
            ProtoWriter.WriteFieldHeader(78, WireType.String, writer);
            SubItemToken token_pet_equip_bag = ProtoWriter.StartSubItem(pet_equip_bag, writer);
            pet_equip_bag.Write(writer);
            ProtoWriter.EndSubItem(token_pet_equip_bag, writer);
          }
          if(mount_bag != null) {
            ProtoWriter.WriteFieldHeader(79, WireType.String, writer);
            SubItemToken token_mount_bag = ProtoWriter.StartSubItem(mount_bag, writer);
            mount_bag.Write(writer);
            ProtoWriter.EndSubItem(token_mount_bag, writer);
          }
          // mount_equip_bag is the last nested message. After the ai_not_auto_cast_list loop,
          // Write returns without a terminator, since protocol-buffer messages end where the
          // enclosing length or stream ends.
          if(mount_equip_bag != null) {
            ProtoWriter.WriteFieldHeader(80, WireType.String, writer);
            SubItemToken token_mount_equip_bag = ProtoWriter.StartSubItem(mount_equip_bag, writer);
            mount_equip_bag.Write(writer);
            ProtoWriter.EndSubItem(token_mount_equip_bag, writer);
          }
          // Same unpacked form as priority_skill_list, with header 81. Each element costs two
          // header bytes, because (81 << 3) = 648 does not fit in one varint byte.
          if (ai_not_auto_cast_list != null) {
            foreach (var i in ai_not_auto_cast_list) {
              ProtoWriter.WriteFieldHeader(81, WireType.Variant, writer);
              ProtoWriter.WriteInt32(i, writer);
            }
          }
        }
      
      }
    }
