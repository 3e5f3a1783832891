/*
 * Serialises six protobuf fields: an unsigned id, a repeated list of Point3 points, a signed type,
 * a nested Point3, a signed integer and another unsigned id. The repeated field is what sets this
 * class apart from its neighbours. Read gathers consecutive field 2 items in an inner loop, and
 * Write emits one length-delimited item per list element. Other field numbers still go to the
 * extend Lua table.
 */
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgPlayerMove")]
    public class MsgPlayerMove : global::ProtoBuf.Net.Msg
    {
        public MsgPlayerMove()
        {
            MsgId = 1278377070u;
        }
        
        public global::XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;
        [global::ProtoBuf.ProtoMember(2, Name=@"roads", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Point3> roads = new global::System.Collections.Generic.List<Point3>();

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cur_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Point3 cur_pos;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mapid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mapid;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sceneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(uint))]
			public uint sceneid;
        public override void Read(global::ProtoBuf.ProtoReader reader) {
            this.extend = null;
            int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						playerid = reader.ReadUInt32();
						break;
				    case 2:
				        // FieldNumber is the number of the header just read (2 here). It is kept
				        // so the loop below continues only while the next header repeats it.
				        int fieldNumberRoads = reader.FieldNumber;
				        // Because the list is cleared on every entry to this case, roads holds
				        // only the latest unbroken run of field 2 items. With headers 2, 2, 3, 2
				        // the list ends with one point, not three.
				        roads.Clear();
				        do
				        {
				            var roadSub = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				            // Each element is a new Point3, whereas cur_pos below is reused when
				            // it is already set.
				            Point3 roadItem = new Point3();
				            roadItem.Read(reader);
				            roads.Add(roadItem);
				            global::ProtoBuf.ProtoReader.EndSubItem(roadSub, reader);
				        } while (reader.TryReadFieldHeader(fieldNumberRoads));
				        break;
				    case 3:
				        type = reader.ReadInt32();
				        break;
				    case 4:
				        var curPosSub = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				        if (cur_pos == null)
				            cur_pos = new Point3();
				        cur_pos.Read(reader);
				        global::ProtoBuf.ProtoReader.EndSubItem(curPosSub, reader);
				        break;
				    case 5:
				        mapid = reader.ReadInt32();
				        break;
					case 6:
						sceneid = reader.ReadUInt32();
						break;
					default:
						var env = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, this.extend, MsgId, fieldNumber);
                        break;
				}
			}
        }

		public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
              if (playerid != 0)
              {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
              }
            if (roads != null)
            {
                // Elements are not packed: every point gets its own field 2 header and length
                // prefix. An empty list writes nothing, and Read then never enters case 2, so a
                // reused instance keeps its earlier roads.
                foreach (Point3 road in roads)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    var roadSub = global::ProtoBuf.ProtoWriter.StartSubItem(road, writer);
                    road.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(roadSub, writer);
                }
            }
            if (type != 0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
            if (cur_pos != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                var curPosSub = global::ProtoBuf.ProtoWriter.StartSubItem(cur_pos, writer);
                cur_pos.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(curPosSub, writer);
            }
            if (mapid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(mapid, writer);
            }
				  if (sceneid != 0)
				  {
					   global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
					   global::ProtoBuf.ProtoWriter.WriteUInt32(sceneid, writer);
				  }
        }
          
    }
}
