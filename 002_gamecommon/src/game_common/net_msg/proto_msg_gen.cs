/*
 * Defines the protobuf wire messages for god weapon information, property and level upgrades, and
 * transform changes, each with hand-written Read and Write routines, plus helper classes that copy
 * or merge one instance into another. Each constructor sets a fixed MsgId. Read walks field
 * headers until the reader returns 0, stores the field numbers a class knows into typed members,
 * and sends any other number into a Lua table in the extend field, created on first need from the
 * shared LuaManager environment. Write emits only scalar fields that differ from zero and writes
 * each list element as its own length-delimited sub-message. MsgGodWeaponInfoResponse nests lists
 * of PropertyData, GodPassiveSkill and GodTrans, and GodTrans can also take incremental sync reads
 * that record which fields changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PropertyData")]
	public class PropertyData : global::ProtoBuf.Net.Msg
	{
		
		/// <summary>
		/// Holds fields whose numbers this class does not declare. It stays null until Read meets
		/// such a field, is then created once for this MsgId, and is filled by LuaProtoUtility. The
		/// Copy and Merge helpers below never carry it over.
		/// </summary>
		public global::XLua.LuaTable extend;
		
		/// <summary>
		/// Field 1 is encoded as a plain varint. With TwosComplement a negative value is
		/// sign-extended to 64 bits and takes ten bytes on the wire, while a value from 1 to 127
		/// takes one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lv;
		
		/// <summary>
		/// Sets the identifier field inherited from Msg. The same MsgId is handed to
		/// LuaProtoUtility with every unknown field this instance reads.
		/// </summary>
		public PropertyData()
		{
			MsgId = 136057702u;
		}
		
		/// <summary>
		/// Consumes headers until ReadFieldHeader returns 0, which happens at the end of input or,
		/// when called inside a sub-item, at the end of that sub-item. Scalar fields are not reset
		/// first, so a field missing from the payload keeps its previous value. Only extend is
		/// cleared; a fresh instance starts with all scalars at 0.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Drops extra fields left from any earlier read, so extend reflects only this payload.
			extend = null;
			for (
			int fieldNumber = reader.ReadFieldHeader(); 
			fieldNumber > 0; 
			fieldNumber = reader.ReadFieldHeader())
			{
				switch(fieldNumber)
				{
					
					// Dispatch goes purely by field number, so these numbers must match the peer's
					// schema. A peer that renumbers a field would send it into extend.
					case 1:
					{
						type = reader.ReadInt32();
						break;
					}
					
					case 2:
					{
						lv = reader.ReadInt32();
						break;
					}
					
					// Any field number without a case lands here. LuaProtoUtility receives the
					// reader, the target table, MsgId and the field number.
					default:
						var env = LuaManager.Instance.LuaEnv;
						// The table is created only for the first unknown field, so a message with
						// none keeps extend null.
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Zero fields are skipped, so the receiver cannot tell a zero from an absent field.
		/// Example: type = 3 and lv = 0 writes only the tag byte 0x08 followed by 0x03.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(type != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
			}
			if(lv != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(lv, writer);
			}
		}
	}
	
	/// <summary>
	/// Same layout as PropertyData, with id inserted as field 2 so that lv moves to field 3.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GodPassiveSkill")]
	public class GodPassiveSkill : global::ProtoBuf.Net.Msg
	{
		
		public global::XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lv;
		
		public GodPassiveSkill()
		{
			MsgId = 43815768u;
		}
		
		/// <summary>
		/// Reads the same way as PropertyData.Read: field 3 fills lv, and numbers 4 and above go to
		/// extend.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (
			int fieldNumber = reader.ReadFieldHeader(); 
			fieldNumber > 0; 
			fieldNumber = reader.ReadFieldHeader())
			{
				switch(fieldNumber)
				{
					
					case 1:
					{
						type = reader.ReadInt32();
						break;
					}
					
					case 2:
					{
						id = reader.ReadInt32();
						break;
					}
					
					case 3:
					{
						lv = reader.ReadInt32();
						break;
					}
					
					default:
						var env = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes in field-number order, and each zero field is left out.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(type != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
			}
			if(id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
			}
			if(lv != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(lv, writer);
			}
		}
	}
	
	/// <summary>
	/// Derives from SyncObject instead of Msg. Besides full Read and Write it has
	/// SyncReadFromStream, which applies a partial update to an existing instance and reports which
	/// fields changed.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GodTrans")]
	public class GodTrans : global::ProtoBuf.Net.SyncObject
	{
		
		public global::XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"god_weapon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int god_weapon_id;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lv;
		
		public GodTrans()
		{
			MsgId = 812546412u;
		}
		
		/// <summary>
		/// Unlike Read, this does not clear extend, so extra fields stay from one sync to the next.
		/// Each known field read adds its member name to mUpdateFieldFlag, and the unknown-field
		/// path gets the same set through SyncReadFieldItem. Fields not present in the stream keep
		/// their values and are not recorded.
		/// </summary>
		public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
		{
			for (
			int fieldNumber = reader.ReadFieldHeader(); 
			fieldNumber > 0; 
			fieldNumber = reader.ReadFieldHeader())
			{
				switch(fieldNumber)
				{
					
					case 1:
					{
						god_weapon_id = reader.ReadInt32();
						// The recorded name is the member name as a string. A field that is
						// renamed must keep this string in step.
						this.mUpdateFieldFlag.Add("god_weapon_id");
						break;
					}
					
					case 2:
					{
						lv = reader.ReadInt32();
						this.mUpdateFieldFlag.Add("lv");
						break;
					}
					
					default:
						var env = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.SyncReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber, this.mUpdateFieldFlag);
						break;
				}
			}
			// Called once, after the whole stream has been consumed, so every field of this update
			// is already applied before the dispatch.
			DispatchFieldUpdate();
		}
		
		/// <summary>
		/// A full read that, unlike SyncReadFromStream, records no changed fields and dispatches
		/// nothing. It is the path used when a GodTrans arrives nested in MsgGodWeaponInfoResponse.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (
			int fieldNumber = reader.ReadFieldHeader(); 
			fieldNumber > 0; 
			fieldNumber = reader.ReadFieldHeader())
			{
				switch(fieldNumber)
				{
					
					case 1:
					{
						god_weapon_id = reader.ReadInt32();
						break;
					}
					
					case 2:
					{
						lv = reader.ReadInt32();
						break;
					}
					
					default:
						var env = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Same zero-skipping rule as the other messages. A sync partner cannot be told to set
		/// god_weapon_id or lv back to 0 through this writer.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(god_weapon_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(god_weapon_id, writer);
			}
			if(lv != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(lv, writer);
			}
		}
	}
	
	/// <summary>
	/// Has no fields, so only its MsgId sets it apart. Read and Write are empty, and extend is
	/// never assigned.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGodWeaponRequestInfo")]
	public class MsgGodWeaponRequestInfo : global::ProtoBuf.Net.Msg
	{
		
		public global::XLua.LuaTable extend;
		
		public MsgGodWeaponRequestInfo()
		{
			MsgId = 865902504u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}
	
	/// <summary>
	/// Carries scalar fields 1, 2, 5 and 6 and three repeated nested lists at 3, 4 and 7. The lists
	/// are created empty at construction, so Read and the helpers can Clear and Add without
	/// checking for null.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGodWeaponInfoResponse")]
	public class MsgGodWeaponInfoResponse : global::ProtoBuf.Net.Msg
	{
		
		public global::XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lv;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skill;
		
		/// <summary>
		/// Repeated field 3. Each element travels as a separate length-delimited sub-message, not
		/// as a packed array.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<game_common.net_msg.PropertyData> props = new global::System.Collections.Generic.List<game_common.net_msg.PropertyData>();
		
		[global::ProtoBuf.ProtoMember(4, Name=@"passive_skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<game_common.net_msg.GodPassiveSkill> passive_skills = new global::System.Collections.Generic.List<game_common.net_msg.GodPassiveSkill>();
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score;
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"god_weapon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int god_weapon_id;
		
		[global::ProtoBuf.ProtoMember(7, Name=@"trans", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<game_common.net_msg.GodTrans> trans = new global::System.Collections.Generic.List<game_common.net_msg.GodTrans>();
		
		public MsgGodWeaponInfoResponse()
		{
			MsgId = 4281934728u;
		}
		
		/// <summary>
		/// Scalars and lists can come in any order. Each case consumes exactly its own field, so
		/// the loop's next ReadFieldHeader lines up with the following header.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (
			int fieldNumber = reader.ReadFieldHeader(); 
			fieldNumber > 0; 
			fieldNumber = reader.ReadFieldHeader())
			{
				switch(fieldNumber)
				{
					
					case 1:
					{
						lv = reader.ReadInt32();
						break;
					}
					
					case 2:
					{
						skill = reader.ReadInt32();
						break;
					}
					
					// x keeps the current field number, so TryReadFieldHeader can keep reading
					// while the next header is the same field, which gathers a consecutive run in
					// one loop. The list is cleared first, so a reused instance keeps no elements
					// from an earlier read.
					case 3:
					{
						var x = reader.FieldNumber;
						this.props.Clear();
						do
						{
							// StartSubItem reads the length prefix and limits the reader to this
							// element. PropertyData.Read therefore stops at the element's end when
							// ReadFieldHeader returns 0, and EndSubItem restores the outer limit.
							var subToken1 = ProtoBuf.ProtoReader.StartSubItem(reader);
							var value2 = new game_common.net_msg.PropertyData();
							value2.Read(reader);
							this.props.Add(value2);
							ProtoBuf.ProtoReader.EndSubItem(subToken1, reader);
						}while(reader.TryReadFieldHeader(x));
						break;
					}
					
					// Same run-reading pattern for field 4. A new GodPassiveSkill per element
					// means each element gets its own extend table when it has unknown fields.
					case 4:
					{
						var x = reader.FieldNumber;
						this.passive_skills.Clear();
						do
						{
							var subToken2 = ProtoBuf.ProtoReader.StartSubItem(reader);
							var value3 = new game_common.net_msg.GodPassiveSkill();
							value3.Read(reader);
							this.passive_skills.Add(value3);
							ProtoBuf.ProtoReader.EndSubItem(subToken2, reader);
						}while(reader.TryReadFieldHeader(x));
						break;
					}
					
					case 5:
					{
						score = reader.ReadInt32();
						break;
					}
					
					case 6:
					{
						god_weapon_id = reader.ReadInt32();
						break;
					}
					
					// Field 7 is read the same way into new GodTrans instances.
					case 7:
					{
						var x = reader.FieldNumber;
						this.trans.Clear();
						do
						{
							var subToken3 = ProtoBuf.ProtoReader.StartSubItem(reader);
							var value4 = new game_common.net_msg.GodTrans();
							// Uses the full Read, not SyncReadFromStream, so nested transforms
							// never record changed fields or dispatch updates here.
							value4.Read(reader);
							this.trans.Add(value4);
							ProtoBuf.ProtoReader.EndSubItem(subToken3, reader);
						}while(reader.TryReadFieldHeader(x));
						break;
					}
					
					// Field numbers above 7, or any number other than 1 to 7, fall through to the
					// Lua table.
					default:
						var env = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes fields in order 1 to 7. The lists are public fields, so each is checked for null
		/// before it is enumerated; a null list writes nothing.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(lv != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(lv, writer);
			}
			if(skill != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(skill, writer);
			}
			if(this.props != null)
			{
				foreach(var item in this.props)
				{
					// WireType.String marks the length-delimited encoding. StartSubItem reserves
					// the length and EndSubItem fills it in after item.Write. An element whose
					// type and lv are both 0 is still sent, as header 0x1A with length 0, and
					// reads back as one element.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					var subToken4 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(subToken4, writer);
				}
			}
			if(this.passive_skills != null)
			{
				foreach(var item in this.passive_skills)
				{
					// Field 4 gets the same per-element header and length, so an empty
					// passive_skills list writes no bytes at all.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
					var subToken5 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(subToken5, writer);
				}
			}
			if(score != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(score, writer);
			}
			if(god_weapon_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(god_weapon_id, writer);
			}
			if(this.trans != null)
			{
				foreach(var item in this.trans)
				{
					// Nested GodTrans elements are written with the full Write; its extend table
					// is not written.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
					var subToken6 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(subToken6, writer);
				}
			}
		}
	}
	
	/// <summary>
	/// A single-field request. A type of 0 is not written, so the request then goes out with an
	/// empty body.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGodWeaponPropUpRequest")]
	public class MsgGodWeaponPropUpRequest : global::ProtoBuf.Net.Msg
	{
		
		public global::XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type;
		
		public MsgGodWeaponPropUpRequest()
		{
			MsgId = 3348029656u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (
			int fieldNumber = reader.ReadFieldHeader(); 
			fieldNumber > 0; 
			fieldNumber = reader.ReadFieldHeader())
			{
				switch(fieldNumber)
				{
					
					case 1:
					{
						type = reader.ReadInt32();
						break;
					}
					
					default:
						var env = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(type != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
			}
		}
	}
	
	/// <summary>
	/// Reply with three scalar fields, each read and written the same way as in PropertyData.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGodWeaponPropUpResponse")]
	public class MsgGodWeaponPropUpResponse : global::ProtoBuf.Net.Msg
	{
		
		public global::XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lv;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score;
		
		public MsgGodWeaponPropUpResponse()
		{
			MsgId = 3594503847u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (
			int fieldNumber = reader.ReadFieldHeader(); 
			fieldNumber > 0; 
			fieldNumber = reader.ReadFieldHeader())
			{
				switch(fieldNumber)
				{
					
					case 1:
					{
						type = reader.ReadInt32();
						break;
					}
					
					case 2:
					{
						lv = reader.ReadInt32();
						break;
					}
					
					case 3:
					{
						score = reader.ReadInt32();
						break;
					}
					
					default:
						var env = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Any of type, lv or score that is 0 is left out, so a receiver reading into a fresh
		/// instance sees it as 0 anyway.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(type != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
			}
			if(lv != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(lv, writer);
			}
			if(score != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(score, writer);
			}
		}
	}
	
	/// <summary>
	/// Has no fields; Read and Write are empty, and the message is told apart only by its MsgId.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGodWeaponPropAutoUp")]
	public class MsgGodWeaponPropAutoUp : global::ProtoBuf.Net.Msg
	{
		
		public global::XLua.LuaTable extend;
		
		public MsgGodWeaponPropAutoUp()
		{
			MsgId = 2154699940u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}
	
	/// <summary>
	/// Also has no fields and is sent by MsgId alone.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGodWeaponLvUp")]
	public class MsgGodWeaponLvUp : global::ProtoBuf.Net.Msg
	{
		
		public global::XLua.LuaTable extend;
		
		public MsgGodWeaponLvUp()
		{
			MsgId = 434353983u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}
	
	/// <summary>
	/// Its one field, lv, is unsigned. Read uses ReadUInt32 and Write uses WriteUInt32, so values
	/// above int.MaxValue round-trip as a varint of at most five bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgChangeGodWeaponId")]
	public class MsgChangeGodWeaponId : global::ProtoBuf.Net.Msg
	{
		
		public global::XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint lv;
		
		public MsgChangeGodWeaponId()
		{
			MsgId = 3046304134u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (
			int fieldNumber = reader.ReadFieldHeader(); 
			fieldNumber > 0; 
			fieldNumber = reader.ReadFieldHeader())
			{
				switch(fieldNumber)
				{
					
					case 1:
					{
						lv = reader.ReadUInt32();
						break;
					}
					
					default:
						var env = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// The comparison is against an unsigned zero. Any nonzero value, including
			// uint.MaxValue, is written.
			if(lv != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(lv, writer);
			}
		}
	}
	
	/// <summary>
	/// Carries one int, god_weapon_id, as field 1. It follows the same zero-skipping rule.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestGodWeaponTrans")]
	public class MsgRequestGodWeaponTrans : global::ProtoBuf.Net.Msg
	{
		
		public global::XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"god_weapon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int god_weapon_id;
		
		public MsgRequestGodWeaponTrans()
		{
			MsgId = 319868481u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (
			int fieldNumber = reader.ReadFieldHeader(); 
			fieldNumber > 0; 
			fieldNumber = reader.ReadFieldHeader())
			{
				switch(fieldNumber)
				{
					
					case 1:
					{
						god_weapon_id = reader.ReadInt32();
						break;
					}
					
					default:
						var env = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(god_weapon_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(god_weapon_id, writer);
			}
		}
	}
	
	/// <summary>
	/// Carries one int, trans_id, as field 1. A trans_id of 0 is not written.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestChangeTrans")]
	public class MsgRequestChangeTrans : global::ProtoBuf.Net.Msg
	{
		
		public global::XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"trans_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int trans_id;
		
		public MsgRequestChangeTrans()
		{
			MsgId = 2149190797u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			for (
			int fieldNumber = reader.ReadFieldHeader(); 
			fieldNumber > 0; 
			fieldNumber = reader.ReadFieldHeader())
			{
				switch(fieldNumber)
				{
					
					case 1:
					{
						trans_id = reader.ReadInt32();
						break;
					}
					
					default:
						var env = LuaManager.Instance.LuaEnv;
						if(extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(trans_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(trans_id, writer);
			}
		}
	}
	
	/// <summary>
	/// Copy overwrites every field. Merge overwrites only where the source is nonzero, so a merge
	/// can never reset a field in dest back to 0. Example: dest {type 2, lv 5} merged with src
	/// {type 0, lv 7} ends as {type 2, lv 7}.
	/// </summary>
	public class PropertyDataHelper
	{
		
		public static void Copy(PropertyData dest, PropertyData src)
		{
			dest.type = src.type;
			dest.lv = src.lv;
		}
		
		public static void Merge(PropertyData dest, PropertyData src)
		{
			if(src.type != default(int))
			{
				dest.type = src.type;
			}
			if(src.lv != default(int))
			{
				dest.lv = src.lv;
			}
		}
	}
	
	/// <summary>
	/// Same Copy and Merge rules, over the three fields type, id and lv.
	/// </summary>
	public class GodPassiveSkillHelper
	{
		
		public static void Copy(GodPassiveSkill dest, GodPassiveSkill src)
		{
			dest.type = src.type;
			dest.id = src.id;
			dest.lv = src.lv;
		}
		
		public static void Merge(GodPassiveSkill dest, GodPassiveSkill src)
		{
			if(src.type != default(int))
			{
				dest.type = src.type;
			}
			if(src.id != default(int))
			{
				dest.id = src.id;
			}
			if(src.lv != default(int))
			{
				dest.lv = src.lv;
			}
		}
	}
	
	/// <summary>
	/// Copies only the two data fields. mUpdateFieldFlag and extend are left alone, and no field
	/// update is dispatched by either method.
	/// </summary>
	public class GodTransHelper
	{
		
		public static void Copy(GodTrans dest, GodTrans src)
		{
			dest.god_weapon_id = src.god_weapon_id;
			dest.lv = src.lv;
		}
		
		public static void Merge(GodTrans dest, GodTrans src)
		{
			if(src.god_weapon_id != default(int))
			{
				dest.god_weapon_id = src.god_weapon_id;
			}
			if(src.lv != default(int))
			{
				dest.lv = src.lv;
			}
		}
	}
	
	/// <summary>
	/// Both methods are empty because the message has no fields.
	/// </summary>
	public class MsgGodWeaponRequestInfoHelper
	{
		
		public static void Copy(MsgGodWeaponRequestInfo dest, MsgGodWeaponRequestInfo src)
		{
		}
		
		public static void Merge(MsgGodWeaponRequestInfo dest, MsgGodWeaponRequestInfo src)
		{
		}
	}
	
	public class MsgGodWeaponInfoResponseHelper
	{
		
		/// <summary>
		/// Makes a deep copy. Each list is cleared and refilled with new element instances built by
		/// the element helpers, so later changes to src elements do not reach dest. extend is not
		/// copied.
		/// </summary>
		public static void Copy(MsgGodWeaponInfoResponse dest, MsgGodWeaponInfoResponse src)
		{
			dest.lv = src.lv;
			dest.skill = src.skill;
			dest.props.Clear();
			foreach(var item_props in src.props)
			{
				var obj_props = new PropertyData();
				PropertyDataHelper.Copy(obj_props, item_props);
				dest.props.Add(obj_props);
			}
			dest.passive_skills.Clear();
			foreach(var item_passive_skills in src.passive_skills)
			{
				var obj_passive_skills = new GodPassiveSkill();
				GodPassiveSkillHelper.Copy(obj_passive_skills, item_passive_skills);
				dest.passive_skills.Add(obj_passive_skills);
			}
			dest.score = src.score;
			dest.god_weapon_id = src.god_weapon_id;
			dest.trans.Clear();
			foreach(var item_trans in src.trans)
			{
				var obj_trans = new GodTrans();
				GodTransHelper.Copy(obj_trans, item_trans);
				dest.trans.Add(obj_trans);
			}
		}
		
		/// <summary>
		/// Scalars follow the nonzero rule, but lists are always replaced whole rather than merged.
		/// An empty src list clears the list in dest: dest with three props merged with a src that
		/// has none ends with zero props.
		/// </summary>
		public static void Merge(MsgGodWeaponInfoResponse dest, MsgGodWeaponInfoResponse src)
		{
			if(src.lv != default(int))
			{
				dest.lv = src.lv;
			}
			if(src.skill != default(int))
			{
				dest.skill = src.skill;
			}
			// Elements are copied into new instances here just as in Copy, so dest never shares
			// element objects with src.
			dest.props.Clear();
			foreach(var item_props in src.props)
			{
				var obj_props = new PropertyData();
				PropertyDataHelper.Copy(obj_props, item_props);
				dest.props.Add(obj_props);
			}
			dest.passive_skills.Clear();
			foreach(var item_passive_skills in src.passive_skills)
			{
				var obj_passive_skills = new GodPassiveSkill();
				GodPassiveSkillHelper.Copy(obj_passive_skills, item_passive_skills);
				dest.passive_skills.Add(obj_passive_skills);
			}
			if(src.score != default(int))
			{
				dest.score = src.score;
			}
			if(src.god_weapon_id != default(int))
			{
				dest.god_weapon_id = src.god_weapon_id;
			}
			dest.trans.Clear();
			foreach(var item_trans in src.trans)
			{
				var obj_trans = new GodTrans();
				GodTransHelper.Copy(obj_trans, item_trans);
				dest.trans.Add(obj_trans);
			}
		}
	}
	
	/// <summary>
	/// One field: Copy assigns type unconditionally, and Merge assigns it only when nonzero.
	/// </summary>
	public class MsgGodWeaponPropUpRequestHelper
	{
		
		public static void Copy(MsgGodWeaponPropUpRequest dest, MsgGodWeaponPropUpRequest src)
		{
			dest.type = src.type;
		}
		
		public static void Merge(MsgGodWeaponPropUpRequest dest, MsgGodWeaponPropUpRequest src)
		{
			if(src.type != default(int))
			{
				dest.type = src.type;
			}
		}
	}
	
	/// <summary>
	/// Merge takes type, lv and score separately, each only when nonzero. A src with only score set
	/// updates score and nothing else.
	/// </summary>
	public class MsgGodWeaponPropUpResponseHelper
	{
		
		public static void Copy(MsgGodWeaponPropUpResponse dest, MsgGodWeaponPropUpResponse src)
		{
			dest.type = src.type;
			dest.lv = src.lv;
			dest.score = src.score;
		}
		
		public static void Merge(MsgGodWeaponPropUpResponse dest, MsgGodWeaponPropUpResponse src)
		{
			if(src.type != default(int))
			{
				dest.type = src.type;
			}
			if(src.lv != default(int))
			{
				dest.lv = src.lv;
			}
			if(src.score != default(int))
			{
				dest.score = src.score;
			}
		}
	}
	
	/// <summary>
	/// Both methods are empty because the message has no fields.
	/// </summary>
	public class MsgGodWeaponPropAutoUpHelper
	{
		
		public static void Copy(MsgGodWeaponPropAutoUp dest, MsgGodWeaponPropAutoUp src)
		{
		}
		
		public static void Merge(MsgGodWeaponPropAutoUp dest, MsgGodWeaponPropAutoUp src)
		{
		}
	}
	
	/// <summary>
	/// Both methods are empty because the message has no fields.
	/// </summary>
	public class MsgGodWeaponLvUpHelper
	{
		
		public static void Copy(MsgGodWeaponLvUp dest, MsgGodWeaponLvUp src)
		{
		}
		
		public static void Merge(MsgGodWeaponLvUp dest, MsgGodWeaponLvUp src)
		{
		}
	}
	
	/// <summary>
	/// For the unsigned lv, Merge skips only an exact 0.
	/// </summary>
	public class MsgChangeGodWeaponIdHelper
	{
		
		public static void Copy(MsgChangeGodWeaponId dest, MsgChangeGodWeaponId src)
		{
			dest.lv = src.lv;
		}
		
		public static void Merge(MsgChangeGodWeaponId dest, MsgChangeGodWeaponId src)
		{
			if(src.lv != default(uint))
			{
				dest.lv = src.lv;
			}
		}
	}
	
	/// <summary>
	/// Copy always assigns god_weapon_id; Merge assigns it only when nonzero.
	/// </summary>
	public class MsgRequestGodWeaponTransHelper
	{
		
		public static void Copy(MsgRequestGodWeaponTrans dest, MsgRequestGodWeaponTrans src)
		{
			dest.god_weapon_id = src.god_weapon_id;
		}
		
		public static void Merge(MsgRequestGodWeaponTrans dest, MsgRequestGodWeaponTrans src)
		{
			if(src.god_weapon_id != default(int))
			{
				dest.god_weapon_id = src.god_weapon_id;
			}
		}
	}
	
	/// <summary>
	/// Copy always assigns trans_id; Merge assigns it only when nonzero.
	/// </summary>
	public class MsgRequestChangeTransHelper
	{
		
		public static void Copy(MsgRequestChangeTrans dest, MsgRequestChangeTrans src)
		{
			dest.trans_id = src.trans_id;
		}
		
		public static void Merge(MsgRequestChangeTrans dest, MsgRequestChangeTrans src)
		{
			if(src.trans_id != default(int))
			{
				dest.trans_id = src.trans_id;
			}
		}
	}
	
	/// <summary>
	/// Applies the same rules to a type and lv pair: Copy assigns both, and Merge assigns each only
	/// when it is nonzero in src.
	/// </summary>
	public class GodWeaponPropertyHelper
	{
		
		public static void Copy(GodWeaponProperty dest, GodWeaponProperty src)
		{
			dest.type = src.type;
			dest.lv = src.lv;
		}
		
		public static void Merge(GodWeaponProperty dest, GodWeaponProperty src)
		{
			if(src.type != default(int))
			{
				dest.type = src.type;
			}
			if(src.lv != default(int))
			{
				dest.lv = src.lv;
			}
		}
	}
}
