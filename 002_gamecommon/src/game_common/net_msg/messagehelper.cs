/*
 * Holds the single-challenge result message and helper classes that copy or merge single-challenge
 * messages field by field. MsgSingleChallengeResult decodes and encodes its fields, including a
 * repeated list of nested SingleChallengeReward items framed as sub-messages. The helpers' Copy
 * methods assign fields from src to dest unconditionally, while Merge assigns scalar fields only
 * when they are not zero in src. For the reward list, both Copy and Merge rebuild dest's list from
 * new SingleChallengeReward instances filled through SingleChallengeRewardHelper, so dest shares
 * no reward objects with src.
 */
namespace game_common.net_msg{
	using System;
	
	using XLua;
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name="MsgSingleChallengeResult")]
	public class MsgSingleChallengeResult : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Collects field numbers this class has no member for; Read resets it and creates it again
		/// only when one appears.
		/// </summary>
		public XLua.LuaTable extend;
		
		[global::System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 result;
		
		/// <summary>
		/// Starts as an empty list, so Read and the helpers can call Clear and Add on it without
		/// checking for null.
		/// </summary>
		[ProtoBuf.ProtoMember(2, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public  global::System.Collections.Generic.List<SingleChallengeReward> rewards = new global::System.Collections.Generic.List<SingleChallengeReward>();
		
		[global::System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 type;
		
		[global::System.ComponentModel.DefaultValue(default(Int32))]
		[ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Int32 level;
		
		public MsgSingleChallengeResult()
		{
			this.MsgId = 640583834U;
		}
		
		/// <summary>
		/// Only a full Read is offered here; nothing is flagged or dispatched.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int fieldNumber = 0;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						this.result = reader.ReadInt32();
						break;
					
					// A repeated field of nested messages. The list is cleared, then each
					// length-prefixed item is read between StartSubItem and EndSubItem, and
					// TryReadFieldHeader keeps reading while the next header is also field 2.
					// Three adjacent reward entries therefore give a three-item list in wire
					// order.
					case 2:
						// Saves the current field number, 2, so TryReadFieldHeader can compare the
						// next header against it.
						int field2 = reader.FieldNumber;
						this.rewards.Clear();
						do {
							ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
							SingleChallengeReward instance2 = new SingleChallengeReward();
							instance2.Read(reader);
							this.rewards.Add(instance2);
							ProtoBuf.ProtoReader.EndSubItem(token2,reader);
						} while(reader.TryReadFieldHeader(field2));
						break;
					
					case 3:
						this.type = reader.ReadInt32();
						break;
					
					case 4:
						this.level = reader.ReadInt32();
						break;
					
					default:
						LuaEnv env0 = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
						{
							this.extend = LuaProtoUtility.CreateLuaTable(env0.L, env0.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env0.L, reader, env0.translator, this.extend, this.MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Scalars are written only when not zero, but every reward is written as its own field-2
		/// entry of wire type String. That is a length-delimited sub-message whose length is framed
		/// by StartSubItem and EndSubItem. An empty list writes nothing.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.result != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
			if(this.rewards != null)
			{
				 global::System.Collections.Generic.List<SingleChallengeReward>.Enumerator enumerator0 = this.rewards.GetEnumerator();
				while(enumerator0.MoveNext())
				{
					SingleChallengeReward current0 = enumerator0.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current0, writer);
					current0.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			if(this.type != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.type, writer);
			}
			if(this.level != default(Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.level, writer);
			}
		}
	}
	
	public class MsgReqSingleChallengeInfoHelper
	{
		public static void Copy(MsgReqSingleChallengeInfo dest, MsgReqSingleChallengeInfo src)
		{
		}
		
		public static void Merge(MsgReqSingleChallengeInfo dest, MsgReqSingleChallengeInfo src)
		{
		}
	}
	
	public class MsgSingleChallengeInfoHelper
	{
		public static void Copy(MsgSingleChallengeInfo dest, MsgSingleChallengeInfo src)
		{
			dest.type = src.type;
			dest.times = src.times;
		}
		
		/// <summary>
		/// A zero in src counts as unset; for example, src.type 0 and src.times 5 leave dest.type
		/// unchanged and set dest.times to 5.
		/// </summary>
		public static void Merge(MsgSingleChallengeInfo dest, MsgSingleChallengeInfo src)
		{
			if(src.type != default(Int32))
			{
				dest.type = src.type;
			}
			if(src.times != default(Int32))
			{
				dest.times = src.times;
			}
		}
	}
	
	public class MsgSingleChallengeFightHelper
	{
		public static void Copy(MsgSingleChallengeFight dest, MsgSingleChallengeFight src)
		{
			dest.level = src.level;
		}
		
		public static void Merge(MsgSingleChallengeFight dest, MsgSingleChallengeFight src)
		{
			if(src.level != default(Int32))
			{
				dest.level = src.level;
			}
		}
	}
	
	public class SingleChallengeRewardHelper
	{
		public static void Copy(SingleChallengeReward dest, SingleChallengeReward src)
		{
			dest.item_id = src.item_id;
			dest.num = src.num;
		}
		
		/// <summary>
		/// Same rule as the other Merge methods: for example, src.item_id 7 with src.num 0 sets
		/// dest.item_id to 7 and keeps dest.num.
		/// </summary>
		public static void Merge(SingleChallengeReward dest, SingleChallengeReward src)
		{
			if(src.item_id != default(Int32))
			{
				dest.item_id = src.item_id;
			}
			if(src.num != default(Int32))
			{
				dest.num = src.num;
			}
		}
	}
	
	public class MsgSingleChallengeResultHelper
	{
		/// <summary>
		/// Copies the rewards in depth: each entry is cloned, so later edits to src's rewards do
		/// not reach dest.
		/// </summary>
		public static void Copy(MsgSingleChallengeResult dest, MsgSingleChallengeResult src)
		{
			dest.result = src.result;
			dest.rewards.Clear();
			global::System.Collections.Generic.List<SingleChallengeReward>.Enumerator enumerator0 = src.rewards.GetEnumerator();
			while(enumerator0.MoveNext())
			{
				SingleChallengeReward current0 = enumerator0.Current;
				SingleChallengeReward instance0 = new SingleChallengeReward();
				SingleChallengeRewardHelper.Copy(instance0, current0);
				dest.rewards.Add(instance0);
			}
			dest.type = src.type;
			dest.level = src.level;
		}
		
		/// <summary>
		/// Scalars merge only when not zero, but the reward list is replaced with copies of src's
		/// list every time, so merging a src with no rewards empties dest.rewards.
		/// </summary>
		public static void Merge(MsgSingleChallengeResult dest, MsgSingleChallengeResult src)
		{
			if(src.result != default(Int32))
			{
				dest.result = src.result;
			}
			dest.rewards.Clear();
			global::System.Collections.Generic.List<SingleChallengeReward>.Enumerator enumerator0 = src.rewards.GetEnumerator();
			while(enumerator0.MoveNext())
			{
				SingleChallengeReward current0 = enumerator0.Current;
				SingleChallengeReward instance0 = new SingleChallengeReward();
				SingleChallengeRewardHelper.Copy(instance0, current0);
				dest.rewards.Add(instance0);
			}
			if(src.type != default(Int32))
			{
				dest.type = src.type;
			}
			if(src.level != default(Int32))
			{
				dest.level = src.level;
			}
		}
	}
}
