/*
 * Holds an entity's combat state as a protobuf message: seven scalar fields plus two maps keyed by
 * unsigned id, one with unsigned values and one with HateData values. Read and SyncReadFromStream
 * walk the fields in stream order. Each map field is bracketed by StartSubItem/EndSubItem and
 * decoded by a SyncMap that is given key and value lambdas. The sync path also records each field
 * name in mUpdateFieldFlag before calling DispatchFieldUpdate. Write emits each scalar only when
 * it differs from its default, and each map whenever it is non-null. Three helper classes copy or
 * merge EntityFightAttr, HateData and EntityFightInfo instances, treating default values in the
 * source as absent during a merge.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityFightInfo")]
    public class EntityFightInfo : SyncObject
    {
        /// <summary>
        /// Created only when first needed, for field numbers outside 1 to 9; full reads clear it,
        /// while sync reads keep adding to it.
        /// </summary>
        public LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"fight_state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fight_state;
        
        /// <summary>
        /// The default is 1, not 0: the initializer, the Write check and
        /// EntityFightInfoHelper.Merge all use 1, so changing it means changing all three.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"entity_state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((int)1)]
        public int entity_state = (int)1;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"camp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int camp;
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"fight_over_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fight_over_time;
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"isfighting", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int isfighting;
        
        /// <summary>
        /// Map from unsigned key to unsigned value; it stays null until field 6 is read or a helper
        /// creates it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"samecamplist", DataFormat = DataFormat.Default)]
        [DefaultValue(default(SyncMap))]
        public SyncMap samecamplist;
        
        /// <summary>
        /// Map from unsigned key to HateData; an existing entry is reused when the same key is
        /// decoded again.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"hurtlist", DataFormat = DataFormat.Default)]
        [DefaultValue(default(SyncMap))]
        public SyncMap hurtlist;
        
        /// <summary>
        /// Unsigned ids, read with ReadUInt32 and written as plain varints; Write and Merge treat
        /// zero as unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"max_hate_uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint max_hate_uid;
        
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"max_hate_teamid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint max_hate_teamid;

        public EntityFightInfo()
		{
			MsgId = 3304303517u;
		}

        public override  void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            int field = 0;
            // Fields may arrive in any order, and a field repeated in the stream is applied again,
            // so the last occurrence wins for scalars.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                case 1: fight_state = reader.ReadInt32(); mUpdateFieldFlag.Add("fight_state"); break;
                case 2: entity_state = reader.ReadInt32(); mUpdateFieldFlag.Add("entity_state"); break;
                case 3: camp = reader.ReadInt32(); mUpdateFieldFlag.Add("camp"); break;
                case 4: fight_over_time = reader.ReadInt32(); mUpdateFieldFlag.Add("fight_over_time"); break;
                case 5: isfighting = reader.ReadInt32(); mUpdateFieldFlag.Add("isfighting"); break;
                case 6:
                {
                    // StartSubItem limits the reader to this field's length prefix so the map read
                    // cannot run past it; EndSubItem must follow on the same token to restore the
                    // outer reader.
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    if(samecamplist == null)
                        samecamplist = new SyncMap();
					// Each map entry is read as a nested message whose first field is taken as the
					// key; its header is consumed only to reach the value, and its field number is
					// not checked.
					READKEY readkey = (subReader) =>
					{
						subReader.ReadFieldHeader();
						return subReader.ReadUInt32();
					};
					// Stores the entry's next field as a uint32 under the decoded key, replacing
					// any earlier value for that key.
					READVALUE readvalue = (map, key, subReader) =>
					{
						var _map = map as Dictionary<object, object>;
						subReader.ReadFieldHeader();
						_map[key] = subReader.ReadUInt32();
						return;
					};
					// The decoders are set on the map before its Read is called, and they are
					// rebuilt each time field 6 appears.
					samecamplist.SetReadKeyFun( readkey );
					samecamplist.SetReadValueFun( readvalue );
					samecamplist.Read(reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
					// One name is recorded for the whole map, after all of its entries have been
					// read.
					mUpdateFieldFlag.Add("samecamplist");
                }
                break;
                case 7:
                {
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Created only on first use, so an existing hurtlist is updated in place
                    // rather than replaced.
                    if(hurtlist == null)
                        hurtlist = new SyncMap();
					READKEY readkey = (subReader) =>
					{
						subReader.ReadFieldHeader();
						return subReader.ReadUInt32();
					};
					READVALUE readvalue = (map, key, subReader) =>
					{
						var _map = map as Dictionary<object, object>;
						// Dictionary's indexer throws on a missing key, so a null placeholder is
						// inserted first; the as-cast then yields null and a new HateData is made.
						if(!_map.ContainsKey(key)) _map[key] = null;
						HateData _msg = _map[key] as HateData;
						// The HateData value is itself length-delimited inside the entry, so it
						// gets its own token, which is closed after Read returns.
						subReader.ReadFieldHeader(); var token1_ = ProtoBuf.ProtoReader.StartSubItem(subReader);
						if(_msg == null) _msg = new HateData();
						// Read on a reused HateData overwrites only the fields present; for
						// example, an entry carrying only hurt_value keeps the earlier obj_uid and
						// obj_name.
						_msg.Read(subReader);
						_map[key] = _msg;
                    ProtoBuf.ProtoReader.EndSubItem(token1_, subReader);
						return;
					};
					hurtlist.SetReadKeyFun( readkey );
					hurtlist.SetReadValueFun( readvalue );
					hurtlist.Read(reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
					mUpdateFieldFlag.Add("hurtlist");
                }
                break;
                case 8: max_hate_uid = reader.ReadUInt32(); mUpdateFieldFlag.Add("max_hate_uid"); break;
                case 9: max_hate_teamid = reader.ReadUInt32(); mUpdateFieldFlag.Add("max_hate_teamid"); break;
                default:
                    {
                        // Unmatched field numbers are decoded on the Lua side, which receives
                        // mUpdateFieldFlag along with the reader.
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        if(extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        LuaProtoUtility.SyncReadFieldItem(env.L, reader, env.translator, extend, MsgId, field, mUpdateFieldFlag);
                    }
                    break;
                }
            }
            // Called once per update, after every field, including map fields and Lua-side ones,
            // has been read and flagged.
            DispatchFieldUpdate();
        }

        public override  void Read(global::ProtoBuf.ProtoReader reader)
        {
            // A full read drops Lua-side fields from any earlier decode; typed fields are only
            // overwritten by what the stream holds, and the two maps are reused rather than
            // replaced.
            extend = null;
            int field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                case 1: fight_state = reader.ReadInt32(); break;
                case 2: entity_state = reader.ReadInt32(); break;
                case 3: camp = reader.ReadInt32(); break;
                case 4: fight_over_time = reader.ReadInt32(); break;
                case 5: isfighting = reader.ReadInt32(); break;
		     // Same decoding as the matching case in SyncReadFromStream, without recording the
		     // field name.
		     case 6:
		     {
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    if(samecamplist == null)
                        samecamplist = new SyncMap();
                    READKEY readkey = (subReader) =>
                    {
                        subReader.ReadFieldHeader();
                        return subReader.ReadUInt32();
                    };
                    READVALUE readvalue = (map, key, subReader) =>
                    {
                        var _map = map as Dictionary<object, object>;
                        subReader.ReadFieldHeader();
                        _map[key] = subReader.ReadUInt32();
                        return;
                    };
                    samecamplist.SetReadKeyFun( readkey );
                    samecamplist.SetReadValueFun( readvalue );
                    samecamplist.Read(reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    break;
		     // Same as the sync path's case 7 without flagging; nested HateData values are decoded
		     // with their own Read, so their unknown fields go to their own extend table.
		     case 7:
		     {
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    if(hurtlist == null)
                        hurtlist = new SyncMap();
                    READKEY readkey = (subReader) =>
                    {
                        subReader.ReadFieldHeader();
                        return subReader.ReadUInt32();
                    };
                    READVALUE readvalue = (map, key, subReader) =>
                    {
                        var _map = map as Dictionary<object, object>;
                        if(!_map.ContainsKey(key)) _map[key] = null;
                        HateData _msg = _map[key] as HateData;
                        subReader.ReadFieldHeader(); var token1_ = ProtoBuf.ProtoReader.StartSubItem(subReader);
                        if(_msg == null) _msg = new HateData();
                        _msg.Read(subReader);
                        _map[key] = _msg;
                    ProtoBuf.ProtoReader.EndSubItem(token1_, subReader);
                        return;
                    };
                    hurtlist.SetReadKeyFun( readkey );
                    hurtlist.SetReadValueFun( readvalue );
                    hurtlist.Read(reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
			}
                    break;
                case 8: max_hate_uid = reader.ReadUInt32(); break;
                case 9: max_hate_teamid = reader.ReadUInt32(); break;
                default:
                {
                    LuaEnv env = LuaManager.Instance.LuaEnv;
                    if(extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field);
                }
                break;
                }
            }
        }
        /// <summary>
        /// Scalars are written in field-number order, though the readers accept any order.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // For example, fight_state = 5 is written as header 0x08 then 0x05, and a value of 0
            // writes nothing.
            if (fight_state != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(fight_state, writer);
            }
            // 1 is this field's default, so entity_state = 1 is omitted, and entity_state = 0 is
            // written as header byte 0x10 followed by 0x00.
            if (entity_state != (int)1) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(entity_state, writer);
            }
            if (camp != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(camp, writer);
            }
            if (fight_over_time != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(fight_over_time, writer);
            }
            if (isfighting != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(isfighting, writer);
            }
            // A non-null map is written even when empty, as header byte 0x32 (field 6,
            // length-delimited) followed by a length prefix that EndSubItem fills in.
            if(samecamplist != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken smt = ProtoBuf.ProtoWriter.StartSubItem(this.samecamplist, writer);
                this.samecamplist.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(smt, writer);
            }
            // Field 7 uses header byte 0x3A, and hurtlist.Write writes the map's contents between
            // the two token calls.
            if(hurtlist != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken smt = ProtoBuf.ProtoWriter.StartSubItem(this.hurtlist, writer);
                this.hurtlist.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(smt, writer);
            }
            if (max_hate_uid != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(max_hate_uid, writer);
            }
            if (max_hate_teamid != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(max_hate_teamid, writer);
            }
        }
    }
	/// <summary>
	/// Copy assigns every listed EntityFightAttr member from src to dest; Merge assigns a member
	/// only when the source value is non-zero, so zero means leave unchanged.
	/// </summary>
	public class EntityFightAttrHelper
	{
		public static void Copy(EntityFightAttr dest, EntityFightAttr src)
		{
			dest.hp = src.hp;
			dest.max_hp = src.max_hp;
			dest.attack = src.attack;
			dest.penetration = src.penetration;
			dest.defense = src.defense;
			dest.hit = src.hit;
			dest.dodge = src.dodge;
			dest.crit = src.crit;
			dest.toughness = src.toughness;
			dest.inc_hurt_rate = src.inc_hurt_rate;
			dest.decr_hurt_rate = src.decr_hurt_rate;
			dest.recover_rate = src.recover_rate;
			dest.move_speed = src.move_speed;
			dest.anger_value = src.anger_value;
			dest.anger_value_max = src.anger_value_max;
			dest.suck_blood_rate = src.suck_blood_rate;
			dest.extra_hit_rate = src.extra_hit_rate;
			dest.extra_dodge_rate = src.extra_dodge_rate;
			dest.extra_crit_rate = src.extra_crit_rate;
			dest.extra_toughness_rate = src.extra_toughness_rate;
			dest.hurt_rebound_rate = src.hurt_rebound_rate;
			dest.buff_effect_time_add = src.buff_effect_time_add;
			dest.attack_rate = src.attack_rate;
			dest.hp_rate = src.hp_rate;
			dest.penetration_rate = src.penetration_rate;
			dest.defense_rate = src.defense_rate;
			dest.hit_rate = src.hit_rate;
			dest.dodge_rate = src.dodge_rate;
			dest.crit_rate = src.crit_rate;
			dest.toughness_rate = src.toughness_rate;
			dest.base_attack_rate = src.base_attack_rate;
			dest.base_hp_rate = src.base_hp_rate;
			dest.base_penetration_rate = src.base_penetration_rate;
			dest.base_defense_rate = src.base_defense_rate;
			dest.equip_attack_rate = src.equip_attack_rate;
			dest.equip_hp_rate = src.equip_hp_rate;
			dest.equip_penetration_rate = src.equip_penetration_rate;
			dest.equip_defense_rate = src.equip_defense_rate;
			dest.buff_effect_time_dec = src.buff_effect_time_dec;
			dest.extra_damage_rate = src.extra_damage_rate;
			dest.extra_damage_resist_rate = src.extra_damage_resist_rate;
		}
		/// <summary>
		/// For example, dest.hp = 500 with src.hp = 0 and src.attack = 80 leaves hp at 500 and sets
		/// attack to 80; a real zero can only be applied with Copy.
		/// </summary>
		public static void Merge(EntityFightAttr dest, EntityFightAttr src)
		{
			if(src.hp != 0)
				dest.hp = src.hp;
			if(src.max_hp != 0)
				dest.max_hp = src.max_hp;
			if(src.attack != 0)
				dest.attack = src.attack;
			if(src.penetration != 0)
				dest.penetration = src.penetration;
			if(src.defense != 0)
				dest.defense = src.defense;
			if(src.hit != 0)
				dest.hit = src.hit;
			if(src.dodge != 0)
				dest.dodge = src.dodge;
			if(src.crit != 0)
				dest.crit = src.crit;
			if(src.toughness != 0)
				dest.toughness = src.toughness;
			if(src.inc_hurt_rate != 0)
				dest.inc_hurt_rate = src.inc_hurt_rate;
			if(src.decr_hurt_rate != 0)
				dest.decr_hurt_rate = src.decr_hurt_rate;
			if(src.recover_rate != 0)
				dest.recover_rate = src.recover_rate;
			if(src.move_speed != 0)
				dest.move_speed = src.move_speed;
			if(src.anger_value != 0)
				dest.anger_value = src.anger_value;
			if(src.anger_value_max != 0)
				dest.anger_value_max = src.anger_value_max;
			if(src.suck_blood_rate != 0)
				dest.suck_blood_rate = src.suck_blood_rate;
			if(src.extra_hit_rate != 0)
				dest.extra_hit_rate = src.extra_hit_rate;
			if(src.extra_dodge_rate != 0)
				dest.extra_dodge_rate = src.extra_dodge_rate;
			if(src.extra_crit_rate != 0)
				dest.extra_crit_rate = src.extra_crit_rate;
			if(src.extra_toughness_rate != 0)
				dest.extra_toughness_rate = src.extra_toughness_rate;
			if(src.hurt_rebound_rate != 0)
				dest.hurt_rebound_rate = src.hurt_rebound_rate;
			if(src.buff_effect_time_add != 0)
				dest.buff_effect_time_add = src.buff_effect_time_add;
			if(src.attack_rate != 0)
				dest.attack_rate = src.attack_rate;
			if(src.hp_rate != 0)
				dest.hp_rate = src.hp_rate;
			if(src.penetration_rate != 0)
				dest.penetration_rate = src.penetration_rate;
			if(src.defense_rate != 0)
				dest.defense_rate = src.defense_rate;
			if(src.hit_rate != 0)
				dest.hit_rate = src.hit_rate;
			if(src.dodge_rate != 0)
				dest.dodge_rate = src.dodge_rate;
			if(src.crit_rate != 0)
				dest.crit_rate = src.crit_rate;
			if(src.toughness_rate != 0)
				dest.toughness_rate = src.toughness_rate;
			if(src.base_attack_rate != 0)
				dest.base_attack_rate = src.base_attack_rate;
			if(src.base_hp_rate != 0)
				dest.base_hp_rate = src.base_hp_rate;
			if(src.base_penetration_rate != 0)
				dest.base_penetration_rate = src.base_penetration_rate;
			if(src.base_defense_rate != 0)
				dest.base_defense_rate = src.base_defense_rate;
			if(src.equip_attack_rate != 0)
				dest.equip_attack_rate = src.equip_attack_rate;
			if(src.equip_hp_rate != 0)
				dest.equip_hp_rate = src.equip_hp_rate;
			if(src.equip_penetration_rate != 0)
				dest.equip_penetration_rate = src.equip_penetration_rate;
			if(src.equip_defense_rate != 0)
				dest.equip_defense_rate = src.equip_defense_rate;
			if(src.buff_effect_time_dec != 0)
				dest.buff_effect_time_dec = src.buff_effect_time_dec;
			if(src.extra_damage_rate != 0)
				dest.extra_damage_rate = src.extra_damage_rate;
			if(src.extra_damage_resist_rate != 0)
				dest.extra_damage_resist_rate = src.extra_damage_resist_rate;
		}
	}
	public class HateDataHelper
	{
		/// <summary>
		/// Assigns all three fields, including zero values and the name reference.
		/// </summary>
		public static void Copy(HateData dest, HateData src)
		{
			dest.obj_uid = src.obj_uid;
			dest.hurt_value = src.hurt_value;
			dest.obj_name = src.obj_name;
		}
		/// <summary>
		/// Skips obj_uid = 0, a hurt_value equal to 0 and an empty obj_name, the same values that
		/// HateData.Write omits.
		/// </summary>
		public static void Merge(HateData dest, HateData src)
		{
			if(src.obj_uid != 0)
				dest.obj_uid = src.obj_uid;
			if(src.hurt_value != 0)
				dest.hurt_value = src.hurt_value;
			if(src.obj_name != "")
				dest.obj_name = src.obj_name;
		}
	}
	/// <summary>
	/// Copy and Merge change dest in place and never replace dest itself, only its members.
	/// </summary>
	public class EntityFightInfoHelper
	{
		/// <summary>
		/// Scalars are assigned directly; a null map in src makes dest's map null, and otherwise
		/// dest keeps or creates its own SyncMap, which SyncMapHelper.Copy fills.
		/// </summary>
		public static void Copy(EntityFightInfo dest, EntityFightInfo src)
		{
			dest.fight_state = src.fight_state;
			dest.entity_state = src.entity_state;
			dest.camp = src.camp;
			dest.fight_over_time = src.fight_over_time;
			dest.isfighting = src.isfighting;
			if(src.samecamplist == null)
			{
				dest.samecamplist = null;
			}
			else
			{
				// The existing map object in dest is reused rather than replaced.
				if(dest.samecamplist == null)
					dest.samecamplist = new SyncMap();
				SyncMapHelper.Copy(dest.samecamplist, src.samecamplist);
			}
			if(src.hurtlist == null)
			{
				dest.hurtlist = null;
			}
			else
			{
				if(dest.hurtlist == null)
					dest.hurtlist = new SyncMap();
				SyncMapHelper.Copy(dest.hurtlist, src.hurtlist);
			}
			dest.max_hate_uid = src.max_hate_uid;
			dest.max_hate_teamid = src.max_hate_teamid;
		}
		/// <summary>
		/// Applies only non-default source values: zero for most scalars, 1 for entity_state, and
		/// null for the maps, in which case dest's maps are left untouched.
		/// </summary>
		public static void Merge(EntityFightInfo dest, EntityFightInfo src)
		{
			if(src.fight_state != 0)
				dest.fight_state = src.fight_state;
			// Checked against 1, the field's default: src.entity_state = 1 leaves dest unchanged,
			// while src.entity_state = 0 overwrites dest with 0.
			if(src.entity_state != 1)
				dest.entity_state = src.entity_state;
			if(src.camp != 0)
				dest.camp = src.camp;
			if(src.fight_over_time != 0)
				dest.fight_over_time = src.fight_over_time;
			if(src.isfighting != 0)
				dest.isfighting = src.isfighting;
			// A non-null source map is merged into dest's map through SyncMapHelper.Merge, after
			// an empty map is created in dest if needed.
			if(src.samecamplist != null)
			{
				if(dest.samecamplist == null)
					dest.samecamplist = new SyncMap();
				SyncMapHelper.Merge(dest.samecamplist, src.samecamplist);
			}
			if(src.hurtlist != null)
			{
				if(dest.hurtlist == null)
					dest.hurtlist = new SyncMap();
				SyncMapHelper.Merge(dest.hurtlist, src.hurtlist);
			}
			if(src.max_hate_uid != 0)
				dest.max_hate_uid = src.max_hate_uid;
			if(src.max_hate_teamid != 0)
				dest.max_hate_teamid = src.max_hate_teamid;
		}
	}
}
