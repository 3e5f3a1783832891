/*
 * Defines the pay event sync object, along with copy and merge helpers for it and its nested
 * records. PayEvent carries three int-keyed maps (total pay, daily gift, card) and one growth fund
 * record, and decodes them by protobuf field number in two ways. SyncReadFromStream applies an
 * incremental update, records each touched field name in mUpdateFieldFlag and dispatches those
 * updates once the stream ends. Read loads the object without recording anything. Field numbers
 * the class does not declare are decoded into a Lua table through LuaProtoUtility, and the helpers
 * below copy or merge these objects field by field, handing maps to SyncMapHelper.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;

namespace game_common.net_msg
{
    [global::System.Serializable]
    [ProtoContract(Name = "PayEvent")]
    public class PayEvent : ProtoBuf.Net.SyncObject
    {
        public PayEvent()
        {
            // Every instance stamps this fixed message id, which is also passed to LuaProtoUtility
            // when the extend table is created.
            MsgId = 3806871388;
        }
        /// <summary>
        /// Field numbers 1 to 4 must match the case labels in both read methods and the headers
        /// written in Write.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "totalpaydata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public SyncMap totalpaydata;
        [ProtoMember(2, IsRequired = false, Name = "dailygift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public SyncMap dailygift;
        [ProtoMember(3, IsRequired = false, Name = "carddata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public SyncMap carddata;
        [ProtoMember(4, IsRequired = false, Name = "growthfunddata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GrowthFundData growthfunddata;
        /// <summary>
        /// Lua table holding decoded fields that have no member here; it is created when the first
        /// such field arrives.
        /// </summary>
        public XLua.LuaTable extend;

        /// <summary>
        /// Applies a partial update onto the current state. Existing maps, the growth fund record
        /// and the extend table are kept and filled in. Each field present in the stream adds its
        /// name to mUpdateFieldFlag, and DispatchFieldUpdate runs after the last field.
        /// </summary>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            var field = 0;
            // ReadFieldHeader returns 0 at the end of the current message or sub item, which ends
            // the loop.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            // The map is a length-delimited sub message. The token from
                            // StartSubItem must be passed to EndSubItem after the map is read, so
                            // the reader resumes at the next field of PayEvent.
                            var subItem = ProtoReader.StartSubItem(reader);
                            if (totalpaydata == null) totalpaydata = new SyncMap();
                            // Each map entry stores its key as its own tagged field, so the header
                            // is consumed before the int32 key is read.
                            READKEY func = (subReader) => { subReader.ReadFieldHeader(); return subReader.ReadInt32(); };
                            // Reuses the value already stored under the key, so an entry that
                            // appears again is updated in place rather than replaced. Only a
                            // missing value, or one that is not a TotalPayData, gets a fresh
                            // object.
                            READVALUE func2 = (map, key, subReader) =>
                            {
                                var p = map as Dictionary<object, object>;
                                // Reading Dictionary's indexer throws on a missing key, so a null
                                // placeholder is stored first; the lookup below then returns null
                                // instead of throwing.
                                if (!p.ContainsKey(key))
                                {
                                    p[key] = null;
                                }
                                TotalPayData v = p[key] as TotalPayData;
                                // The value is the entry's second tagged field and is itself a
                                // nested message, so its header is read and a sub item is opened
                                // before TotalPayData.Read.
                                subReader.ReadFieldHeader();
                                SubItemToken subItemToken = ProtoReader.StartSubItem(subReader);
                                if (v == null) v = new TotalPayData();
                                v.Read(subReader);
                                p[key] = v;
                                ProtoReader.EndSubItem(subItemToken, subReader);
                            };
                            totalpaydata.SetReadKeyFun(func);
                            totalpaydata.SetReadValueFun(func2);
                            totalpaydata.Read(reader);
                            ProtoReader.EndSubItem(subItem, reader);
                            // Recorded only on this sync path; DispatchFieldUpdate reports it
                            // after the loop.
                            mUpdateFieldFlag.Add("totalpaydata");
                        }
                        break;
                    // Same pattern as field 1, with DailyGiftData values.
                    case 2:
                        {
                            var subItem = ProtoReader.StartSubItem(reader);
                            if (dailygift == null) dailygift = new SyncMap();
                            READKEY func = (subReader) => { subReader.ReadFieldHeader(); return subReader.ReadInt32(); };
                            READVALUE func2 = (map, key, subReader) =>
                            {
                                var p = map as Dictionary<object, object>;
                                if (!p.ContainsKey(key))
                                {
                                    p[key] = null;
                                }
                                DailyGiftData v = p[key] as DailyGiftData;
                                subReader.ReadFieldHeader();
                                SubItemToken subItemToken = ProtoReader.StartSubItem(subReader);
                                if (v == null) v = new DailyGiftData();
                                v.Read(subReader);
                                p[key] = v;
                                ProtoReader.EndSubItem(subItemToken, subReader);
                            };
                            dailygift.SetReadKeyFun(func);
                            dailygift.SetReadValueFun(func2);
                            dailygift.Read(reader);
                            ProtoReader.EndSubItem(subItem, reader);
                            mUpdateFieldFlag.Add("dailygift");
                        }
                        break;
                    // Same pattern as field 1, with CardData values.
                    case 3:
                        {
                            var subItem = ProtoReader.StartSubItem(reader);
                            if (carddata == null) carddata = new SyncMap();
                            READKEY func = (subReader) => { subReader.ReadFieldHeader(); return subReader.ReadInt32(); };
                            READVALUE func2 = (map, key, subReader) =>
                            {
                                var p = map as Dictionary<object, object>;
                                if (!p.ContainsKey(key))
                                {
                                    p[key] = null;
                                }
                                CardData v = p[key] as CardData;
                                subReader.ReadFieldHeader();
                                SubItemToken subItemToken = ProtoReader.StartSubItem(subReader);
                                if (v == null) v = new CardData();
                                v.Read(subReader);
                                p[key] = v;
                                ProtoReader.EndSubItem(subItemToken, subReader);
                            };
                            carddata.SetReadKeyFun(func);
                            carddata.SetReadValueFun(func2);
                            carddata.Read(reader);
                            ProtoReader.EndSubItem(subItem, reader);
                            mUpdateFieldFlag.Add("carddata");
                        }
                        break;
                    case 4:
                        {
                            // The growth fund record is a single nested sync object, so the update
                            // is passed on to its own SyncReadFromStream instead of being read
                            // wholesale.
                            var subItem = ProtoReader.StartSubItem(reader);
                            if (growthfunddata == null)
                                growthfunddata = new GrowthFundData();
                            growthfunddata.SyncReadFromStream(reader);
                            ProtoReader.EndSubItem(subItem, reader);
                            mUpdateFieldFlag.Add("growthfunddata");
                        }
                        break;
                    default:
                        {
                            // Unknown field numbers go to the Lua side. The extend table is
                            // created with this message's id on first use, and mUpdateFieldFlag is
                            // passed along to SyncReadFieldItem.
                            var u = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(u.L, u.translator, MsgId);
                            LuaProtoUtility.SyncReadFieldItem(u.L, reader, u.translator, extend, MsgId, field, mUpdateFieldFlag);
                        }
                        break;
                }
            }
            // Runs once per call, after every field in the stream has been applied, so the
            // dispatch sees all fields of this update together.
            DispatchFieldUpdate();
        }

        /// <summary>
        /// Full load. Unlike SyncReadFromStream, it records no field flags, dispatches nothing and
        /// calls Read on the growth fund record. extend is cleared first so Lua fields from an
        /// earlier load are dropped, while existing maps and the growth fund object are reused and
        /// read into.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            var field = 0;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    // Same map decoding as in SyncReadFromStream, without recording the field
                    // name.
                    case 1:
                        {
                            var subItem = ProtoReader.StartSubItem(reader);
                            if (totalpaydata == null) totalpaydata = new SyncMap();
                            READKEY func = (subReader) => { subReader.ReadFieldHeader(); return subReader.ReadInt32(); };
                            READVALUE func2 = (map, key, subReader) =>
                            {
                                var p = map as Dictionary<object, object>;
                                if (!p.ContainsKey(key))
                                {
                                    p[key] = null;
                                }
                                TotalPayData v = p[key] as TotalPayData;
                                subReader.ReadFieldHeader();
                                SubItemToken subItemToken = ProtoReader.StartSubItem(subReader);
                                if (v == null) v = new TotalPayData();
                                v.Read(subReader);
                                p[key] = v;
                                ProtoReader.EndSubItem(subItemToken, subReader);
                            };
                            totalpaydata.SetReadKeyFun(func);
                            totalpaydata.SetReadValueFun(func2);
                            totalpaydata.Read(reader);
                            ProtoReader.EndSubItem(subItem, reader);
                        }
                        break;
                    case 2:
                        {
                            var subItem = ProtoReader.StartSubItem(reader);
                            if (dailygift == null) dailygift = new SyncMap();
                            READKEY func = (subReader) => { subReader.ReadFieldHeader(); return subReader.ReadInt32(); };
                            READVALUE func2 = (map, key, subReader) =>
                            {
                                var p = map as Dictionary<object, object>;
                                if (!p.ContainsKey(key))
                                {
                                    p[key] = null;
                                }
                                DailyGiftData v = p[key] as DailyGiftData;
                                subReader.ReadFieldHeader();
                                SubItemToken subItemToken = ProtoReader.StartSubItem(subReader);
                                if (v == null) v = new DailyGiftData();
                                v.Read(subReader);
                                p[key] = v;
                                ProtoReader.EndSubItem(subItemToken, subReader);
                            };
                            dailygift.SetReadKeyFun(func);
                            dailygift.SetReadValueFun(func2);
                            dailygift.Read(reader);
                            ProtoReader.EndSubItem(subItem, reader);
                        }
                        break;
                    case 3:
                        {
                            var subItem = ProtoReader.StartSubItem(reader);
                            if (carddata == null) carddata = new SyncMap();
                            READKEY func = (subReader) => { subReader.ReadFieldHeader(); return subReader.ReadInt32(); };
                            READVALUE func2 = (map, key, subReader) =>
                            {
                                var p = map as Dictionary<object, object>;
                                if (!p.ContainsKey(key))
                                {
                                    p[key] = null;
                                }
                                CardData v = p[key] as CardData;
                                subReader.ReadFieldHeader();
                                SubItemToken subItemToken = ProtoReader.StartSubItem(subReader);
                                if (v == null) v = new CardData();
                                v.Read(subReader);
                                p[key] = v;
                                ProtoReader.EndSubItem(subItemToken, subReader);
                            };
                            carddata.SetReadKeyFun(func);
                            carddata.SetReadValueFun(func2);
                            carddata.Read(reader);
                            ProtoReader.EndSubItem(subItem, reader);
                        }
                        break;
                    case 4:
                        {
                            // Reads the growth fund record wholesale with Read rather than as an
                            // incremental sync.
                            var subItem = ProtoReader.StartSubItem(reader);
                            if (growthfunddata == null)
                                growthfunddata = new GrowthFundData();
                            growthfunddata.Read(reader);
                            ProtoReader.EndSubItem(subItem, reader);
                        }
                        break;
                    default:
                        {
                            var u = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(u.L, u.translator, MsgId);
                            // Unlike SyncReadFieldItem, ReadFieldItem gets no update flag list.
                            LuaProtoUtility.ReadFieldItem(u.L, reader, u.translator, extend, MsgId, field);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Emits only non-null fields, each as a length-delimited (WireType.String) sub item under
        /// its declared field number. A null field is simply absent from the output, so reading
        /// that output with either method above leaves the matching member unchanged.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (totalpaydata != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested write so the writer can fill in
                // the length prefix; each Start needs its matching End with the returned token.
                var pos = ProtoWriter.StartSubItem(totalpaydata, writer);
                totalpaydata.Write(writer);
                ProtoWriter.EndSubItem(pos, writer);
            }
            if (dailygift != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var pos = ProtoWriter.StartSubItem(dailygift, writer);
                dailygift.Write(writer);
                ProtoWriter.EndSubItem(pos, writer);
            }
            if (carddata != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                var pos = ProtoWriter.StartSubItem(carddata, writer);
                carddata.Write(writer);
                ProtoWriter.EndSubItem(pos, writer);
            }
            if (growthfunddata != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                var pos = ProtoWriter.StartSubItem(growthfunddata, writer);
                growthfunddata.Write(writer);
                ProtoWriter.EndSubItem(pos, writer);
            }
        }
    }

    public class TotalPayDataHelper
    {
        public static void Copy(TotalPayData dest, TotalPayData src)
        {
            dest.id = src.id;
            dest.received = src.received;
        }

        /// <summary>
        /// bool fields move only when true. A received of false in src never clears a true in dest,
        /// so Merge can mark an entry received but cannot undo it; for example, dest true with src
        /// false stays true.
        /// </summary>
        public static void Merge(TotalPayData dest, TotalPayData src)
        {
            if (src.id != global::System.Convert.ToInt32(0))
                dest.id = src.id;
            if (src.received != false)
                dest.received = src.received;
        }
    }

    public class DailyGiftDataHelper
    {
        public static void Copy(DailyGiftData dest, DailyGiftData src)
        {
            dest.id = src.id;
            dest.buy = src.buy;
        }

        /// <summary>
        /// buy follows the same true-only rule as received, and id follows the non-zero rule.
        /// </summary>
        public static void Merge(DailyGiftData dest, DailyGiftData src)
        {
            if (src.id != global::System.Convert.ToInt32(0))
                dest.id = src.id;
            if (src.buy != false)
                dest.buy = src.buy;
        }
    }

    public class CardDataHelper
    {
        public static void Copy(CardData dest, CardData src)
        {
            dest.id = src.id;
            dest.day = src.day;
            dest.received = src.received;
        }

        /// <summary>
        /// day is taken only when non-zero and received only when true, so a src with id 0, day 0
        /// and received false leaves dest unchanged.
        /// </summary>
        public static void Merge(CardData dest, CardData src)
        {
            if (src.id != global::System.Convert.ToInt32(0))
                dest.id = src.id;
            if (src.day != global::System.Convert.ToInt32(0))
                dest.day = src.day;
            if (src.received != false)
                dest.received = src.received;
        }
    }

    public class GrowthFundReceiveDataHelper
    {
        public static void Copy(GrowthFundReceiveData dest, GrowthFundReceiveData src)
        {
            dest.id = src.id;
            dest.received = src.received;
        }

        public static void Merge(GrowthFundReceiveData dest, GrowthFundReceiveData src)
        {
            if (src.id != global::System.Convert.ToInt32(0))
                dest.id = src.id;
            if (src.received != false)
                dest.received = src.received;
        }
    }

    public class GrowthFundDataHelper
    {
        /// <summary>
        /// receivedlist is deep-copied into dest's existing map, or into a new one if dest has
        /// none. A null source map sets dest's map to null, so dest ends with no map either.
        /// </summary>
        public static void Copy(GrowthFundData dest, GrowthFundData src)
        {
            dest.buy_flag = src.buy_flag;
            if (src.receivedlist != null)
            {
                if (dest.receivedlist == null)
                    dest.receivedlist = new SyncMap();
                SyncMapHelper.Copy(dest.receivedlist, src.receivedlist);
            }
            else
                dest.receivedlist = null;
            dest.phase = src.phase;
        }

        /// <summary>
        /// Unlike Copy, a null src.receivedlist leaves dest's map as it is; a present one is merged
        /// in through SyncMapHelper.Merge.
        /// </summary>
        public static void Merge(GrowthFundData dest, GrowthFundData src)
        {
            if (src.buy_flag != false)
                dest.buy_flag = src.buy_flag;
            if (src.receivedlist != null)
            {
                if (dest.receivedlist == null)
                    dest.receivedlist = new SyncMap();
                SyncMapHelper.Merge(dest.receivedlist, src.receivedlist);
            }
            // phase is compared with 1 rather than 0, so 1 is the value Merge treats as unset.
            // dest phase 3 with src phase 1 stays 3, while src phase 0 or 2 overwrites it.
            if (src.phase != global::System.Convert.ToInt32(1))
                dest.phase = src.phase;
        }
    }

    public class PayEventHelper
    {
        /// <summary>
        /// Makes dest match src member by member. A map or growth fund record present in src is
        /// copied into dest's existing object, which is created first if missing, and one absent in
        /// src is set to null in dest.
        /// </summary>
        public static void Copy(PayEvent dest, PayEvent src)
        {
            if (src.totalpaydata != null)
            {
                if (dest.totalpaydata == null)
                    dest.totalpaydata = new SyncMap();
                SyncMapHelper.Copy(dest.totalpaydata, src.totalpaydata);
            }
            else
                dest.totalpaydata = null;
            if (src.dailygift != null)
            {
                if (dest.dailygift == null)
                    dest.dailygift = new SyncMap();
                SyncMapHelper.Copy(dest.dailygift, src.dailygift);
            }
            else
                dest.dailygift = null;
            if (src.carddata != null)
            {
                if (dest.carddata == null)
                    dest.carddata = new SyncMap();
                SyncMapHelper.Copy(dest.carddata, src.carddata);
            }
            else
                dest.carddata = null;
            if (src.growthfunddata != null)
            {
                if (dest.growthfunddata == null)
                    dest.growthfunddata = new GrowthFundData();
                GrowthFundDataHelper.Copy(dest.growthfunddata, src.growthfunddata);
            }
            else
                dest.growthfunddata = null;
        }

        /// <summary>
        /// Additive counterpart of Copy. Null members in src are skipped, so Merge never removes a
        /// map or the growth fund record from dest. Present ones are merged into dest, creating the
        /// target object first when dest lacks it.
        /// </summary>
        public static void Merge(PayEvent dest, PayEvent src)
        {
            if (src.totalpaydata != null)
            {
                if (dest.totalpaydata == null)
                    dest.totalpaydata = new SyncMap();
                SyncMapHelper.Merge(dest.totalpaydata, src.totalpaydata);
            }
            if (src.dailygift != null)
            {
                if (dest.dailygift == null)
                    dest.dailygift = new SyncMap();
                SyncMapHelper.Merge(dest.dailygift, src.dailygift);
            }
            if (src.carddata != null)
            {
                if (dest.carddata == null)
                    dest.carddata = new SyncMap();
                SyncMapHelper.Merge(dest.carddata, src.carddata);
            }
            if (src.growthfunddata != null)
            {
                if (dest.growthfunddata == null)
                    dest.growthfunddata = new GrowthFundData();
                GrowthFundDataHelper.Merge(dest.growthfunddata, src.growthfunddata);
            }
        }
    }
}
