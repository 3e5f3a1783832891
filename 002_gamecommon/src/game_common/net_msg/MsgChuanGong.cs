/*
 * Defines five messages: a request with an is_start value, an empty failure response, a start
 * broadcast with remaining time, leader and ChuanGong ids, a count and two x/z position pairs, an
 * empty position request, and an exp broadcast with exp, add_exp and diff_level. The three classes
 * with fields share one pattern: a field-number loop in Read that stores unknown numbers in an
 * extend Lua table built on first need, and a Write that emits each nonzero field in ascending
 * field order. The two empty classes carry nothing beyond their MsgId.
 */
namespace game_common.net_msg{
using scg = global::System.Collections.Generic;
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestGuildChuanGong")]
public class MsgRequestGuildChuanGong : global::ProtoBuf.Net.Msg {
	public XLua.LuaTable extend = null;
	
	/// <summary>
	/// is_start is an int32, not a bool; any nonzero value is written as field 1, and 0 is omitted
	/// entirely, so the receiver's default 0 stands in for it.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int is_start;
	
	/// <summary>
	/// Sets the MsgId held by the Msg base; each class here assigns its own constant.
	/// </summary>
	public MsgRequestGuildChuanGong() {
		this.MsgId = 3941533720u;
	}
	
	public override void Read(global::ProtoBuf.ProtoReader _pReader){
		// Clears only extend; is_start keeps its current value if the stream has no field 1.
		this.extend = null;
		int fieldId;
		while ((fieldId = _pReader.ReadFieldHeader()) > 0) {
			switch (fieldId) {
				case 1:
				{
					this.is_start = _pReader.ReadInt32();
					break;
				}
				default:
					XLua.LuaEnv luaenv1 = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv1.L, luaenv1.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv1.L, _pReader, luaenv1.translator, this.extend, this.MsgId, fieldId);
					break;
			}
		}
	}
	
	public override void Write(global::ProtoBuf.ProtoWriter _pWriter){
		if (this.is_start != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.is_start, _pWriter);
		}
	}
	
}
/// <summary>
/// MsgResponseGuildChuanGongFail has no fields: Write adds no bytes and Read reads none, so an
/// instance holds nothing beyond its MsgId and an extend that stays null.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseGuildChuanGongFail")]
public class MsgResponseGuildChuanGongFail : global::ProtoBuf.Net.Msg {
	public XLua.LuaTable extend = null;
	
	public MsgResponseGuildChuanGongFail() {
		this.MsgId = 3115320212u;
	}
	
	public override void Read(global::ProtoBuf.ProtoReader _pReader){
	}
	
	public override void Write(global::ProtoBuf.ProtoWriter _pWriter){
	}
	
}
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBroadCastStartChuanGong")]
public class MsgBroadCastStartChuanGong : global::ProtoBuf.Net.Msg {
	/// <summary>
	/// Null until Read meets a field number outside 1 to 8; then it holds those fields in a Lua
	/// table created for this MsgId.
	/// </summary>
	public XLua.LuaTable extend = null;
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"left_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int left_time;
	
	/// <summary>
	/// Read with ReadUInt32 and written with WriteUInt32 to match its uint type, so a value above
	/// int.MaxValue, such as 3000000000, goes out and comes back unchanged.
	/// </summary>
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leader_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(uint))]
	public uint leader_id;
	
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chuan_gong_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(uint))]
	public uint chuan_gong_id;
	
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chuan_gong_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int chuan_gong_cnt;
	
	/// <summary>
	/// postion_x and postion_z as fields 5 and 6 and chuan_gong_postion_x and chuan_gong_postion_z
	/// as 7 and 8 are plain int32 values with no y component; a coordinate of exactly 0 is not
	/// written and reads back as the default 0.
	/// </summary>
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"postion_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int postion_x;
	
	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"postion_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int postion_z;
	
	[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"chuan_gong_postion_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int chuan_gong_postion_x;
	
	[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"chuan_gong_postion_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int chuan_gong_postion_z;
	
	public MsgBroadCastStartChuanGong() {
		this.MsgId = 116803627u;
	}
	
	public override void Read(global::ProtoBuf.ProtoReader _pReader){
		this.extend = null;
		int fieldId;
		while ((fieldId = _pReader.ReadFieldHeader()) > 0) {
			switch (fieldId) {
				case 1:
				{
					this.left_time = _pReader.ReadInt32();
					break;
				}
				case 2:
				{
					this.leader_id = _pReader.ReadUInt32();
					break;
				}
				case 3:
				{
					this.chuan_gong_id = _pReader.ReadUInt32();
					break;
				}
				case 4:
				{
					this.chuan_gong_cnt = _pReader.ReadInt32();
					break;
				}
				case 5:
				{
					this.postion_x = _pReader.ReadInt32();
					break;
				}
				case 6:
				{
					this.postion_z = _pReader.ReadInt32();
					break;
				}
				case 7:
				{
					this.chuan_gong_postion_x = _pReader.ReadInt32();
					break;
				}
				case 8:
				{
					this.chuan_gong_postion_z = _pReader.ReadInt32();
					break;
				}
				default:
					// A field number not listed above goes to the Lua side through ReadFieldItem
					// instead of being dropped; the extend table is made on the first such field.
					XLua.LuaEnv luaenv1 = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv1.L, luaenv1.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv1.L, _pReader, luaenv1.translator, this.extend, this.MsgId, fieldId);
					break;
			}
		}
	}
	
	public override void Write(global::ProtoBuf.ProtoWriter _pWriter){
		// Each of the eight fields is written only when nonzero, in order 1 to 8; with left_time
		// 30 and the rest 0, the output is just field 1 holding 30.
		if (this.left_time != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.left_time, _pWriter);
		}
		if (this.leader_id != default(uint)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteUInt32(this.leader_id, _pWriter);
		}
		if (this.chuan_gong_id != default(uint)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteUInt32(this.chuan_gong_id, _pWriter);
		}
		if (this.chuan_gong_cnt != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.chuan_gong_cnt, _pWriter);
		}
		if (this.postion_x != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.postion_x, _pWriter);
		}
		if (this.postion_z != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.postion_z, _pWriter);
		}
		if (this.chuan_gong_postion_x != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.chuan_gong_postion_x, _pWriter);
		}
		if (this.chuan_gong_postion_z != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.chuan_gong_postion_z, _pWriter);
		}
	}
	
}
/// <summary>
/// MsgRequestChuanGongPostion also has no fields; Read and Write are empty, so an instance carries
/// only its type and MsgId.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestChuanGongPostion")]
public class MsgRequestChuanGongPostion : global::ProtoBuf.Net.Msg {
	public XLua.LuaTable extend = null;
	
	public MsgRequestChuanGongPostion() {
		this.MsgId = 822170400u;
	}
	
	public override void Read(global::ProtoBuf.ProtoReader _pReader){
	}
	
	public override void Write(global::ProtoBuf.ProtoWriter _pWriter){
	}
	
}
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBroadCastChuanGongExp")]
public class MsgBroadCastChuanGongExp : global::ProtoBuf.Net.Msg {
	public XLua.LuaTable extend = null;
	
	/// <summary>
	/// exp, add_exp and diff_level are signed int32 in TwosComplement form, so a negative
	/// diff_level such as -2 is still written and read back; only 0 is skipped.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int exp;
	
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"add_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int add_exp;
	
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"diff_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int diff_level;
	
	public MsgBroadCastChuanGongExp() {
		this.MsgId = 2206502130u;
	}
	
	public override void Read(global::ProtoBuf.ProtoReader _pReader){
		this.extend = null;
		int fieldId;
		while ((fieldId = _pReader.ReadFieldHeader()) > 0) {
			switch (fieldId) {
				case 1:
				{
					this.exp = _pReader.ReadInt32();
					break;
				}
				case 2:
				{
					this.add_exp = _pReader.ReadInt32();
					break;
				}
				case 3:
				{
					this.diff_level = _pReader.ReadInt32();
					break;
				}
				default:
					XLua.LuaEnv luaenv1 = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv1.L, luaenv1.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv1.L, _pReader, luaenv1.translator, this.extend, this.MsgId, fieldId);
					break;
			}
		}
	}
	
	public override void Write(global::ProtoBuf.ProtoWriter _pWriter){
		// Write order follows field numbers 1, 2, 3; with all three at 0 the body is empty, and
		// Read on a fresh instance then leaves every field 0 and extend null.
		if (this.exp != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.exp, _pWriter);
		}
		if (this.add_exp != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.add_exp, _pWriter);
		}
		if (this.diff_level != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.diff_level, _pWriter);
		}
	}
	
}
}
