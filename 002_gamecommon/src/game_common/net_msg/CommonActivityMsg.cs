/*
 * Defines request and response messages for the common activity list and for reward records, each
 * with hand-written protobuf Read and Write. Each constructor fixes the MsgId that
 * CommonActivityMsg_register maps to that type. Responses nest other messages as length-delimited
 * sub-items and hand decoding to the nested type's Read between StartSubItem and EndSubItem. Each
 * Read that decodes fields sends unknown field numbers into the Lua table extend, created on first
 * use. Write never emits extend and skips int fields equal to zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestCommonActivitys")]
	public  class MsgRequestCommonActivitys : Msg
	{
        /// <summary>
        /// Read is empty for this message, so extend is never filled.
        /// </summary>
        public LuaTable extend;

        public MsgRequestCommonActivitys()
        {
	        MsgId = (uint)877677066;
        }
 
        /// <summary>
        /// The request carries no fields: Read consumes nothing and Write emits nothing, so the
        /// encoded body is empty.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
		
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgReponseCommonActivitys")]
	public  class MsgReponseCommonActivitys : Msg
	{
	
		/// <summary>
		/// Null means the field is absent, and Write then omits field 1 entirely.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(null)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activitys", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public CommonActivitys activitys;

        public LuaTable extend;

        public MsgReponseCommonActivitys()
        {
	        MsgId = (uint)2331544915;
        }
 
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
		    int num;
		    while (((num = reader.ReadFieldHeader()) > 0))
		    {
			    switch (num) {
			    case 1:
			    {
                    // StartSubItem restricts the reader to field 1's length, so
                    // CommonActivitys.Read stops at its end.
                    SubItemToken stoken = ProtoReader.StartSubItem(reader);
				    // An existing CommonActivitys is reused rather than replaced. Decoding into a
				    // response that already holds one reads the new fields over the old object.
				    if (activitys == null)
					    activitys = new global::game_common.net_msg.CommonActivitys();
				    activitys.Read(reader);
				    ProtoReader.EndSubItem(stoken, reader);
				    break;
			    }
				default:
                    LuaEnv env = LuaManager.Instance.LuaEnv;
                    if (extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
					break;
			    }
		    }
        }
		
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		    if (activitys != null)
		    {
			    // Field 1 is written as length-delimited: the sub-item calls put the length prefix
			    // before the bytes that activitys.Write emits.
			    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			    SubItemToken stoken = global::ProtoBuf.ProtoWriter.StartSubItem(activitys, writer);
			    activitys.Write(writer);
			    ProtoWriter.EndSubItem(stoken, writer);
		    }
        }
    }
    
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestRewardRecords")]
	public  class MsgRequestRewardRecords : Msg
	{
	
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activity_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int activity_uid;

        public LuaTable extend;

        public MsgRequestRewardRecords()
        {
	        MsgId = (uint)3672753106;
        }
 
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
		    int num;
		    while (((num = reader.ReadFieldHeader()) > 0))
		    {
			    switch (num) {
			    case 1:
				    activity_uid = reader.ReadInt32();
				    break;
				default:
                    LuaEnv env = LuaManager.Instance.LuaEnv;
                    if (extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
					break;
			    }
		    }
        }
		
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		    // A uid of 0 is not written, so a receiver cannot tell it apart from an absent field.
		    if (activity_uid != 0)
		    {
			    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			    global::ProtoBuf.ProtoWriter.WriteInt32(activity_uid, writer);
		    }
        }
    }
    
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseRewardRecords")]
	public  class MsgResponseRewardRecords : Msg
	{
	
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activity_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int activity_uid;
	
		[global::ProtoBuf.ProtoMember(2, Name = @"reward_records", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SpringFestivalRewardRecord> reward_records = new List<SpringFestivalRewardRecord>();

        public LuaTable extend;

        public MsgResponseRewardRecords()
        {
	        MsgId = (uint)648100982;
        }
 
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
		    int num;
		    while (((num = reader.ReadFieldHeader()) > 0))
		    {
			    switch (num) {
			    case 1:
				    activity_uid = reader.ReadInt32();
				    break;
			    case 2:
				    {
					    // reward_records is cleared when a run of field 2 starts. Each consecutive
					    // field-2 entry is then read as its own SpringFestivalRewardRecord
					    // sub-message until TryReadFieldHeader meets a different field number.
					    int num2 = reader.FieldNumber;
					    this.reward_records.Clear();
					    do
					    {
                            SubItemToken stoken = ProtoReader.StartSubItem(reader);
						    global::game_common.net_msg.SpringFestivalRewardRecord springFestivalRewardRecord = new global::game_common.net_msg.SpringFestivalRewardRecord();
						    springFestivalRewardRecord.Read(reader);
						    reward_records.Add(springFestivalRewardRecord);
						    ProtoReader.EndSubItem(stoken, reader);
					    }
					    while (reader.TryReadFieldHeader(num2));
				    }
				    break;
				default:
                    LuaEnv env = LuaManager.Instance.LuaEnv;
                    if (extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
					break;
			    }
		    }
        }
		
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		    if (activity_uid != 0)
		    {
			    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			    global::ProtoBuf.ProtoWriter.WriteInt32(activity_uid, writer);
		    }
		    // Each record is written under its own field-2 header. An empty list writes nothing,
		    // and Read then leaves the receiver's list as it was.
		    if (reward_records != null)
		    {
			    List<SpringFestivalRewardRecord> list = reward_records;
        		    foreach (SpringFestivalRewardRecord current in list) {
        			    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        			    SubItemToken stoken = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
        			    current.Write(writer);
        			    ProtoWriter.EndSubItem(stoken, writer);
        		    }
		    }
        }
    }

    /// <summary>
    /// Same fields, field numbers and decoding as MsgResponseRewardRecords. Only the class and
    /// MsgId differ, so the two are told apart by MsgId, not by content.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseGashaponRewardRecords")]
    public class MsgResponseGashaponRewardRecords : Msg
    {

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activity_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activity_uid;

        [global::ProtoBuf.ProtoMember(2, Name = @"reward_records", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SpringFestivalRewardRecord> reward_records = new List<SpringFestivalRewardRecord>();

        public LuaTable extend;

        public MsgResponseGashaponRewardRecords()
        {
            MsgId = (uint)1176640659;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                    case 1:
                        activity_uid = reader.ReadInt32();
                        break;
                    case 2:
                        {
                            // Decoding works as in the other records response: clear the list,
                            // then read sub-messages while the next header is still field 2.
                            int num2 = reader.FieldNumber;
                            this.reward_records.Clear();
                            do
                            {
                                SubItemToken stoken = ProtoReader.StartSubItem(reader);
                                global::game_common.net_msg.SpringFestivalRewardRecord springFestivalRewardRecord = new global::game_common.net_msg.SpringFestivalRewardRecord();
                                springFestivalRewardRecord.Read(reader);
                                reward_records.Add(springFestivalRewardRecord);
                                ProtoReader.EndSubItem(stoken, reader);
                            }
                            while (reader.TryReadFieldHeader(num2));
                        }
                        break;
                    default:
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (activity_uid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(activity_uid, writer);
            }
            if (reward_records != null)
            {
                List<SpringFestivalRewardRecord> list = reward_records;
                foreach (SpringFestivalRewardRecord current in list)
                {
                    // Each record is framed as its own length-delimited sub-message under field 2,
                    // matching the run-based loop in Read.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    SubItemToken stoken = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                    current.Write(writer);
                    ProtoWriter.EndSubItem(stoken, writer);
                }
            }
        }
    }
}
