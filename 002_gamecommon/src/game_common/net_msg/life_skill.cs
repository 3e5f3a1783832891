/*
 * Decodes and encodes life-skill data in protobuf wire format as one SyncMap that maps int32 keys
 * to LifeSkillSync values. LifeSkillSyncData takes updates through SyncReadFromStream, which
 * records each changed field name and then dispatches once, and it also has whole-message Read and
 * Write. LifeSkillSaveData uses the same field layout but has only the whole-message path. On
 * every read, field numbers the class does not know go to LuaProtoUtility and are kept in the Lua
 * table held by extend, which is created on first use.
 */
namespace game_common.net_msg
{

  [System.Serializable, ProtoBuf.ProtoContract(Name=@"LifeSkillSyncData")]
  public class LifeSkillSyncData : ProtoBuf.Net.SyncObject
  {
    /// <summary>
    /// Reads one map-entry key: it skips the entry's own field header and returns the int32 after
    /// it, so every key in lifeskillmap is an int.
    /// </summary>
    private readonly static READKEY READKEY_lifeskillmap = ( (subReader) => { subReader.ReadFieldHeader(); return subReader.ReadInt32(); });
    /// <summary>
    /// An entry already under the key is reused and read into rather than replaced. A new
    /// LifeSkillSync is built only when the key is new or holds null, so an object stays the same
    /// across updates.
    /// </summary>
    private readonly static READVALUE READVALUE_lifeskillmap = ( (map, key, subReader) => { var d = map as System.Collections.Generic.Dictionary<object, object>;if(!d.ContainsKey(key)) { d[key] = null; }var value = d[key] as game_common.net_msg.LifeSkillSync;subReader.ReadFieldHeader();var token = ProtoBuf.ProtoReader.StartSubItem(subReader);if (value == null) { value = new game_common.net_msg.LifeSkillSync(); }value.Read(subReader);d[key] = value; ProtoBuf.ProtoReader.EndSubItem(token, subReader); ; });
    public LifeSkillSyncData() {
		MsgId = 3947950961;
	}
  
    /// <summary>
    /// Holds fields outside the known schema and stays null until the first unknown field arrives.
    /// </summary>
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lifeskillmap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(global::game_common.net_msg.SyncMap))]
    public global::game_common.net_msg.SyncMap lifeskillmap = default(global::game_common.net_msg.SyncMap);
  
    /// <summary>
    /// Applies an update in place, adding the name of each field found to mUpdateFieldFlag. Fields
    /// absent from the stream keep their current values, and DispatchFieldUpdate runs once after
    /// the whole stream.
    /// </summary>
    public override void SyncReadFromStream(ProtoBuf.ProtoReader reader) {
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field) {
      	  case 1:
	        // StartSubItem limits reading to the map's length-delimited bytes, and its token must
	        // reach EndSubItem once the map has read them.
	        var token = ProtoBuf.ProtoReader.StartSubItem(reader); 
        	if (lifeskillmap == null) {
        	  lifeskillmap = new global::game_common.net_msg.SyncMap();
        	}
        	// The readers are set on every read, so a map made elsewhere still decodes as int32
        	// keys with LifeSkillSync values.
        	lifeskillmap.SetReadKeyFun(READKEY_lifeskillmap);
        	lifeskillmap.SetReadValueFun(READVALUE_lifeskillmap);
        	lifeskillmap.Read(reader);
        	ProtoBuf.ProtoReader.EndSubItem(token, reader);
        	mUpdateFieldFlag.Add("lifeskillmap");
			break;
		  default:
			  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
			  if (extend == null) {
				  extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
			  }
			  // Unlike the ReadFieldItem call in Read, this call is also given mUpdateFieldFlag.
			  LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field, mUpdateFieldFlag);
			  break;
        }
      }
        DispatchFieldUpdate();
    }
      
    /// <summary>
    /// Reads a whole message without flagging or dispatching. Unknown fields from an earlier
    /// message are dropped, but an existing lifeskillmap is kept and read into.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
	  extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field) {
      	  case 1:
	        var token = ProtoBuf.ProtoReader.StartSubItem(reader); 
        	if (lifeskillmap == null) {
        	  lifeskillmap = new global::game_common.net_msg.SyncMap();
        	}
        	lifeskillmap.SetReadKeyFun(READKEY_lifeskillmap);
        	lifeskillmap.SetReadValueFun(READVALUE_lifeskillmap);
        	lifeskillmap.Read(reader);
        	ProtoBuf.ProtoReader.EndSubItem(token, reader);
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
      // A null map writes nothing, and the contents of extend are never written back.
      if (lifeskillmap != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          var token1 = global::ProtoBuf.ProtoWriter.StartSubItem(lifeskillmap, writer);
          lifeskillmap.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
      }
    }
  }

  /// <summary>
  /// Uses the same field 1 as LifeSkillSyncData but derives from Msg, so it has only whole-message
  /// Read and Write and keeps no change flags.
  /// </summary>
  [System.Serializable, ProtoBuf.ProtoContract(Name=@"LifeSkillSaveData")]
  public class LifeSkillSaveData : ProtoBuf.Net.Msg
  {
    private readonly static READKEY READKEY_lifeskillmap = ( (subReader) => { subReader.ReadFieldHeader(); return subReader.ReadInt32(); });
    private readonly static READVALUE READVALUE_lifeskillmap = ( (map, key, subReader) => { var d = map as System.Collections.Generic.Dictionary<object, object>;if(!d.ContainsKey(key)) { d[key] = null; }var value = d[key] as game_common.net_msg.LifeSkillSync;subReader.ReadFieldHeader();var token = ProtoBuf.ProtoReader.StartSubItem(subReader);if (value == null) { value = new game_common.net_msg.LifeSkillSync(); }value.Read(subReader);d[key] = value; ProtoBuf.ProtoReader.EndSubItem(token, subReader); ; });
    public LifeSkillSaveData() {
		MsgId = 3752088718;
	}
  
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lifeskillmap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(global::game_common.net_msg.SyncMap))]
    public global::game_common.net_msg.SyncMap lifeskillmap = default(global::game_common.net_msg.SyncMap);
  
    public override void Read(ProtoBuf.ProtoReader reader) {
	  extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field) {
      	  case 1:
	        var token = ProtoBuf.ProtoReader.StartSubItem(reader); 
        	if (lifeskillmap == null) {
        	  lifeskillmap = new global::game_common.net_msg.SyncMap();
        	}
        	lifeskillmap.SetReadKeyFun(READKEY_lifeskillmap);
        	lifeskillmap.SetReadValueFun(READVALUE_lifeskillmap);
        	lifeskillmap.Read(reader);
        	ProtoBuf.ProtoReader.EndSubItem(token, reader);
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
      if (lifeskillmap != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          var token1 = global::ProtoBuf.ProtoWriter.StartSubItem(lifeskillmap, writer);
          lifeskillmap.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
      }
    }
  }
  }
