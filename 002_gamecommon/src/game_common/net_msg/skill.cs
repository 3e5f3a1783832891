/*
 * Decodes and encodes skill data in two forms. SkillSyncData keeps skills and skill types in two
 * SyncMaps keyed by int32, with SkillSync and SkillTypeData values. It applies updates through
 * SyncReadFromStream, flagging each map that arrives and dispatching once, and it also has
 * whole-message Read and Write. SkillSaveData instead holds plain lists of the same value types as
 * repeated fields, one sub-message per element. Both send unknown field numbers into the Lua table
 * in extend through LuaProtoUtility.
 */
namespace game_common.net_msg
{

  [System.Serializable, ProtoBuf.ProtoContract(Name=@"SkillSyncData")]
  public class SkillSyncData : ProtoBuf.Net.SyncObject
  {
    /// <summary>
    /// Each map gets its own key reader, which skips the entry header and returns an int32 key.
    /// </summary>
    private readonly static READKEY READKEY_skillmap = ( (subReader) => { subReader.ReadFieldHeader(); return subReader.ReadInt32(); });
    /// <summary>
    /// Reuses the SkillSync already under the key and creates one only for a missing or null entry.
    /// </summary>
    private readonly static READVALUE READVALUE_skillmap = ( (map, key, subReader) => { var d = map as System.Collections.Generic.Dictionary<object, object>;if(!d.ContainsKey(key)) { d[key] = null; }var value = d[key] as game_common.net_msg.SkillSync;subReader.ReadFieldHeader();var token = ProtoBuf.ProtoReader.StartSubItem(subReader);if (value == null) { value = new game_common.net_msg.SkillSync(); }value.Read(subReader);d[key] = value; ProtoBuf.ProtoReader.EndSubItem(token, subReader); ; });
    private readonly static READKEY READKEY_skilltypemap = ( (subReader) => { subReader.ReadFieldHeader(); return subReader.ReadInt32(); });
    /// <summary>
    /// Same reuse rule as the skillmap reader, but values are SkillTypeData.
    /// </summary>
    private readonly static READVALUE READVALUE_skilltypemap = ( (map, key, subReader) => { var d = map as System.Collections.Generic.Dictionary<object, object>;if(!d.ContainsKey(key)) { d[key] = null; }var value = d[key] as game_common.net_msg.SkillTypeData;subReader.ReadFieldHeader();var token = ProtoBuf.ProtoReader.StartSubItem(subReader);if (value == null) { value = new game_common.net_msg.SkillTypeData(); }value.Read(subReader);d[key] = value; ProtoBuf.ProtoReader.EndSubItem(token, subReader); ; });
    public SkillSyncData() {
		MsgId = 2585582172;
	}
  
    public XLua.LuaTable extend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillmap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(global::game_common.net_msg.SyncMap))]
    public global::game_common.net_msg.SyncMap skillmap = default(global::game_common.net_msg.SyncMap);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skilltypemap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(global::game_common.net_msg.SyncMap))]
    public global::game_common.net_msg.SyncMap skilltypemap = default(global::game_common.net_msg.SyncMap);
  
    /// <summary>
    /// Either map can arrive alone. Only the maps present are read and flagged, and one
    /// DispatchFieldUpdate follows the whole stream.
    /// </summary>
    public override void SyncReadFromStream(ProtoBuf.ProtoReader reader) {
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field) {
      	  case 1:
	        var token = ProtoBuf.ProtoReader.StartSubItem(reader); 
        	if (skillmap == null) {
        	  skillmap = new global::game_common.net_msg.SyncMap();
        	}
        	skillmap.SetReadKeyFun(READKEY_skillmap);
        	skillmap.SetReadValueFun(READVALUE_skillmap);
        	skillmap.Read(reader);
        	ProtoBuf.ProtoReader.EndSubItem(token, reader);
        	mUpdateFieldFlag.Add("skillmap");
			break;
      	  case 2:
	        // A separate token variable is needed because token is already declared in the case 1
	        // block of the same switch.
	        var token2 = ProtoBuf.ProtoReader.StartSubItem(reader); 
        	if (skilltypemap == null) {
        	  skilltypemap = new global::game_common.net_msg.SyncMap();
        	}
        	// These readers are set before Read so that the entries in this map decode as
        	// SkillTypeData and not as SkillSync.
        	skilltypemap.SetReadKeyFun(READKEY_skilltypemap);
        	skilltypemap.SetReadValueFun(READVALUE_skilltypemap);
        	skilltypemap.Read(reader);
        	ProtoBuf.ProtoReader.EndSubItem(token2, reader);
        	mUpdateFieldFlag.Add("skilltypemap");
			break;
		  default:
			  XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
			  if (extend == null) {
				  extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
			  }
			  LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field, mUpdateFieldFlag);
			  break;
        }
      }
        DispatchFieldUpdate();
    }
      
    /// <summary>
    /// Reads a whole message. extend is cleared, but existing maps are kept and read into, with no
    /// flags or dispatch.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
	  extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field) {
      	  case 1:
	        var token = ProtoBuf.ProtoReader.StartSubItem(reader); 
        	if (skillmap == null) {
        	  skillmap = new global::game_common.net_msg.SyncMap();
        	}
        	skillmap.SetReadKeyFun(READKEY_skillmap);
        	skillmap.SetReadValueFun(READVALUE_skillmap);
        	skillmap.Read(reader);
        	ProtoBuf.ProtoReader.EndSubItem(token, reader);
			break;
      	  case 2:
	        var token2 = ProtoBuf.ProtoReader.StartSubItem(reader); 
        	if (skilltypemap == null) {
        	  skilltypemap = new global::game_common.net_msg.SyncMap();
        	}
        	skilltypemap.SetReadKeyFun(READKEY_skilltypemap);
        	skilltypemap.SetReadValueFun(READVALUE_skilltypemap);
        	skilltypemap.Read(reader);
        	ProtoBuf.ProtoReader.EndSubItem(token2, reader);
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
      if (skillmap != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          var token1 = global::ProtoBuf.ProtoWriter.StartSubItem(skillmap, writer);
          skillmap.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
      }
      // Each map is written only when non-null, field 1 first and then field 2.
      if (skilltypemap != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          var token2 = global::ProtoBuf.ProtoWriter.StartSubItem(skilltypemap, writer);
          skilltypemap.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
      }
    }
  }

  /// <summary>
  /// Stores skills as repeated fields instead of SyncMaps, so its lists are rebuilt on each read
  /// and there are no key readers or change flags.
  /// </summary>
  [System.Serializable, ProtoBuf.ProtoContract(Name=@"SkillSaveData")]
  public class SkillSaveData : ProtoBuf.Net.Msg
  {
    public SkillSaveData() {
		MsgId = 2934472099;
	}
  
    public XLua.LuaTable extend;
    /// <summary>
    /// Starts as an empty list and not null, so Read can call Clear and Add without a null check.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::game_common.net_msg.SkillSync> skill = new global::System.Collections.Generic.List<global::game_common.net_msg.SkillSync>();
    [global::ProtoBuf.ProtoMember(2, Name=@"skill_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::game_common.net_msg.SkillTypeData> skill_type = new global::System.Collections.Generic.List<global::game_common.net_msg.SkillTypeData>();
  
    /// <summary>
    /// Both lists are filled in place, and each element is read into a new object.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
	  extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field) {
      	  case 1:
		    // Captures the current field number so the loop below can keep taking headers for the
		    // same field.
		    int followUpField10 = reader.FieldNumber; 
        	// Clears the list when a run of field 1 begins. If field 1 appears again after other
        	// fields, the list is cleared again, so only the last consecutive run is kept.
        	skill.Clear();
        	do {
			    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
			    var value = new global::game_common.net_msg.SkillSync();
			    value.Read(reader);
        		skill.Add(value); 
			    ProtoBuf.ProtoReader.EndSubItem(token, reader);
			} while (reader.TryReadFieldHeader(followUpField10));
			break;
      	  case 2:
		    int followUpField11 = reader.FieldNumber; 
        	// The same run rule applies to skill_type: it is cleared when the run starts and
        	// filled by the loop.
        	skill_type.Clear();
        	do {
			    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
			    var value = new global::game_common.net_msg.SkillTypeData();
			    value.Read(reader);
        		skill_type.Add(value); 
			    ProtoBuf.ProtoReader.EndSubItem(token, reader);
			} while (reader.TryReadFieldHeader(followUpField11));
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
    /// <summary>
    /// Repeated fields are not packed. Each element gets its own field header and length-delimited
    /// sub-message, which is the shape the Read loop expects.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer) {
      if (skill != null) {
        // An empty list writes nothing, so the reader keeps whatever list it had when field 1 is
        // absent.
        foreach (var item in skill) { 
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          var token10 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          item.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token10, writer);
        }
      }
      // Skill types are written after all skills, so each field forms one consecutive run on the
      // wire.
      if (skill_type != null) {
        foreach (var item in skill_type) { 
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          var token11 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          item.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token11, writer);
        }
      }
    }
  }
  }
