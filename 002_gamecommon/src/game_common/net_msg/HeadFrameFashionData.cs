/*
 * Carries a head frame fashion id and its lv over protobuf. Read decodes fields straight into the
 * object. SyncReadFromStream decodes the same way, collects the names of changed fields in
 * mUpdateFieldFlag, and then fires DispatchFieldUpdate a single time. Write sends fields 1 and 2
 * only when they are non-zero. Any other field number is decoded by LuaProtoUtility into the
 * lazily created Lua table extend, using MsgId.
 */
using System;
using ProtoBuf;
namespace game_common.net_msg{
	[System.Serializable]
	[ProtoContract(Name = @"HeadFrameFashionData")]
	public class HeadFrameFashionData : ProtoBuf.Net.SyncObject
	{
//# 1	{headframe_fashion_id}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"headframe_fashion_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headframe_fashion_id = default(int);


//# 2	{lv}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lv = default(int);



		/// <summary>
		/// Created on first need, when a field number other than 1 or 2 arrives.
		/// </summary>
		public XLua.LuaTable extend;

		public HeadFrameFashionData()
		{
			// Identifies this message type to the LuaProtoUtility calls that create and fill
			// extend.
			MsgId = 289284426u;
		}

		public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
		{
			int field_id = 0;
			// The loop stops when ReadFieldHeader returns 0, at the end of the input.
			while ((field_id = reader.ReadFieldHeader()) > 0) {
				switch (field_id)
				{
					case 1:
						{
							headframe_fashion_id = reader.ReadInt32();
							// The recorded name is what DispatchFieldUpdate reports after the
							// loop.
							mUpdateFieldFlag.Add(@"headframe_fashion_id");
						}
						break;
					case 2:
						{
							lv = reader.ReadInt32();
							mUpdateFieldFlag.Add(@"lv");
						}
						break;
					default:
					{ 	
						 
						var lua = LuaManager.Instance.LuaEnv; 
						if(extend == null)
						{
						   extend = LuaProtoUtility.CreateLuaTable(lua.L,lua.translator,MsgId); 
						   
						}
						LuaProtoUtility.SyncReadFieldItem(lua.L,reader,lua.translator,extend,MsgId ,field_id,mUpdateFieldFlag); 
					}
						// Here continue moves to the next header, just as break would.
						continue;	
				}
			}
			DispatchFieldUpdate();				
		}
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			// Dropping the old table means unknown fields from an earlier Read do not survive into
			// this one.
			extend = null;
			int field_id = 0;
			while ((field_id = reader.ReadFieldHeader()) > 0) {
				switch (field_id)
				{
					case 1:
						{
							headframe_fashion_id = reader.ReadInt32();
						}
						break;
					case 2:
						{
							lv = reader.ReadInt32();
						}
						break;
					default:
					{ 	
						 
						var lua = LuaManager.Instance.LuaEnv; 
						if(extend == null)
						{
						   extend = LuaProtoUtility.CreateLuaTable(lua.L,lua.translator,MsgId); 
						   
						}
						LuaProtoUtility.ReadFieldItem(lua.L,reader,lua.translator,extend,MsgId ,field_id); 
					}
						continue;	
				}
			}
						
		}
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			// A value of 0 writes no header at all. For example, headframe_fashion_id = 7 writes
			// field 1 as a varint, while 0 writes nothing and decodes back to the default 0.
			if (default(int) != headframe_fashion_id){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(headframe_fashion_id, writer);}
			if (default(int) != lv){
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(lv, writer);}
        }
	} 
} 
