/*
 * Holds one fight-statistics message of three double totals and six maps, and converts it to and
 * from the protobuf wire format through protobuf-net's reader and writer. Two read paths share one
 * field switch: SyncReadFromStream records the name of each field it receives and then dispatches
 * once, while Read clears the Lua table and fills fields silently. Both install a key reader and a
 * value reader on a map before it parses its sub-item, so the map can decode its entries.
 * Unhandled field numbers go to a lazily created Lua table, and Write emits only the known fields.
 */
using UnityEngine;
using System;
using ProtoBuf;
using ProtoBuf.Serializers;
using game_common.net_msg;

namespace game_common.net_msg
{


		/// <summary>
		/// No member uses field number 4, so a field 4 arriving on the wire falls through to the
		/// default branch of both readers and ends up in the Lua table.
		/// </summary>
		[ProtoBuf.ProtoContract(Name = @"ScenePlayerFightDataCensus")]
		[System.Serializable]
		public class ScenePlayerFightDataCensus : ProtoBuf.Net.SyncObject
		{
				/// <summary>
				/// Receives every field whose number the switch does not handle, as decoded by
				/// LuaProtoUtility. It stays null until the first such field arrives, and Write
				/// never emits it, so those fields are dropped when this object is written out
				/// again.
				/// </summary>
				public XLua.LuaTable extend;

				/// <summary>
				/// Field 1 is a length-delimited map whose entry keys and values the bla/blb pair
				/// decodes as unsigned 32-bit integers.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pethurts", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(SyncMap))]
				public SyncMap pethurts;
				/// <summary>
				/// Write encodes this as a fixed 64-bit double and omits it when it is exactly 0,
				/// so a reader of that output keeps whatever value it already held for field 2.
				/// </summary>
				[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(default(double))]
				public double player_hurt;
				[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"attendanthurts", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(SyncMap))]
				public SyncMap attendanthurts;
				/// <summary>
				/// The same zero-omission rule as player_hurt applies to field 5.
				/// </summary>
				[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"player_hurted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(default(double))]
				public double player_hurted;
				[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"pethurteds", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(SyncMap))]
				public SyncMap pethurteds;
				[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"attendanthurteds", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(SyncMap))]
				public SyncMap attendanthurteds;
				[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"player_cure", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				[global::System.ComponentModel.DefaultValue(default(double))]
				public double player_cure;
				[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"petcures", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(SyncMap))]
				public SyncMap petcures;
				[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"attendantcures", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(default(SyncMap))]
				public SyncMap attendantcures;
  				
  				/// <summary>
  				/// Sets MsgId, which both readers pass to LuaProtoUtility when they create and fill
  				/// the extension table for this message type.
  				/// </summary>
  				public ScenePlayerFightDataCensus()
				{
					this.MsgId = 1988953729U;
				}
 /// <summary>
 /// Key reader for one map entry: it consumes a field header and takes the number that follows as
 /// the key. The header's field number is not checked, so the entry must carry its key as its first
 /// field.
 /// </summary>
 static readonly READKEY bla = (ProtoBuf.ProtoReader subReader)=>
{
subReader.ReadFieldHeader();
return subReader.ReadUInt32();};
        /// <summary>
        /// Value reader: it reads the next field header and stores the following unsigned 32-bit
        /// integer under the key. The map argument must be a Dictionary&lt;object, object&gt;,
        /// because with any other type the as cast gives null and the store throws.
        /// </summary>
        static readonly READVALUE blb = (object map, object key, ProtoBuf.ProtoReader subReader)=>
{
System.Collections.Generic.Dictionary<object, object> mapObj =map as System.Collections.Generic.Dictionary<object, object>;
subReader.ReadFieldHeader();
mapObj[key] = subReader.ReadUInt32();};
/// <summary>
/// The remaining pairs repeat the same decoding, and each map field gets its own pair in the
/// readers below. For example, attendanthurts uses blc/bld and attendantcures uses blk/bll.
/// </summary>
static readonly READKEY blc = (ProtoBuf.ProtoReader subReader)=>
{
subReader.ReadFieldHeader();
return subReader.ReadUInt32();};
        static readonly READVALUE bld = (object map, object key, ProtoBuf.ProtoReader subReader)=>
{
System.Collections.Generic.Dictionary<object, object> mapObj =map as System.Collections.Generic.Dictionary<object, object>;
subReader.ReadFieldHeader();
mapObj[key] = subReader.ReadUInt32();};
static readonly READKEY ble = (ProtoBuf.ProtoReader subReader)=>
{
subReader.ReadFieldHeader();
return subReader.ReadUInt32();};
        static readonly READVALUE blf = (object map, object key, ProtoBuf.ProtoReader subReader)=>
{
System.Collections.Generic.Dictionary<object, object> mapObj =map as System.Collections.Generic.Dictionary<object, object>;
subReader.ReadFieldHeader();
mapObj[key] = subReader.ReadUInt32();};
static readonly READKEY blg = (ProtoBuf.ProtoReader subReader)=>
{
subReader.ReadFieldHeader();
return subReader.ReadUInt32();};
        static readonly READVALUE blh = (object map, object key, ProtoBuf.ProtoReader subReader)=>
{
System.Collections.Generic.Dictionary<object, object> mapObj =map as System.Collections.Generic.Dictionary<object, object>;
subReader.ReadFieldHeader();
mapObj[key] = subReader.ReadUInt32();};
static readonly READKEY bli = (ProtoBuf.ProtoReader subReader)=>
{
subReader.ReadFieldHeader();
return subReader.ReadUInt32();};
        static readonly READVALUE blj = (object map, object key, ProtoBuf.ProtoReader subReader)=>
{
System.Collections.Generic.Dictionary<object, object> mapObj =map as System.Collections.Generic.Dictionary<object, object>;
subReader.ReadFieldHeader();
mapObj[key] = subReader.ReadUInt32();};
static readonly READKEY blk = (ProtoBuf.ProtoReader subReader)=>
{
subReader.ReadFieldHeader();
return subReader.ReadUInt32();};
        static readonly READVALUE bll = (object map, object key, ProtoBuf.ProtoReader subReader)=>
{
System.Collections.Generic.Dictionary<object, object> mapObj =map as System.Collections.Generic.Dictionary<object, object>;
subReader.ReadFieldHeader();
mapObj[key] = subReader.ReadUInt32();};
static readonly READKEY blm = (ProtoBuf.ProtoReader subReader)=>
{
subReader.ReadFieldHeader();
return subReader.ReadUInt32();};
        static readonly READVALUE bln = (object map, object key, ProtoBuf.ProtoReader subReader)=>
{
System.Collections.Generic.Dictionary<object, object> mapObj =map as System.Collections.Generic.Dictionary<object, object>;
subReader.ReadFieldHeader();
mapObj[key] = subReader.ReadUInt32();};
static readonly READKEY blo = (ProtoBuf.ProtoReader subReader)=>
{
subReader.ReadFieldHeader();
return subReader.ReadUInt32();};
        static readonly READVALUE blp = (object map, object key, ProtoBuf.ProtoReader subReader)=>
{
System.Collections.Generic.Dictionary<object, object> mapObj =map as System.Collections.Generic.Dictionary<object, object>;
subReader.ReadFieldHeader();
mapObj[key] = subReader.ReadUInt32();};
static readonly READKEY blq = (ProtoBuf.ProtoReader subReader)=>
{
subReader.ReadFieldHeader();
return subReader.ReadUInt32();};
        static readonly READVALUE blr = (object map, object key, ProtoBuf.ProtoReader subReader)=>
{
System.Collections.Generic.Dictionary<object, object> mapObj =map as System.Collections.Generic.Dictionary<object, object>;
subReader.ReadFieldHeader();
mapObj[key] = subReader.ReadUInt32();};
static readonly READKEY bls = (ProtoBuf.ProtoReader subReader)=>
{
subReader.ReadFieldHeader();
return subReader.ReadUInt32();};
        static readonly READVALUE blt = (object map, object key, ProtoBuf.ProtoReader subReader)=>
{
System.Collections.Generic.Dictionary<object, object> mapObj =map as System.Collections.Generic.Dictionary<object, object>;
subReader.ReadFieldHeader();
mapObj[key] = subReader.ReadUInt32();};
static readonly READKEY blu = (ProtoBuf.ProtoReader subReader)=>
{
subReader.ReadFieldHeader();
return subReader.ReadUInt32();};
        static readonly READVALUE blv = (object map, object key, ProtoBuf.ProtoReader subReader)=>
{
System.Collections.Generic.Dictionary<object, object> mapObj =map as System.Collections.Generic.Dictionary<object, object>;
subReader.ReadFieldHeader();
mapObj[key] = subReader.ReadUInt32();};
static readonly READKEY blw = (ProtoBuf.ProtoReader subReader)=>
{
subReader.ReadFieldHeader();
return subReader.ReadUInt32();};
        static readonly READVALUE blx = (object map, object key, ProtoBuf.ProtoReader subReader)=>
{
System.Collections.Generic.Dictionary<object, object> mapObj =map as System.Collections.Generic.Dictionary<object, object>;
subReader.ReadFieldHeader();
mapObj[key] = subReader.ReadUInt32();};
 
 
			    /// <summary>
			    /// Applies an incremental update. The loop runs until ReadFieldHeader returns 0 at
			    /// the end of the message, overwrites only the fields that appear, and adds each
			    /// received field name to mUpdateFieldFlag. Fields that are not present keep their
			    /// previous values.
			    /// </summary>
			    public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
				{
					int num;
					while ((num = reader.ReadFieldHeader()) > 0)
					{
						switch (num)
						{ 
						case 1:
// StartSubItem bounds the reader to this field's length-delimited bytes. The token must be passed
// to EndSubItem after the map has read, or the outer loop would resume inside the map data.
var pethurts_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
// An existing map object is kept and read into; a new one is created only when none exists yet.
if (pethurts == null)
{
pethurts = new global::game_common.net_msg.SyncMap();
}

// The key and value readers are installed before Read because the map does not itself know how its
// entries are encoded. They are set again on every receipt.
READKEY bla_handle = bla;
pethurts.SetReadKeyFun(bla_handle);
READVALUE blb_handle = blb;
pethurts.SetReadValueFun(blb_handle);
pethurts.Read(reader);
global::ProtoBuf.ProtoReader.EndSubItem(pethurts_token, reader);

							// The name is recorded only after the sub-item is closed, so a map
							// whose read throws is never flagged as updated.
							this.mUpdateFieldFlag.Add("pethurts");
							break;
						case 2:
							// ReadDouble accepts the fixed 64-bit encoding that Write emits for
							// field 2.
							player_hurt = reader.ReadDouble();
							this.mUpdateFieldFlag.Add("player_hurt");
							break;
						case 3:
var attendanthurts_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
if (attendanthurts == null)
{
attendanthurts = new global::game_common.net_msg.SyncMap();
}

READKEY blc_handle = blc;
attendanthurts.SetReadKeyFun(blc_handle);
READVALUE bld_handle = bld;
attendanthurts.SetReadValueFun(bld_handle);
attendanthurts.Read(reader);
global::ProtoBuf.ProtoReader.EndSubItem(attendanthurts_token, reader);

							this.mUpdateFieldFlag.Add("attendanthurts");
							break;
						case 5:
							player_hurted = reader.ReadDouble();
							this.mUpdateFieldFlag.Add("player_hurted");
							break;
						case 6:
var pethurteds_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
if (pethurteds == null)
{
pethurteds = new global::game_common.net_msg.SyncMap();
}

READKEY ble_handle = ble;
pethurteds.SetReadKeyFun(ble_handle);
READVALUE blf_handle = blf;
pethurteds.SetReadValueFun(blf_handle);
pethurteds.Read(reader);
global::ProtoBuf.ProtoReader.EndSubItem(pethurteds_token, reader);

							this.mUpdateFieldFlag.Add("pethurteds");
							break;
						case 7:
var attendanthurteds_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
if (attendanthurteds == null)
{
attendanthurteds = new global::game_common.net_msg.SyncMap();
}

READKEY blg_handle = blg;
attendanthurteds.SetReadKeyFun(blg_handle);
READVALUE blh_handle = blh;
attendanthurteds.SetReadValueFun(blh_handle);
attendanthurteds.Read(reader);
global::ProtoBuf.ProtoReader.EndSubItem(attendanthurteds_token, reader);

							this.mUpdateFieldFlag.Add("attendanthurteds");
							break;
						case 8:
							player_cure = reader.ReadDouble();
							this.mUpdateFieldFlag.Add("player_cure");
							break;
						case 9:
var petcures_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
if (petcures == null)
{
petcures = new global::game_common.net_msg.SyncMap();
}

READKEY bli_handle = bli;
petcures.SetReadKeyFun(bli_handle);
READVALUE blj_handle = blj;
petcures.SetReadValueFun(blj_handle);
petcures.Read(reader);
global::ProtoBuf.ProtoReader.EndSubItem(petcures_token, reader);

							this.mUpdateFieldFlag.Add("petcures");
							break;
						case 10:
var attendantcures_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
if (attendantcures == null)
{
attendantcures = new global::game_common.net_msg.SyncMap();
}

READKEY blk_handle = blk;
attendantcures.SetReadKeyFun(blk_handle);
READVALUE bll_handle = bll;
attendantcures.SetReadValueFun(bll_handle);
attendantcures.Read(reader);
global::ProtoBuf.ProtoReader.EndSubItem(attendantcures_token, reader);

							this.mUpdateFieldFlag.Add("attendantcures");
							break;
						// Any other field number, including 4, is handed to LuaProtoUtility
						// together with mUpdateFieldFlag. The Lua table is created on first need
						// for this MsgId.
						default:
							var env = LuaManager.Instance.LuaEnv;
							// This path does not clear extend first, so the same table is reused
							// across successive updates.
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
							}
							LuaProtoUtility.SyncReadFieldItem(env.L,reader,env.translator,extend,MsgId,num,this.mUpdateFieldFlag);
							break;
						}
					}
					// Runs once after all fields of the message have been applied, rather than
					// once per field.
					this.DispatchFieldUpdate();
				}

				/// <summary>
				/// Full decode: clears extend, then fills known fields without recording change
				/// flags and without dispatching. Known fields absent from the stream are not
				/// reset, so they keep the values they had before the call.
				/// </summary>
				public override void Read(ProtoBuf.ProtoReader reader)
				{
					// Dropping the old table means a fresh one is made when unknown fields appear,
					// so fields from a previous message do not carry into this one.
					this.extend = null;
					int num;
					while ((num = reader.ReadFieldHeader()) > 0)
					{
						switch (num)
						{ 
						case 1:
var pethurts_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
if (pethurts == null)
{
pethurts = new global::game_common.net_msg.SyncMap();
}

// Read installs the same handlers as SyncReadFromStream, so it works without a prior sync call.
READKEY bla_handle = bla;
pethurts.SetReadKeyFun(bla_handle);
READVALUE blb_handle = blb;
pethurts.SetReadValueFun(blb_handle);
pethurts.Read(reader);
global::ProtoBuf.ProtoReader.EndSubItem(pethurts_token, reader);
							break;
						case 2:
							player_hurt = reader.ReadDouble();
							break;
						case 3:
var attendanthurts_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
if (attendanthurts == null)
{
attendanthurts = new global::game_common.net_msg.SyncMap();
}

READKEY blc_handle = blc;
attendanthurts.SetReadKeyFun(blc_handle);
READVALUE bld_handle = bld;
attendanthurts.SetReadValueFun(bld_handle);
attendanthurts.Read(reader);
global::ProtoBuf.ProtoReader.EndSubItem(attendanthurts_token, reader);
							break;
						case 5:
							player_hurted = reader.ReadDouble();
							break;
						case 6:
var pethurteds_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
if (pethurteds == null)
{
pethurteds = new global::game_common.net_msg.SyncMap();
}

READKEY ble_handle = ble;
pethurteds.SetReadKeyFun(ble_handle);
READVALUE blf_handle = blf;
pethurteds.SetReadValueFun(blf_handle);
pethurteds.Read(reader);
global::ProtoBuf.ProtoReader.EndSubItem(pethurteds_token, reader);
							break;
						case 7:
var attendanthurteds_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
if (attendanthurteds == null)
{
attendanthurteds = new global::game_common.net_msg.SyncMap();
}

READKEY blg_handle = blg;
attendanthurteds.SetReadKeyFun(blg_handle);
READVALUE blh_handle = blh;
attendanthurteds.SetReadValueFun(blh_handle);
attendanthurteds.Read(reader);
global::ProtoBuf.ProtoReader.EndSubItem(attendanthurteds_token, reader);
							break;
						case 8:
							player_cure = reader.ReadDouble();
							break;
						case 9:
var petcures_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
if (petcures == null)
{
petcures = new global::game_common.net_msg.SyncMap();
}

READKEY bli_handle = bli;
petcures.SetReadKeyFun(bli_handle);
READVALUE blj_handle = blj;
petcures.SetReadValueFun(blj_handle);
petcures.Read(reader);
global::ProtoBuf.ProtoReader.EndSubItem(petcures_token, reader);
							break;
						case 10:
var attendantcures_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
if (attendantcures == null)
{
attendantcures = new global::game_common.net_msg.SyncMap();
}

READKEY blk_handle = blk;
attendantcures.SetReadKeyFun(blk_handle);
READVALUE bll_handle = bll;
attendantcures.SetReadValueFun(bll_handle);
attendantcures.Read(reader);
global::ProtoBuf.ProtoReader.EndSubItem(attendantcures_token, reader);
							break;
						default:
							var env = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
							}
							// ReadFieldItem takes no flag set, matching this path's silent decode.
							LuaProtoUtility.ReadFieldItem(env.L,reader,env.translator,extend,MsgId,num);
							break;
						}
					}
				}

				/// <summary>
				/// Writes the known fields in ascending field-number order. Maps are written
				/// whenever they are non-null, even with no entries, as length-delimited sub-items;
				/// doubles are written only when nonzero. The extend table is not written.
				/// </summary>
				public override void Write(ProtoBuf.ProtoWriter writer)
				{
					if (pethurts != null)
					{
						// The String wire type is protobuf's length-delimited type. StartSubItem
						// and EndSubItem frame the bytes that pethurts.Write produces with their
						// length.
						ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
ProtoBuf.SubItemToken pethurts_token = ProtoBuf.ProtoWriter.StartSubItem(pethurts, writer);
pethurts.Write(writer);
ProtoBuf.ProtoWriter.EndSubItem(pethurts_token, writer);
					}
					// Comparing with default(double) skips 0.0, and also -0.0, which compares
					// equal to it. For example, player_hurt = 0 produces no bytes, while
					// player_hurt = 12.5 produces header byte 17 ((2 << 3) | 1) followed by eight
					// bytes, nine in all.
					if (player_hurt != default(double))
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, writer);
                        ProtoBuf.ProtoWriter.WriteDouble(player_hurt, writer);
					}
					if (attendanthurts != null)
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
ProtoBuf.SubItemToken attendanthurts_token = ProtoBuf.ProtoWriter.StartSubItem(attendanthurts, writer);
attendanthurts.Write(writer);
ProtoBuf.ProtoWriter.EndSubItem(attendanthurts_token, writer);
					}
					if (player_hurted != default(double))
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed64, writer);
                        ProtoBuf.ProtoWriter.WriteDouble(player_hurted, writer);
					}
					if (pethurteds != null)
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
ProtoBuf.SubItemToken pethurteds_token = ProtoBuf.ProtoWriter.StartSubItem(pethurteds, writer);
pethurteds.Write(writer);
ProtoBuf.ProtoWriter.EndSubItem(pethurteds_token, writer);
					}
					if (attendanthurteds != null)
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
ProtoBuf.SubItemToken attendanthurteds_token = ProtoBuf.ProtoWriter.StartSubItem(attendanthurteds, writer);
attendanthurteds.Write(writer);
ProtoBuf.ProtoWriter.EndSubItem(attendanthurteds_token, writer);
					}
					if (player_cure != default(double))
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed64, writer);
                        ProtoBuf.ProtoWriter.WriteDouble(player_cure, writer);
					}
					if (petcures != null)
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
ProtoBuf.SubItemToken petcures_token = ProtoBuf.ProtoWriter.StartSubItem(petcures, writer);
petcures.Write(writer);
ProtoBuf.ProtoWriter.EndSubItem(petcures_token, writer);
					}
					if (attendantcures != null)
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
ProtoBuf.SubItemToken attendantcures_token = ProtoBuf.ProtoWriter.StartSubItem(attendantcures, writer);
attendantcures.Write(writer);
ProtoBuf.ProtoWriter.EndSubItem(attendantcures_token, writer);
					}
				}
		}
}
