/*
 * Defines treasure, story, guide, treasure map, offer token and player selection messages, each
 * deriving from ProtoBuf.Net.Msg and serialising itself through hand-written Read and Write
 * overrides whose field numbers match the ProtoMember attributes. Every constructor stamps a fixed
 * MsgId, and for all classes except PlayerUseOfferTokenInfo, MsgEnum.Get maps that id back to the
 * class. Read loops over field headers until the reader returns 0, stores known numbers in public
 * fields and hands each unknown number to LuaProtoUtility, which fills a lazily created LuaTable
 * named extend from the singleton LuaManager's Lua environment. Write emits only declared fields
 * with non-default values, in ascending field number, and wraps list entries as length-delimited
 * sub-messages.
 */
using System;
using System.Collections.Generic;
using XLua;

namespace game_common.net_msg {
	/// <summary>
	/// Request with five int fields, numbered 1 to 5, each encoded as a varint. Every field
	/// defaults to 0, and a 0 is never put on the wire.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgRequestCollectTreasure")]
	public class MsgRequestCollectTreasure : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Every instance carries 1627970728 from construction on, the same value MsgEnum.Get maps
		/// to this class.
		/// </summary>
		public MsgRequestCollectTreasure() {
		    MsgId = 1627970728;
		}

		/// <summary>
		/// TwosComplement here, paired with WireType.Variant in Write, means plain varint encoding.
		/// A value of 5 takes one byte after the tag, while a negative value such as -1 is
		/// sign-extended to ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"treasure_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int treasure_id;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reason;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bag_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bag_type;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bag_index;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int task_id;
		/// <summary>
		/// Collects fields whose numbers this class does not declare, as filled by
		/// LuaProtoUtility.ReadFieldItem. It stays null when a payload holds only fields 1 to 5.
		/// Write never emits it, so such extra fields are not sent again when this instance is
		/// written.
		/// </summary>
		public LuaTable extend;
        /// <summary>
        /// Runs until ReadFieldHeader returns 0, which marks the end of the message or of the
        /// current sub-item. Fields may arrive in any order, and a repeated number simply
        /// overwrites the earlier value. Only extend is reset. Declared fields keep their previous
        /// value when the payload leaves them out; for example, a sender with reason = 0 skips
        /// field 2, so reason here is not touched.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Cleared first so a table built by an earlier Read on the same instance does not
            // carry over into this one.
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field) {
                    case 1:
                        this.treasure_id = reader.ReadInt32();
                        break;
                    case 2:
                        this.reason = reader.ReadInt32();
                        break;
                    case 3:
                        this.bag_type = reader.ReadInt32();
                        break;
                    case 4:
                        this.bag_index = reader.ReadInt32();
                        break;
                    case 5:
                        this.task_id = reader.ReadInt32();
                        break;
                    // Any field number other than 1 to 5 comes here. The table is created on the
                    // first unknown field and reused for later ones, so a payload with two unknown
                    // fields builds one table holding both. This path needs
                    // LuaManager.Instance.LuaEnv, while a payload with only known fields never
                    // touches Lua.
                    default:
                        LuaEnv lienv = LuaManager.Instance.LuaEnv;
                        if(this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(lienv.L, lienv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lienv.L, reader, lienv.translator, this.extend, MsgId, field);
                    break;
                }
            }
        }

        /// <summary>
        /// Writes the fields in ascending order, each as a tag then a varint, skipping any that
        /// equal 0. Example: treasure_id = 7, task_id = 3 and the rest 0 gives the four bytes 08 07
        /// 28 03 (field 1 tag, 7, field 5 tag, 3). Read on the other side then sets those two
        /// fields and leaves reason, bag_type and bag_index as they were.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
          if (this.treasure_id != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.treasure_id, writer);
          }
          if (this.reason != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.reason, writer);
          }
          if (this.bag_type != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.bag_type, writer);
          }
          if (this.bag_index != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.bag_index, writer);
          }
          if (this.task_id != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.task_id, writer);
          }
        }
    }
	/// <summary>
	/// Response carrying a result code in field 1, a repeated list of SDropItemInfo sub-messages in
	/// field 2, and a reason code in field 3.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgResponseCollectTreasure")]
	public class MsgResponseCollectTreasure : ProtoBuf.Net.Msg
	{
		public MsgResponseCollectTreasure() {
		    MsgId = 2254550656;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;
		/// <summary>
		/// Starts as an empty list so Read can call Clear and Add without a null check. Write also
		/// skips field 2 entirely if the list has been set to null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"dropItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SDropItemInfo> dropItems = new global::System.Collections.Generic.List<SDropItemInfo>();

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reason;
		public LuaTable extend;
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend=null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field) {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;
                    case 2:
                        // Holds the field number, 2, so the loop below can take consecutive
                        // entries of the same field without going back to the outer switch.
                        int key = reader.FieldNumber;
                        // The list is cleared each time a run of field 2 starts, so entries never
                        // pile up across Reads. If field 2 entries were split by another field,
                        // only the last run would remain. A payload with no field 2 leaves the
                        // list unchanged.
                        this.dropItems.Clear();
                        do {
                            // StartSubItem reads the length prefix and limits the reader to that
                            // one entry. As a result, SDropItemInfo.Read's own header loop hits 0
                            // at the entry's end, and EndSubItem then restores the outer limit.
                            // Each token must be handed back to EndSubItem before the next
                            // StartSubItem.
                            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var newEntry = new SDropItemInfo();
                            newEntry.Read(reader);
                            this.dropItems.Add(newEntry);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        } while (reader.TryReadFieldHeader(key));
                        break;
                    case 3:
                        this.reason = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv lienv = LuaManager.Instance.LuaEnv;
                        if(this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(lienv.L, lienv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lienv.L, reader, lienv.translator, this.extend, MsgId, field);
                    break;
                }
            }
        }

        /// <summary>
        /// Emits result, then every dropItems entry, then reason. Each entry gets its own field-2
        /// header with WireType.String, because a nested message is length-delimited. StartSubItem
        /// and EndSubItem put the entry's byte length in front of what item.Write produced. An
        /// empty list writes nothing for field 2.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
          if (this.result != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
          }
          if (this.dropItems != null) {
            foreach (var item in this.dropItems) {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
              global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
              item.Write(writer);
              global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
          }
          if (this.reason != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.reason, writer);
          }
        }
    }

	/// <summary>
	/// Single-field request with story_uid in field 1. A story_uid of 0 produces an empty body.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgRequestUpdateStoryProgress")]
	public class MsgRequestUpdateStoryProgress : ProtoBuf.Net.Msg
	{
		public MsgRequestUpdateStoryProgress() {
		    MsgId = 938550475;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"story_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int story_uid;
		public LuaTable extend;

        /// <summary>
        /// Same header loop as the other messages, with field 1 as the only known number; every
        /// other number is passed to extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field) {
                    case 1:
                        this.story_uid = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv lienv = LuaManager.Instance.LuaEnv;
                        if(this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(lienv.L, lienv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lienv.L, reader, lienv.translator, this.extend, MsgId, field);
                    break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer) {
          if (this.story_uid != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.story_uid, writer);
          }
        }
    }

	/// <summary>
	/// Single-field request with guide_id in field 1. Because 0 is not sent, the receiver cannot
	/// tell guide_id 0 apart from a missing field.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgRequestFinishGuide")]
	public class MsgRequestFinishGuide : ProtoBuf.Net.Msg
	{
		public MsgRequestFinishGuide() {
		    MsgId = 1581481906;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guide_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
        public int guide_id;

        public LuaTable extend;

        /// <summary>
        /// A guide_id field appearing twice in one payload leaves the later value.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field) {
                    case 1:
                        this.guide_id = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv lienv = LuaManager.Instance.LuaEnv;
                        if(this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(lienv.L, lienv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lienv.L, reader, lienv.translator, this.extend, MsgId, field);
                    break;
                }
            }
        }
        /// <summary>
        /// Example: guide_id = 12 encodes as the two bytes 08 0C, the field-1 varint tag followed
        /// by 12.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
          if (this.guide_id != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.guide_id, writer);
          }
        }
    }

	/// <summary>
	/// Same layout as MsgRequestFinishGuide, but with direct_id in field 1 and its own MsgId.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgRequestFinishDirect")]
	public class MsgRequestFinishDirect : ProtoBuf.Net.Msg
	{
		public MsgRequestFinishDirect() {
		    MsgId = 1398791797;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"direct_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int direct_id;
		public LuaTable extend;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field) {
                    case 1:
                        this.direct_id = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv lienv = LuaManager.Instance.LuaEnv;
                        if(this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(lienv.L, lienv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lienv.L, reader, lienv.translator, this.extend, MsgId, field);
                    break;
                }
            }
        }

        /// <summary>
        /// Only exactly 0 is skipped, so a negative direct_id is still written, taking ten bytes as
        /// a sign-extended varint.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
          if (this.direct_id != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.direct_id, writer);
          }
        }
    }

	/// <summary>
	/// Request with a single count, num, in field 1. For the same num, its body is byte-for-byte
	/// identical to MsgRequestBuyTreasureMapTask and MsgRequestBuySuperTreasureMap; only MsgId
	/// tells the three apart.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgRequestBuyTreasureMap")]
	public class MsgRequestBuyTreasureMap : ProtoBuf.Net.Msg
	{
		public MsgRequestBuyTreasureMap() {
		    MsgId = 1607947130;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num;
		public LuaTable extend;
        /// <summary>
        /// Any field number other than 1 is routed to extend through the Lua environment.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field) {
                    case 1:
                        this.num = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv lienv = LuaManager.Instance.LuaEnv;
                        if(this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(lienv.L, lienv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lienv.L, reader, lienv.translator, this.extend, MsgId, field);
                    break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer) {
          if (this.num != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
          }
        }
    }

	/// <summary>
	/// Response holding only a result code in field 1. A result of 0 yields an empty body, and Read
	/// then leaves result at its prior value, which is 0 on a fresh instance.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgResponseBuyTreasureMap")]
	public class MsgResponseBuyTreasureMap : ProtoBuf.Net.Msg
	{
		public MsgResponseBuyTreasureMap() {
		    MsgId = 2391833716;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;
		public LuaTable extend;
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field) {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv lienv = LuaManager.Instance.LuaEnv;
                        if(this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(lienv.L, lienv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lienv.L, reader, lienv.translator, this.extend, MsgId, field);
                    break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer) {
          if (this.result != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
          }
        }
    }

	/// <summary>
	/// Same single-field shape as MsgRequestBuyTreasureMap, distinguished only by MsgId 2912533431.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgRequestBuyTreasureMapTask")]
	public class MsgRequestBuyTreasureMapTask : ProtoBuf.Net.Msg
	{
		public MsgRequestBuyTreasureMapTask() {
		    MsgId = 2912533431;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num;
		public LuaTable extend;
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field) {
                    case 1:
                        this.num = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv lienv = LuaManager.Instance.LuaEnv;
                        if(this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(lienv.L, lienv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lienv.L, reader, lienv.translator, this.extend, MsgId, field);
                    break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer) {
          if (this.num != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
          }
        }
    }

	/// <summary>
	/// Carries only a result code in field 1, like the other buy responses.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgResponseBuyTreasureMapTask")]
	public class MsgResponseBuyTreasureMapTask : ProtoBuf.Net.Msg
	{
		public MsgResponseBuyTreasureMapTask() {
		    MsgId = 817624793;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;
		public LuaTable extend;
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field) {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv lienv = LuaManager.Instance.LuaEnv;
                        if(this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(lienv.L, lienv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lienv.L, reader, lienv.translator, this.extend, MsgId, field);
                    break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer) {
          if (this.result != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
          }
        }
    }

	/// <summary>
	/// Same single-field shape as the other buy requests, with num in field 1.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgRequestBuySuperTreasureMap")]
	public class MsgRequestBuySuperTreasureMap : ProtoBuf.Net.Msg
	{
		public MsgRequestBuySuperTreasureMap() {
		    MsgId = 1424290827;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num;
		public LuaTable extend;
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field) {
                    case 1:
                        this.num = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv lienv = LuaManager.Instance.LuaEnv;
                        if(this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(lienv.L, lienv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lienv.L, reader, lienv.translator, this.extend, MsgId, field);
                    break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer) {
          if (this.num != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
          }
        }
    }

	/// <summary>
	/// Single result code in field 1; the body is empty when result is 0.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgResponseBuySuperTreasureMap")]
	public class MsgResponseBuySuperTreasureMap : ProtoBuf.Net.Msg
	{
		public MsgResponseBuySuperTreasureMap() {
		    MsgId = 4268988953;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;
		public LuaTable extend;
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field) {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv lienv = LuaManager.Instance.LuaEnv;
                        if(this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(lienv.L, lienv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lienv.L, reader, lienv.translator, this.extend, MsgId, field);
                    break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer) {
          if (this.result != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
          }
        }
    }

	/// <summary>
	/// Message with no declared fields. Write emits nothing, giving an empty body, and Read returns
	/// without reading any header, so extend is never filled by this class.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgRequestGetUseOfferToken")]
	public class MsgRequestGetUseOfferToken : ProtoBuf.Net.Msg
	{
		public MsgRequestGetUseOfferToken() {
		    MsgId = 2132341992;
		}
		public LuaTable extend;
		

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer) {
        }
	}

	/// <summary>
	/// Entry type for the list in MsgResponseGetUseOfferToken, holding a uint player id, a name and
	/// a use count. It sets its own MsgId, yet it is read and written here only as a nested
	/// sub-message.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"PlayerUseOfferTokenInfo")]
	public class PlayerUseOfferTokenInfo : ProtoBuf.Net.Msg
	{
		public PlayerUseOfferTokenInfo() {
		    MsgId = 1305680017;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id;
		
		/// <summary>
		/// Starts as the empty string, which is the value Write treats as absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string player_name = "";
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"use_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int use_cnt;
		public LuaTable extend;
        /// <summary>
        /// Runs inside the StartSubItem window opened by MsgResponseGetUseOfferToken.Read.
        /// Therefore ReadFieldHeader returns 0 at the end of this entry rather than at the end of
        /// the outer message.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field) {
                    case 1:
                        this.player_id = reader.ReadUInt32();
                        break;
                    case 2:
                        this.player_name = reader.ReadString();
                        break;
                    case 3:
                        this.use_cnt = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv lienv = LuaManager.Instance.LuaEnv;
                        if(this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(lienv.L, lienv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lienv.L, reader, lienv.translator, this.extend, MsgId, field);
                    break;
                }
            }
        }

        /// <summary>
        /// Example: player_id 5, player_name "ab" and use_cnt 0 writes 08 05, then 12 02 61 62 (the
        /// field-2 length-delimited tag, length 2, then the UTF-8 bytes), and nothing for use_cnt.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
          if (this.player_id != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
          }
          if (this.player_name != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(this.player_name, writer);
          }
          if (this.use_cnt != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.use_cnt, writer);
          }
        }
    }

	/// <summary>
	/// Response with a result code in field 1 and a repeated list of PlayerUseOfferTokenInfo
	/// entries in field 2. The list is declared before result, but the field numbers, not
	/// declaration order, fix the wire layout, and Write emits field 1 first.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgResponseGetUseOfferToken")]
	public class MsgResponseGetUseOfferToken : ProtoBuf.Net.Msg
	{
		public MsgResponseGetUseOfferToken() {
		    MsgId = 1246377336;
		}

		[global::ProtoBuf.ProtoMember(2, Name=@"use_token_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PlayerUseOfferTokenInfo> use_token_info_list = new global::System.Collections.Generic.List<PlayerUseOfferTokenInfo>();
  		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;
		public LuaTable extend;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field) {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;
                    case 2:
                        // Keeps the field number so TryReadFieldHeader below only accepts further
                        // field-2 entries.
                        int key = reader.FieldNumber;
                        // Clearing here rather than at the top of Read means a response without
                        // field 2 keeps the list from any earlier Read.
                        this.use_token_info_list.Clear();
                        // Each pass frames one entry with StartSubItem and EndSubItem and parses
                        // it with a fresh PlayerUseOfferTokenInfo, so entries never share state.
                        do {
                            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var newEntry = new PlayerUseOfferTokenInfo();
                            newEntry.Read(reader);
                            this.use_token_info_list.Add(newEntry);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        } while (reader.TryReadFieldHeader(key));
                        break;
                    default:
                        LuaEnv lienv = LuaManager.Instance.LuaEnv;
                        if(this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(lienv.L, lienv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lienv.L, reader, lienv.translator, this.extend, MsgId, field);
                    break;
                }
            }
        }

        /// <summary>
        /// Writes result if non-zero, then one length-delimited field-2 record per list entry. Two
        /// entries therefore produce two separate field-2 headers, each followed by its own length
        /// and body.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
          if (this.result != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
          }
          if (this.use_token_info_list != null) {
            foreach (var item in this.use_token_info_list) {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
              global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
              item.Write(writer);
              global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
          }
        }
    }

	/// <summary>
	/// Request naming two players by uint id: require_player_id in field 1 and be_require_player_id
	/// in field 2. Unsigned values go out through WriteUInt32 as varints, so any id up to
	/// 4294967295 fits in at most five bytes.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgRequestSelectPlayer")]
	public class MsgRequestSelectPlayer : ProtoBuf.Net.Msg
	{
		public MsgRequestSelectPlayer() {
		    MsgId = 1274305997;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"require_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint require_player_id;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"be_require_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint be_require_player_id;
		public LuaTable extend;
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field) {
                    case 1:
                        this.require_player_id = reader.ReadUInt32();
                        break;
                    case 2:
                        this.be_require_player_id = reader.ReadUInt32();
                        break;
                    default:
                        LuaEnv lienv = LuaManager.Instance.LuaEnv;
                        if(this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(lienv.L, lienv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lienv.L, reader, lienv.translator, this.extend, MsgId, field);
                    break;
                }
            }
        }

        /// <summary>
        /// Each id is skipped when 0, so a request with both ids 0 has an empty body.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
          if (this.require_player_id != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(this.require_player_id, writer);
          }
          if (this.be_require_player_id != default(uint)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(this.be_require_player_id, writer);
          }
        }
    }

	/// <summary>
	/// Request with an int player id in field 1 and a player name string in field 2.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"MsgRequestUseOfferToken")]
	public class MsgRequestUseOfferToken : ProtoBuf.Net.Msg
	{
		public MsgRequestUseOfferToken() {
		    MsgId = 1497686001;
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"require_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int require_player_id;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"require_player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string require_player_name = "";
		public LuaTable extend;

        /// <summary>
        /// ReadString decodes a length-delimited UTF-8 value, so a zero-length string on the wire
        /// sets the name to the empty string.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch(field) {
                    case 1:
                        this.require_player_id = reader.ReadInt32();
                        break;
                    case 2:
                        this.require_player_name = reader.ReadString();
                        break;
                    default:
                        LuaEnv lienv = LuaManager.Instance.LuaEnv;
                        if(this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(lienv.L, lienv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lienv.L, reader, lienv.translator, this.extend, MsgId, field);
                    break;
                }
            }
        }

        /// <summary>
        /// Writes the id as a varint when non-zero, then the name as a length-delimited string
        /// unless it equals the empty string.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
          if (this.require_player_id != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.require_player_id, writer);
          }
          if (this.require_player_name != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(this.require_player_name, writer);
          }
        }
    }
}
