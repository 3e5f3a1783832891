/*
 * Encodes a complaint: complaint_type as an int in field 1, and title and content as strings in
 * fields 2 and 3. Read dispatches on the field number and stores any other number in the extend
 * Lua table through LuaProtoUtility. Write sends fields 1 to 3 in order, each only when it is not
 * zero or not empty.
 */
namespace game_common.net_msg
{
	using System;
	using XLua;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGmComplaints")]
	public class MsgGmComplaints : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Null unless an unknown field arrives; cleared at the start of every Read.
		/// </summary>
		public global::XLua.LuaTable extend;


		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"complaint_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		  public int complaint_type = default(int);

		[global::System.ComponentModel.DefaultValue("")]
		  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string title = "";

		[global::System.ComponentModel.DefaultValue("")]
		  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string content = "";

		public MsgGmComplaints(){
			this.MsgId = 2141339748;
		} 
		public override void Read (global::ProtoBuf.ProtoReader reader)
		{
			// Fields missing from the stream keep what they held, so reusing an instance can mix
			// old and new values. For example, a stream with only title leaves content from the
			// last read.
			this.extend = null;
			int field = 0;

			while ((field = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaenv;
				switch(field)
				{
                    case 1:
                        this.complaint_type = reader.ReadInt32();
                        break;
                    case 2:
                        this.title = reader.ReadString();
                        break;
                    case 3:
                        this.content = reader.ReadString();
                        break;

					default:
						luaenv = LuaManager.Instance.LuaEnv;
						if(this.extend == null)this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field);
						break;
				}
			}
			
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
            if (this.complaint_type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.complaint_type, writer);
            }
            // An empty title is not sent, so the receiver keeps its own default.
            if (this.title != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.title,writer);
            }
            if (this.content != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.content,writer);
            }
		}
		
	}
}
