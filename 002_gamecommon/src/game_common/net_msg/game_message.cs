/*
 * Defines the stall messages read and written as protobuf bodies: per-player stall data, average
 * prices, two item sync records, a playerlist of ints and a single autoid. Each class hand-codes
 * protobuf-net Read and Write methods. Read loops over field headers until the reader reports no
 * more fields and decodes each known field into its member. Every other field number goes to
 * LuaProtoUtility, which fills the extend Lua table. Write emits only scalars that differ from
 * their default and elements of non-null lists, so zeros and empty strings never go on the wire
 * and a fresh reader keeps its initializer values for them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;      

namespace game_common.net_msg
{
    /// <summary>
    /// Holds the stall entries as field 1, each a length-delimited StallItem, and a list of string
    /// keys as field 2; an empty list writes nothing at all.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = "PlayerStallData")]
    public class PlayerStallData : ProtoBuf.Net.Msg
    {			
		
		/// <summary>
		/// Lua table for fields this class does not declare; it is created only when the first such
		/// field arrives, so it stays null for a message made of known fields only.
		/// </summary>
		public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, Name = "stalllist", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<StallItem> stalllist = new List<StallItem>();

        [global::ProtoBuf.ProtoMember(2, Name = "follow_key_list", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<string> follow_key_list = new List<string>();

        public PlayerStallData()
		{
			// The MsgId is passed to LuaProtoUtility with every unknown field, so it is set here
			// before any Read can run.
			this.MsgId = 2945588386;
		}
        
        public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Reset on every Read so extend only reflects unknown fields of the message just
			// parsed, not ones left from an earlier Read of a reused instance.
			this.extend = null;
			while(true)
            {
                // ReadFieldHeader returns the next field number, or zero or less once the message
                // or the current sub-item has no more fields, which ends the loop.
                int fieldNumber = reader.ReadFieldHeader();
				if(fieldNumber <= 0)
				{
					break;
				}
				
                switch (fieldNumber)
                {					
				    case 1:
					{
                        // Remembers the field number so the do-while keeps taking entries only
                        // while the next header repeats it; TryReadFieldHeader consumes that
                        // header only on a match, leaving any other field for ReadFieldHeader at
                        // the top of the loop.
                        int fieldNumberNext = reader.FieldNumber;
						// Clearing when the field first appears replaces earlier content of a
						// reused instance with the incoming entries.
						this.stalllist.Clear();
						do {
                            // Each entry is length-delimited: StartSubItem limits the reader to
                            // that entry so StallItem.Read stops at its end, and EndSubItem moves
                            // past it.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							StallItem nextValue = new StallItem();
							nextValue.Read(reader);
							this.stalllist.Add(nextValue);
						    ProtoBuf.ProtoReader.EndSubItem(token, reader);
						} while (reader.TryReadFieldHeader(fieldNumberNext));
						break;
					}
					case 2:
					{
                        int fieldNumberNext = reader.FieldNumber;
						this.follow_key_list.Clear();
						do {
							// Each string arrives under its own field-2 header and is appended in
							// stream order.
							this.follow_key_list.Add(reader.ReadString());
						} while (reader.TryReadFieldHeader(fieldNumberNext));
						break;
					}
                    default:
                    {
                        // Unknown fields are handled through the Lua environment of
                        // LuaManager.Instance, so that environment must exist before any message
                        // carrying such a field is parsed.
                        var env = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        // The field's value is consumed here, so the next ReadFieldHeader starts
                        // at the following header instead of inside this value.
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                }
            }
        }
		
        /// <summary>
        /// Writes one header per element, so lists go out unpacked: three StallItems become three
        /// separate field-1 entries, each length-prefixed through StartSubItem and EndSubItem.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(null != this.stalllist)
			{
				var __enumerator_stalllist = this.stalllist.GetEnumerator();
				while(__enumerator_stalllist.MoveNext())
				{
					var item = __enumerator_stalllist.Current;
					// WireType.String marks a length-delimited payload here; for field 1 it
					// carries an embedded StallItem, not text.
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			// A null list is skipped instead of throwing, but Read always calls Clear on these
			// lists, so they must stay non-null for reading.
			if(null != this.follow_key_list)
			{
				var __enumerator_follow_key_list = this.follow_key_list.GetEnumerator();
				while(__enumerator_follow_key_list.MoveNext())
				{
					var item = __enumerator_follow_key_list.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(item, writer);
				}
			}
		}			
    }


                /// <summary>
                /// Pairs an itemid with an avgprice, both signed varints; a zero in either is
                /// omitted on write.
                /// </summary>
                [global::System.Serializable, ProtoBuf.ProtoContract(Name = "StallItemAvgPrice")]
    public class StallItemAvgPrice : ProtoBuf.Net.Msg
    {			
		
		public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "itemid", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((int)0)]
		public int itemid = (int)0;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "avgprice", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((int)0)]
		public int avgprice = (int)0;

        public StallItemAvgPrice()
		{
			this.MsgId = 1783856407;
		}
        
        public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
            {
                int fieldNumber = reader.ReadFieldHeader();
				if(fieldNumber <= 0)
				{
					break;
				}
				
                switch (fieldNumber)
                {					
					case 1:
					{
						this.itemid = reader.ReadInt32();
						break;
					}
					case 2:
					{
						this.avgprice = reader.ReadInt32();
						break;
					}
                    default:
                    {
                        var env = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                }
            }
        }
		
        public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Zero is the default and is skipped: with itemid 0 and avgprice 150 only field 2 is
			// written, as tag byte 0x10 followed by the varint bytes 0x96 0x01, and a fresh reader
			// still sees itemid 0.
			if(default(int) != this.itemid)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				// A negative value is written as a ten-byte varint, because TwosComplement encodes
				// the sign-extended value without zigzag.
				ProtoBuf.ProtoWriter.WriteInt32(this.itemid, writer);
			}
			if(default(int) != this.avgprice)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.avgprice, writer);
			}
		}			
    }


                /// <summary>
                /// Sync record for one item; its field numbers run 1 to 3 and 5 to 10 with no field
                /// 4, so a field 4 sent by the peer falls to the default branch and ends up in
                /// extend.
                /// </summary>
                [global::System.Serializable, ProtoBuf.ProtoContract(Name = "StallItemSyncObj")]
    public class StallItemSyncObj : ProtoBuf.Net.Msg
    {			
		
		public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "itemid", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((int)0)]
		public int itemid = (int)0;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "price", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((int)0)]
		public int price = (int)0;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "num", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((int)0)]
		public int num = (int)0;

        /// <summary>
        /// Defaults to the empty string, not null, so Write's comparison with "" recognises the
        /// default and sends nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "key", DataFormat = ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string key = "";

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "quality", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((int)0)]
		public int quality = (int)0;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "is_rate", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((int)0)]
		public int is_rate = (int)0;

        /// <summary>
        /// The uint members are read and written with the UInt32 calls, so a value above
        /// int.MaxValue round-trips without turning negative.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "open_time", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0)]
		public uint open_time = (uint)0;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "follow_count", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0)]
		public uint follow_count = (uint)0;

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "code", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0)]
		public uint code = (uint)0;

        public StallItemSyncObj()
		{
			this.MsgId = 3023407346;
		}
        
        public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
            {
                int fieldNumber = reader.ReadFieldHeader();
				if(fieldNumber <= 0)
				{
					break;
				}
				
                switch (fieldNumber)
                {					
					case 1:
					{
						// Each scalar case simply overwrites its member, so if a field number
						// repeats in one message the last value wins.
						this.itemid = reader.ReadInt32();
						break;
					}
					case 2:
					{
						this.price = reader.ReadInt32();
						break;
					}
					case 3:
					{
						this.num = reader.ReadInt32();
						break;
					}
					case 5:
					{
						this.key = reader.ReadString();
						break;
					}
					case 6:
					{
						this.quality = reader.ReadInt32();
						break;
					}
					case 7:
					{
						this.is_rate = reader.ReadInt32();
						break;
					}
					case 8:
					{
						this.open_time = reader.ReadUInt32();
						break;
					}
					case 9:
					{
						this.follow_count = reader.ReadUInt32();
						break;
					}
					case 10:
					{
						this.code = reader.ReadUInt32();
						break;
					}
                    default:
                    {
                        var env = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                }
            }
        }
		
        public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(default(int) != this.itemid)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.itemid, writer);
			}
			if(default(int) != this.price)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.price, writer);
			}
			if(default(int) != this.num)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
			}
			// C# string inequality compares contents, so a key that is empty at runtime is skipped
			// just like the literal default.
			if("" != this.key)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.key, writer);
			}
			if(default(int) != this.quality)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.quality, writer);
			}
			if(default(int) != this.is_rate)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.is_rate, writer);
			}
			// open_time, follow_count and code are skipped only at exactly 0; for example 1 is
			// written as header 0x40 then 0x01 for open_time.
			if(default(uint) != this.open_time)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.open_time, writer);
			}
			if(default(uint) != this.follow_count)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.follow_count, writer);
			}
			if(default(uint) != this.code)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.code, writer);
			}
		}			
    }


                /// <summary>
                /// Sync record for one of the player's own entries: unlike StallItemSyncObj it
                /// carries state at 4 and grid at 5, places key at 8 and code at 9, and has no
                /// open_time or follow_count, so the two classes' field numbers cannot be swapped.
                /// </summary>
                [global::System.Serializable, ProtoBuf.ProtoContract(Name = "StallSelfItemSyncObj")]
    public class StallSelfItemSyncObj : ProtoBuf.Net.Msg
    {			
		
		public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "itemid", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((int)0)]
		public int itemid = (int)0;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "price", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((int)0)]
		public int price = (int)0;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "num", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((int)0)]
		public int num = (int)0;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "state", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((int)0)]
		public int state = (int)0;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "grid", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((int)0)]
		public int grid = (int)0;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "quality", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((int)0)]
		public int quality = (int)0;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "is_rate", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((int)0)]
		public int is_rate = (int)0;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "key", DataFormat = ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string key = "";

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "code", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0)]
		public uint code = (uint)0;

        public StallSelfItemSyncObj()
		{
			this.MsgId = 411649487;
		}
        
        public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
            {
                // Fields may arrive in any order; the switch maps each number to its member
                // independently of position.
                int fieldNumber = reader.ReadFieldHeader();
				if(fieldNumber <= 0)
				{
					break;
				}
				
                switch (fieldNumber)
                {					
					case 1:
					{
						this.itemid = reader.ReadInt32();
						break;
					}
					case 2:
					{
						this.price = reader.ReadInt32();
						break;
					}
					case 3:
					{
						this.num = reader.ReadInt32();
						break;
					}
					case 4:
					{
						this.state = reader.ReadInt32();
						break;
					}
					case 5:
					{
						this.grid = reader.ReadInt32();
						break;
					}
					case 6:
					{
						this.quality = reader.ReadInt32();
						break;
					}
					case 7:
					{
						this.is_rate = reader.ReadInt32();
						break;
					}
					case 8:
					{
						this.key = reader.ReadString();
						break;
					}
					case 9:
					{
						this.code = reader.ReadUInt32();
						break;
					}
                    default:
                    {
                        var env = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                }
            }
        }
		
        public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(default(int) != this.itemid)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.itemid, writer);
			}
			if(default(int) != this.price)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.price, writer);
			}
			if(default(int) != this.num)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
			}
			// A state or grid of 0 is never sent, so a receiver cannot tell 0 from an absent
			// field; both read back as the initializer value 0.
			if(default(int) != this.state)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.state, writer);
			}
			if(default(int) != this.grid)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.grid, writer);
			}
			if(default(int) != this.quality)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.quality, writer);
			}
			if(default(int) != this.is_rate)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.is_rate, writer);
			}
			if("" != this.key)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.key, writer);
			}
			if(default(uint) != this.code)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.code, writer);
			}
		}			
    }


                /// <summary>
                /// Carries playerlist as repeated ints in field 1; Read accepts both packed and
                /// unpacked encodings, while Write always sends the unpacked form.
                /// </summary>
                [global::System.Serializable, ProtoBuf.ProtoContract(Name = "StallAllPlayerList")]
    public class StallAllPlayerList : ProtoBuf.Net.Msg
    {			
		
		public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, Name = "playerlist", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public List<int> playerlist = new List<int>();

        public StallAllPlayerList()
		{
			this.MsgId = 1358016566;
		}
        
        public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			this.playerlist.Clear();
			while(true)
            {
                int fieldNumber = reader.ReadFieldHeader();
				if(fieldNumber <= 0)
				{
					break;
				}
				
                switch (fieldNumber)
                {					
					case 1:
					{
						// A wire type other than length-delimited means the unpacked form: each
						// value has its own field-1 header, and the do-while keeps reading while
						// the next header repeats field 1.
						if(reader.WireType != ProtoBuf.WireType.String) {
                            int fieldNumberNext = reader.FieldNumber;
							do {
								// The list is cleared once at the start of Read, so a reused
								// instance does not keep old ids.
								this.playerlist.Add(reader.ReadInt32());
							} while (reader.TryReadFieldHeader(fieldNumberNext));
							break;
						}
                        // Otherwise the field is packed: one length-delimited block of
                        // back-to-back varints, read until HasSubValue reports the block is used
                        // up; for example 3 and 300 arrive as 0x0A, length 0x03, then 0x03 and
                        // 0xAC 0x02.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						while (ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
							this.playerlist.Add(reader.ReadInt32());
						}
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						// Several packed blocks for field 1 in one message are each appended,
						// because the list is only cleared at the start of Read.
						break;
					}
                    default:
                    {
                        var env = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                }
            }
        }
		
        public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(null != this.playerlist)
			{
				var __enumerator_playerlist = this.playerlist.GetEnumerator();
				while(__enumerator_playerlist.MoveNext())
				{
					// Each value gets its own header, so 3 and 300 are written as 0x08 0x03 0x08
					// 0xAC 0x02, the form taken by the unpacked branch of Read.
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(__enumerator_playerlist.Current, writer);
				}
			}
		}			
    }


                /// <summary>
                /// Carries a single int autoid in field 1; an autoid of 0 is not written and reads
                /// back as the default 0.
                /// </summary>
                [global::System.Serializable, ProtoBuf.ProtoContract(Name = "StallGMAutoId")]
    public class StallGMAutoId : ProtoBuf.Net.Msg
    {			
		
		public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "autoid", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((int)0)]
		public int autoid = (int)0;

        public StallGMAutoId()
		{
			this.MsgId = 65227615;
		}
        
        public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
            {
                int fieldNumber = reader.ReadFieldHeader();
				if(fieldNumber <= 0)
				{
					break;
				}
				
                switch (fieldNumber)
                {					
					case 1:
					{
						this.autoid = reader.ReadInt32();
						break;
					}
                    default:
                    {
                        var env = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                }
            }
        }
		
        public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(default(int) != this.autoid)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.autoid, writer);
			}
		}			
    }

}
