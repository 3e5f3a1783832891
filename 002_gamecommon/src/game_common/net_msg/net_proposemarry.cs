/*
 * Declares the request and response messages for an engagement and marriage proposal exchange.
 * Each class sets its MsgId in its constructor and hand-codes Read and Write. Read clears extend,
 * loops over field headers until the reader returns zero, fills typed members, and routes unknown
 * field numbers into a Lua table built through LuaManager and LuaProtoUtility. Write emits, in
 * field-number order, only values that differ from their defaults of 0, empty string or null. The
 * two engagement responses embed an EngagedInfo as a length-delimited sub-message.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
		/// <summary>
		/// Sends receive_id, propose_content, ring_id and is_broadcast on fields 1 to 4.
		/// is_broadcast is an int rather than a bool; like every int here, it is left off the wire
		/// when 0.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgProposeEngagedRequest")]
		public  class MsgProposeEngagedRequest : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="receive_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int receive_id = default(int);

			/// <summary>
			/// Defaults to the empty string rather than null, and Write uses that empty string as
			/// its test for skipping the field.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="propose_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string propose_content = "";

			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="ring_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int ring_id = default(int);

			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="is_broadcast", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int is_broadcast = default(int);

			public XLua.LuaTable extend = null;


			public MsgProposeEngagedRequest()
			{
				MsgId = (uint)0x1b46b1d2u;
			}

			/// <summary>
			/// Field 2 carries a length-delimited string read by ReadString. The other known fields
			/// are varints read as Int32.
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
							receive_id = reader.ReadInt32();
							break;
						case 2:
							propose_content = reader.ReadString();
							break;
						case 3:
							ring_id = reader.ReadInt32();
							break;
						case 4:
							is_broadcast = reader.ReadInt32();
							break;
						default:
							// The Lua environment is fetched only inside this branch, so a message
							// with no unknown fields never touches LuaManager.Instance.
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
			/// Example: receive_id 7 and propose_content "hi", with the rest zero, produce 0x08
			/// 0x07 and then 0x12 0x02 followed by the two characters. A length-delimited field 2
			/// has header (2&lt;&lt;3)|2 = 0x12.
			/// </summary>
			public override void Write(ProtoWriter writer)
			{
				

				if (receive_id != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(receive_id, writer);
				}
				

				// The string is compared by value with the empty string, so an empty proposal text
				// is not sent and the receiving side keeps its default.
				if (propose_content != "")
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(propose_content, writer);
				}
				

				if (ring_id != default(int))
				{
					ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
					ProtoWriter.WriteInt32(ring_id, writer);
				}
				

				if (is_broadcast != default(int))
				{
					ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
					ProtoWriter.WriteInt32(is_broadcast, writer);
				}
				
			}
		}


		/// <summary>
		/// Returns result and status ints on fields 1 and 2, plus an optional nested EngagedInfo on
		/// field 3.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgProposeEngagedResponse")]
		public  class MsgProposeEngagedResponse : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int result = default(int);

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int status = default(int);
			/// <summary>
			/// Null means absent: Write skips the field, and Read creates an EngagedInfo only when
			/// field 3 actually arrives.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="engaged_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(game_common.net_msg.EngagedInfo))]
			public game_common.net_msg.EngagedInfo engaged_info = null;

			public XLua.LuaTable extend = null;


			public MsgProposeEngagedResponse()
			{
				MsgId = (uint)0x1b5436dcu;
			}

			/// <summary>
			/// Fields 1 and 2 are varints. Field 3 is a nested message handled through
			/// ProtoReader.CreateObject and ProtoReader.ReadObject instead of a direct Read call.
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
						case 2:
							status = reader.ReadInt32();
							break;
						case 3:
							// If an EngagedInfo already exists, it is reused, so a repeated field
							// 3 or a second Read into the same instance fills that object.
							// Otherwise CreateObject builds a fresh one.
							engaged_info = engaged_info == null ? ProtoReader.CreateObject<game_common.net_msg.EngagedInfo>(reader) : engaged_info;
							// ReadObject consumes the length-delimited payload of field 3 and
							// fills engaged_info from it.
							ProtoReader.ReadObject(reader, engaged_info);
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
				

				if (status != default(int))
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(status, writer);
				}
				

				if (engaged_info != null)
				{
					// The nested message is framed as a length-delimited field. StartSubItem opens
					// the frame, engaged_info.Write produces the body, and EndSubItem with the
					// same token closes it and settles the length prefix, so the two calls must
					// stay paired around the body.
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					global::ProtoBuf.SubItemToken __token__ = global::ProtoBuf.ProtoWriter.StartSubItem(engaged_info, writer);
					engaged_info.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(__token__, writer);
					
				}
			}
		}


		/// <summary>
		/// Uses field numbers 1 to 3 like the engagement request, with propose_id in place of
		/// receive_id on field 1 and no is_broadcast field.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgReceiveEngagedResponse")]
		public  class MsgReceiveEngagedResponse : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="propose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int propose_id = default(int);

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="propose_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string propose_content = "";

			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="ring_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int ring_id = default(int);

			public XLua.LuaTable extend = null;


			public MsgReceiveEngagedResponse()
			{
				MsgId = (uint)0x97c3c37u;
			}

			/// <summary>
			/// Fields 1 and 3 are varints and field 2 is a string. Any other number is stored in
			/// extend, and fields absent from the input keep their current values.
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
							propose_id = reader.ReadInt32();
							break;
						case 2:
							propose_content = reader.ReadString();
							break;
						case 3:
							ring_id = reader.ReadInt32();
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
			/// Writes up to three fields in number order. Zero ids and an empty proposal text are
			/// omitted.
			/// </summary>
			public override void Write(ProtoWriter writer)
			{
				

				if (propose_id != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(propose_id, writer);
				}
				

				if (propose_content != "")
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(propose_content, writer);
				}
				

				if (ring_id != default(int))
				{
					ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
					ProtoWriter.WriteInt32(ring_id, writer);
				}
				
			}
		}


		/// <summary>
		/// Sends is_accept and propose_id on fields 1 and 2. An is_accept of 0 is never written, so
		/// the receiver sees 0 whether the sender set it or left it unset.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgAnswerEngagedRequest")]
		public  class MsgAnswerEngagedRequest : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="is_accept", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int is_accept = default(int);

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="propose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int propose_id = default(int);

			public XLua.LuaTable extend = null;


			public MsgAnswerEngagedRequest()
			{
				MsgId = (uint)0xb4e25451u;
			}

			/// <summary>
			/// Reads two varint fields. Any field other than 1 or 2 goes to extend.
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
							is_accept = reader.ReadInt32();
							break;
						case 2:
							propose_id = reader.ReadInt32();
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
				

				if (is_accept != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(is_accept, writer);
				}
				

				if (propose_id != default(int))
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(propose_id, writer);
				}
				
			}
		}


		/// <summary>
		/// Same layout as MsgProposeEngagedResponse: result, status, and an optional nested
		/// EngagedInfo on field 3.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgAnswerEngagedResponse")]
		public  class MsgAnswerEngagedResponse : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int result = default(int);

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int status = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="engaged_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(game_common.net_msg.EngagedInfo))]
			public game_common.net_msg.EngagedInfo engaged_info = null;

			public XLua.LuaTable extend = null;


			public MsgAnswerEngagedResponse()
			{
				MsgId = (uint)0xc9baf193u;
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
							status = reader.ReadInt32();
							break;
						case 3:
							// As in the propose response, an EngagedInfo the instance already
							// holds is read into rather than replaced.
							engaged_info = engaged_info == null ? ProtoReader.CreateObject<game_common.net_msg.EngagedInfo>(reader) : engaged_info;
							ProtoReader.ReadObject(reader, engaged_info);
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
				

				if (status != default(int))
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(status, writer);
				}
				

				if (engaged_info != null)
				{
					// The header uses WireType.String because the body is length-delimited. The
					// token returned by StartSubItem must be the one passed to EndSubItem.
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					global::ProtoBuf.SubItemToken __token__ = global::ProtoBuf.ProtoWriter.StartSubItem(engaged_info, writer);
					engaged_info.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(__token__, writer);
					
				}
			}
		}


		/// <summary>
		/// Has no fields. Its Read and Write do nothing, so its payload is empty and extend is
		/// never filled.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgCancelEngagedRequest")]
		public  class MsgCancelEngagedRequest : global::ProtoBuf.Net.Msg 
		{

		public XLua.LuaTable extend = null;

		public MsgCancelEngagedRequest()
		{
			MsgId = (uint)0xcdfacfb2u;
		}

		public override void Read(ProtoReader reader)
		{
		
		  

		  
		}

		public override void Write(ProtoWriter writer)
		{
		}
		}


		/// <summary>
		/// Returns result and is_self as ints on fields 1 and 2. Either one is omitted when it
		/// equals 0.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgCancelEngagedResponse")]
		public  class MsgCancelEngagedResponse : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int result = default(int);

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="is_self", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int is_self = default(int);

			public XLua.LuaTable extend = null;


			public MsgCancelEngagedResponse()
			{
				MsgId = (uint)0xea3d9b87u;
			}

			/// <summary>
			/// Decodes result and is_self. Any other number goes to extend, created lazily on the
			/// first such field.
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
						case 2:
							is_self = reader.ReadInt32();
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
				

				if (is_self != default(int))
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(is_self, writer);
				}
				
			}
		}


		/// <summary>
		/// Carries a single string on field 1. An empty content is not written, so the receiver
		/// cannot tell it apart from an unset one.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgChangeContentRequest")]
		public  class MsgChangeContentRequest : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="content", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string content = "";

			public XLua.LuaTable extend = null;


			public MsgChangeContentRequest()
			{
				MsgId = (uint)0xd29bbdfcu;
			}

			/// <summary>
			/// Field 1 is read as a string, and any other field is passed to LuaProtoUtility.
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
							content = reader.ReadString();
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
			/// Emits header 0x0A, which is (1&lt;&lt;3)|2, followed by the length and the text, but
			/// only when content is non-empty.
			/// </summary>
			public override void Write(ProtoWriter writer)
			{
				

				if (content != "")
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					ProtoWriter.WriteString(content, writer);
				}
				
			}
		}


		/// <summary>
		/// Same two-int layout as MsgCancelEngagedResponse: result on field 1 and is_self on field
		/// 2.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgChangeContentResponse")]
		public  class MsgChangeContentResponse : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int result = default(int);

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="is_self", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int is_self = default(int);

			public XLua.LuaTable extend = null;


			public MsgChangeContentResponse()
			{
				MsgId = (uint)0xd08f9b8fu;
			}

			/// <summary>
			/// Decodes the two varints. Extra fields end up in extend.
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
						case 2:
							is_self = reader.ReadInt32();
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
				

				if (is_self != default(int))
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(is_self, writer);
				}
				
			}
		}


		/// <summary>
		/// Carries only receive_id on field 1. With receive_id 0, Write emits nothing and the
		/// payload is empty.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgProposeMarryRequest")]
		public  class MsgProposeMarryRequest : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="receive_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int receive_id = default(int);

			public XLua.LuaTable extend = null;


			public MsgProposeMarryRequest()
			{
				MsgId = (uint)0xcfe41469u;
			}

			/// <summary>
			/// A single known field. Everything else is routed to the Lua table.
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
							receive_id = reader.ReadInt32();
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
				

				if (receive_id != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(receive_id, writer);
				}
				
			}
		}


		/// <summary>
		/// Carries only a result int on field 1.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgProposeMarryResponse")]
		public  class MsgProposeMarryResponse : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int result = default(int);

			public XLua.LuaTable extend = null;


			public MsgProposeMarryResponse()
			{
				MsgId = (uint)0xd0e5a134u;
			}

			/// <summary>
			/// Reads result, and the loop ends when ReadFieldHeader returns 0 at the end of the
			/// input.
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
		/// Delivers propose_id as a varint on field 1 and propose_name as a string on field 2.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgReceiveMarryResponse")]
		public  class MsgReceiveMarryResponse : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="propose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int propose_id = default(int);

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="propose_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string propose_name = "";

			public XLua.LuaTable extend = null;


			public MsgReceiveMarryResponse()
			{
				MsgId = (uint)0xb8073e1fu;
			}

			/// <summary>
			/// Field 1 is a varint and field 2 a string. Both keep their previous values if absent.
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
							propose_id = reader.ReadInt32();
							break;
						case 2:
							propose_name = reader.ReadString();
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
			/// Example: propose_id 3 and propose_name "" write only 0x08 0x03, because the empty
			/// name is skipped.
			/// </summary>
			public override void Write(ProtoWriter writer)
			{
				

				if (propose_id != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(propose_id, writer);
				}
				

				if (propose_name != "")
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(propose_name, writer);
				}
				
			}
		}


		/// <summary>
		/// Same layout as MsgAnswerEngagedRequest: is_accept on field 1 and propose_id on field 2.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgAnswerMarryRequest")]
		public  class MsgAnswerMarryRequest : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="is_accept", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int is_accept = default(int);

			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="propose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int propose_id = default(int);

			public XLua.LuaTable extend = null;


			public MsgAnswerMarryRequest()
			{
				MsgId = (uint)0xe291dc55u;
			}

			/// <summary>
			/// Reads is_accept and propose_id. Extra numbers go to extend.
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
							is_accept = reader.ReadInt32();
							break;
						case 2:
							propose_id = reader.ReadInt32();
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
				

				if (is_accept != default(int))
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(is_accept, writer);
				}
				

				if (propose_id != default(int))
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(propose_id, writer);
				}
				
			}
		}


		/// <summary>
		/// Carries only a result int on field 1.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MsgAnswerMarryResponse")]
		public  class MsgAnswerMarryResponse : global::ProtoBuf.Net.Msg 
		{
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(Int32))]
			public int result = default(int);

			public XLua.LuaTable extend = null;


			public MsgAnswerMarryResponse()
			{
				MsgId = (uint)0xe497848fu;
			}

			/// <summary>
			/// Single-field decode. Field numbers above 1 are stored in extend.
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
}
