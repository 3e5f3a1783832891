/*
 * Defines MountSyncRecord, a sync object holding section, star, star_exp, is_show and mount_id
 * plus a keyed map trans of MountTransRecord entries, along with helper classes that copy or merge
 * records. SyncReadFromStream applies a partial update: it sets each field it finds, adds that
 * field's name to mUpdateFieldFlag, and calls DispatchFieldUpdate once after the loop. Read
 * decodes a record without flagging anything. The trans map is decoded by a SyncMap that calls two
 * delegates, one for keys and one for values, and both must be installed before the map's Read.
 * Copy replaces every field, while Merge takes only non-default source values.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace game_common.net_msg{

	// MountSyncRecord
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MountSyncRecord")]

	public class MountSyncRecord : ProtoBuf.Net.SyncObject
	{
		/// <summary>
		/// SyncReadFromStream does not reset this, unlike Read, so a sync update passes the table
		/// left from earlier reads on to SyncReadFieldItem.
		/// </summary>
		public XLua.LuaTable extend;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"section", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int section;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int star;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"star_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int star_exp;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int is_show;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mount_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int mount_id;

		/// <summary>
		/// Starts null; the first field 6 creates the SyncMap, and later reads fill the same
		/// instance.
		/// </summary>
		[global::System.ComponentModel.DefaultValue((string)null)]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"trans", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public SyncMap trans;

		public MountSyncRecord()
		{
			this.MsgId = 3881219647;
		}

		// read
		public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
		{
			int tag;
			while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				case 1:
					this.section = reader.ReadInt32();
					// Each field that is read adds its name to mUpdateFieldFlag before
					// DispatchFieldUpdate runs; a field absent from the update keeps its value and
					// is not flagged.
					this.mUpdateFieldFlag.Add("section");
					break;
				case 2:
					this.star = reader.ReadInt32();
					this.mUpdateFieldFlag.Add("star");
					break;
				case 3:
					this.star_exp = reader.ReadInt32();
					this.mUpdateFieldFlag.Add("star_exp");
					break;
				case 4:
					this.is_show = reader.ReadInt32();
					this.mUpdateFieldFlag.Add("is_show");
					break;
				case 5:
					this.mount_id = reader.ReadInt32();
					this.mUpdateFieldFlag.Add("mount_id");
					break;
				case 6:
					// The whole map is one length-delimited sub-item, and StartSubItem bounds the
					// map's Read to it.
					global::ProtoBuf.SubItemToken token_trans = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Reused when present, so entries from earlier updates stay in the map and can
					// be updated in place rather than rebuilt.
					if (this.trans == null) 
					{
						this.trans = new SyncMap();					}
			        // Reads one field header, without checking its number, and returns the
			        // following varint as a uint key; the key is therefore taken from the first
			        // field of each entry.
			        READKEY readkeyFun_trans = delegate(global::ProtoBuf.ProtoReader subReader)
			    	{
			    		subReader.ReadFieldHeader();
		    			return (uint)subReader.ReadUInt32()
			    	;};
			        READVALUE readvalueFun_trans = delegate(object map, object key, global::ProtoBuf.ProtoReader subReader)
			    	{
			    		var dic = map as System.Collections.Generic.Dictionary<object, object>;
			            // Dictionary's indexer throws on a missing key, so a new key is first
			            // stored with null, which lets the lookup below return null instead.
			            if (!dic.ContainsKey(key)) {
			                dic[key] = null;
			            }
					subReader.ReadFieldHeader();
			    		global::ProtoBuf.SubItemToken token_trans_val = global::ProtoBuf.ProtoReader.StartSubItem(subReader);
					// A MountTransRecord already stored under this key is read into in place; a
					// new key gets a fresh record.
					MountTransRecord val = dic[key] as MountTransRecord;
					if (val == null)
						{
							val = new MountTransRecord();
						}
						val.Read(subReader);
			            // Stores the record back, which changes the map only when the record was
			            // just created.
			            dic[key] = val;
			            global::ProtoBuf.ProtoReader.EndSubItem(token_trans_val, subReader);
						return;
			    	};
					    	// Both delegates are set before trans.Read, which relies on them to
					    	// decode each entry.
					    	this.trans.SetReadKeyFun(readkeyFun_trans);
					    	this.trans.SetReadValueFun(readvalueFun_trans);
					    this.trans.Read(reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token_trans, reader);
					// trans is flagged as a whole, not per key.
					this.mUpdateFieldFlag.Add("trans");
					break;
				default:
			        var L = LuaManager.Instance.LuaEnv;
			        if (this.extend == null) {
			            this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
			        }
			        // Unlike ReadFieldItem, this call also receives mUpdateFieldFlag.
			        LuaProtoUtility.SyncReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, tag, this.mUpdateFieldFlag);
					break;
			}
			// Called once per update, after every field in it has been applied.
			DispatchFieldUpdate();
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			// Full decode: extend is reset, no field names are flagged, and DispatchFieldUpdate is
			// not called.
			this.extend = null;
			int tag;
			while ((tag = reader.ReadFieldHeader()) > 0)
			switch (tag)
			{
				case 1:
					this.section = reader.ReadInt32();
					break;
				case 2:
					this.star = reader.ReadInt32();
					break;
				case 3:
					this.star_exp = reader.ReadInt32();
					break;
				case 4:
					this.is_show = reader.ReadInt32();
					break;
				case 5:
					this.mount_id = reader.ReadInt32();
					break;
				case 6:
					global::ProtoBuf.SubItemToken token_trans = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					if (this.trans == null) 
					{
						this.trans = new SyncMap();					}
			        READKEY readkeyFun_trans = delegate(global::ProtoBuf.ProtoReader subReader)
			    	{
			    		subReader.ReadFieldHeader();
		    			return (uint)subReader.ReadUInt32()
			    	;};
			        READVALUE readvalueFun_trans = delegate(object map, object key, global::ProtoBuf.ProtoReader subReader)
			    	{
			    		var dic = map as System.Collections.Generic.Dictionary<object, object>;
			            if (!dic.ContainsKey(key)) {
			                dic[key] = null;
			            }
					subReader.ReadFieldHeader();
			    		global::ProtoBuf.SubItemToken token_trans_val = global::ProtoBuf.ProtoReader.StartSubItem(subReader);
					MountTransRecord val = dic[key] as MountTransRecord;
					if (val == null)
						{
							val = new MountTransRecord();
						}
						val.Read(subReader);
			            dic[key] = val;
			            global::ProtoBuf.ProtoReader.EndSubItem(token_trans_val, subReader);
						return;
			    	};
					this.trans.SetReadKeyFun(readkeyFun_trans);
					this.trans.SetReadValueFun(readvalueFun_trans);
					this.trans.Read(reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token_trans, reader);
					break;
				default:
			        var L = LuaManager.Instance.LuaEnv;
			        if (this.extend == null) {
			            this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
			        }
			        LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, tag);
					break;
			}
		}

		// write
		public override void Write(global::ProtoBuf.ProtoWriter writer) {
			if(this.section != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.section, writer);
			}
			if(this.star != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.star, writer);
			}
			if(this.star_exp != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.star_exp, writer);
			}
			if(this.is_show != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.is_show, writer);
			}
			if(this.mount_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.mount_id, writer);
			}
			// A non-null trans is written even when it is empty, which gives a zero-length field
			// 6.
			if (this.trans != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token_trans = global::ProtoBuf.ProtoWriter.StartSubItem(this.trans, writer);
				this.trans.Write(writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token_trans, writer);
			}
		}

	}
	public class MountTransRecordHelper
	{
		/// <summary>
		/// Copies both fields unconditionally, zeros included.
		/// </summary>
		public static void Copy(MountTransRecord dest, MountTransRecord src)
		{
				dest.mount_id = src.mount_id;
				dest.lv = src.lv;
		}

		public static void Merge(MountTransRecord dest, MountTransRecord src)
		{
			// Zero source values are skipped, so Merge can never reset a dest field to 0: dest.lv
			// 3 with src.lv 0 stays 3, while src.lv 5 makes it 5.
			if(src.mount_id != default(int))
			{
				dest.mount_id = src.mount_id;
			}
			if(src.lv != default(int))
			{
				dest.lv = src.lv;
			}
		}
	}

	public class MountSyncRecordHelper
	{
		public static void Copy(MountSyncRecord dest, MountSyncRecord src)
		{
				dest.section = src.section;
				dest.star = src.star;
				dest.star_exp = src.star_exp;
				dest.is_show = src.is_show;
				dest.mount_id = src.mount_id;
			// A null source map clears dest.trans; otherwise dest keeps its own SyncMap, created
			// if it is missing, and SyncMapHelper.Copy fills it from src.
			if(src.trans == null)
			{
				dest.trans = null;
			}
			else
			{
				if(dest.trans == null)
					dest.trans = new SyncMap();
					SyncMapHelper.Copy(dest.trans, src.trans);
			}
		}

		public static void Merge(MountSyncRecord dest, MountSyncRecord src)
		{
			// Same non-default rule as MountTransRecordHelper.Merge: src.star 0 leaves dest.star
			// unchanged, while src.star 4 sets it to 4.
			if(src.section != default(int))
			{
				dest.section = src.section;
			}
			if(src.star != default(int))
			{
				dest.star = src.star;
			}
			if(src.star_exp != default(int))
			{
				dest.star_exp = src.star_exp;
			}
			if(src.is_show != default(int))
			{
				dest.is_show = src.is_show;
			}
			if(src.mount_id != default(int))
			{
				dest.mount_id = src.mount_id;
			}
			// A null source map leaves dest.trans untouched; otherwise SyncMapHelper.Merge merges
			// the source entries into dest's map, which is created first if it is missing.
			if(src.trans != null)
			{
				if(dest.trans == null)
					dest.trans = new SyncMap();
				SyncMapHelper.Merge(dest.trans, src.trans);
			}
		}
	}

}
#pragma warning restore CS1591, CS0612, CS3021
