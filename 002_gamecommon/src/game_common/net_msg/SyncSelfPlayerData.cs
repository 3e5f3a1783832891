/*
 * Hand-codes the protobuf decoding and encoding of a player-state message with protobuf-net's
 * ProtoReader and ProtoWriter, one switch case per field number. SyncReadFromStream applies an
 * incremental update: each field present in the stream is merged into the existing object, its
 * name is added to the inherited mUpdateFieldFlag, and DispatchFieldUpdate runs once after the
 * whole message is consumed. Read fills the same fields from a message without recording names or
 * dispatching. Write emits the fields in ascending number order and skips nulls, zero integers and
 * the empty string. Field numbers with no case here are decoded by LuaProtoUtility into the Lua
 * table extend, and nested objects are reused across reads, so anything absent from a stream keeps
 * its earlier value.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace game_common.net_msg{

    /// <summary>
    /// Read, SyncReadFromStream and Write below switch on raw field numbers without consulting
    /// these ProtoMember attributes. A number changed in one place must therefore be changed in all
    /// four. Numbers 13 and 15 have no field here, so if they arrive they go to the Lua default
    /// branch.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"SyncSelfPlayerData")]
    public class SyncSelfPlayerData : SyncObject{


        /// <summary>
        /// Lua table that holds values for field numbers with no C# case. It is created on the
        /// first such field, set back to null at the start of Read, and kept across
        /// SyncReadFromStream calls, so incremental updates add to it. Write does not emit its
        /// contents.
        /// </summary>
        public XLua.LuaTable extend;

        /// <summary>
        /// Each nested-message field stays null until its number first arrives in a stream. From
        /// then on the same instance is reused and later reads merge into it. Write skips the field
        /// while it is null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bagdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncBagInventory))]
        public SyncBagInventory bagdata;

        /// <summary>
        /// Static delegate slots for the two map fields, shared by every instance. Each read of
        /// field 10 or 12 overwrites its pair with lambdas that capture nothing before handing them
        /// to the SyncMap, so instances never see each other's state through them. The
        /// sync-prefixed slots serve SyncReadFromStream and the others serve Read.
        /// </summary>
        private static READKEY syncActivityKeyReader;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"depdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncBagInventory))]
        public SyncBagInventory depdata;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"skill_sync_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SkillSyncData))]
        public SkillSyncData skill_sync_data;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"task_sync_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(TasksSyncData))]
        public TasksSyncData task_sync_data;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"equipbagdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncBagInventory))]
        public SyncBagInventory equipbagdata;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"equip_sync_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(EquipSyncData))]
        public EquipSyncData equip_sync_data;

        /// <summary>
        /// TwosComplement means a plain varint. A negative value therefore takes ten bytes on the
        /// wire, and Write never emits a zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"dungeonid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dungeonid;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"life_skill_sync_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(LifeSkillSyncData))]
        public LifeSkillSyncData life_skill_sync_data;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"nei_gong_sync_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(NeiGongSyncData))]
        public NeiGongSyncData nei_gong_sync_data;

        /// <summary>
        /// Map whose keys and values are both read as uint32 and stored boxed as uint by the
        /// activity readers below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncMap))]
        public SyncMap activity;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"sync_trialdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncTrialData))]
        public SyncTrialData sync_trialdata;

        /// <summary>
        /// Map from uint32 keys to KeyDataSync messages; existing values are read into in place
        /// rather than replaced.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"playerkeydata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncMap))]
        public SyncMap playerkeydata;

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"adt_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(AttendantComplexData))]
        public AttendantComplexData adt_data;

        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"house_depdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncBagInventory))]
        public SyncBagInventory house_depdata;

        /// <summary>
        /// Plain int read with ReadInt32; like the other integers here, it is written only when
        /// nonzero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"is_in_cross_server", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_in_cross_server;

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"temp_depdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncBagInventory))]
        public SyncBagInventory temp_depdata;

        /// <summary>
        /// The "" initializer, the DefaultValue attribute and the != "" test in Write all use the
        /// empty string as the value that is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"server_force_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string server_force_id = "";

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"rune_depdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncBagInventory))]
        public SyncBagInventory rune_depdata;

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"holy_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncBagInventory))]
        public SyncBagInventory holy_bag;

        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"holy_equip_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncBagInventory))]
        public SyncBagInventory holy_equip_bag;

        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"handbook_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncBagInventory))]
        public SyncBagInventory handbook_bag;

        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"shenyin_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncBagInventory))]
        public SyncBagInventory shenyin_bag;

        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"shenyin_equip_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncBagInventory))]
        public SyncBagInventory shenyin_equip_bag;

        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"pet_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncBagInventory))]
        public SyncBagInventory pet_bag;

        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"pet_equip_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncBagInventory))]
        public SyncBagInventory pet_equip_bag;

        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"mount_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncBagInventory))]
        public SyncBagInventory mount_bag;

        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"mount_equip_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncBagInventory))]
        public SyncBagInventory mount_equip_bag;

        /// <summary>
        /// Same encoding rules as dungeonid: varint on the wire, and 0 is never written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"last_dungeonid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int last_dungeonid;

        /// <summary>
        /// Value half of the activity pair used by SyncReadFromStream; it is reassigned on every
        /// field-10 read there.
        /// </summary>
        private static READVALUE syncActivityValueReader;

        /// <summary>
        /// Key and value slots for playerkeydata in SyncReadFromStream. They decode exactly as the
        /// Read-side pair does.
        /// </summary>
        private static READKEY syncPlayerKeyDataKeyReader;

        private static READVALUE syncPlayerKeyDataValueReader;

        /// <summary>
        /// Read-side pair for activity, separate from the sync-prefixed slots but with identical
        /// decoding.
        /// </summary>
        private static READKEY activityKeyReader;

        private static READVALUE activityValueReader;

        /// <summary>
        /// Read-side pair for playerkeydata.
        /// </summary>
        private static READKEY playerKeyDataKeyReader;

        private static READVALUE playerKeyDataValueReader;

        /// <summary>
        /// Sets the inherited MsgId once per instance. The default branches pass the same value to
        /// LuaProtoUtility when they create and fill the extend table.
        /// </summary>
        public SyncSelfPlayerData(){
            MsgId = 490485085;
        }

        /// <summary>
        /// Incremental decode. Nested objects are filled through their own SyncReadFromStream, so
        /// partial updates propagate downward, and each handled field number adds its field name to
        /// mUpdateFieldFlag. A field absent from the stream is neither touched nor recorded.
        /// </summary>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader){
            int pm = -1;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. Any positive number is dispatched by the switch.
            while((pm = reader.ReadFieldHeader()) > 0){
                switch(pm){
                    case 1:
                        // StartSubItem consumes the length prefix and returns a token that limits
                        // the reader to this nested message. The same token must be given back to
                        // EndSubItem before the next outer header is read, or the reader stays
                        // confined to the sub-item.
                        var mf = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An instance is created only on first arrival. An existing instance is
                        // merged into, so nested fields the update leaves out keep their values.
                        if(bagdata == null) {
                            bagdata = new game_common.net_msg.SyncBagInventory();
                        }
                        bagdata.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mf, reader);
                        // Added only after EndSubItem, so the name is recorded once the nested
                        // message has been fully consumed.
                        mUpdateFieldFlag.Add("bagdata");

                        break;
                    case 2:
                        var mg = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(depdata == null) {
                            depdata = new game_common.net_msg.SyncBagInventory();
                        }
                        depdata.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mg, reader);
                        mUpdateFieldFlag.Add("depdata");

                        break;
                    case 3:
                        var mh = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(skill_sync_data == null) {
                            skill_sync_data = new game_common.net_msg.SkillSyncData();
                        }
                        skill_sync_data.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mh, reader);
                        mUpdateFieldFlag.Add("skill_sync_data");

                        break;
                    case 4:
                        var mi = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(task_sync_data == null) {
                            task_sync_data = new game_common.net_msg.TasksSyncData();
                        }
                        task_sync_data.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mi, reader);
                        mUpdateFieldFlag.Add("task_sync_data");

                        break;
                    case 5:
                        var mj = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(equipbagdata == null) {
                            equipbagdata = new game_common.net_msg.SyncBagInventory();
                        }
                        equipbagdata.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mj, reader);
                        mUpdateFieldFlag.Add("equipbagdata");

                        break;
                    case 6:
                        var mk = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(equip_sync_data == null) {
                            equip_sync_data = new game_common.net_msg.EquipSyncData();
                        }
                        equip_sync_data.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mk, reader);
                        mUpdateFieldFlag.Add("equip_sync_data");

                        break;
                    case 7:
                        // Scalars are overwritten outright. If field 7 repeats within one message,
                        // the last value wins and the name is added once per occurrence.
                        var ml = reader.ReadInt32();
                        dungeonid = ml;
                        mUpdateFieldFlag.Add("dungeonid");

                        break;
                    case 8:
                        var mm = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(life_skill_sync_data == null) {
                            life_skill_sync_data = new game_common.net_msg.LifeSkillSyncData();
                        }
                        life_skill_sync_data.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mm, reader);
                        mUpdateFieldFlag.Add("life_skill_sync_data");

                        break;
                    case 9:
                        var mn = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(nei_gong_sync_data == null) {
                            nei_gong_sync_data = new game_common.net_msg.NeiGongSyncData();
                        }
                        nei_gong_sync_data.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mn, reader);
                        mUpdateFieldFlag.Add("nei_gong_sync_data");

                        break;
                    // Map field: the SyncMap decodes its entries through the two delegates
                    // installed here, so both must be set before activity.Read runs.
                    case 10:
                        var mo = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(activity == null) {
                            activity = new game_common.net_msg.SyncMap();
                        }
                        // Each entry's key is preceded by its own field header, which is consumed
                        // unchecked before the uint32 key is read and boxed as uint.
                        syncActivityKeyReader = (ProtoBuf.ProtoReader subReader) => {
                            subReader.ReadFieldHeader();
                            return (uint)subReader.ReadUInt32();
                        };
                        // Overwrites the value stored under the key. Nothing in this delegate
                        // removes entries, so keys not in the stream keep their earlier values.
                        syncActivityValueReader = (object map, object key, ProtoBuf.ProtoReader subReader) => {
                            var _sMapValue = map as Dictionary<object, object>;
                            subReader.ReadFieldHeader();
                            _sMapValue[key] = (uint)subReader.ReadUInt32();
                            return;
                        };
                        activity.SetReadKeyFun(syncActivityKeyReader);
                        activity.SetReadValueFun(syncActivityValueReader);
                        // activity.Read is used rather than SyncReadFromStream, so any change
                        // inside the map is reported only as the single name "activity".
                        activity.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mo, reader);
                        mUpdateFieldFlag.Add("activity");

                    break;
                    case 11:
                        var mp = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(sync_trialdata == null) {
                            sync_trialdata = new game_common.net_msg.SyncTrialData();
                        }
                        sync_trialdata.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mp, reader);
                        mUpdateFieldFlag.Add("sync_trialdata");

                        break;
                    // Map of message values. The value reader opens a sub-item of its own for each
                    // entry inside the map's sub-item opened here.
                    case 12:
                        var mq = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(playerkeydata == null) {
                            playerkeydata = new game_common.net_msg.SyncMap();
                        }
                        syncPlayerKeyDataKeyReader = (ProtoBuf.ProtoReader subReader) => {
                            subReader.ReadFieldHeader();
                            return (uint)subReader.ReadUInt32();
                        };
                        syncPlayerKeyDataValueReader = (object map, object key, ProtoBuf.ProtoReader subReader) => {
                            var _sMapValue = map as Dictionary<object, object>;
                            // Dictionary's get indexer throws on an absent key, so a null
                            // placeholder is inserted first. The as-cast then yields null for it,
                            // or for a value of any other type, and a fresh KeyDataSync is created
                            // further down.
                            if (!_sMapValue.ContainsKey(key)) {_sMapValue[key] = null;}
                            var _sMapVO = _sMapValue[key] as game_common.net_msg.KeyDataSync;
                            subReader.ReadFieldHeader();
                            // Each value is its own length-prefixed message and needs its own
                            // StartSubItem/EndSubItem pair on the sub-reader.
                            var _sMapToken = ProtoBuf.ProtoReader.StartSubItem(subReader);
                            if(_sMapVO == null) {
                                _sMapVO = new game_common.net_msg.KeyDataSync();
                            }
                            // Reading into the existing object merges. If key 7 already held a
                            // KeyDataSync and this update carries only some of its fields, the
                            // others keep their previous values.
                            _sMapVO.Read(subReader);
                            // Stored back, so the null placeholder, or a value of another type, is
                            // replaced by the decoded object.
                            _sMapValue[key] = _sMapVO;
                            ProtoBuf.ProtoReader.EndSubItem(_sMapToken, subReader);
                            return;
                        };
                        playerkeydata.SetReadKeyFun(syncPlayerKeyDataKeyReader);
                        playerkeydata.SetReadValueFun(syncPlayerKeyDataValueReader);
                        playerkeydata.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mq, reader);
                        mUpdateFieldFlag.Add("playerkeydata");

                    break;
                    // Field 14 follows the usual nested pattern. Field 13 has no case and falls to
                    // the default branch if it arrives.
                    case 14:
                        var mr = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(adt_data == null) {
                            adt_data = new game_common.net_msg.AttendantComplexData();
                        }
                        adt_data.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mr, reader);
                        mUpdateFieldFlag.Add("adt_data");

                        break;
                    // Field 15 is likewise absent from the switch, so 16 is the next handled
                    // number.
                    case 16:
                        var ms = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(house_depdata == null) {
                            house_depdata = new game_common.net_msg.SyncBagInventory();
                        }
                        house_depdata.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(ms, reader);
                        mUpdateFieldFlag.Add("house_depdata");

                        break;
                    case 17:
                        // Same overwrite-and-record handling as dungeonid.
                        var mt = reader.ReadInt32();
                        is_in_cross_server = mt;
                        mUpdateFieldFlag.Add("is_in_cross_server");

                        break;
                    case 18:
                        var mu = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(temp_depdata == null) {
                            temp_depdata = new game_common.net_msg.SyncBagInventory();
                        }
                        temp_depdata.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mu, reader);
                        mUpdateFieldFlag.Add("temp_depdata");

                        break;
                    case 19:
                        // ReadString decodes a length-prefixed UTF-8 string and replaces the
                        // previous id entirely.
                        var mv = reader.ReadString();
                        server_force_id = mv;
                        mUpdateFieldFlag.Add("server_force_id");

                        break;
                    case 20:
                        var mw = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(rune_depdata == null) {
                            rune_depdata = new game_common.net_msg.SyncBagInventory();
                        }
                        rune_depdata.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mw, reader);
                        mUpdateFieldFlag.Add("rune_depdata");

                        break;
                    case 21:
                        var mx = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(holy_bag == null) {
                            holy_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        holy_bag.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mx, reader);
                        mUpdateFieldFlag.Add("holy_bag");

                        break;
                    case 22:
                        var my = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(holy_equip_bag == null) {
                            holy_equip_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        holy_equip_bag.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(my, reader);
                        mUpdateFieldFlag.Add("holy_equip_bag");

                        break;
                    case 23:
                        var mz = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(handbook_bag == null) {
                            handbook_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        handbook_bag.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mz, reader);
                        mUpdateFieldFlag.Add("handbook_bag");

                        break;
                    case 24:
                        var na = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(shenyin_bag == null) {
                            shenyin_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        shenyin_bag.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(na, reader);
                        mUpdateFieldFlag.Add("shenyin_bag");

                        break;
                    case 25:
                        var nb = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(shenyin_equip_bag == null) {
                            shenyin_equip_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        shenyin_equip_bag.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(nb, reader);
                        mUpdateFieldFlag.Add("shenyin_equip_bag");

                        break;
                    case 26:
                        var nc = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(pet_bag == null) {
                            pet_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        pet_bag.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(nc, reader);
                        mUpdateFieldFlag.Add("pet_bag");

                        break;
                    case 27:
                        var nd = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(pet_equip_bag == null) {
                            pet_equip_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        pet_equip_bag.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(nd, reader);
                        mUpdateFieldFlag.Add("pet_equip_bag");

                        break;
                    case 28:
                        var ne = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(mount_bag == null) {
                            mount_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        mount_bag.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(ne, reader);
                        mUpdateFieldFlag.Add("mount_bag");

                        break;
                    case 29:
                        var nf = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(mount_equip_bag == null) {
                            mount_equip_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        mount_equip_bag.SyncReadFromStream(reader);
                        ProtoBuf.ProtoReader.EndSubItem(nf, reader);
                        mUpdateFieldFlag.Add("mount_equip_bag");

                        break;
                    case 30:
                        // Last handled number. Anything above 30 goes to the default branch.
                        var ng = reader.ReadInt32();
                        last_dungeonid = ng;
                        mUpdateFieldFlag.Add("last_dungeonid");

                        break;
                    default:
                        // Unknown field numbers are decoded by Lua code against a table tied to
                        // MsgId. The Lua environment comes from the LuaManager singleton, so it
                        // must exist whenever such a field can arrive.
                        var _sEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null) {
                            // The table is created lazily and then reused, so unknown fields from
                            // successive incremental updates accumulate in the same table.
                            extend = LuaProtoUtility.CreateLuaTable(_sEnv.L, _sEnv.translator, MsgId);
                        }
                        // Unlike ReadFieldItem in Read, this call also receives mUpdateFieldFlag,
                        // before the single DispatchFieldUpdate below.
                        LuaProtoUtility.SyncReadFieldItem(_sEnv.L, reader, _sEnv.translator, extend, MsgId, pm, mUpdateFieldFlag);
                        break;
                }
            }
            // Called exactly once, after the loop, and also when the message body held no fields.
            DispatchFieldUpdate();

        }

        /// <summary>
        /// Decodes the same field layout without recording names or dispatching, and fills nested
        /// objects through their Read. extend is dropped first so Lua-side values from an earlier
        /// message do not carry over. C# fields absent from the stream still keep their earlier
        /// values, because nothing else is reset.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader){
            extend = null;
            int pm = -1;
            while((pm = reader.ReadFieldHeader()) > 0){
                switch(pm){
                    case 1:
                        // Same sub-item bracketing as in SyncReadFromStream: the token from
                        // StartSubItem goes back to EndSubItem once the nested Read has stopped at
                        // the sub-item's end.
                        var ma = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Existing nested objects are reused here too, so a Read merges into
                        // whatever a previous read left.
                        if(bagdata == null) {
                            bagdata = new game_common.net_msg.SyncBagInventory();
                        }
                        bagdata.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(ma, reader);

                        break;
                    case 2:
                        var mb = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(depdata == null) {
                            depdata = new game_common.net_msg.SyncBagInventory();
                        }
                        depdata.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mb, reader);

                        break;
                    case 3:
                        var mc = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(skill_sync_data == null) {
                            skill_sync_data = new game_common.net_msg.SkillSyncData();
                        }
                        skill_sync_data.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mc, reader);

                        break;
                    case 4:
                        var md = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(task_sync_data == null) {
                            task_sync_data = new game_common.net_msg.TasksSyncData();
                        }
                        task_sync_data.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(md, reader);

                        break;
                    case 5:
                        var me = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(equipbagdata == null) {
                            equipbagdata = new game_common.net_msg.SyncBagInventory();
                        }
                        equipbagdata.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(me, reader);

                        break;
                    case 6:
                        var mf = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(equip_sync_data == null) {
                            equip_sync_data = new game_common.net_msg.EquipSyncData();
                        }
                        equip_sync_data.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mf, reader);

                        break;
                    case 7:
                        // Overwritten with no recording; a zero arrives only from a sender that
                        // writes defaults.
                        var mg = reader.ReadInt32();
                        dungeonid = mg;

                        break;
                    case 8:
                        var mh = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(life_skill_sync_data == null) {
                            life_skill_sync_data = new game_common.net_msg.LifeSkillSyncData();
                        }
                        life_skill_sync_data.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mh, reader);

                        break;
                    case 9:
                        var mi = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(nei_gong_sync_data == null) {
                            nei_gong_sync_data = new game_common.net_msg.NeiGongSyncData();
                        }
                        nei_gong_sync_data.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mi, reader);

                        break;
                    // Installs the Read-side delegates before activity.Read; their decoding
                    // matches the SyncReadFromStream pair.
                    case 10:
                        var mj = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(activity == null) {
                            activity = new game_common.net_msg.SyncMap();
                        }
                        activityKeyReader = (ProtoBuf.ProtoReader subReader) => {
                            subReader.ReadFieldHeader();
                            return (uint)subReader.ReadUInt32();
                        };
                        activityValueReader = (object map, object key, ProtoBuf.ProtoReader subReader) => {
                            var _sMapValue = map as Dictionary<object, object>;
                            subReader.ReadFieldHeader();
                            _sMapValue[key] = (uint)subReader.ReadUInt32();
                            return;
                        };
                        activity.SetReadKeyFun(activityKeyReader);
                        activity.SetReadValueFun(activityValueReader);
                        activity.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mj, reader);

                    break;
                    case 11:
                        var mk = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(sync_trialdata == null) {
                            sync_trialdata = new game_common.net_msg.SyncTrialData();
                        }
                        sync_trialdata.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mk, reader);

                        break;
                    // Field 12 uses the same placeholder-and-merge value reader as in
                    // SyncReadFromStream, through the Read-side static slots.
                    case 12:
                        var ml = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(playerkeydata == null) {
                            playerkeydata = new game_common.net_msg.SyncMap();
                        }
                        playerKeyDataKeyReader = (ProtoBuf.ProtoReader subReader) => {
                            subReader.ReadFieldHeader();
                            return (uint)subReader.ReadUInt32();
                        };
                        playerKeyDataValueReader = (object map, object key, ProtoBuf.ProtoReader subReader) => {
                            var _sMapValue = map as Dictionary<object, object>;
                            if (!_sMapValue.ContainsKey(key)) {_sMapValue[key] = null;}
                            var _sMapVO = _sMapValue[key] as game_common.net_msg.KeyDataSync;
                            subReader.ReadFieldHeader();
                            var _sMapToken = ProtoBuf.ProtoReader.StartSubItem(subReader);
                            if(_sMapVO == null) {
                                _sMapVO = new game_common.net_msg.KeyDataSync();
                            }
                            // KeyDataSync values are filled through Read here as well, so both
                            // decode paths treat map values the same way.
                            _sMapVO.Read(subReader);
                            _sMapValue[key] = _sMapVO;
                            ProtoBuf.ProtoReader.EndSubItem(_sMapToken, subReader);
                            return;
                        };
                        playerkeydata.SetReadKeyFun(playerKeyDataKeyReader);
                        playerkeydata.SetReadValueFun(playerKeyDataValueReader);
                        playerkeydata.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(ml, reader);

                    break;
                    case 14:
                        var mm = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(adt_data == null) {
                            adt_data = new game_common.net_msg.AttendantComplexData();
                        }
                        adt_data.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mm, reader);

                        break;
                    case 16:
                        var mn = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(house_depdata == null) {
                            house_depdata = new game_common.net_msg.SyncBagInventory();
                        }
                        house_depdata.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mn, reader);

                        break;
                    case 17:
                        var mo = reader.ReadInt32();
                        is_in_cross_server = mo;

                        break;
                    case 18:
                        var mp = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(temp_depdata == null) {
                            temp_depdata = new game_common.net_msg.SyncBagInventory();
                        }
                        temp_depdata.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mp, reader);

                        break;
                    case 19:
                        // Replaces the id; a stream without field 19 leaves the earlier id in
                        // place.
                        var mq = reader.ReadString();
                        server_force_id = mq;

                        break;
                    case 20:
                        var mr = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(rune_depdata == null) {
                            rune_depdata = new game_common.net_msg.SyncBagInventory();
                        }
                        rune_depdata.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mr, reader);

                        break;
                    case 21:
                        var ms = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(holy_bag == null) {
                            holy_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        holy_bag.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(ms, reader);

                        break;
                    case 22:
                        var mt = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(holy_equip_bag == null) {
                            holy_equip_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        holy_equip_bag.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mt, reader);

                        break;
                    case 23:
                        var mu = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(handbook_bag == null) {
                            handbook_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        handbook_bag.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mu, reader);

                        break;
                    case 24:
                        var mv = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(shenyin_bag == null) {
                            shenyin_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        shenyin_bag.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mv, reader);

                        break;
                    case 25:
                        var mw = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(shenyin_equip_bag == null) {
                            shenyin_equip_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        shenyin_equip_bag.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mw, reader);

                        break;
                    case 26:
                        var mx = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(pet_bag == null) {
                            pet_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        pet_bag.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mx, reader);

                        break;
                    case 27:
                        var my = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(pet_equip_bag == null) {
                            pet_equip_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        pet_equip_bag.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(my, reader);

                        break;
                    case 28:
                        var mz = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(mount_bag == null) {
                            mount_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        mount_bag.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(mz, reader);

                        break;
                    case 29:
                        var na = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if(mount_equip_bag == null) {
                            mount_equip_bag = new game_common.net_msg.SyncBagInventory();
                        }
                        mount_equip_bag.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(na, reader);

                        break;
                    case 30:
                        var nb = reader.ReadInt32();
                        last_dungeonid = nb;

                        break;
                    default:
                        // Unknown numbers go to Lua as in SyncReadFromStream, but through
                        // ReadFieldItem, which receives no update list. The table was just reset
                        // at the top, so it holds only this message's unknown fields.
                        var _sEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(_sEnv.L, _sEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(_sEnv.L, reader, _sEnv.translator, extend, MsgId, pm);
                    break;
      
                }
            }

        }

        /// <summary>
        /// Nested messages and maps are written as length-delimited (WireType.String) sub-items and
        /// integers as varints. A null nested field, a zero integer or an empty string produces no
        /// bytes, so a reader sees that field as absent and keeps its own earlier value.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer){
            if(bagdata != null) {
                // The tag for field 1 with wire type 2 is (1 << 3) | 2 = 10, a single byte. From
                // field 16 upward tags need two varint bytes; field 16 gives (16 << 3) | 2 = 130,
                // encoded 0x82 0x01.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // Between StartSubItem and EndSubItem the nested Write runs, and EndSubItem with
                // this token closes the sub-item and settles its length prefix.
                var ma = ProtoBuf.ProtoWriter.StartSubItem((object)bagdata, writer);

                bagdata.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(ma, writer);
            }
            if(depdata != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                var mb = ProtoBuf.ProtoWriter.StartSubItem((object)depdata, writer);

                depdata.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mb, writer);
            }
            if(skill_sync_data != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                var mc = ProtoBuf.ProtoWriter.StartSubItem((object)skill_sync_data, writer);

                skill_sync_data.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mc, writer);
            }
            if(task_sync_data != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                var md = ProtoBuf.ProtoWriter.StartSubItem((object)task_sync_data, writer);

                task_sync_data.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(md, writer);
            }
            if(equipbagdata != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                var me = ProtoBuf.ProtoWriter.StartSubItem((object)equipbagdata, writer);

                equipbagdata.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(me, writer);
            }
            if(equip_sync_data != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                var mf = ProtoBuf.ProtoWriter.StartSubItem((object)equip_sync_data, writer);

                equip_sync_data.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mf, writer);
            }
            if(dungeonid != null) {
                // Only nonzero values are written. dungeonid = 42 emits tag (7 << 3) | 0 = 56 and
                // then the byte 42, while 0 emits nothing, so a reader receives no field 7.
                if(dungeonid != default(int)){
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(dungeonid, writer);
                    
                }
            }
            if(life_skill_sync_data != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                var mg = ProtoBuf.ProtoWriter.StartSubItem((object)life_skill_sync_data, writer);

                life_skill_sync_data.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mg, writer);
            }
            if(nei_gong_sync_data != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                var mh = ProtoBuf.ProtoWriter.StartSubItem((object)nei_gong_sync_data, writer);

                nei_gong_sync_data.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mh, writer);
            }
            // The map is written as one length-delimited field 10, and SyncMap.Write encodes the
            // entries inside it.
            if(activity != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                var mi = ProtoBuf.ProtoWriter.StartSubItem((object)activity, writer);

                activity.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mi, writer);
            }
            if(sync_trialdata != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                var mj = ProtoBuf.ProtoWriter.StartSubItem((object)sync_trialdata, writer);

                sync_trialdata.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mj, writer);
            }
            // Field 12 is written the same way. Readers decode each value as a KeyDataSync
            // sub-message, so the entry encoding must stay compatible with the value reader above.
            if(playerkeydata != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                var mk = ProtoBuf.ProtoWriter.StartSubItem((object)playerkeydata, writer);

                playerkeydata.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mk, writer);
            }
            // Written as field 14. There is nothing for 13, matching the read side.
            if(adt_data != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
                var ml = ProtoBuf.ProtoWriter.StartSubItem((object)adt_data, writer);

                adt_data.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(ml, writer);
            }
            if(house_depdata != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
                var mm = ProtoBuf.ProtoWriter.StartSubItem((object)house_depdata, writer);

                house_depdata.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mm, writer);
            }
            if(is_in_cross_server != null) {
                // is_in_cross_server = 1 emits tag (17 << 3) | 0 = 136, the two varint bytes 0x88
                // 0x01, then 0x01. A value of 0 emits nothing.
                if(is_in_cross_server != default(int)){
                    ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(is_in_cross_server, writer);
                    
                }
            }
            if(temp_depdata != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
                var mn = ProtoBuf.ProtoWriter.StartSubItem((object)temp_depdata, writer);

                temp_depdata.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mn, writer);
            }
            // The empty string is skipped as the default. A non-empty id such as "ab" is written
            // as tag (19 << 3) | 2 = 154, encoded 0x9A 0x01, then length 2, then the two UTF-8
            // bytes.
            if(server_force_id != ""){
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(server_force_id, writer);
                
            }
            if(rune_depdata != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
                var mo = ProtoBuf.ProtoWriter.StartSubItem((object)rune_depdata, writer);

                rune_depdata.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mo, writer);
            }
            if(holy_bag != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
                var mp = ProtoBuf.ProtoWriter.StartSubItem((object)holy_bag, writer);

                holy_bag.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mp, writer);
            }
            if(holy_equip_bag != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, writer);
                var mq = ProtoBuf.ProtoWriter.StartSubItem((object)holy_equip_bag, writer);

                holy_equip_bag.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mq, writer);
            }
            if(handbook_bag != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, writer);
                var mr = ProtoBuf.ProtoWriter.StartSubItem((object)handbook_bag, writer);

                handbook_bag.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mr, writer);
            }
            if(shenyin_bag != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, writer);
                var ms = ProtoBuf.ProtoWriter.StartSubItem((object)shenyin_bag, writer);

                shenyin_bag.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(ms, writer);
            }
            if(shenyin_equip_bag != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, writer);
                var mt = ProtoBuf.ProtoWriter.StartSubItem((object)shenyin_equip_bag, writer);

                shenyin_equip_bag.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mt, writer);
            }
            if(pet_bag != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, writer);
                var mu = ProtoBuf.ProtoWriter.StartSubItem((object)pet_bag, writer);

                pet_bag.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mu, writer);
            }
            if(pet_equip_bag != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, writer);
                var mv = ProtoBuf.ProtoWriter.StartSubItem((object)pet_equip_bag, writer);

                pet_equip_bag.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mv, writer);
            }
            if(mount_bag != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, writer);
                var mw = ProtoBuf.ProtoWriter.StartSubItem((object)mount_bag, writer);

                mount_bag.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mw, writer);
            }
            // Field 29 is the last nested field; field 30 is the only one written after it.
            if(mount_equip_bag != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.String, writer);
                var mx = ProtoBuf.ProtoWriter.StartSubItem((object)mount_equip_bag, writer);

                mount_equip_bag.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(mx, writer);
            }
            if(last_dungeonid != null) {
                // last_dungeonid = 3 emits tag (30 << 3) | 0 = 240, encoded 0xF0 0x01, then 0x03.
                // A value of 0 is skipped, as with the other integers.
                if(last_dungeonid != default(int)){
                    ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(last_dungeonid, writer);
                    
                }
            }
        }
    }
}
