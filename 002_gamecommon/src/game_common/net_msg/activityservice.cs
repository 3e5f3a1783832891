/*
 * Defines the wire messages for the Christmas, New Year boss and activity-list exchanges, plus
 * Copy and Merge helpers for them. Each message class sets its MsgId in its constructor. Read
 * decodes protobuf fields by number, and Write encodes them in number order, skipping zero or null
 * values. Field numbers a class does not declare go to LuaProtoUtility, which stores them in that
 * instance's extend LuaTable; the table is created on the first such field through LuaManager's
 * shared Lua environment. Nested types such as ChristmasInfo, ActivityInfo and BossRank travel as
 * length-delimited sub-items through their own Read and Write. The helpers' Copy overwrites the
 * fields it lists, while Merge takes only non-zero scalars and non-null sub-messages, and clears
 * and refills list fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using XLua;

namespace game_common.net_msg
{
    /// <summary>
    /// Reply holding a result code, an isopen int and an optional ChristmasInfo at field numbers 1,
    /// 2 and 3. Read and Write switch on these numbers directly rather than through the ProtoMember
    /// attributes, so the attributes and the switch cases must be changed together.
    /// </summary>
    [Serializable, ProtoContract(Name = "MsgCheckChristmasActivityResponse")]
    public class MsgCheckChristmasActivityResponse : ProtoBuf.Net.Msg
    {
        public MsgCheckChristmasActivityResponse()
        {
            // Set in the constructor so every instance carries its type id. The default branch of
            // Read also passes this id to LuaProtoUtility when it builds and fills the extend
            // table.
            MsgId = 4061630403u;
        }
        /// <summary>
        /// Holds fields whose numbers this class does not declare. Read resets it to null and
        /// creates it only when such a field arrives. Write never encodes it, and the helper
        /// classes never copy it.
        /// </summary>
        public LuaTable extend;
        
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isopen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int isopen;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public game_common.net_msg.ChristmasInfo info;

        /// <summary>
        /// Loops until ReadFieldHeader returns 0, which marks the end of this message or sub-item.
        /// Declared fields that are absent from the stream are not reset, so reading into a reused
        /// instance keeps their earlier values.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Cleared first, so that undeclared fields from an earlier Read of this same instance
            // do not appear alongside the new ones.
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
               switch (num)
                {
					case 1:
						result = reader.ReadInt32();
						break;
					case 2:
						isopen = reader.ReadInt32();
						break;
					case 3:
                        // StartSubItem confines the reader to the length-prefixed bytes of field 3
                        // and returns a token. EndSubItem needs that token to restore the outer
                        // message's limit, so the two calls must stay paired around info.Read.
                        var _ss_info = ProtoBuf.ProtoReader.StartSubItem(reader);
						// An existing info object is read into rather than replaced, so a second
						// field 3, or a reused message, lands in the same ChristmasInfo instance.
						if (info == null) info = new game_common.net_msg.ChristmasInfo();
						info.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(_ss_info, reader);
						break;
				default:
					// Every other field number reaches this branch, so it needs
					// LuaManager.Instance and its LuaEnv to exist at that moment. A message made
					// only of declared fields never touches Lua.
					var _lua_env = LuaManager.Instance.LuaEnv;
					 // Created lazily and only once per Read, so several undeclared fields all go
					 // into one table, which is built with this message's MsgId.
					 if (extend == null) extend = LuaProtoUtility.CreateLuaTable(_lua_env.L, _lua_env.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(_lua_env.L, reader, _lua_env.translator, extend, MsgId,num);
					break;
				}
            }
            
        }

        /// <summary>
        /// Because zero and null values are omitted, a receiver cannot tell an explicit 0 from a
        /// missing field. For example, result 0 writes nothing, while result 7 writes the header
        /// for field 1 as a Variant followed by the varint 7.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
	        // WriteInt32 with WireType.Variant encodes a negative result as a ten-byte varint,
	        // while a small positive value takes a single byte.
	        if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int) result, writer);
            }
	        if (isopen != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int) isopen, writer);
            }
	        if(info != null)
	        {
                // WireType.String marks a length-delimited field. StartSubItem reserves the length
                // prefix, and EndSubItem fills it in after info.Write has produced the nested
                // bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                var _ss_info = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
                 info.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(_ss_info, writer);
	        }
            
        }
    
    }
    
    /// <summary>
    /// Reply with one int, growth, at field 1. Read and Write follow the same pattern as
    /// MsgCheckChristmasActivityResponse, including sending Lua-bound undeclared fields to extend.
    /// </summary>
    [Serializable, ProtoContract(Name = "MsgChristmasGrowthResponse")]
    public class MsgChristmasGrowthResponse : ProtoBuf.Net.Msg
    {
        public MsgChristmasGrowthResponse()
        {
            MsgId = 2846153182u;
        }
        public LuaTable extend;
        
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"growth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int growth;

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
               switch (num)
                {
					case 1:
						growth = reader.ReadInt32();
						break;
				default:
					var _lua_env = LuaManager.Instance.LuaEnv;
					 if (extend == null) extend = LuaProtoUtility.CreateLuaTable(_lua_env.L, _lua_env.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(_lua_env.L, reader, _lua_env.translator, extend, MsgId,num);
					break;
				}
            }
            
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
	        // A growth of 0 produces an empty body, which decodes as 0 only into a fresh instance.
	        if (growth != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int) growth, writer);
            }
            
        }
    
    }
    
    /// <summary>
    /// Request with no payload. Read and Write are empty, so the encoded body has no fields and
    /// extend is never assigned.
    /// </summary>
    [Serializable, ProtoContract(Name = "MsgRequestAllActivity")]
    public class MsgRequestAllActivity : ProtoBuf.Net.Msg
    {
        public MsgRequestAllActivity()
        {
            MsgId = 3027885739u;
        }
        public LuaTable extend;

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    
    }
    
    /// <summary>
    /// Reply listing ActivityInfo entries under repeated field 1. Each entry is a separate
    /// length-delimited record, not a packed array.
    /// </summary>
    [Serializable, ProtoContract(Name = "MsgReponsetAllActivity")]
    public class MsgReponsetAllActivity : ProtoBuf.Net.Msg
    {
        public MsgReponsetAllActivity()
        {
            MsgId = 3354954257u;
        }
        public LuaTable extend;
        
		/// <summary>
		/// Starts as an empty list, so Read can Clear and Add without a null check. Write skips a
		/// null list, but the helper Copy and Merge call Clear on it and would throw.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"activity_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<game_common.net_msg.ActivityInfo> activity_list = new System.Collections.Generic.List<game_common.net_msg.ActivityInfo>();

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
               switch (num)
                {
					case 1:
						// Keeps the field number so that TryReadFieldHeader consumes the following
						// headers only while they repeat it. The first item's header was already
						// consumed by the outer while, which is why a do-while is used.
						var __key = reader.FieldNumber;
						// Cleared at the start of each contiguous run of field 1. A stream with
						// field 1 twice, then an undeclared field, then field 1 once ends up with
						// just the last item.
						activity_list.Clear();
						do
						{
                            var _ss_activity_list = ProtoBuf.ProtoReader.StartSubItem(reader);
							var _sub_activity_list = new game_common.net_msg.ActivityInfo();
							_sub_activity_list.Read(reader);
							activity_list.Add(_sub_activity_list);
                            ProtoBuf.ProtoReader.EndSubItem(_ss_activity_list, reader);
						} while (reader.TryReadFieldHeader(__key));
						break;
				default:
					var _lua_env = LuaManager.Instance.LuaEnv;
					 if (extend == null) extend = LuaProtoUtility.CreateLuaTable(_lua_env.L, _lua_env.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(_lua_env.L, reader, _lua_env.translator, extend, MsgId,num);
					break;
				}
            }
            
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
	        if (activity_list != null)
            {
                var _xva = activity_list;
                // Each element gets its own field-1 header and length prefix, so three activities
                // produce three records. An empty list writes nothing at all.
                foreach (var _x in _xva){
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var _ss_activity_list = ProtoBuf.ProtoWriter.StartSubItem(_x, writer);
                     _x.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(_ss_activity_list, writer);
                }
            }
	        
        }
    
    }
    
    /// <summary>
    /// Request carrying exchange_id at field 1 and activity_id at field 2. Either one left at 0 is
    /// not sent, and the receiver sees it as 0.
    /// </summary>
    [Serializable, ProtoContract(Name = "MsgRequestNewYearExchangeGift")]
    public class MsgRequestNewYearExchangeGift : ProtoBuf.Net.Msg
    {
        public MsgRequestNewYearExchangeGift()
        {
            MsgId = 1797396824u;
        }
        public LuaTable extend;
        
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exchange_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int exchange_id;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int activity_id;

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
               switch (num)
                {
					case 1:
						exchange_id = reader.ReadInt32();
						break;
					case 2:
						activity_id = reader.ReadInt32();
						break;
				default:
					var _lua_env = LuaManager.Instance.LuaEnv;
					 if (extend == null) extend = LuaProtoUtility.CreateLuaTable(_lua_env.L, _lua_env.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(_lua_env.L, reader, _lua_env.translator, extend, MsgId,num);
					break;
				}
            }
            
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
	        if (exchange_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int) exchange_id, writer);
            }
	        if (activity_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int) activity_id, writer);
            }
            
        }
    
    }
    
    /// <summary>
    /// Request whose only field is activity_id at number 1. A zero id produces an empty body, the
    /// same bytes as a payload-free request.
    /// </summary>
    [Serializable, ProtoContract(Name = "MsgRequestNewYearEnterDungeon")]
    public class MsgRequestNewYearEnterDungeon : ProtoBuf.Net.Msg
    {
        public MsgRequestNewYearEnterDungeon()
        {
            MsgId = 1021557988u;
        }
        public LuaTable extend;
        
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int activity_id;

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
               switch (num)
                {
					case 1:
						activity_id = reader.ReadInt32();
						break;
				default:
					var _lua_env = LuaManager.Instance.LuaEnv;
					 if (extend == null) extend = LuaProtoUtility.CreateLuaTable(_lua_env.L, _lua_env.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(_lua_env.L, reader, _lua_env.translator, extend, MsgId,num);
					break;
				}
            }
            
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
	        if (activity_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int) activity_id, writer);
            }
            
        }
    
    }
    
    /// <summary>
    /// Payload-free request. Its Read and Write are empty, like those of MsgRequestAllActivity.
    /// </summary>
    [Serializable, ProtoContract(Name = "MsgNewYearBossRankRequest")]
    public class MsgNewYearBossRankRequest : ProtoBuf.Net.Msg
    {
        public MsgNewYearBossRankRequest()
        {
            MsgId = 781395462u;
        }
        public LuaTable extend;

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    
    }
    
    /// <summary>
    /// Reply with a repeated BossRank list at field 1 and a result int at field 2. Write emits
    /// every list item before result.
    /// </summary>
    [Serializable, ProtoContract(Name = "MsgNewYearBossRankResponse")]
    public class MsgNewYearBossRankResponse : ProtoBuf.Net.Msg
    {
        public MsgNewYearBossRankResponse()
        {
            MsgId = 3082626226u;
        }
        public LuaTable extend;
        
		[global::ProtoBuf.ProtoMember(1, Name=@"rank_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<game_common.net_msg.BossRank> rank_list = new System.Collections.Generic.List<game_common.net_msg.BossRank>();
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
               switch (num)
                {
					case 1:
						var __key = reader.FieldNumber;
						// Replaced on each contiguous run of field 1. If a field 2 sits between
						// two runs of field 1, the second run discards the items of the first.
						rank_list.Clear();
						do
						{
                            var _ss_rank_list = ProtoBuf.ProtoReader.StartSubItem(reader);
							var _sub_rank_list = new game_common.net_msg.BossRank();
							_sub_rank_list.Read(reader);
							rank_list.Add(_sub_rank_list);
                            ProtoBuf.ProtoReader.EndSubItem(_ss_rank_list, reader);
						} while (reader.TryReadFieldHeader(__key));
						break;
					case 2:
						result = reader.ReadInt32();
						break;
				default:
					var _lua_env = LuaManager.Instance.LuaEnv;
					 if (extend == null) extend = LuaProtoUtility.CreateLuaTable(_lua_env.L, _lua_env.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(_lua_env.L, reader, _lua_env.translator, extend, MsgId,num);
					break;
				}
            }
            
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
	        if (rank_list != null)
            {
                var _xva = rank_list;
                foreach (var _x in _xva){
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var _ss_rank_list = ProtoBuf.ProtoWriter.StartSubItem(_x, writer);
                     _x.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(_ss_rank_list, writer);
                }
            }
	        // Written after the list. Read accepts either order, because it dispatches on the
	        // field number of each header.
	        if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int) result, writer);
            }
	        
        }
    
    }
    
    [Serializable, ProtoContract(Name = "MsgNewYearBossHpRequest")]
    public class MsgNewYearBossHpRequest : ProtoBuf.Net.Msg
    {
        public MsgNewYearBossHpRequest()
        {
            MsgId = 1638799602u;
        }
        public LuaTable extend;

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    
    }
    
    /// <summary>
    /// Reply with cur_hp, total_hp, limit_time and boss_level as Variant ints numbered 1 to 4. A
    /// zero cur_hp is not sent, so reading into a reused instance keeps its previous cur_hp.
    /// </summary>
    [Serializable, ProtoContract(Name = "MsgNewYearBossHpResponse")]
    public class MsgNewYearBossHpResponse : ProtoBuf.Net.Msg
    {
        public MsgNewYearBossHpResponse()
        {
            MsgId = 220344201u;
        }
        public LuaTable extend;
        
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cur_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int cur_hp;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"total_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int total_hp;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"limit_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int limit_time;
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"boss_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int boss_level;

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
               switch (num)
                {
					case 1:
						cur_hp = reader.ReadInt32();
						break;
					case 2:
						total_hp = reader.ReadInt32();
						break;
					case 3:
						limit_time = reader.ReadInt32();
						break;
					case 4:
						boss_level = reader.ReadInt32();
						break;
				default:
					var _lua_env = LuaManager.Instance.LuaEnv;
					 if (extend == null) extend = LuaProtoUtility.CreateLuaTable(_lua_env.L, _lua_env.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(_lua_env.L, reader, _lua_env.translator, extend, MsgId,num);
					break;
				}
            }
            
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
	        if (cur_hp != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int) cur_hp, writer);
            }
	        if (total_hp != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int) total_hp, writer);
            }
	        if (limit_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int) limit_time, writer);
            }
	        if (boss_level != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int) boss_level, writer);
            }
            
        }
    
    }
    
    /// <summary>
    /// Both methods are empty, so calling them leaves dest unchanged.
    /// </summary>
    public  class MsgCheckChristmasActivityRequestHelper
    {
        public static void Copy(MsgCheckChristmasActivityRequest dest, MsgCheckChristmasActivityRequest src)
        {
            
        }
        
        public static void Merge(MsgCheckChristmasActivityRequest dest, MsgCheckChristmasActivityRequest src)
        {
        }
    }
    
    public  class MsgCheckChristmasActivityResponseHelper
    {
        /// <summary>
        /// Makes dest match src on its declared fields. Scalars are assigned even when 0. info is
        /// deep-copied into dest's existing ChristmasInfo, one is allocated if dest has none, and
        /// dest.info is set to null when src has none.
        /// </summary>
        public static void Copy(MsgCheckChristmasActivityResponse dest, MsgCheckChristmasActivityResponse src)
        {
            dest.result = src.result;
            dest.isopen = src.isopen;
		    if(null == src.info) 
            {
                dest.info = null;
            }
            else
            {
                // Reusing dest.info keeps its object identity, so any other reference to that
                // ChristmasInfo sees the copied values.
                if(null == dest.info)
                    dest.info = new game_common.net_msg.ChristmasInfo();
                game_common.net_msg.ChristmasInfoHelper.Copy(dest.info, src.info);
            }
		
        }
        
        /// <summary>
        /// Overlays src onto dest, taking a scalar only when it is non-zero. With dest.result 5, a
        /// src.result of 0 keeps 5 and a src.result of 3 gives 3, so Merge can never reset a field
        /// to 0. A null src.info leaves dest.info as it was.
        /// </summary>
        public static void Merge(MsgCheckChristmasActivityResponse dest, MsgCheckChristmasActivityResponse src)
        {
	        if(src.result != default(int))
            {
                dest.result = src.result;
            }
	        if(src.isopen != default(int))
            {
                dest.isopen = src.isopen;
            }
		    if(src.info != null) 
            {
                if(null == dest.info)
                    dest.info = new game_common.net_msg.ChristmasInfo();
                // Recurses with Merge, not Copy. Non-zero ChristmasInfo scalars override, while
                // its awards list is replaced outright.
                game_common.net_msg.ChristmasInfoHelper.Merge(dest.info, src.info);
            }
		    
        }
    }
    
    /// <summary>
    /// Copy always assigns growth, while Merge assigns it only when src.growth is non-zero.
    /// </summary>
    public  class MsgChristmasGrowthResponseHelper
    {
        public static void Copy(MsgChristmasGrowthResponse dest, MsgChristmasGrowthResponse src)
        {
            dest.growth = src.growth;
        }
        
        public static void Merge(MsgChristmasGrowthResponse dest, MsgChristmasGrowthResponse src)
        {
	        if(src.growth != default(int))
            {
                dest.growth = src.growth;
            }
        }
    }
    
    /// <summary>
    /// Empty, since the request has no fields.
    /// </summary>
    public  class MsgRequestAllActivityHelper
    {
        public static void Copy(MsgRequestAllActivity dest, MsgRequestAllActivity src)
        {
            
        }
        
        public static void Merge(MsgRequestAllActivity dest, MsgRequestAllActivity src)
        {
        }
    }
    
    public  class MsgReponsetAllActivityHelper
    {
        /// <summary>
        /// Rebuilds dest.activity_list with a fresh ActivityInfo for each source item, filled by
        /// ActivityInfoHelper.Copy, so the two lists share no elements. Both lists must be
        /// non-null, or Clear or foreach throws NullReferenceException.
        /// </summary>
        public static void Copy(MsgReponsetAllActivity dest, MsgReponsetAllActivity src)
        {
            dest.activity_list.Clear();
            System.Collections.Generic.List<game_common.net_msg.ActivityInfo> _dest_activity_list = dest.activity_list;
            System.Collections.Generic.List<game_common.net_msg.ActivityInfo> _src_activity_list = src.activity_list;
            foreach (var _s_activity_list in _src_activity_list){
                var _d_activity_list = new game_common.net_msg.ActivityInfo();
                game_common.net_msg.ActivityInfoHelper.Copy(_d_activity_list, _s_activity_list);
                _dest_activity_list.Add(_d_activity_list);
            }
		
        }
        
        /// <summary>
        /// Does the same as Copy. The list is cleared and refilled rather than appended to, and
        /// items go through ActivityInfoHelper.Copy, not Merge. Merging a src with two entries into
        /// a dest with five leaves dest with two.
        /// </summary>
        public static void Merge(MsgReponsetAllActivity dest, MsgReponsetAllActivity src)
        {
            dest.activity_list.Clear();
            System.Collections.Generic.List<game_common.net_msg.ActivityInfo> _dest_activity_list = dest.activity_list;
            System.Collections.Generic.List<game_common.net_msg.ActivityInfo> _src_activity_list = src.activity_list;
            foreach (var _s_activity_list in _src_activity_list){
                var _d_activity_list = new game_common.net_msg.ActivityInfo();
                game_common.net_msg.ActivityInfoHelper.Copy(_d_activity_list, _s_activity_list);
                _dest_activity_list.Add(_d_activity_list);
            }
		
        }
    }
    
    public  class MsgRequestNewYearExchangeGiftHelper
    {
        public static void Copy(MsgRequestNewYearExchangeGift dest, MsgRequestNewYearExchangeGift src)
        {
            dest.exchange_id = src.exchange_id;
            dest.activity_id = src.activity_id;
        }
        
        /// <summary>
        /// A src with exchange_id 4 and activity_id 0 sets dest.exchange_id to 4 and keeps
        /// dest.activity_id as it was.
        /// </summary>
        public static void Merge(MsgRequestNewYearExchangeGift dest, MsgRequestNewYearExchangeGift src)
        {
	        if(src.exchange_id != default(int))
            {
                dest.exchange_id = src.exchange_id;
            }
	        if(src.activity_id != default(int))
            {
                dest.activity_id = src.activity_id;
            }
        }
    }
    
    public  class MsgRequestNewYearEnterDungeonHelper
    {
        public static void Copy(MsgRequestNewYearEnterDungeon dest, MsgRequestNewYearEnterDungeon src)
        {
            dest.activity_id = src.activity_id;
        }
        
        /// <summary>
        /// A zero src.activity_id leaves dest.activity_id unchanged.
        /// </summary>
        public static void Merge(MsgRequestNewYearEnterDungeon dest, MsgRequestNewYearEnterDungeon src)
        {
	        if(src.activity_id != default(int))
            {
                dest.activity_id = src.activity_id;
            }
        }
    }
    
    /// <summary>
    /// Empty, since the request has no fields.
    /// </summary>
    public  class MsgNewYearBossRankRequestHelper
    {
        public static void Copy(MsgNewYearBossRankRequest dest, MsgNewYearBossRankRequest src)
        {
            
        }
        
        public static void Merge(MsgNewYearBossRankRequest dest, MsgNewYearBossRankRequest src)
        {
        }
    }
    
    public  class MsgNewYearBossRankResponseHelper
    {
        /// <summary>
        /// Deep-copies rank_list through BossRankHelper.Copy into new BossRank objects, then
        /// assigns result even when it is 0.
        /// </summary>
        public static void Copy(MsgNewYearBossRankResponse dest, MsgNewYearBossRankResponse src)
        {
            dest.rank_list.Clear();
            System.Collections.Generic.List<game_common.net_msg.BossRank> _dest_rank_list = dest.rank_list;
            System.Collections.Generic.List<game_common.net_msg.BossRank> _src_rank_list = src.rank_list;
            foreach (var _s_rank_list in _src_rank_list){
                var _d_rank_list = new game_common.net_msg.BossRank();
                game_common.net_msg.BossRankHelper.Copy(_d_rank_list, _s_rank_list);
                _dest_rank_list.Add(_d_rank_list);
            }
		    dest.result = src.result;
        }
        
        /// <summary>
        /// rank_list is replaced exactly as in Copy, even when src's list is empty. Only result
        /// follows the non-zero rule.
        /// </summary>
        public static void Merge(MsgNewYearBossRankResponse dest, MsgNewYearBossRankResponse src)
        {
            dest.rank_list.Clear();
            System.Collections.Generic.List<game_common.net_msg.BossRank> _dest_rank_list = dest.rank_list;
            System.Collections.Generic.List<game_common.net_msg.BossRank> _src_rank_list = src.rank_list;
            foreach (var _s_rank_list in _src_rank_list){
                var _d_rank_list = new game_common.net_msg.BossRank();
                game_common.net_msg.BossRankHelper.Copy(_d_rank_list, _s_rank_list);
                _dest_rank_list.Add(_d_rank_list);
            }
            if(src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
    
    /// <summary>
    /// Empty, since the request has no fields.
    /// </summary>
    public  class MsgNewYearBossHpRequestHelper
    {
        public static void Copy(MsgNewYearBossHpRequest dest, MsgNewYearBossHpRequest src)
        {
            
        }
        
        public static void Merge(MsgNewYearBossHpRequest dest, MsgNewYearBossHpRequest src)
        {
        }
    }
    
    public  class MsgNewYearBossHpResponseHelper
    {
        /// <summary>
        /// Assigns all four values unconditionally, so zeros in src overwrite dest.
        /// </summary>
        public static void Copy(MsgNewYearBossHpResponse dest, MsgNewYearBossHpResponse src)
        {
            dest.cur_hp = src.cur_hp;
            dest.total_hp = src.total_hp;
            dest.limit_time = src.limit_time;
            dest.boss_level = src.boss_level;
        }
        
        /// <summary>
        /// Each field is taken only when non-zero. With dest.cur_hp 800, a src with cur_hp 0 and
        /// total_hp 1000 leaves cur_hp at 800 and sets total_hp to 1000.
        /// </summary>
        public static void Merge(MsgNewYearBossHpResponse dest, MsgNewYearBossHpResponse src)
        {
	        if(src.cur_hp != default(int))
            {
                dest.cur_hp = src.cur_hp;
            }
	        if(src.total_hp != default(int))
            {
                dest.total_hp = src.total_hp;
            }
	        if(src.limit_time != default(int))
            {
                dest.limit_time = src.limit_time;
            }
	        if(src.boss_level != default(int))
            {
                dest.boss_level = src.boss_level;
            }
        }
    }
    
    /// <summary>
    /// Copy always assigns growth. Merge ignores a zero src.growth.
    /// </summary>
    public  class ChristmasDataHelper
    {
        public static void Copy(ChristmasData dest, ChristmasData src)
        {
            dest.growth = src.growth;
        }
        
        public static void Merge(ChristmasData dest, ChristmasData src)
        {
	        if(src.growth != default(int))
            {
                dest.growth = src.growth;
            }
        }
    }
    
    public  class ChristmasInfoHelper
    {
        /// <summary>
        /// awards holds ints, so each Add copies the value itself. Clearing first leaves dest with
        /// exactly src's entries, in src's order.
        /// </summary>
        public static void Copy(ChristmasInfo dest, ChristmasInfo src)
        {
            dest.growth = src.growth;
            dest.remain_times = src.remain_times;
            dest.time = src.time;
            dest.awards.Clear();
            System.Collections.Generic.List<int> _dest_awards = dest.awards;
            System.Collections.Generic.List<int> _src_awards = src.awards;
            foreach (var _s_awards in _src_awards){
                _dest_awards.Add(_s_awards);
            }
        }
        
        /// <summary>
        /// Scalars follow the non-zero rule, but awards is always replaced. A src with an empty
        /// awards list therefore empties dest.awards.
        /// </summary>
        public static void Merge(ChristmasInfo dest, ChristmasInfo src)
        {
	        if(src.growth != default(int))
            {
                dest.growth = src.growth;
            }
	        if(src.remain_times != default(int))
            {
                dest.remain_times = src.remain_times;
            }
	        if(src.time != default(int))
            {
                dest.time = src.time;
            }
            dest.awards.Clear();
            System.Collections.Generic.List<int> _dest_awards = dest.awards;
            System.Collections.Generic.List<int> _src_awards = src.awards;
            foreach (var _s_awards in _src_awards){
                _dest_awards.Add(_s_awards);
            }
        }
    }
    
    public  class ActivityInfoHelper
    {
        /// <summary>
        /// Assigns id, open_state, open_time and close_time as they are, zeros included.
        /// </summary>
        public static void Copy(ActivityInfo dest, ActivityInfo src)
        {
            dest.id = src.id;
            dest.open_state = src.open_state;
            dest.open_time = src.open_time;
            dest.close_time = src.close_time;
        }
        
        /// <summary>
        /// Each of the four fields is taken only when non-zero. A src.close_time of 0 keeps dest's
        /// close_time, so Merge cannot clear it.
        /// </summary>
        public static void Merge(ActivityInfo dest, ActivityInfo src)
        {
	        if(src.id != default(int))
            {
                dest.id = src.id;
            }
	        if(src.open_state != default(int))
            {
                dest.open_state = src.open_state;
            }
	        if(src.open_time != default(int))
            {
                dest.open_time = src.open_time;
            }
	        if(src.close_time != default(int))
            {
                dest.close_time = src.close_time;
            }
        }
    }
}
