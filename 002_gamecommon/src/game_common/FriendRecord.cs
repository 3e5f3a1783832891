/*
 * Defines the friend-list message, whose fields are mostly keyed maps of per-player records plus
 * one unsigned group id. For each map tag, Read opens a length-delimited sub-item and creates the
 * SyncMap on first use. It then installs two delegates that decode one entry's key and value, lets
 * the map's own Read walk the entries, and closes the sub-item. Keys are read as uint32; values
 * are FriendStruct records, except in grouplist, whose values are FriendGroupData. Existing maps
 * and existing entry objects are reused, so repeated tags merge into what is already held. Write
 * emits each non-null map as a length-prefixed sub-item, and group_uid only when nonzero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using game_common.net_msg;

namespace game_common
{
	namespace net_msg
	{
		namespace net_cmd
		{
		}

		[Serializable, ProtoContract(Name = @"FriendRecord")]
		public class FriendRecord : Msg
		{
			public FriendRecord()
			{
				MsgId = 1018883213;
			}

			[ProtoMember(1, IsRequired = false, Name = @"friends", DataFormat = DataFormat.Default)]
			[DefaultValue(null)]
			public SyncMap friends = null;
			
			[ProtoMember(2, IsRequired = false, Name = @"black", DataFormat = DataFormat.Default)]
			[DefaultValue(null)]
			public SyncMap black = null;
			
			[ProtoMember(3, IsRequired = false, Name = @"teammates", DataFormat = DataFormat.Default)]
			[DefaultValue(null)]
			public SyncMap teammates = null;
			
			[ProtoMember(4, IsRequired = false, Name = @"recentchats", DataFormat = DataFormat.Default)]
			[DefaultValue(null)]
			public SyncMap recentchats = null;
			
			[ProtoMember(5, IsRequired = false, Name = @"recenthelps", DataFormat = DataFormat.Default)]
			[DefaultValue(null)]
			public SyncMap recenthelps = null;
			
			[ProtoMember(6, IsRequired = false, Name = @"grouplist", DataFormat = DataFormat.Default)]
			[DefaultValue(null)]
			public SyncMap grouplist = null;
			
			[ProtoMember(7, IsRequired = false, Name = @"group_uid", DataFormat = DataFormat.TwosComplement)]
			[DefaultValue(0L)]
			public uint group_uid = 0;
			
			[ProtoMember(8, IsRequired = false, Name = @"enemies", DataFormat = DataFormat.Default)]
			[DefaultValue(null)]
			public SyncMap enemies = null;
			/// <summary>
			/// Receives tags this class does not declare. Read resets it at the start, and Write
			/// does not write it back.
			/// </summary>
			public XLua.LuaTable extend;

			public override void Read(ProtoReader reader)
			{
				extend = null;
				int num;
				while ((num = reader.ReadFieldHeader())>0)
				{
					// Declared once per loop pass and shared by the map cases; each case opens and
					// closes it within the same pass.
					SubItemToken token;
					switch(num)
					{
	                    
						case 1:
			                    // The map tag carries a length-delimited body. StartSubItem limits
			                    // the reader to that body, so the map's Read stops at its end.
			                    token = ProtoReader.StartSubItem(reader);
			                    // The map is created only when absent. A second friends tag in the
			                    // same stream, or a Read on a reused instance, adds to the
			                    // existing entries instead of replacing them.
			                    if (friends == null)
			                    {
			                        friends = new SyncMap();
			                    }
								

			                        // Key decoder: skips the entry's first field header without
			                        // checking its tag number and reads the key as a uint32
			                        // varint, so the entry must start with its key.
			                        READKEY rkFun = delegate (ProtoReader subReader)
			                        {
											subReader.ReadFieldHeader();
											return subReader.ReadUInt32();
			                        };

			                        // Value decoder: gets the map's backing store as an object,
			                        // together with the key just read.
			                        READVALUE rvFun = delegate (object map, object key, ProtoReader subReader)
			                        {
			                            Dictionary<object, object> m = map as Dictionary<object, object>;
			                            // Dictionary's indexer throws on a missing key, so a null
			                            // placeholder is stored first to let the lookup below
			                            // succeed.
			                            if (!m.ContainsKey(key))
			                            {
			                                m[key] = null;
			                            }

										// An existing FriendStruct under this key is kept and read
										// into, so fields absent from this entry keep their old
										// values. For a new key the cast gives null.
										FriendStruct collection = m[key] as FriendStruct;

										// Skips the value's field header. The value is a nested
										// message, so it gets its own sub-item bounds.
										subReader.ReadFieldHeader();
										SubItemToken subItemToken = ProtoReader.StartSubItem(subReader);
										if (collection == null)
										{
											collection = new FriendStruct();
										}
										collection.Read(subReader);
										// Stores the object back, replacing the null placeholder
										// when the key was new.
										m[key] = collection;
										ProtoReader.EndSubItem(subItemToken, subReader);
			                        };
			                    // Both decoders are installed right before Read, whose only
			                    // argument is the reader, so the map reads its entries through
			                    // them.
			                    friends.SetReadKeyFun(rkFun);
			                    friends.SetReadValueFun(rvFun);
			                    friends.Read(reader);
			                    // Closes the sub-item opened above, returning the reader to the
			                    // enclosing message before the next tag.
			                    ProtoReader.EndSubItem(token, reader);
							break;
						// The black map follows the same pattern as friends, with its own copies
						// of the key and value decoders.
						case 2:
			                    token = ProtoReader.StartSubItem(reader);
			                    if (black == null)
			                    {
			                        black = new SyncMap();
			                    }
								

			                        // Same key decoder as for friends: one header skip, then a
			                        // uint32.
			                        READKEY rkFun1 = delegate (ProtoReader subReader)
			                        {
											subReader.ReadFieldHeader();
											return subReader.ReadUInt32();
			                        };

			                        READVALUE rvFun1 = delegate (object map, object key, ProtoReader subReader)
			                        {
			                            Dictionary<object, object> m = map as Dictionary<object, object>;
			                            if (!m.ContainsKey(key))
			                            {
			                                m[key] = null;
			                            }

										// As for friends, an existing record under the key is
										// reused and read into rather than replaced.
										FriendStruct collection = m[key] as FriendStruct;

										subReader.ReadFieldHeader();
										SubItemToken subItemToken = ProtoReader.StartSubItem(subReader);
										if (collection == null)
										{
											collection = new FriendStruct();
										}
										collection.Read(subReader);
										m[key] = collection;
										ProtoReader.EndSubItem(subItemToken, subReader);
			                        };
			                    black.SetReadKeyFun(rkFun1);
			                    black.SetReadValueFun(rvFun1);
			                    black.Read(reader);
			                    ProtoReader.EndSubItem(token, reader);
							break;
						// teammates uses the same sub-item and decoder sequence; keys are uint32
						// and values are FriendStruct.
						case 3:
			                    token = ProtoReader.StartSubItem(reader);
			                    if (teammates == null)
			                    {
			                        teammates = new SyncMap();
			                    }
								

			                        READKEY rkFun2 = delegate (ProtoReader subReader)
			                        {
											subReader.ReadFieldHeader();
											return subReader.ReadUInt32();
			                        };

			                        READVALUE rvFun2 = delegate (object map, object key, ProtoReader subReader)
			                        {
			                            Dictionary<object, object> m = map as Dictionary<object, object>;
			                            if (!m.ContainsKey(key))
			                            {
			                                m[key] = null;
			                            }

										FriendStruct collection = m[key] as FriendStruct;

										subReader.ReadFieldHeader();
										SubItemToken subItemToken = ProtoReader.StartSubItem(subReader);
										if (collection == null)
										{
											collection = new FriendStruct();
										}
										collection.Read(subReader);
										m[key] = collection;
										ProtoReader.EndSubItem(subItemToken, subReader);
			                        };
			                    teammates.SetReadKeyFun(rkFun2);
			                    teammates.SetReadValueFun(rvFun2);
			                    teammates.Read(reader);
			                    ProtoReader.EndSubItem(token, reader);
							break;
						// recentchats repeats the pattern. Each case builds new delegate instances
						// every time its tag occurs.
						case 4:
			                    token = ProtoReader.StartSubItem(reader);
			                    if (recentchats == null)
			                    {
			                        recentchats = new SyncMap();
			                    }
								

			                        READKEY rkFun3 = delegate (ProtoReader subReader)
			                        {
											subReader.ReadFieldHeader();
											return subReader.ReadUInt32();
			                        };

			                        READVALUE rvFun3 = delegate (object map, object key, ProtoReader subReader)
			                        {
			                            Dictionary<object, object> m = map as Dictionary<object, object>;
			                            if (!m.ContainsKey(key))
			                            {
			                                m[key] = null;
			                            }

										FriendStruct collection = m[key] as FriendStruct;

										subReader.ReadFieldHeader();
										SubItemToken subItemToken = ProtoReader.StartSubItem(subReader);
										if (collection == null)
										{
											collection = new FriendStruct();
										}
										collection.Read(subReader);
										m[key] = collection;
										ProtoReader.EndSubItem(subItemToken, subReader);
			                        };
			                    recentchats.SetReadKeyFun(rkFun3);
			                    recentchats.SetReadValueFun(rvFun3);
			                    recentchats.Read(reader);
			                    ProtoReader.EndSubItem(token, reader);
							break;
						// recenthelps decodes the same way. A stream without this tag leaves the
						// field untouched, either null or the map from an earlier Read.
						case 5:
			                    token = ProtoReader.StartSubItem(reader);
			                    if (recenthelps == null)
			                    {
			                        recenthelps = new SyncMap();
			                    }
								

			                        READKEY rkFun4 = delegate (ProtoReader subReader)
			                        {
											subReader.ReadFieldHeader();
											return subReader.ReadUInt32();
			                        };

			                        READVALUE rvFun4 = delegate (object map, object key, ProtoReader subReader)
			                        {
			                            Dictionary<object, object> m = map as Dictionary<object, object>;
			                            if (!m.ContainsKey(key))
			                            {
			                                m[key] = null;
			                            }

										FriendStruct collection = m[key] as FriendStruct;

										subReader.ReadFieldHeader();
										SubItemToken subItemToken = ProtoReader.StartSubItem(subReader);
										if (collection == null)
										{
											collection = new FriendStruct();
										}
										collection.Read(subReader);
										m[key] = collection;
										ProtoReader.EndSubItem(subItemToken, subReader);
			                        };
			                    recenthelps.SetReadKeyFun(rkFun4);
			                    recenthelps.SetReadValueFun(rvFun4);
			                    recenthelps.Read(reader);
			                    ProtoReader.EndSubItem(token, reader);
							break;
						// grouplist differs only in its value type: entries decode into
						// FriendGroupData.
						case 6:
			                    token = ProtoReader.StartSubItem(reader);
			                    if (grouplist == null)
			                    {
			                        grouplist = new SyncMap();
			                    }
								

			                        READKEY rkFun5 = delegate (ProtoReader subReader)
			                        {
											subReader.ReadFieldHeader();
											return subReader.ReadUInt32();
			                        };

			                        READVALUE rvFun5 = delegate (object map, object key, ProtoReader subReader)
			                        {
			                            Dictionary<object, object> m = map as Dictionary<object, object>;
			                            if (!m.ContainsKey(key))
			                            {
			                                m[key] = null;
			                            }

										// FriendGroupData.Read is used here rather than
										// SyncReadFromStream, so no field-update flags are
										// recorded or dispatched for group entries.
										FriendGroupData collection = m[key] as FriendGroupData;

										subReader.ReadFieldHeader();
										SubItemToken subItemToken = ProtoReader.StartSubItem(subReader);
										if (collection == null)
										{
											collection = new FriendGroupData();
										}
										collection.Read(subReader);
										m[key] = collection;
										ProtoReader.EndSubItem(subItemToken, subReader);
			                        };
			                    grouplist.SetReadKeyFun(rkFun5);
			                    grouplist.SetReadValueFun(rvFun5);
			                    grouplist.Read(reader);
			                    ProtoReader.EndSubItem(token, reader);
							break;
						// group_uid is the only scalar field; it is read straight from the outer
						// reader, without a sub-item.
						case 7: group_uid = reader.ReadUInt32(); break;
						// enemies, tag 8, comes after the scalar tag 7 but is handled like the
						// other FriendStruct maps.
						case 8:
			                    token = ProtoReader.StartSubItem(reader);
			                    if (enemies == null)
			                    {
			                        enemies = new SyncMap();
			                    }
								

			                        READKEY rkFun6 = delegate (ProtoReader subReader)
			                        {
											subReader.ReadFieldHeader();
											return subReader.ReadUInt32();
			                        };

			                        READVALUE rvFun6 = delegate (object map, object key, ProtoReader subReader)
			                        {
			                            Dictionary<object, object> m = map as Dictionary<object, object>;
			                            if (!m.ContainsKey(key))
			                            {
			                                m[key] = null;
			                            }

										FriendStruct collection = m[key] as FriendStruct;

										subReader.ReadFieldHeader();
										SubItemToken subItemToken = ProtoReader.StartSubItem(subReader);
										if (collection == null)
										{
											collection = new FriendStruct();
										}
										collection.Read(subReader);
										m[key] = collection;
										ProtoReader.EndSubItem(subItemToken, subReader);
			                        };
			                    enemies.SetReadKeyFun(rkFun6);
			                    enemies.SetReadValueFun(rvFun6);
			                    enemies.Read(reader);
			                    ProtoReader.EndSubItem(token, reader);
							break;
						// Unknown tags go to the Lua table, which is created on the first such
						// tag.
						default:
							LuaEnv env = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
							break;
					}
				}


			}
			
			public override void Write(ProtoWriter writer)
			{
				// Presence is decided by null alone, not by the map's size, so a non-null map
				// always gets a tag 1 header, whatever it holds.
				if(friends != null)
				{
					// WireType.String is protobuf's length-delimited type, which nested messages
					// use as well as text.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					// StartSubItem and EndSubItem bracket the map's output so the writer can fill
					// in its length prefix.
					SubItemToken token = ProtoWriter.StartSubItem(friends, writer);
					friends.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
				if(black != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token1 = ProtoWriter.StartSubItem(black, writer);
					black.Write(writer);
					ProtoWriter.EndSubItem(token1, writer);
				}
				if(teammates != null)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token2 = ProtoWriter.StartSubItem(teammates, writer);
					teammates.Write(writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
				if(recentchats != null)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken token3 = ProtoWriter.StartSubItem(recentchats, writer);
					recentchats.Write(writer);
					ProtoWriter.EndSubItem(token3, writer);
				}
				if(recenthelps != null)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					SubItemToken token4 = ProtoWriter.StartSubItem(recenthelps, writer);
					recenthelps.Write(writer);
					ProtoWriter.EndSubItem(token4, writer);
				}
				if(grouplist != null)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
					SubItemToken token5 = ProtoWriter.StartSubItem(grouplist, writer);
					grouplist.Write(writer);
					ProtoWriter.EndSubItem(token5, writer);
				}
				// Tag 7 is written between maps 6 and 8, which keeps the fields in ascending tag
				// order.
				if(group_uid != 0L)
				{
	                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
					ProtoWriter.WriteUInt32(group_uid, writer);
				}
				if(enemies != null)
				{
					// enemies is written last, as tag 8, in the same length-delimited form as the
					// other maps.
					ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
					SubItemToken token6 = ProtoWriter.StartSubItem(enemies, writer);
					enemies.Write(writer);
					ProtoWriter.EndSubItem(token6, writer);
				}
			}
		}
	}
}
