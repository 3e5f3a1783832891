/*
 * Describes one weapon record: int lv and skill, a uint combat value, and three SyncMap
 * collections of nested messages. These are property (GodWeaponProperty values), passiveskills
 * (GodWeaponPassiveSkill values) and trans (GodWeaponTrans values). Read walks the top-level
 * fields. For each map field it opens a length-delimited sub-item, creates the map if needed,
 * hands it a key-reading and a value-reading callback, and lets SyncMap.Read consume the entries.
 * The value callback reuses any nested message already stored under the key and calls its Read, so
 * nested objects survive across reads. Write emits scalars only when non-zero and maps only when
 * non-null, each map inside its own sub-item.
 */
namespace game_common.net_msg
{
	using System;
	using XLua;
	using System.Collections.Generic;
	using ProtoBuf;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GodWeaponRecord")]
	public class GodWeaponRecord : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Gathers unknown top-level field numbers; nested messages keep their own extend.
		/// </summary>
		public global::XLua.LuaTable extend;


		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		  public int lv = default(int);

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		  public int skill = default(int);

		[global::System.ComponentModel.DefaultValue(null)]
		  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"property", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public SyncMap property = null;

		[global::System.ComponentModel.DefaultValue(null)]
		  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"passiveskills", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public SyncMap passiveskills = null;

		[global::System.ComponentModel.DefaultValue(default(uint))]
		  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public uint combat = default(uint);

		[global::System.ComponentModel.DefaultValue(null)]
		  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"trans", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public SyncMap trans = null;

		public GodWeaponRecord(){
			this.MsgId = 1659381480;
		} 
		/// <summary>
		/// Defines only a plain Read, with no field flagging and no DispatchFieldUpdate call of its
		/// own.
		/// </summary>
		public override void Read (global::ProtoBuf.ProtoReader reader)
		{
			// Only extend is cleared; lv, skill, combat and the maps keep their old contents for
			// fields missing from the stream.
			this.extend = null;
			int field = 0;

			while ((field = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaenv;
				switch(field)
				{
                    case 1:
                        this.lv = reader.ReadInt32();
                        break;
                    case 2:
                        this.skill = reader.ReadInt32();
                        break;
                    case 3:
                    {
                        // The map body is length-delimited, so the reader is narrowed to it until
                        // EndSubItem below. Skipping EndSubItem would leave the outer loop reading
                        // inside the map.
                        SubItemToken token_ = ProtoReader.StartSubItem(reader);
                        // An existing map is kept rather than replaced, so entries already in it
                        // are read into in place.
                        if( this.property == null )
                            this.property = new SyncMap();

                        // Reads one field header and takes the following varint as the key,
                        // without checking which field number it was.
                        READKEY keyReader = (ProtoBuf.ProtoReader subReader)=>{ subReader.ReadFieldHeader(); return subReader.ReadInt32();};
                        // Expects map to be a Dictionary<object, object>; with anything else the
                        // as-cast yields null and ContainsKey throws.
                        READVALUE valueReader = (object map, object key, ProtoBuf.ProtoReader subReader)=>
                                                            { Dictionary<object, object> objMap = (map as Dictionary<object, object>); 
                                                              // Placing a null first lets the indexer read below
                                                              // work for a key not yet in the dictionary.
                                                              if(!objMap.ContainsKey(key))
                                                                  objMap[key] = null;

                                                              // Example: key 3 already holds a GodWeaponProperty
                                                              // with type 2 and lv 4, and the entry's body carries
                                                              // only lv 5. That same object is reused and ends
                                                              // with type 2 and lv 5.
                                                              GodWeaponProperty msg = objMap[key] as GodWeaponProperty; 
                                                              subReader.ReadFieldHeader();
                                                              // Opens the value's own sub-item, so msg.Read stops
                                                              // at its end instead of consuming the rest of the
                                                              // map.
                                                              SubItemToken t_ = ProtoReader.StartSubItem(subReader); 
                                                              if( msg == null )
                                                                  msg = new GodWeaponProperty();
                                                              // Uses plain Read, not SyncReadFromStream, so the
                                                              // nested object flags nothing and dispatches
                                                              // nothing.
                                                              msg.Read(subReader); 
                                                              objMap[key] = msg;
                                                              ProtoReader.EndSubItem(t_, subReader);
                                                              };
                        this.property.SetReadKeyFun(keyReader);
                        this.property.SetReadValueFun(valueReader);
                        this.property.Read(reader);
                        ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
                    case 4:
                    {
                        SubItemToken token_ = ProtoReader.StartSubItem(reader);
                        if( this.passiveskills == null )
                            this.passiveskills = new SyncMap();

                        READKEY keyReader = (ProtoBuf.ProtoReader subReader)=>{ subReader.ReadFieldHeader(); return subReader.ReadInt32();};
                        READVALUE valueReader = (object map, object key, ProtoBuf.ProtoReader subReader)=>
                                                            { Dictionary<object, object> objMap = (map as Dictionary<object, object>); 
                                                              if(!objMap.ContainsKey(key))
                                                                  objMap[key] = null;

                                                              // An existing GodWeaponPassiveSkill under the key is
                                                              // reused; a value of any other type gives null here
                                                              // and is replaced by a new object.
                                                              GodWeaponPassiveSkill msg = objMap[key] as GodWeaponPassiveSkill; 
                                                              subReader.ReadFieldHeader();
                                                              SubItemToken t_ = ProtoReader.StartSubItem(subReader); 
                                                              if( msg == null )
                                                                  msg = new GodWeaponPassiveSkill();
                                                              msg.Read(subReader); 
                                                              objMap[key] = msg;
                                                              ProtoReader.EndSubItem(t_, subReader);
                                                              };
                        this.passiveskills.SetReadKeyFun(keyReader);
                        this.passiveskills.SetReadValueFun(valueReader);
                        this.passiveskills.Read(reader);
                        ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
                    case 5:
                        // Read as unsigned, matching the uint field and the WriteUInt32 call in
                        // Write.
                        this.combat = reader.ReadUInt32();
                        break;
                    case 6:
                    {
                        SubItemToken token_ = ProtoReader.StartSubItem(reader);
                        if( this.trans == null )
                            this.trans = new SyncMap();

                        // Trans keys are read as uint, not int.
                        READKEY keyReader = (ProtoBuf.ProtoReader subReader)=>{ subReader.ReadFieldHeader(); return subReader.ReadUInt32();};
                        READVALUE valueReader = (object map, object key, ProtoBuf.ProtoReader subReader)=>
                                                            { Dictionary<object, object> objMap = (map as Dictionary<object, object>); 
                                                              if(!objMap.ContainsKey(key))
                                                                  objMap[key] = null;

                                                              // As with the other maps, an entry already present
                                                              // under this key is read into rather than rebuilt.
                                                              GodWeaponTrans msg = objMap[key] as GodWeaponTrans; 
                                                              subReader.ReadFieldHeader();
                                                              SubItemToken t_ = ProtoReader.StartSubItem(subReader); 
                                                              if( msg == null )
                                                                  msg = new GodWeaponTrans();
                                                              msg.Read(subReader); 
                                                              objMap[key] = msg;
                                                              ProtoReader.EndSubItem(t_, subReader);
                                                              };
                        this.trans.SetReadKeyFun(keyReader);
                        this.trans.SetReadValueFun(valueReader);
                        this.trans.Read(reader);
                        ProtoReader.EndSubItem(token_, reader);
                        break;
                    }
					default:
						// Unknown top-level fields go to extend; nothing in Write sends them back
						// out.
						luaenv = LuaManager.Instance.LuaEnv;
						if(this.extend == null)this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field);
						break;
				}
			}
			
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
            // Zero values are left out, so an lv, skill or combat of 0 cannot be told apart from
            // an absent field.
            if (this.lv != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.lv, writer);
            }
            if (this.skill != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.skill, writer);
            }
            // A non-null map is written even when empty, so the reader then creates an empty map
            // instead of leaving the field null.
            if (this.property != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem wrap the map so its byte length is written ahead of
                // it, which the reader's StartSubItem relies on.
                global::ProtoBuf.SubItemToken st_ = global::ProtoBuf.ProtoWriter.StartSubItem(this.property, writer);
                this.property.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(st_, writer);
            }
            if (this.passiveskills != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken st_ = global::ProtoBuf.ProtoWriter.StartSubItem(this.passiveskills, writer);
                this.passiveskills.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(st_, writer);
            }
            if (this.combat != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.combat, writer);
            }
            if (this.trans != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken st_ = global::ProtoBuf.ProtoWriter.StartSubItem(this.trans, writer);
                this.trans.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(st_, writer);
            }
		}
		
	}
}
