/*
 * Encodes a message made of activity_uid (field 1) and a repeated list of SpringFestivalRewards
 * sub-messages (field 2). Each element is read and written through its own Read and Write inside a
 * StartSubItem/EndSubItem pair. Unknown fields go to the Lua extend table.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
using XLua;
using game_common;

namespace game_common.net_msg
{
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"MsgResponseSFRewards")]
	public class MsgResponseSFRewards : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		private int _activity_uid;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activity_uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int activity_uid
		{
			get { return _activity_uid; }
			set { _activity_uid = value; }
		}
		
		/// <summary>
		/// Exposed without a setter, and Read clears and refills this same list instance.
		/// </summary>
		private readonly List<SpringFestivalRewards> _rewards = new List<SpringFestivalRewards>();
		[ProtoBuf.ProtoMember(2, Name = @"rewards", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<SpringFestivalRewards> rewards
		{
			get { return _rewards; }
		}
		public MsgResponseSFRewards()
		{
			MsgId = 567020188;
		}
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field_number;
			while ((field_number = reader.ReadFieldHeader()) > 0)
			{
				switch (field_number)
				{
					case 1:
					{
						_activity_uid = reader.ReadInt32();
						break;
					}
					case 2:
					{
						// reader.FieldNumber holds 2 here. The do-while keeps taking elements
						// while the next header is also field 2, so a contiguous run of entries
						// becomes one list.
						int _rewards_continue_field = reader.FieldNumber;
						// Each entry into this case clears the list, so only the last contiguous
						// run of field 2 survives.
						_rewards.Clear();
						do
						{
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							SpringFestivalRewards new_instance = new SpringFestivalRewards();
							new_instance.Read(reader);
							_rewards.Add(new_instance);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						} while (reader.TryReadFieldHeader(_rewards_continue_field));
						break;
					}
					default:
					{
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field_number);
						break;
					}
				}
			}
		}
			
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (activity_uid != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(activity_uid, writer);
			}
			if (rewards != null)
			{
				List<SpringFestivalRewards> instances = rewards;
				// Every element is written with its own field 2 header, and an empty list
				// contributes no bytes.
				foreach (SpringFestivalRewards item in instances)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}
}
