/*
 * Carries a formation_id and a repeated list of FormationAddExpUseItem entries under tag 2, each a
 * length-delimited sub-message. Read fills use_list from a run of consecutive tag-2 entries,
 * decoding each with the entry's own Read inside a sub-item, and sends unknown tags to the Lua
 * table in extend. Write emits formation_id when non-zero, then every list entry back to back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using Type = ProtoBuf.DataFormat;


namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestUpgradeFormationExp")]
    public class MsgRequestUpgradeFormationExp:Msg
    {
        
        public MsgRequestUpgradeFormationExp()
		{
			MsgId = 2066568246;
		}
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"formation_id", DataFormat = Type.TwosComplement)]
        public int formation_id = default(int);
        
        /// <summary>
        /// Starts non-null; Write skips a null list, but the helper's Copy and Merge call Clear on
        /// it.
        /// </summary>
        [ProtoMember(2, Name=@"use_list", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<FormationAddExpUseItem> use_list = new List<FormationAddExpUseItem>();
        

        public LuaTable extend = null;

        

        public override void Read(ProtoReader reader)
        {
            extend = null;
			int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                
                switch (fieldId)
                {
                    case 1:formation_id = reader.ReadInt32(); break;
                    case 2:
                        // Holds tag 2 so the loop below keeps consuming entries only while the
                        // next header carries that same tag.
                        int use_list_lenPos = reader.FieldNumber;
						// Makes the list hold only entries from this message instead of adding to
						// a reused instance's old ones.
						use_list.Clear();
						do
						{
							// StartSubItem bounds the reader to this entry's bytes, so the inner
							// Read stops at the entry's end; EndSubItem must follow to return to
							// the outer message.
							SubItemToken use_list_token = ProtoReader.StartSubItem(reader);
							FormationAddExpUseItem use_list_instance = new FormationAddExpUseItem();
							use_list_instance.Read(reader);
							use_list.Add(use_list_instance);
							ProtoReader.EndSubItem(use_list_token, reader);
						}while(reader.TryReadFieldHeader(use_list_lenPos));
						break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null)
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldId);
						break;
                }
            }
            
        }

        

        public override void Write(ProtoWriter writer)
        {
            
            if(formation_id != default(int))
            {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(formation_id, writer);
            }
            if(use_list != null)
            {
			    foreach (FormationAddExpUseItem temp_use_list in use_list)
                {
				
                // Each entry gets its own tag-2 header; an empty list writes nothing, while an
                // entry with all fields zero still writes a zero-length sub-message and so
                // survives as an item.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken use_list_token = ProtoWriter.StartSubItem(temp_use_list, writer);
					temp_use_list.Write(writer);
					ProtoWriter.EndSubItem(use_list_token, writer);
                }
            }
        }

    }
}
