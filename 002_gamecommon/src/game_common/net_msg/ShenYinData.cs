/*
 * Holds a synchronized state object made of two SyncMap fields (usetimes with int values, griddata
 * with ShenYinGridData values) and three ints, plus helpers that copy or merge one instance into
 * another. SyncReadFromStream decodes an update onto the existing object. It records the name of
 * each field it touches in mUpdateFieldFlag and calls DispatchFieldUpdate once the stream ends.
 * Read decodes the same layout without that tracking and resets extend. Write emits the maps as
 * length-delimited sub-items and the ints as varints, leaving out null maps and zero ints.
 */
namespace game_common.net_msg {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShenYinData")]
  public class ShenYinData : global::ProtoBuf.Net.SyncObject {
    /// <summary>
    /// Receives unknown fields on both read paths; SyncReadFromStream keeps the existing table and
    /// passes it on, whereas Read sets it to null first.
    /// </summary>
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"usetimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SyncMap usetimes;

    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"griddata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SyncMap griddata;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"box_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int box_lv;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"box_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int box_exp;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"open_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int open_state;

#region READ/WRITE DATA TO IOBUFFER

    public ShenYinData() { MsgId = 1629024632; }

    /// <summary>
    /// Applies an incremental update: unlike Read it leaves extend as it is and records every field
    /// name it decodes, so that DispatchFieldUpdate at the end covers exactly the fields this
    /// stream contained.
    /// </summary>
    public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
    {
      int field_number;
      while ((field_number = reader.ReadFieldHeader()) > 0)
      {
        switch(field_number)
        {
          case 1:
          {
            // The map arrives as a length-delimited sub-item; StartSubItem and EndSubItem bracket
            // the SyncMap read so that it cannot run past its own bytes.
            global::ProtoBuf.SubItemToken this_subitemtoken1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // The existing map is reused when present, so a sync update is decoded onto the
            // current instance.
            if(this.usetimes == null)
            {
                this.usetimes = new SyncMap();
            }
            // Each key is one header followed by an int32.
            READKEY key_fun =
            (subReader) => {
              subReader.ReadFieldHeader();
              return subReader.ReadInt32();
            };
            // Each value is one header followed by an int32, stored under the key just read and
            // overwriting any earlier count.
            READVALUE value_fun =
            (map,key,subReader) => {
            var m = map as System.Collections.Generic.Dictionary<object,object>;
            subReader.ReadFieldHeader();
            m[key] = subReader.ReadInt32();
            };

            // Both callbacks are installed on the map before its Read call, which gets the outer
            // reader already positioned inside the sub-item.
            this.usetimes.SetReadKeyFun(key_fun);
            this.usetimes.SetReadValueFun(value_fun);
            this.usetimes.Read(reader);
            ProtoBuf.ProtoReader.EndSubItem(this_subitemtoken1, reader);
            // The flag is added only after EndSubItem, once the whole map has been consumed.
            mUpdateFieldFlag.Add("usetimes");
            break;

          }
          case 2:
          {
            global::ProtoBuf.SubItemToken this_subitemtoken1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            if(this.griddata == null)
            {
                this.griddata = new SyncMap();
            }
            READKEY key_fun =
            (subReader) => {
              subReader.ReadFieldHeader();
              return subReader.ReadInt32();
            };
            READVALUE value_fun =
            (map,key,subReader) => {
            var m = map as System.Collections.Generic.Dictionary<object,object>;
            // The Dictionary indexer throws on a missing key, so the key is first added with null,
            // which lets the lookup below return null instead of throwing.
            if(!m.ContainsKey(key))
                m[key] = null;
            // A ShenYinGridData entry that is already present is reused and decoded into; a null
            // slot, as with a new key, gets a fresh instance.
            var temp = m[key] as game_common.net_msg.ShenYinGridData;
            subReader.ReadFieldHeader();
              // Each grid value is itself a nested message, so it gets its own sub-item bracket
              // inside the map entry.
              global::ProtoBuf.SubItemToken grid_subitemtoken = global::ProtoBuf.ProtoReader.StartSubItem(subReader);
              if(temp == null)
              {
                 temp = new game_common.net_msg.ShenYinGridData();
              }
              temp.Read(subReader);
              // Written back so that a newly created entry replaces the null placeholder.
              m[key] = temp;
              ProtoBuf.ProtoReader.EndSubItem(grid_subitemtoken, subReader);
              };

            this.griddata.SetReadKeyFun(key_fun);
            this.griddata.SetReadValueFun(value_fun);
            this.griddata.Read(reader);
            ProtoBuf.ProtoReader.EndSubItem(this_subitemtoken1, reader);
            mUpdateFieldFlag.Add("griddata");
            break;

          }
          // Scalar fields overwrite the current value and flag their name; a field absent from the
          // stream is left unchanged and unflagged.
          case 3:
          {
               box_lv = reader.ReadInt32();
              mUpdateFieldFlag.Add("box_lv");
            break;
          }
          case 4:
          {
               box_exp = reader.ReadInt32();
              mUpdateFieldFlag.Add("box_exp");
            break;
          }
          case 5:
          {
               open_state = reader.ReadInt32();
              mUpdateFieldFlag.Add("open_state");
            break;
          }
          default:
          {
            var luaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null)
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            // Unlike ReadFieldItem in Read, the sync variant also receives mUpdateFieldFlag.
            LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field_number, mUpdateFieldFlag);
            break;
          }
        } // end switch
      } // end while
      // Called once after the loop, so a single dispatch covers every field flagged during this
      // stream.
      DispatchFieldUpdate();
    }

    /// <summary>
    /// Full decode of the same layout, with no change flags and no dispatch; extend is cleared
    /// first.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int field_number;
      while ((field_number = reader.ReadFieldHeader()) > 0)
      {
        switch(field_number)
        {
          case 1:
          {
            global::ProtoBuf.SubItemToken this_subitemtoken1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            if(this.usetimes == null)
            {
                this.usetimes = new SyncMap();
            }
            READKEY key_fun =
            (subReader) => {
              subReader.ReadFieldHeader();
              return subReader.ReadInt32();
            };
            READVALUE value_fun =
            (map,key,subReader) => {
            var m = map as System.Collections.Generic.Dictionary<object,object>;
            subReader.ReadFieldHeader();
            m[key] = subReader.ReadInt32();
            };

            this.usetimes.SetReadKeyFun(key_fun);
            this.usetimes.SetReadValueFun(value_fun);
            this.usetimes.Read(reader);
            ProtoBuf.ProtoReader.EndSubItem(this_subitemtoken1, reader);
            break;

          }
          case 2:
          {
            global::ProtoBuf.SubItemToken this_subitemtoken1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            if(this.griddata == null)
            {
                this.griddata = new SyncMap();
            }
            READKEY key_fun =
            (subReader) => {
              subReader.ReadFieldHeader();
              return subReader.ReadInt32();
            };
            READVALUE value_fun =
            (map,key,subReader) => {
            var m = map as System.Collections.Generic.Dictionary<object,object>;
            if(!m.ContainsKey(key))
                m[key] = null;
            var temp = m[key] as game_common.net_msg.ShenYinGridData;
            subReader.ReadFieldHeader();
              global::ProtoBuf.SubItemToken grid_subitemtoken = global::ProtoBuf.ProtoReader.StartSubItem(subReader);
              if(temp == null)
              {
                 temp = new game_common.net_msg.ShenYinGridData();
              }
              temp.Read(subReader);
              m[key] = temp;
              ProtoBuf.ProtoReader.EndSubItem(grid_subitemtoken, subReader);
              };

            this.griddata.SetReadKeyFun(key_fun);
            this.griddata.SetReadValueFun(value_fun);
            this.griddata.Read(reader);
            ProtoBuf.ProtoReader.EndSubItem(this_subitemtoken1, reader);
            break;

          }
          case 3:
          {
               box_lv = reader.ReadInt32();
            break;
          }
          case 4:
          {
               box_exp = reader.ReadInt32();
            break;
          }
          case 5:
          {
               open_state = reader.ReadInt32();
            break;
          }
          default:
          {
            var luaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null)
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field_number);
            break;
          }
        } // end switch
      } // end while
    }

    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {    
      // Each non-null map is written as a header with wire type String, followed by a
      // length-prefixed sub-item that holds the SyncMap.Write output.
      if (usetimes != null){
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        var this_subitemtoken1 = global::ProtoBuf.ProtoWriter.StartSubItem(usetimes, writer);
        this.usetimes.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(this_subitemtoken1, writer);
      }
      if (griddata != null){
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        var this_subitemtoken1 = global::ProtoBuf.ProtoWriter.StartSubItem(griddata, writer);
        this.griddata.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(this_subitemtoken1, writer);
      }
      // Zero ints are omitted: box_lv 3, box_exp 0 and open_state 1 write fields 3 and 5 only.
      if (box_lv != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(box_lv, writer);        
      }
      if (box_exp != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(box_exp, writer);        
      }
      if (open_state != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(open_state, writer);        
      }
    }

#endregion
  }

/// <summary>
/// Transfers ShenYinGridData field by field: Copy always assigns level, while Merge assigns it only
/// when the source's level is non-zero, so a zero in src never overwrites dest.
/// </summary>
public class ShenYinGridDataHelper
{
   public static void Copy(ShenYinGridData dest, ShenYinGridData src)
   {
              dest.level = src.level;
   }
    public static void Merge(ShenYinGridData dest, ShenYinGridData src)
    {
              if (src.level != 0)
        {
              dest.level = src.level;
              }
        }
}
/// <summary>
/// Copy makes dest mirror src, including nulls and zeros; Merge layers src over dest and treats
/// null maps and zero ints in src as unset.
/// </summary>
public class ShenYinDataHelper
{
   public static void Copy(ShenYinData dest, ShenYinData src)
   {
                    // A null map in src makes dest's map null; otherwise dest's map is reused or
                    // created and SyncMapHelper.Copy fills it.
                    if (src.usetimes == null)
            dest.usetimes = null;
        else {
            if (dest.usetimes == null)
            { 
               dest.usetimes = new SyncMap();
            }
            SyncMapHelper.Copy(dest.usetimes, src.usetimes);
        }
                    if (src.griddata == null)
            dest.griddata = null;
        else {
            if (dest.griddata == null)
            { 
               dest.griddata = new SyncMap();
            }
            SyncMapHelper.Copy(dest.griddata, src.griddata);
        }
              // Scalars are assigned even when zero: with dest box_lv 4 and src box_lv 0, Merge
              // leaves 4 but Copy gives 0.
              dest.box_lv = src.box_lv;
              dest.box_exp = src.box_exp;
              dest.open_state = src.open_state;
   }
    public static void Merge(ShenYinData dest, ShenYinData src)
    {
                              // A null src map leaves dest's map untouched; a non-null one is
                              // merged in through SyncMapHelper.Merge, and dest's map is created
                              // first if needed.
                              if (src.usetimes != null)
        {
           if(dest.usetimes == null)
           {
              dest.usetimes = new SyncMap();
           }
           	SyncMapHelper.Merge(dest.usetimes, src.usetimes);
        }
                              if (src.griddata != null)
        {
           if(dest.griddata == null)
           {
              dest.griddata = new SyncMap();
           }
           	SyncMapHelper.Merge(dest.griddata, src.griddata);
        }
              // Merge cannot bring in a zero: once dest.box_lv is non-zero, Merge can change it
              // only to another non-zero value.
              if (src.box_lv != 0)
        {
              dest.box_lv = src.box_lv;
              }
              if (src.box_exp != 0)
        {
              dest.box_exp = src.box_exp;
              }
              if (src.open_state != 0)
        {
              dest.open_state = src.open_state;
              }
        }
}

}
