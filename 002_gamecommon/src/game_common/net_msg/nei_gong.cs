/*
 * Decodes and encodes inner-skill data as two protobuf fields: a SyncMap from int32 keys to
 * NeiGongSync values, and an int32 named trainning_nei_gong_id. NeiGongSyncData applies updates
 * through SyncReadFromStream, flagging each changed field and dispatching once at the end, and it
 * also has whole-message Read and Write. NeiGongSaveData has the same two fields with only Read
 * and Write. Unknown field numbers go to a Lua table in extend through LuaProtoUtility.
 */
namespace game_common.net_msg
{

  [System.Serializable, ProtoBuf.ProtoContract(Name=@"NeiGongSyncData")]
  public class NeiGongSyncData : ProtoBuf.Net.SyncObject
  {
    /// <summary>
    /// Skips the entry's field header and returns the int32 key.
    /// </summary>
    private readonly static READKEY READKEY_neigongmap = ( (subReader) => { subReader.ReadFieldHeader(); return subReader.ReadInt32(); });
    /// <summary>
    /// Reads into the NeiGongSync already stored under the key when there is one, and creates a new
    /// one only for a missing or null entry.
    /// </summary>
    private readonly static READVALUE READVALUE_neigongmap = ( (map, key, subReader) => { var d = map as System.Collections.Generic.Dictionary<object, object>;if(!d.ContainsKey(key)) { d[key] = null; }var value = d[key] as game_common.net_msg.NeiGongSync;subReader.ReadFieldHeader();var token = ProtoBuf.ProtoReader.StartSubItem(subReader);if (value == null) { value = new game_common.net_msg.NeiGongSync(); }value.Read(subReader);d[key] = value; ProtoBuf.ProtoReader.EndSubItem(token, subReader); ; });
    public NeiGongSyncData() {
		MsgId = 3409212847;
	}
  
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"neigongmap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(global::game_common.net_msg.SyncMap))]
    public global::game_common.net_msg.SyncMap neigongmap = default(global::game_common.net_msg.SyncMap);
    /// <summary>
    /// TwosComplement means a plain varint int32, so a negative id takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"trainning_nei_gong_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int trainning_nei_gong_id = default(int);
  
    /// <summary>
    /// Both fields are optional in an update. A field that is present is read and its name flagged,
    /// a field that is absent keeps its value, and listeners get one DispatchFieldUpdate for the
    /// whole batch.
    /// </summary>
    public override void SyncReadFromStream(ProtoBuf.ProtoReader reader) {
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field) {
      	  case 1:
	        var token = ProtoBuf.ProtoReader.StartSubItem(reader); 
        	if (neigongmap == null) {
        	  neigongmap = new global::game_common.net_msg.SyncMap();
        	}
        	neigongmap.SetReadKeyFun(READKEY_neigongmap);
        	neigongmap.SetReadValueFun(READVALUE_neigongmap);
        	neigongmap.Read(reader);
        	ProtoBuf.ProtoReader.EndSubItem(token, reader);
        	mUpdateFieldFlag.Add("neigongmap");
			break;
      	  case 2:
			// This is flagged even when the new value equals the old one, because the flag records
			// that the field arrived, not that it changed.
			trainning_nei_gong_id = reader.ReadInt32();
        	mUpdateFieldFlag.Add("trainning_nei_gong_id");
			break;
		  default:
			  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
			  if (extend == null) {
				  extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
			  }
			  // The Lua helper also gets mUpdateFieldFlag, so the flag set is passed on for fields
			  // this class does not declare.
			  LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field, mUpdateFieldFlag);
			  break;
        }
      }
        // Runs once after all fields are consumed, so the two fields are never dispatched
        // separately.
        DispatchFieldUpdate();
    }
      
    public override void Read(ProtoBuf.ProtoReader reader) {
	  // Only extend is reset. neigongmap is read into and trainning_nei_gong_id keeps its old
	  // value when field 2 is missing.
	  extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field) {
      	  case 1:
	        var token = ProtoBuf.ProtoReader.StartSubItem(reader); 
        	if (neigongmap == null) {
        	  neigongmap = new global::game_common.net_msg.SyncMap();
        	}
        	neigongmap.SetReadKeyFun(READKEY_neigongmap);
        	neigongmap.SetReadValueFun(READVALUE_neigongmap);
        	neigongmap.Read(reader);
        	ProtoBuf.ProtoReader.EndSubItem(token, reader);
			break;
      	  case 2:
			trainning_nei_gong_id = reader.ReadInt32();
			break;
		  default:
			  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
			  if (extend == null) {
				  extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
			  }
			  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
			  break;
        }
      }
    }
    public override void Write(ProtoBuf.ProtoWriter writer) {
      // Field 1 is written as a length-delimited sub-message only when a map exists.
      if (neigongmap != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          var token1 = global::ProtoBuf.ProtoWriter.StartSubItem(neigongmap, writer);
          neigongmap.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
      }
      // Zero is never written: an id of 0 writes no bytes, while an id of 5 writes a varint header
      // for field 2 and then the varint 5. A reader that lacks field 2 keeps its prior value, so
      // sending 0 cannot overwrite a non-zero id.
      if (trainning_nei_gong_id != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(trainning_nei_gong_id, writer);
      }
    }
  }

  /// <summary>
  /// Save-side form of NeiGongSyncData with the same fields, derived from Msg. Reads here never
  /// touch mUpdateFieldFlag.
  /// </summary>
  [System.Serializable, ProtoBuf.ProtoContract(Name=@"NeiGongSaveData")]
  public class NeiGongSaveData : ProtoBuf.Net.Msg
  {
    private readonly static READKEY READKEY_neigongmap = ( (subReader) => { subReader.ReadFieldHeader(); return subReader.ReadInt32(); });
    private readonly static READVALUE READVALUE_neigongmap = ( (map, key, subReader) => { var d = map as System.Collections.Generic.Dictionary<object, object>;if(!d.ContainsKey(key)) { d[key] = null; }var value = d[key] as game_common.net_msg.NeiGongSync;subReader.ReadFieldHeader();var token = ProtoBuf.ProtoReader.StartSubItem(subReader);if (value == null) { value = new game_common.net_msg.NeiGongSync(); }value.Read(subReader);d[key] = value; ProtoBuf.ProtoReader.EndSubItem(token, subReader); ; });
    public NeiGongSaveData() {
		MsgId = 4290826832;
	}
  
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"neigongmap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(global::game_common.net_msg.SyncMap))]
    public global::game_common.net_msg.SyncMap neigongmap = default(global::game_common.net_msg.SyncMap);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"trainning_nei_gong_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int trainning_nei_gong_id = default(int);
  
    /// <summary>
    /// Reads a whole message. extend is cleared, the existing map is read into, and the id changes
    /// only when field 2 is present.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
	  extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field) {
      	  case 1:
	        var token = ProtoBuf.ProtoReader.StartSubItem(reader); 
        	if (neigongmap == null) {
        	  neigongmap = new global::game_common.net_msg.SyncMap();
        	}
        	neigongmap.SetReadKeyFun(READKEY_neigongmap);
        	neigongmap.SetReadValueFun(READVALUE_neigongmap);
        	neigongmap.Read(reader);
        	ProtoBuf.ProtoReader.EndSubItem(token, reader);
			break;
      	  case 2:
			trainning_nei_gong_id = reader.ReadInt32();
			break;
		  default:
			  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
			  if (extend == null) {
				  extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
			  }
			  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
			  break;
        }
      }
    }
    public override void Write(ProtoBuf.ProtoWriter writer) {
      if (neigongmap != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          var token1 = global::ProtoBuf.ProtoWriter.StartSubItem(neigongmap, writer);
          neigongmap.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
      }
      // Same rule as the sync class: an id of 0 is left out of the output.
      if (trainning_nei_gong_id != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(trainning_nei_gong_id, writer);
      }
    }
  }
  }
