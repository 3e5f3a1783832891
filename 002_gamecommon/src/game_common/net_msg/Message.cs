/*
 * Defines protobuf messages for equipment grids and equipment composition, plus two synchronized
 * data objects. Each type decodes itself field by field from a ProtoReader and encodes itself to a
 * ProtoWriter under the same field numbers. Field numbers a class does not know are kept, not
 * skipped: LuaProtoUtility decodes them into a Lua table that is created on first need and held in
 * the class's extend field. The Helper classes give each message a deep Copy and a Merge that
 * takes only non-zero source values, and both rebuild list fields from element copies. The two
 * SyncObject types also support incremental reads that record changed field names before
 * dispatching, and MythicalCreature_register registers their creators with the message factory by
 * id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Net;
using game_common.net_msg;

namespace game_common.net_msg
{
    #region MsgRespMountEquipGridList
    /// <summary>
    /// Carries a repeated list of MountEquipGridData as field 1, with its message id fixed in the
    /// constructor.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRespMountEquipGridList")]
    public class MsgRespMountEquipGridList : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Receives every field whose number this class does not handle, decoded on the Lua side.
        /// It stays null when all fields in the stream are known, and Read sets it back to null
        /// before decoding.
        /// </summary>
        public global::XLua.LuaTable extend;
        /// <summary>
        /// Starts as an empty list, so Read can call Clear on it and Write can walk it without
        /// extra setup. Write still checks for null in case a caller assigns null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gridlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<MountEquipGridData> gridlist = new List<MountEquipGridData>();

        public MsgRespMountEquipGridList()
        {
            // The id set here is also passed to every LuaProtoUtility call made for unknown fields
            // of this message.
            MsgId = 1872128158u;
        }

        /// <summary>
        /// Loops over field headers until ReadFieldHeader returns 0, which marks the end of the
        /// stream or of the enclosing sub-message.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Resetting extend first keeps unknown fields from an earlier decode of this same
            // instance out of the new result.
            extend = null;
            int imsg = 0;
            
            while ((imsg = reader.ReadFieldHeader()) > 0)
            {
                switch (imsg)
                {
                    case 1:
                        {
                            // Repeated entries arrive as consecutive field-1 records. The field
                            // number is saved so TryReadFieldHeader can keep taking them until a
                            // different field or the end appears. For example, three grid records
                            // in a row are all read in one pass of the do-while, giving a list of
                            // three.
                            int fieldNumber = reader.FieldNumber;
                            // The list is emptied when a run of entries begins, so entries left
                            // over from an earlier decode are replaced rather than appended to.
                            gridlist.Clear();
                            do
                            {
                                // Each entry is length-prefixed. StartSubItem confines the reader
                                // to that entry so d.Read stops at its end, and the matching
                                // EndSubItem returns control to the outer message.
                                var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);

                                // Each entry is decoded into a new MountEquipGridData, so it
                                // starts from that type's own defaults.
                                var d = new MountEquipGridData();
                                d.Read(reader);
                                gridlist.Add(d);

                                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                    break;
                    default:
                    {
                        // Unknown field numbers are handed to Lua. The table is created only for
                        // the first such field, and every such field is read into it. The loop
                        // relies on this call consuming the field's value before the next header
                        // is read.
                        var stack = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(stack.L, stack.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(stack.L, reader, stack.translator, extend, MsgId, imsg);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Writes one length-delimited field-1 record per entry, which is the form Read's do-while
        /// loop consumes. An empty or null list writes nothing, and a fresh instance decoding that
        /// output ends up with an empty list.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (gridlist != null)
            {
                foreach (var d in gridlist)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem sets up the length prefix and EndSubItem completes it, so the
                    // two calls must bracket d.Write exactly.
                    var subWriterToken = global::ProtoBuf.ProtoWriter.StartSubItem(d, writer);

                    d.Write(writer);

                    global::ProtoBuf.ProtoWriter.EndSubItem(subWriterToken, writer);
                }
            }
        }
    }
    #endregion
    #region MsgRespUpdateMountEquipGrid
    /// <summary>
    /// Carries one optional MountEquipGridData as field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRespUpdateMountEquipGrid")]
    public class MsgRespUpdateMountEquipGrid : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;
        /// <summary>
        /// Null means the field is absent. Write skips it, and a decode without field 1 leaves the
        /// current value unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"grid_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MountEquipGridData grid_data = null;
        
        public MsgRespUpdateMountEquipGrid()
        {
            MsgId = 2906353914u;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset here. grid_data is kept so that the next field-1 record can be
            // read into it.
            extend = null;
            int imsg = 0;
            
            while ((imsg = reader.ReadFieldHeader()) > 0)
            {
                switch (imsg)
                {
                    case 1:
                    {
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing grid_data is read into rather than replaced, so a reused
                        // instance or a repeated field 1 keeps updating the same object.
                        if (grid_data == null)
                            grid_data = new MountEquipGridData();

                        // Decoding stays inside the sub-item bounds opened just above.
                        grid_data.Read(reader);

                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    }
                    break;
                    default:
                    {
                        var stack = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(stack.L, stack.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(stack.L, reader, stack.translator, extend, MsgId, imsg);
                    }
                    break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Only a non-null grid_data is written, as a length-delimited field 1.
            if (grid_data != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                var subWriterToken = global::ProtoBuf.ProtoWriter.StartSubItem(grid_data, writer);

                grid_data.Write(writer);

                global::ProtoBuf.ProtoWriter.EndSubItem(subWriterToken, writer);
            }
        }
    }
    #endregion
    #region MsgRequestMountEquipCompose
    /// <summary>
    /// Sends a compose_id varint as field 1 and a repeated ItemPos list as field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestMountEquipCompose")]
    public class MsgRequestMountEquipCompose : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;
        /// <summary>
        /// TwosComplement maps to a plain varint int32. The default 0 is never written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int compose_id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cost_equip_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ItemPos> cost_equip_list = new List<ItemPos>();

        public MsgRequestMountEquipCompose()
        {
            MsgId = 2370932051u;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int imsg = 0;
            
            while ((imsg = reader.ReadFieldHeader()) > 0)
            {
                switch (imsg)
                {
                    case 1:
                        // Field 1 is read as a varint directly into compose_id.
                        compose_id = reader.ReadInt32();
                        break;
                    case 2:
                        {
                            int fieldNumber = reader.FieldNumber;
                            // As with the grid list, the cost list is cleared when a run of
                            // field-2 records begins and refilled from that run.
                            cost_equip_list.Clear();
                            do
                            {
                                var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);

                                // Each cost entry is decoded into a new ItemPos inside its own
                                // length-delimited bounds.
                                var d = new ItemPos();
                                d.Read(reader);
                                cost_equip_list.Add(d);

                                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                    break;
                    default:
                    {
                        var stack = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(stack.L, stack.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(stack.L, reader, stack.translator, extend, MsgId, imsg);
                    }
                    break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Fields are written in field-number order and only when they differ from their
            // defaults. For example, compose_id 7 with two cost entries produces one varint record
            // followed by two length-delimited field-2 records, while compose_id 0 is left out.
            if (compose_id != default(int))
            {
                // WireType.Variant matches the ReadInt32 call on the reading side. A negative
                // value still round-trips, although as a varint it takes ten bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int)compose_id, writer);
            }
            if (cost_equip_list != null)
            {
                foreach (var d in cost_equip_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    var subWriterToken = global::ProtoBuf.ProtoWriter.StartSubItem(d, writer);

                    d.Write(writer);

                    global::ProtoBuf.ProtoWriter.EndSubItem(subWriterToken, writer);
                }
            }
        }
    }
    #endregion
    #region MsgResponseMountEquipCompose
    /// <summary>
    /// Holds result and compose_id as optional varint fields 1 and 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseMountEquipCompose")]
    public class MsgResponseMountEquipCompose : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;
        /// <summary>
        /// The default 0 is left off the wire, so a receiver decoding into a fresh instance reads 0
        /// whether the sender wrote 0 or omitted the field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int compose_id = default(int);
        
        public MsgResponseMountEquipCompose()
        {
            MsgId = 2104184022u;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int imsg = 0;
            
            while ((imsg = reader.ReadFieldHeader()) > 0)
            {
                switch (imsg)
                {
                    case 1:
                        // Both known fields are plain varints. Every other field number goes to
                        // the Lua table.
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        compose_id = reader.ReadInt32();
                        break;
                    default:
                    {
                        var stack = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(stack.L, stack.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(stack.L, reader, stack.translator, extend, MsgId, imsg);
                    }
                    break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // The result is written only when it is non-zero.
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int)result, writer);
            }
            if (compose_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int)compose_id, writer);
            }
        }
    }
    #endregion
    #region MsgRequestMountEquipDress
    /// <summary>
    /// Copy assigns the field outright. Merge assigns it only when the source value is non-zero, so
    /// Merge can never set dest.bag_index back to 0. For example, dest 4 with src 0 stays 4, and
    /// dest 4 with src 9 becomes 9.
    /// </summary>
    public class MsgRequestMountEquipDressHelper
    {
        public static void Copy(MsgRequestMountEquipDress dest, MsgRequestMountEquipDress src)
        {
            dest.bag_index = src.bag_index;
        }

        public static void Merge(MsgRequestMountEquipDress dest, MsgRequestMountEquipDress src)
        {
            if (src.bag_index != 0)
            {
                dest.bag_index = src.bag_index;
            }
        }

    }
    #endregion
    #region MsgResponseMountEquipDress
    /// <summary>
    /// Same pattern on result: a source result of 0 leaves the destination's result unchanged.
    /// </summary>
    public class MsgResponseMountEquipDressHelper
    {
        public static void Copy(MsgResponseMountEquipDress dest, MsgResponseMountEquipDress src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseMountEquipDress dest, MsgResponseMountEquipDress src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }

    }
    #endregion
    #region MsgRequestMountEquipUnDress
    /// <summary>
    /// Copy and Merge differ only in how a zero bag_index is handled, as in the dress request
    /// helper.
    /// </summary>
    public class MsgRequestMountEquipUnDressHelper
    {
        public static void Copy(MsgRequestMountEquipUnDress dest, MsgRequestMountEquipUnDress src)
        {
            dest.bag_index = src.bag_index;
        }

        public static void Merge(MsgRequestMountEquipUnDress dest, MsgRequestMountEquipUnDress src)
        {
            if (src.bag_index != 0)
            {
                dest.bag_index = src.bag_index;
            }
        }

    }
    #endregion
    #region MsgResponseMountEquipUnDress
    /// <summary>
    /// Merge keeps the destination's result whenever the source result is 0.
    /// </summary>
    public class MsgResponseMountEquipUnDressHelper
    {
        public static void Copy(MsgResponseMountEquipUnDress dest, MsgResponseMountEquipUnDress src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseMountEquipUnDress dest, MsgResponseMountEquipUnDress src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }

    }
    #endregion
    #region MsgRequestMountEquipStrengthHole
    /// <summary>
    /// Merge updates equip_grid only from a non-zero source.
    /// </summary>
    public class MsgRequestMountEquipStrengthHoleHelper
    {
        public static void Copy(MsgRequestMountEquipStrengthHole dest, MsgRequestMountEquipStrengthHole src)
        {
            dest.equip_grid = src.equip_grid;
        }

        public static void Merge(MsgRequestMountEquipStrengthHole dest, MsgRequestMountEquipStrengthHole src)
        {
            if (src.equip_grid != 0)
            {
                dest.equip_grid = src.equip_grid;
            }
        }

    }
    #endregion
    #region MsgRespMountEquipStrengthHole
    /// <summary>
    /// Same zero-skipping Merge on result.
    /// </summary>
    public class MsgRespMountEquipStrengthHoleHelper
    {
        public static void Copy(MsgRespMountEquipStrengthHole dest, MsgRespMountEquipStrengthHole src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgRespMountEquipStrengthHole dest, MsgRespMountEquipStrengthHole src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }

    }
    #endregion
    #region MsgRequestMountEquipAttachGhost
    /// <summary>
    /// Each field is merged separately. For example, dest (equip_grid 1, grid_index 5) merged with
    /// src (3, 0) gives (3, 5).
    /// </summary>
    public class MsgRequestMountEquipAttachGhostHelper
    {
        public static void Copy(MsgRequestMountEquipAttachGhost dest, MsgRequestMountEquipAttachGhost src)
        {
            dest.equip_grid = src.equip_grid;
            dest.grid_index = src.grid_index;
        }

        public static void Merge(MsgRequestMountEquipAttachGhost dest, MsgRequestMountEquipAttachGhost src)
        {
            if (src.equip_grid != 0)
            {
                dest.equip_grid = src.equip_grid;
            }
            if (src.grid_index != 0)
            {
                dest.grid_index = src.grid_index;
            }
        }

    }
    #endregion
    #region MsgRespMountEquipAttachGhost
    /// <summary>
    /// Merge keeps the destination's result whenever the source result is 0.
    /// </summary>
    public class MsgRespMountEquipAttachGhostHelper
    {
        public static void Copy(MsgRespMountEquipAttachGhost dest, MsgRespMountEquipAttachGhost src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgRespMountEquipAttachGhost dest, MsgRespMountEquipAttachGhost src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }

    }
    #endregion
    #region MountEquipGridGhost
    /// <summary>
    /// Copy takes all three fields. Merge takes each one only when it is non-zero, so dest (index
    /// 2, lv 4, item_id 10) merged with src (0, 5, 0) gives (2, 5, 10).
    /// </summary>
    public class MountEquipGridGhostHelper
    {
        public static void Copy(MountEquipGridGhost dest, MountEquipGridGhost src)
        {
            dest.index = src.index;
            dest.lv = src.lv;
            dest.item_id = src.item_id;
        }

        public static void Merge(MountEquipGridGhost dest, MountEquipGridGhost src)
        {
            if (src.index != 0)
            {
                dest.index = src.index;
            }
            if (src.lv != 0)
            {
                dest.lv = src.lv;
            }
            if (src.item_id != 0)
            {
                dest.item_id = src.item_id;
            }
        }

    }
    #endregion
    #region MountEquipGridData
    public class MountEquipGridDataHelper
    {
        /// <summary>
        /// Copy rebuilds ghostlist from new MountEquipGridGhost copies, so dest shares no element
        /// objects with src.
        /// </summary>
        public static void Copy(MountEquipGridData dest, MountEquipGridData src)
        {
            dest.equip_grid = src.equip_grid;
            dest.strength_lv = src.strength_lv;
            dest.ghostlist.Clear();
            foreach (var d in src.ghostlist)
            {
                var d2 = new MountEquipGridGhost();
                MountEquipGridGhostHelper.Copy(d2, d);

                dest.ghostlist.Add(d2);
            }
        }

        /// <summary>
        /// The scalar fields merge only when non-zero, but ghostlist is treated as a whole.
        /// </summary>
        public static void Merge(MountEquipGridData dest, MountEquipGridData src)
        {
            if (src.equip_grid != 0)
            {
                dest.equip_grid = src.equip_grid;
            }
            if (src.strength_lv != 0)
            {
                dest.strength_lv = src.strength_lv;
            }
            // The destination list is cleared and refilled even when the source list is empty.
            // Merging a src that has no ghosts therefore empties dest.ghostlist. Entries are
            // copied, not merged one by one.
            dest.ghostlist.Clear();
            foreach (var d in src.ghostlist)
            {
                var d2 = new MountEquipGridGhost();
                MountEquipGridGhostHelper.Copy(d2, d);

                dest.ghostlist.Add(d2);
            }
        }

    }
    #endregion
    #region MsgRequestMountEquipGridList
    /// <summary>
    /// No fields are handled for this type, so both methods leave dest unchanged.
    /// </summary>
    public class MsgRequestMountEquipGridListHelper
    {
        public static void Copy(MsgRequestMountEquipGridList dest, MsgRequestMountEquipGridList src)
        {
        }

        public static void Merge(MsgRequestMountEquipGridList dest, MsgRequestMountEquipGridList src)
        {
        }

    }
    #endregion
    #region MsgRespMountEquipGridList
    /// <summary>
    /// Neither method carries over the extend table. Only the grid list is transferred.
    /// </summary>
    public class MsgRespMountEquipGridListHelper
    {
        public static void Copy(MsgRespMountEquipGridList dest, MsgRespMountEquipGridList src)
        {
            // Each MountEquipGridData is deep-copied through MountEquipGridDataHelper.Copy, down
            // to its ghost entries.
            dest.gridlist.Clear();
            foreach (var d in src.gridlist)
            {
                var d2 = new MountEquipGridData();
                MountEquipGridDataHelper.Copy(d2, d);

                dest.gridlist.Add(d2);
            }
        }

        /// <summary>
        /// Behaves the same as Copy: the list is always replaced, so an empty source list empties
        /// the destination.
        /// </summary>
        public static void Merge(MsgRespMountEquipGridList dest, MsgRespMountEquipGridList src)
        {
            dest.gridlist.Clear();
            foreach (var d in src.gridlist)
            {
                var d2 = new MountEquipGridData();
                MountEquipGridDataHelper.Copy(d2, d);

                dest.gridlist.Add(d2);
            }
        }

    }
    #endregion
    #region MsgRespUpdateMountEquipGrid
    public class MsgRespUpdateMountEquipGridHelper
    {
        public static void Copy(MsgRespUpdateMountEquipGrid dest, MsgRespUpdateMountEquipGrid src)
        {
            // Copy mirrors nullness. A null src.grid_data clears the destination's value.
            // Otherwise the destination's existing object, or a new one, receives a deep copy.
            if (src.grid_data == null)
            {
                dest.grid_data = null;
            }
            else
            {
                if (dest.grid_data == null)
                    dest.grid_data = new MountEquipGridData();
                MountEquipGridDataHelper.Copy(dest.grid_data, src.grid_data);
            }
        }

        public static void Merge(MsgRespUpdateMountEquipGrid dest, MsgRespUpdateMountEquipGrid src)
        {
            // A null src.grid_data leaves dest untouched. Otherwise src is merged into dest's
            // object, which is created if missing. Zero-valued fields in src keep dest's values,
            // while ghostlist is still replaced.
            if (src.grid_data != null)
            {
                if (dest.grid_data == null)
                    dest.grid_data = new MountEquipGridData();
                MountEquipGridDataHelper.Merge(dest.grid_data, src.grid_data);
            }
        }

    }
    #endregion
    #region MsgRequestMountEquipCompose
    public class MsgRequestMountEquipComposeHelper
    {
        public static void Copy(MsgRequestMountEquipCompose dest, MsgRequestMountEquipCompose src)
        {
            // Copy takes compose_id as is and replaces cost_equip_list with ItemPosHelper copies.
            dest.compose_id = src.compose_id;
            dest.cost_equip_list.Clear();
            foreach (var d in src.cost_equip_list)
            {
                var d2 = new ItemPos();
                ItemPosHelper.Copy(d2, d);

                dest.cost_equip_list.Add(d2);
            }
        }

        public static void Merge(MsgRequestMountEquipCompose dest, MsgRequestMountEquipCompose src)
        {
            // compose_id is merged only when non-zero, but the cost list below is always replaced,
            // even by an empty source list.
            if (src.compose_id != 0)
            {
                dest.compose_id = src.compose_id;
            }
            dest.cost_equip_list.Clear();
            foreach (var d in src.cost_equip_list)
            {
                var d2 = new ItemPos();
                ItemPosHelper.Copy(d2, d);

                dest.cost_equip_list.Add(d2);
            }
        }

    }
    #endregion
    #region MsgResponseMountEquipCompose
    public class MsgResponseMountEquipComposeHelper
    {
        /// <summary>
        /// Copy assigns both fields outright.
        /// </summary>
        public static void Copy(MsgResponseMountEquipCompose dest, MsgResponseMountEquipCompose src)
        {
            dest.result = src.result;
            dest.compose_id = src.compose_id;
        }

        /// <summary>
        /// Each field is merged only when non-zero. For example, dest (result 2, compose_id 8)
        /// merged with src (0, 11) gives (2, 11).
        /// </summary>
        public static void Merge(MsgResponseMountEquipCompose dest, MsgResponseMountEquipCompose src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.compose_id != 0)
            {
                dest.compose_id = src.compose_id;
            }
        }

    }
    #endregion
    #region MythicalCreatureOneData
    /// <summary>
    /// A SyncObject with four int fields and an int-to-int SyncMap. Read performs a full decode,
    /// while SyncReadFromStream applies incremental updates and records the names of the fields
    /// that changed.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MythicalCreatureOneData")]
    public class MythicalCreatureOneData : global::ProtoBuf.Net.SyncObject
    {
        public global::XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"star_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int star_level = default(int);
        /// <summary>
        /// strength_level defaults to 1 rather than 0. The initializer, the DefaultValue attribute
        /// and the comparison in Write must agree, otherwise a value of 1 could be dropped on the
        /// wire and decoded as a different default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strength_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(1)]
        public int strength_level = 1;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"enchante_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int enchante_num = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"break_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int break_num = default(int);
        /// <summary>
        /// Stays null until field 5 first arrives. Its keys and values are decoded by the delegates
        /// installed in the read methods.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"enchanteprocess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SyncMap enchanteprocess = null;
        
        public MythicalCreatureOneData()
        {
            MsgId = 2809242589u;
        }

        /// <summary>
        /// Each field read here is recorded by name in mUpdateFieldFlag, and DispatchFieldUpdate
        /// runs once after the whole loop, when every field in the update has been applied. Fields
        /// absent from the stream keep their current values. Unlike Read, this method does not
        /// reset extend, so unknown fields from earlier updates remain in the table.
        /// </summary>
        public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
        {
            int imsg = 0;
            while ((imsg = reader.ReadFieldHeader()) > 0)
            {
                switch (imsg)
                {
                    case 1:
                        star_level = reader.ReadInt32();
                        // The recorded name matches the field's ProtoMember name.
                        mUpdateFieldFlag.Add("star_level");
                        break;
                    case 2:
                        strength_level = reader.ReadInt32();
                        mUpdateFieldFlag.Add("strength_level");
                        break;
                    case 3:
                        enchante_num = reader.ReadInt32();
                        mUpdateFieldFlag.Add("enchante_num");
                        break;
                    case 4:
                        break_num = reader.ReadInt32();
                        mUpdateFieldFlag.Add("break_num");
                        break;
                    case 5:
                    {
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (enchanteprocess == null)
                            enchanteprocess = new SyncMap();
                        // A key is read as a header followed by an int32 varint, and the header's
                        // field number is not checked. Both delegates are set before
                        // enchanteprocess.Read because that call uses them.
                        READKEY _readkey = (global::ProtoBuf.ProtoReader subReader) =>{
                         subReader.ReadFieldHeader();
                         return (int)subReader.ReadInt32();
                        };
                        // The map arrives as an object and is cast to Dictionary<object, object>.
                        // Each value is stored as a boxed int under the key just read, replacing
                        // any earlier value for that key.
                        READVALUE _readvalue = (object map, object key, global::ProtoBuf.ProtoReader subReader) =>{
                         var m = map as Dictionary<object, object>;
                         subReader.ReadFieldHeader();
                         m[key] = (int)subReader.ReadInt32();
                         return;
                        };
                        enchanteprocess.SetReadKeyFun(_readkey);
                        enchanteprocess.SetReadValueFun(_readvalue);
                        enchanteprocess.Read(reader);

                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        // The name is recorded only after EndSubItem, once the whole map has been
                        // consumed.
                        mUpdateFieldFlag.Add("enchanteprocess");
                    }
                    break;
                    default:
                    {
                        var stack = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(stack.L, stack.translator, MsgId);
                        // Unlike ReadFieldItem in Read, this call also receives mUpdateFieldFlag
                        // along with the unknown field.
                        LuaProtoUtility.SyncReadFieldItem(stack.L, reader, stack.translator, extend, MsgId, imsg, mUpdateFieldFlag);
                    }
                    break;
                }
            }
            // Runs once for each call, after the loop, even when the stream contained no fields.
            DispatchFieldUpdate();
        }
        /// <summary>
        /// Decodes the same fields as SyncReadFromStream but records no names and dispatches
        /// nothing. extend starts over as null.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int imsg = 0;
            
            while ((imsg = reader.ReadFieldHeader()) > 0)
            {
                switch (imsg)
                {
                    case 1:
                        star_level = reader.ReadInt32();
                        break;
                    case 2:
                        strength_level = reader.ReadInt32();
                        break;
                    case 3:
                        enchante_num = reader.ReadInt32();
                        break;
                    case 4:
                        break_num = reader.ReadInt32();
                        break;
                    case 5:
                    {
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (enchanteprocess == null)
                            enchanteprocess = new SyncMap();
                        READKEY _readkey = (global::ProtoBuf.ProtoReader subReader) =>{
                         subReader.ReadFieldHeader();
                         return (int)subReader.ReadInt32();
                        };
                        READVALUE _readvalue = (object map, object key, global::ProtoBuf.ProtoReader subReader) =>{
                         var m = map as Dictionary<object, object>;
                         subReader.ReadFieldHeader();
                         m[key] = (int)subReader.ReadInt32();
                         return;
                        };
                        enchanteprocess.SetReadKeyFun(_readkey);
                        enchanteprocess.SetReadValueFun(_readvalue);
                        enchanteprocess.Read(reader);

                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    }
                    break;
                    default:
                    {
                        var stack = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(stack.L, stack.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(stack.L, reader, stack.translator, extend, MsgId, imsg);
                    }
                    break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (star_level != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int)star_level, writer);
            }
            // Compared against 1, not 0, to match strength_level's default. A strength_level of 0
            // is therefore written, and a value of 1 is not.
            if (strength_level != 1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int)strength_level, writer);
            }
            if (enchante_num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int)enchante_num, writer);
            }
            if (break_num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int)break_num, writer);
            }
            // The map is written as a length-delimited field 5 whose contents come from
            // SyncMap.Write. A null map writes nothing.
            if (enchanteprocess != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                var subWriterToken = global::ProtoBuf.ProtoWriter.StartSubItem(enchanteprocess, writer);

                enchanteprocess.Write(writer);

                global::ProtoBuf.ProtoWriter.EndSubItem(subWriterToken, writer);
            }
        }
    }
    #endregion
    #region MythicalCreatureData
    /// <summary>
    /// Holds a SyncMap from int keys to MythicalCreatureOneData values under field number 2. No
    /// field 1 is defined.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MythicalCreatureData")]
    public class MythicalCreatureData : global::ProtoBuf.Net.SyncObject
    {
        public global::XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mythicaldatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SyncMap mythicaldatas = null;
        
        public MythicalCreatureData()
        {
            MsgId = 2285138034u;
        }

        /// <summary>
        /// The map field and any unknown fields are flagged here, followed by a single
        /// DispatchFieldUpdate after the loop.
        /// </summary>
        public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
        {
            int imsg = 0;
            while ((imsg = reader.ReadFieldHeader()) > 0)
            {
                switch (imsg)
                {
                    case 2:
                    {
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (mythicaldatas == null)
                            mythicaldatas = new SyncMap();
                        READKEY _readkey = (global::ProtoBuf.ProtoReader subReader) =>{
                         subReader.ReadFieldHeader();
                         return (int)subReader.ReadInt32();
                        };
                        READVALUE _readvalue = (object map, object key, global::ProtoBuf.ProtoReader subReader) =>{
                         var m = map as Dictionary<object, object>;
                         // The key is added first so that the lookup returns null instead of
                         // throwing. An existing MythicalCreatureOneData for the key is then read
                         // into in place.
                         if (!m.ContainsKey(key)) m[key] = null;
                         var value = (m[key] as MythicalCreatureOneData);
                         subReader.ReadFieldHeader();
                         var subItemToken2 = global::ProtoBuf.ProtoReader.StartSubItem(subReader);
                         // A new instance is created only when the key is new or holds something
                         // other than a MythicalCreatureOneData. The entry is decoded with Read,
                         // so changes inside it are not flagged; only mythicaldatas is added to
                         // the outer flags.
                         if (value == null)
                         value = new MythicalCreatureOneData();
                         value.Read(subReader);
                         m[key] = value;

                         // The inner EndSubItem has to run before the delegate returns, so the map
                         // reader resumes right after this value.
                         global::ProtoBuf.ProtoReader.EndSubItem(subItemToken2, subReader);
                         return;
                        };
                        mythicaldatas.SetReadKeyFun(_readkey);
                        mythicaldatas.SetReadValueFun(_readvalue);
                        mythicaldatas.Read(reader);

                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        // Recorded once for the whole map, however many entries the update
                        // carried.
                        mUpdateFieldFlag.Add("mythicaldatas");
                    }
                    break;
                    default:
                    {
                        var stack = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(stack.L, stack.translator, MsgId);
                        LuaProtoUtility.SyncReadFieldItem(stack.L, reader, stack.translator, extend, MsgId, imsg, mUpdateFieldFlag);
                    }
                    break;
                }
            }
            DispatchFieldUpdate();
        }
        /// <summary>
        /// Full decode of the map, with no flags and no dispatch. extend starts over as null.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int imsg = 0;
            
            while ((imsg = reader.ReadFieldHeader()) > 0)
            {
                switch (imsg)
                {
                    case 2:
                    {
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (mythicaldatas == null)
                            mythicaldatas = new SyncMap();
                        READKEY _readkey = (global::ProtoBuf.ProtoReader subReader) =>{
                         subReader.ReadFieldHeader();
                         return (int)subReader.ReadInt32();
                        };
                        READVALUE _readvalue = (object map, object key, global::ProtoBuf.ProtoReader subReader) =>{
                         var m = map as Dictionary<object, object>;
                         // Entries are reused in place, just as in SyncReadFromStream. For
                         // example, if key 3 already holds star_level 2 and the new record carries
                         // only break_num 1, key 3 ends with star_level 2 and break_num 1, and its
                         // extend is cleared by that Read.
                         if (!m.ContainsKey(key)) m[key] = null;
                         var value = (m[key] as MythicalCreatureOneData);
                         subReader.ReadFieldHeader();
                         var subItemToken2 = global::ProtoBuf.ProtoReader.StartSubItem(subReader);
                         if (value == null)
                         value = new MythicalCreatureOneData();
                         value.Read(subReader);
                         m[key] = value;

                         global::ProtoBuf.ProtoReader.EndSubItem(subItemToken2, subReader);
                         return;
                        };
                        mythicaldatas.SetReadKeyFun(_readkey);
                        mythicaldatas.SetReadValueFun(_readvalue);
                        mythicaldatas.Read(reader);

                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    }
                    break;
                    default:
                    {
                        var stack = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(stack.L, stack.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(stack.L, reader, stack.translator, extend, MsgId, imsg);
                    }
                    break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // The map is written as a length-delimited field 2 only when it is non-null.
            if (mythicaldatas != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var subWriterToken = global::ProtoBuf.ProtoWriter.StartSubItem(mythicaldatas, writer);

                mythicaldatas.Write(writer);

                global::ProtoBuf.ProtoWriter.EndSubItem(subWriterToken, writer);
            }
        }
    }
    #endregion
    #region MythicalCreature_register
    public class MythicalCreature_register
    {
        /// <summary>
        /// Registers creators for the two SyncObject types under the same ids their constructors
        /// assign to MsgId, so each id here must change together with its constructor. Only these
        /// two types are registered by this method.
        /// </summary>
        public static void Register()
        {
            	MsgFactory.RegCreator<MythicalCreatureOneData>(2809242589u);
	MsgFactory.RegCreator<MythicalCreatureData>(2285138034u);
        }
    }
    #endregion

}
