/*
 * Holds a wing fashion id plus unlockcolor, a SyncMap of int keys to int values, and moves both to
 * and from a protobuf stream. Read and SyncReadFromStream share the same field handling. The sync
 * version also records changed names in mUpdateFieldFlag and calls DispatchFieldUpdate after the
 * loop. The map travels as a length-delimited sub-item, and SyncMap decodes each entry with two
 * lambdas set just before it reads. Unknown field numbers go to the Lua table extend through
 * LuaProtoUtility, using MsgId.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace game_common.net_msg{
	[System.Serializable]
	[ProtoContract(Name = @"WingFashionData")]
	public class WingFashionData : ProtoBuf.Net.SyncObject
	{
//# 1	{wing_fashion_id}
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"wing_fashion_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int wing_fashion_id = default(int);


//# 2	{unlockcolor}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"unlockcolor", DataFormat =  global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(string))]
		public SyncMap unlockcolor = default(SyncMap);



		/// <summary>
		/// Null until a field number other than 1 or 2 is read.
		/// </summary>
		public XLua.LuaTable extend;

		public WingFashionData()
		{
			// Given to LuaProtoUtility when it creates or fills extend.
			MsgId = 3352333393u;
		}
			
			public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
			{
				int field_id = 0;
				// Reading stops when ReadFieldHeader returns 0.
				while ((field_id = reader.ReadFieldHeader()) > 0) {
					switch (field_id)
					{
						case 1:
							{
								wing_fashion_id = reader.ReadInt32();
								mUpdateFieldFlag.Add(@"wing_fashion_id");
							}
							break;
						case 2:
							{
								// StartSubItem limits reading to the map's length-delimited bytes.
								// The matching EndSubItem must run after unlockcolor.Read and
								// before the next header is read.
								SubItemToken st = ProtoReader.StartSubItem(reader);
								// An existing map is kept and read into. Only a null field gets a
								// new SyncMap.
								if (unlockcolor==null)
								{
									unlockcolor = new SyncMap();
								}							
								// Key decoder: reads one field header, ignoring its number, and
								// then reads an int32 as the key.
								READKEY stemp_key = (ProtoBuf.ProtoReader subReader) =>{subReader.ReadFieldHeader();  return subReader.ReadInt32();} ; 		
															
								// Value decoder: casts the map to Dictionary<object, object>,
								// reads one header, and stores the int32 under key, boxed.
								READVALUE stemp = (System.Object map,System.Object key,ProtoBuf.ProtoReader subReader) =>{System.Collections.Generic.Dictionary<object,object> sMap = map as System.Collections.Generic.Dictionary<object, object>;subReader.ReadFieldHeader();  sMap[key]= subReader.ReadInt32();} ; 	
															
								// Both decoders are set before Read, so SyncMap has them when it
								// walks the entries.
								unlockcolor.SetReadKeyFun(stemp_key);
								unlockcolor.SetReadValueFun(stemp);
								unlockcolor.Read(reader);
								ProtoBuf.ProtoReader.EndSubItem(st, reader);
								// One flag entry covers the whole map, and it is added only after
								// the sub-item is closed.
								mUpdateFieldFlag.Add(@"unlockcolor");
								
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
							continue;	
					}
				}
				// Fires once for the whole batch of changes.
				DispatchFieldUpdate();				
			}
			public override void Read(global::ProtoBuf.ProtoReader reader)
			{
				// Cleared so extend reflects only this message's unknown fields. The sync path
				// keeps the old table.
				extend = null;
				int field_id = 0;
				while ((field_id = reader.ReadFieldHeader()) > 0) {
					switch (field_id)
					{
						case 1:
							{
								wing_fashion_id = reader.ReadInt32();
							}
							break;
						case 2:
							{
								// Same bracketing as in the sync path, but here no field name is
								// recorded.
								SubItemToken st = ProtoReader.StartSubItem(reader);
								if (unlockcolor==null)
								{
									unlockcolor = new SyncMap();
								}							
								READKEY stemp_key = (ProtoBuf.ProtoReader subReader) =>{subReader.ReadFieldHeader();  return subReader.ReadInt32();} ; 		
															
								READVALUE stemp = (System.Object map,System.Object key,ProtoBuf.ProtoReader subReader) =>{System.Collections.Generic.Dictionary<object,object> sMap = map as System.Collections.Generic.Dictionary<object, object>;subReader.ReadFieldHeader();  sMap[key]= subReader.ReadInt32();} ; 	
															
								unlockcolor.SetReadKeyFun(stemp_key);
								unlockcolor.SetReadValueFun(stemp);
								unlockcolor.Read(reader);
								ProtoBuf.ProtoReader.EndSubItem(st, reader);
								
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
				// A value of 0 is omitted, and the reader then leaves the default 0 in place.
				if (default(int) != wing_fashion_id){
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteInt32(wing_fashion_id, writer);}
				// A null map writes nothing. A non-null map, even an empty one, writes field 2
				// with whatever SyncMap.Write emits between StartSubItem and EndSubItem.
				if (null != unlockcolor){
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken st = ProtoWriter.StartSubItem(unlockcolor, writer);
					 unlockcolor.Write(writer);
					ProtoWriter.EndSubItem(st, writer);}
	        }
	} 
} 
