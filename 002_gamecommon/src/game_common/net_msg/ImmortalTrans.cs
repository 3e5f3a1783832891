/*
 * Holds a two-field protobuf record that reads and writes itself by hand. Write emits a field only
 * when it is nonzero. Read decodes a whole message and first resets the Lua extension table.
 * SyncReadFromStream applies an incremental update: it records each changed field name, then
 * notifies listeners once at the end. Tags other than 1 and 2 go into a Lua table built through
 * the shared LuaManager environment.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
[Serializable, ProtoContract(Name="ImmortalTrans")]
public class ImmortalTrans: ProtoBuf.Net.SyncObject
{
	public LuaTable extend = null;
	[ProtoMember(1, IsRequired = false, Name="immortal_id", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(0)]
	public int immortal_id = default(int);

	[DefaultValueAttribute(0), ProtoMember(2, IsRequired = false, Name="lv", DataFormat = DataFormat.TwosComplement)]
	public int lv = default(int);

	public ImmortalTrans(){
		this.MsgId = 2869608119;
	}

	public override void SyncReadFromStream(ProtoReader reader) {
		int msgFieldTag = 0;
		while ((msgFieldTag = reader.ReadFieldHeader()) > 0)
		{
			switch (msgFieldTag)
			{
			case 1: 
				this.immortal_id = (int)reader.ReadInt32();
				this.mUpdateFieldFlag.Add("immortal_id");
				break;
			case 2: 
				this.lv = (int)reader.ReadInt32();
				this.mUpdateFieldFlag.Add("lv");
				break;
			default: 
				 {
					LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
					// Unlike Read, this path never clears extend first, so values stored by
					// earlier syncs stay in the table alongside the new ones.
					LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, msgFieldTag, this.mUpdateFieldFlag);
					break;
				}
			}
		}
		// Runs once, after the stream is fully consumed, so listeners see every field name flagged
		// in this update together.
		DispatchFieldUpdate();
	}

	public override void Read(ProtoReader reader) {
		this.extend = null;
		int msgFieldTag = 0;
		while ((msgFieldTag = reader.ReadFieldHeader()) > 0)
		{
			switch (msgFieldTag)
			{
			case 1: 
				this.immortal_id = (int)reader.ReadInt32();
				break;
			case 2: 
				this.lv = (int)reader.ReadInt32();
				break;
			default: 
				 {
					LuaEnv luaenv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
					LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, msgFieldTag);
					break;
				}
			}
		}
	}

	public override void Write(ProtoWriter writer) {
		// Zero is skipped, so on the wire a zero value and an absent field look the same.
		if (this.immortal_id != (int)0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)this.immortal_id, writer);
		}
		if (this.lv != (int)0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)this.lv, writer);
		}
	}
}
}
