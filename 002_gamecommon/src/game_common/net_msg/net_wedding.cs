/*
 * Declares the wedding-list and wedding-invite messages. WeddingInfo is a record that
 * MsgWeddingListResponse carries as a repeated nested message, reading each entry as its own
 * sub-item and writing each under its own length-delimited header. The check-invite response and
 * the invite request carry repeated uint ids. Their Read accepts the ids either packed in one
 * length-delimited block or as one header per value, while their Write always emits one header per
 * value. Unknown field numbers go to a Lua table in extend, and scalars equal to their default are
 * not written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
		/// <summary>
		/// Holds a uid and two names on fields 1 to 3. Inside the list response, its Read ends at
		/// the boundary of the enclosing sub-item, because ReadFieldHeader returns 0 there.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="WeddingInfo")]
		public  class WeddingInfo : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int uid = default(int);

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="propose_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string propose_name = "";

			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="receive_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string receive_name = "";

			public XLua.LuaTable extend = null;


			public WeddingInfo()
			{
				MsgId = 2089301102u;
			}

			/// <summary>
			/// Decodes uid as a varint and the two names as strings. Extra numbers go to extend.
			/// </summary>
			public override void Read(ProtoReader reader)
			{
				extend = null;
				
				int field;
				while ((field = reader.ReadFieldHeader()) > 0)
				{
					XLua.LuaEnv lua;
					switch (field)
					{
						case 1:
							uid = reader.ReadInt32();
							break;
						case 2:
							propose_name = reader.ReadString();
							break;
						case 3:
							receive_name = reader.ReadString();
							break;
						default:
							lua = LuaManager.Instance.LuaEnv;

							if(extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend,  MsgId, field);

							break;
					}
				}
			}

			public override void Write(ProtoWriter writer)
			{
				

				if (uid != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(uid, writer);
				}
				

				if (propose_name != "")
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(propose_name, writer);
				}
				

				if (receive_name != "")
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					ProtoWriter.WriteString(receive_name, writer);
				}
				
			}
		}


		/// <summary>
		/// Has no fields. Read and Write do nothing, and the payload is empty.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgWeddingListRequest")]
		public  class MsgWeddingListRequest : global::ProtoBuf.Net.Msg 
		{

		public XLua.LuaTable extend = null;

		public MsgWeddingListRequest()
		{
			MsgId = 3162782071u;
		}

		public override void Read(ProtoReader reader)
		{
		
		  

		  
		}

		public override void Write(ProtoWriter writer)
		{
		}
		}


		/// <summary>
		/// Returns a result int on field 1 and a repeated WeddingInfo on field 2.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgWeddingListResponse")]
		public  class MsgWeddingListResponse : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int result = default(int);
			/// <summary>
			/// A repeated nested message with no IsRequired or default value. It starts as an empty
			/// list rather than null.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, Name="wedding_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<game_common.net_msg.WeddingInfo> wedding_list = new List<game_common.net_msg.WeddingInfo>();


			public XLua.LuaTable extend = null;


			public MsgWeddingListResponse()
			{
				MsgId = 2418897415u;
			}

			public override void Read(ProtoReader reader)
			{
				extend = null;
				
				int field;
				while ((field = reader.ReadFieldHeader()) > 0)
				{
					XLua.LuaEnv lua;
					switch (field)
					{
						case 1:
							result = reader.ReadInt32();
							break;
						case 2:
							// Saves the field number so the loop below can keep consuming entries
							// while the next header repeats field 2.
							int fieldnumber = reader.FieldNumber;
							// The list is cleared at the start of each run of consecutive field-2
							// entries. The Write below emits all entries back to back, so a single
							// run carries the whole list.
							wedding_list.Clear();
							do 
							{
								// Each entry is length-delimited. StartSubItem confines the reader
								// to this entry so ob.Read stops at its end, and EndSubItem
								// returns the reader to the outer message.
								global::ProtoBuf.SubItemToken subtoken = ProtoReader.StartSubItem(reader);
								// A new WeddingInfo is created for every entry, so list items
								// never share an instance.
								game_common.net_msg.WeddingInfo ob = new game_common.net_msg.WeddingInfo();
								ob.Read(reader);
								wedding_list.Add(ob);
								ProtoReader.EndSubItem(subtoken, reader);

							} while ( reader.TryReadFieldHeader(fieldnumber));
							break;
						default:
							lua = LuaManager.Instance.LuaEnv;

							if(extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend,  MsgId, field);

							break;
					}
				}
			}

			public override void Write(ProtoWriter writer)
			{
				

				if (result != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(result, writer);
				}
				// Writes one field-2 header per entry, in list order. An empty list writes
				// nothing, and a fresh reader then keeps its own empty list.
				if (wedding_list != null)
				{
					// List<T>.Enumerator is a struct. It is iterated by hand here and disposed in
					// finally, just as foreach would do.
					List<game_common.net_msg.WeddingInfo>.Enumerator __g__iter_0 = wedding_list.GetEnumerator();
					try 
					{
						while (__g__iter_0.MoveNext())
						{
							game_common.net_msg.WeddingInfo __obj__ = __g__iter_0.Current;
							ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
							global::ProtoBuf.SubItemToken __token__ = global::ProtoBuf.ProtoWriter.StartSubItem(__obj__, writer);
							__obj__.Write(writer);
							global::ProtoBuf.ProtoWriter.EndSubItem(__token__, writer);

						}
					}
					finally 
					{
						__g__iter_0.Dispose();
					}
				}
			}
		}


		/// <summary>
		/// Has no fields. Its Read and Write are empty.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgHoldWeddingRequest")]
		public  class MsgHoldWeddingRequest : global::ProtoBuf.Net.Msg 
		{

		public XLua.LuaTable extend = null;

		public MsgHoldWeddingRequest()
		{
			MsgId = 1184432138u;
		}

		public override void Read(ProtoReader reader)
		{
		
		  

		  
		}

		public override void Write(ProtoWriter writer)
		{
		}
		}


		/// <summary>
		/// Has no fields. Its Read and Write are empty, and extend stays null.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgCheckInviteListRequest")]
		public  class MsgCheckInviteListRequest : global::ProtoBuf.Net.Msg 
		{

		public XLua.LuaTable extend = null;

		public MsgCheckInviteListRequest()
		{
			MsgId = 2982451253u;
		}

		public override void Read(ProtoReader reader)
		{
		
		  

		  
		}

		public override void Write(ProtoWriter writer)
		{
		}
		}


		/// <summary>
		/// Returns a result int on field 1, and repeated uint ids on field 2 (friends_list) and
		/// field 3 (guild_list).
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgCheckInviteListResponse")]
		public  class MsgCheckInviteListResponse : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int result = default(int);
			
			[global::ProtoBuf.ProtoMember(2, Name="friends_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<uint> friends_list = new List<uint>();
			
			[global::ProtoBuf.ProtoMember(3, Name="guild_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<uint> guild_list = new List<uint>();

			public XLua.LuaTable extend = null;


			public MsgCheckInviteListResponse()
			{
				MsgId = 150082074u;
			}

			public override void Read(ProtoReader reader)
			{
				extend = null;
				
				int field;
				while ((field = reader.ReadFieldHeader()) > 0)
				{
					XLua.LuaEnv lua;
					switch (field)
					{
						case 1:
							result = reader.ReadInt32();
							break;
						case 2:
							// WireType.String here means the sender packed all values into one
							// length-delimited block. The loop reads varints until HasSubValue
							// reports the block is exhausted.
							if (reader.WireType == global::ProtoBuf.WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								
								// Values are appended without clearing the list first, so reading
								// into an instance that already holds ids adds to them.
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									friends_list.Add(reader.ReadUInt32());
									
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								// Otherwise each value arrived with its own header. The do/while
								// reads this value and continues while the next header is also
								// this field.
								int fieldnumber = reader.FieldNumber;
								do 
								{
									friends_list.Add(reader.ReadUInt32());
						
								} while ( reader.TryReadFieldHeader(fieldnumber));
							}
							break;
						case 3:
							// Same two-form handling as field 2, applied to guild_list.
							if (reader.WireType == global::ProtoBuf.WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									guild_list.Add(reader.ReadUInt32());
									
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								int fieldnumber = reader.FieldNumber;
								do 
								{
									guild_list.Add(reader.ReadUInt32());
						
								} while ( reader.TryReadFieldHeader(fieldnumber));
							}
							break;
						default:
							lua = LuaManager.Instance.LuaEnv;

							if(extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend,  MsgId, field);

							break;
					}
				}
			}

			public override void Write(ProtoWriter writer)
			{
				

				if (result != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(result, writer);
				}
				// Writes each id unpacked with its own header. For example, friends_list {5, 7}
				// gives 0x10 0x05 0x10 0x07, which Read handles in its else branch.
				if (friends_list != null)
				{
					List<uint>.Enumerator __g__iter_0 = friends_list.GetEnumerator();
					try 
					{
						while (__g__iter_0.MoveNext())
						{
							uint __obj__ = __g__iter_0.Current;
							ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
							ProtoWriter.WriteUInt32(__obj__, writer);
						}
					}
					finally 
					{
						__g__iter_0.Dispose();
					}
				}
				// guild_list follows with header 0x18, which is (3<<3)|0, before each value.
				if (guild_list != null)
				{
					List<uint>.Enumerator __g__iter_0 = guild_list.GetEnumerator();
					try 
					{
						while (__g__iter_0.MoveNext())
						{
							uint __obj__ = __g__iter_0.Current;
							ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
							ProtoWriter.WriteUInt32(__obj__, writer);
						}
					}
					finally 
					{
						__g__iter_0.Dispose();
					}
				}
			}
		}


		/// <summary>
		/// Sends the two id lists on fields 1 and 2, which are one number lower than in
		/// MsgCheckInviteListResponse.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgWeddingInviteRequest")]
		public  class MsgWeddingInviteRequest : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, Name="friends_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<uint> friends_list = new List<uint>();
			
			[global::ProtoBuf.ProtoMember(2, Name="guild_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<uint> guild_list = new List<uint>();

			public XLua.LuaTable extend = null;


			public MsgWeddingInviteRequest()
			{
				MsgId = 1190123454u;
			}

			public override void Read(ProtoReader reader)
			{
				extend = null;
				
				int field;
				while ((field = reader.ReadFieldHeader()) > 0)
				{
					XLua.LuaEnv lua;
					switch (field)
					{
						case 1:
							// Accepts a packed block or repeated headers, appending to
							// friends_list in either case.
							if (reader.WireType == global::ProtoBuf.WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									friends_list.Add(reader.ReadUInt32());
									
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								int fieldnumber = reader.FieldNumber;
								do 
								{
									friends_list.Add(reader.ReadUInt32());
						
								} while ( reader.TryReadFieldHeader(fieldnumber));
							}
							break;
						case 2:
							// The same logic for guild_list on field 2.
							if (reader.WireType == global::ProtoBuf.WireType.String)
							{
								SubItemToken token = ProtoReader.StartSubItem(reader);
								
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									guild_list.Add(reader.ReadUInt32());
									
								ProtoReader.EndSubItem(token, reader);
							}
							else
							{
								int fieldnumber = reader.FieldNumber;
								do 
								{
									guild_list.Add(reader.ReadUInt32());
						
								} while ( reader.TryReadFieldHeader(fieldnumber));
							}
							break;
						default:
							lua = LuaManager.Instance.LuaEnv;

							if(extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend,  MsgId, field);

							break;
					}
				}
			}

			/// <summary>
			/// There are no scalar fields, so the output is just the two lists. If both lists are
			/// empty, the payload is empty.
			/// </summary>
			public override void Write(ProtoWriter writer)
			{
				if (friends_list != null)
				{
					List<uint>.Enumerator __g__iter_0 = friends_list.GetEnumerator();
					try 
					{
						while (__g__iter_0.MoveNext())
						{
							uint __obj__ = __g__iter_0.Current;
							ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
							ProtoWriter.WriteUInt32(__obj__, writer);
						}
					}
					finally 
					{
						__g__iter_0.Dispose();
					}
				}
				if (guild_list != null)
				{
					List<uint>.Enumerator __g__iter_0 = guild_list.GetEnumerator();
					try 
					{
						while (__g__iter_0.MoveNext())
						{
							uint __obj__ = __g__iter_0.Current;
							ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
							ProtoWriter.WriteUInt32(__obj__, writer);
						}
					}
					finally 
					{
						__g__iter_0.Dispose();
					}
				}
			}
		}


		/// <summary>
		/// Carries only a result int on field 1, omitted when it equals 0.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgWeddingInviteResponse")]
		public  class MsgWeddingInviteResponse : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int result = default(int);

			public XLua.LuaTable extend = null;


			public MsgWeddingInviteResponse()
			{
				MsgId = 1919902717u;
			}

			/// <summary>
			/// Reads result. Extra fields go to extend.
			/// </summary>
			public override void Read(ProtoReader reader)
			{
				extend = null;
				
				int field;
				while ((field = reader.ReadFieldHeader()) > 0)
				{
					XLua.LuaEnv lua;
					switch (field)
					{
						case 1:
							result = reader.ReadInt32();
							break;
						default:
							lua = LuaManager.Instance.LuaEnv;

							if(extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend,  MsgId, field);

							break;
					}
				}
			}

			public override void Write(ProtoWriter writer)
			{
				

				if (result != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(result, writer);
				}
			}
		}


		/// <summary>
		/// Delivers a uid as a varint on field 1 and invite_name as a string on field 2.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgReceiveWeddingInviteResponse")]
		public  class MsgReceiveWeddingInviteResponse : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int uid = default(int);

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="invite_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string invite_name = "";

			public XLua.LuaTable extend = null;


			public MsgReceiveWeddingInviteResponse()
			{
				MsgId = 3239089212u;
			}

			/// <summary>
			/// Field 1 is a varint and field 2 a string. Unknown numbers are kept in extend.
			/// </summary>
			public override void Read(ProtoReader reader)
			{
				extend = null;
				
				int field;
				while ((field = reader.ReadFieldHeader()) > 0)
				{
					XLua.LuaEnv lua;
					switch (field)
					{
						case 1:
							uid = reader.ReadInt32();
							break;
						case 2:
							invite_name = reader.ReadString();
							break;
						default:
							lua = LuaManager.Instance.LuaEnv;

							if(extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend,  MsgId, field);

							break;
					}
				}
			}

			/// <summary>
			/// An empty invite_name and a zero uid are both skipped, so a default instance writes
			/// nothing.
			/// </summary>
			public override void Write(ProtoWriter writer)
			{
				

				if (uid != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(uid, writer);
				}
				

				if (invite_name != "")
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(invite_name, writer);
				}
				
			}
		}
}
