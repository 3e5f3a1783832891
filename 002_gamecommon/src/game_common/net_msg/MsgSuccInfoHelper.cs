/*
 * Defines the SystemPreOpen request/response messages and a reward-request message, plus
 * Copy/Merge helpers for them and for MsgSuccInfo. SystemPreOpenMsg_register binds each message
 * class to a number, and each class's constructor sets MsgId to that same number. Each message
 * decodes its fields by hand from a ProtoReader. Field numbers a class does not know are passed to
 * LuaProtoUtility and kept in a Lua table held in extend. Write emits only the known fields. Each
 * Helper offers Copy, which overwrites every field, and Merge, which for scalar fields takes only
 * values from src that are not the default.
 */
namespace game_common.net_msg
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using ProtoBuf;

    public  class MsgSuccInfoHelper
    {
        
        /// <summary>
        /// Overwrites all six fields of dest with src's values, including zero, empty and null
        /// ones, so dest matches src field by field afterwards; both arguments are dereferenced, so
        /// neither may be null.
        /// </summary>
        public static void Copy( MsgSuccInfo dest, MsgSuccInfo src )
        {
                    dest.succ_code = src.succ_code;
                    dest.param1 = src.param1;
                    dest.param2 = src.param2;
                    dest.param3 = src.param3;
                    dest.param4 = src.param4;
                    dest.param5 = src.param5;
                        }

        /// <summary>
        /// Overlays src on dest field by field: a value is taken only when it differs from the skip
        /// value, so a succ_code of 0 or a param equal to "" leaves dest's value in place, while a
        /// null param compares unequal to "" and does overwrite. Example: dest {succ_code 5, param1
        /// "a"} merged with src {succ_code 0, param1 "b"} gives {5, "b"}.
        /// </summary>
        public  static void Merge( MsgSuccInfo dest, MsgSuccInfo src )
        {
                    if(src.succ_code != 0)
                        dest.succ_code = src.succ_code;
                    if(src.param1 != "")
                        dest.param1 = src.param1;
                    if(src.param2 != "")
                        dest.param2 = src.param2;
                    if(src.param3 != "")
                        dest.param3 = src.param3;
                    if(src.param4 != "")
                        dest.param4 = src.param4;
                    if(src.param5 != "")
                        dest.param5 = src.param5;
                    }
    }
        /// <summary>
        /// Registers three message classes with MsgFactory; each number here must stay equal to the
        /// MsgId set in that class's constructor, or registration and instances would disagree.
        /// </summary>
        public class SystemPreOpenMsg_register
        {
            public static void Register()
            {
                                MsgFactory.RegCreator<MsgRequestSystemPreOpen>(2004502517);
                MsgFactory.RegCreator<MsgResponseSystemPreOpen>(2335357009);
                MsgFactory.RegCreator<MsgRequestSystemPreOpenReward>(3016574395);
            }
        }

        /// <summary>
        /// Request with no payload fields: Write emits nothing and Read consumes nothing, so the
        /// body is empty.
        /// </summary>
        [System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgRequestSystemPreOpen")]
        public class MsgRequestSystemPreOpen : ProtoBuf.Net.Msg
        {
            public XLua.LuaTable extend = null;
            public MsgRequestSystemPreOpen()
            {
                MsgId = 2004502517;
            }
        
            public override void Read(ProtoBuf.ProtoReader reader)
            {
            }
        
            public override void Write(ProtoBuf.ProtoWriter writer)
            {
            }
        
        }

            /// <summary>
            /// Copy and Merge are empty because MsgRequestSystemPreOpen has no fields to transfer.
            /// </summary>
            public  class MsgRequestSystemPreOpenHelper
        {
            
            public static void Copy( MsgRequestSystemPreOpen dest, MsgRequestSystemPreOpen src )
            {
                        }

            public  static void Merge( MsgRequestSystemPreOpen dest, MsgRequestSystemPreOpen src )
            {
                    }
        }
        [System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgResponseSystemPreOpen")]
        public class MsgResponseSystemPreOpen : ProtoBuf.Net.Msg
        {
            public XLua.LuaTable extend = null;
            
            /// <summary>
            /// Write always sends this list unpacked, one header per element, while Read accepts
            /// both the packed and the unpacked encoding.
            /// </summary>
            [ProtoBuf.ProtoMember(1, Name=@"reward_list", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            public System.Collections.Generic.List<int> reward_list = new System.Collections.Generic.List<int>();

            public MsgResponseSystemPreOpen()
            {
                MsgId = 2335357009;
            }
        
            public override void Read(ProtoBuf.ProtoReader reader)
            {
                // Clears extend so unknown fields from an earlier Read do not carry over into this
                // decode.
                extend = null;
                int num;
                
                // ReadFieldHeader returns 0 at the end of the message, which ends the loop.
                while((num = reader.ReadFieldHeader()) > 0)
                {
                     ProtoBuf.SubItemToken subToken;
                     int fieldNumber;
                     switch(num)
                    {
                        case 1:
                                                         // Packed encoding: one length-delimited block of
                                                         // varints is read until HasSubValue finds no bytes
                                                         // left, and EndSubItem then closes the block.
                                                         if(reader.WireType == ProtoBuf.WireType.String)
                                {
                                    subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                                    while(ProtoBuf.ProtoReader.HasSubValue( ProtoBuf.WireType.Variant,reader))
                                {
                                reward_list.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                                }
                                else
                                {
                            // Unpacked encoding: the first header is already consumed, so one
                            // value is read, then TryReadFieldHeader keeps going while the next
                            // header carries the same field number; a run of three field-1 entries
                            // adds three elements.
                            fieldNumber = reader.FieldNumber;
                            do
                                {
                                reward_list.Add(reader.ReadInt32());
                            }while ( reader.TryReadFieldHeader(fieldNumber));
                            }
                                            break;
                        default:
                            // Unknown field: the Lua table is created on the first such field
                            // only, then ReadFieldItem receives the field number and the table to
                            // store the value in.
                            var luaenv = LuaManager.Instance.LuaEnv;
                            if(extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId); 
                            LuaProtoUtility.ReadFieldItem(luaenv.L,reader,luaenv.translator,extend,MsgId,num); break;
                    }
                }
            }
        
            public override void Write(ProtoBuf.ProtoWriter writer)
            {
                                                // Each element gets its own field-1 varint header; a
                                                // list [3, 7] becomes two header/value pairs, and an
                                                // empty list writes nothing.
                                                if(reward_list != null)
                {
                    foreach( int reward_item in reward_list)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(reward_item,writer);
                    }
                }
            }
        }

            public  class MsgResponseSystemPreOpenHelper
        {
            
            /// <summary>
            /// Replaces dest.reward_list with src's elements in order; the cast to int changes
            /// nothing.
            /// </summary>
            public static void Copy( MsgResponseSystemPreOpen dest, MsgResponseSystemPreOpen src )
            {
                        dest.reward_list.Clear();
                foreach(var reward_item_src in src.reward_list)
                {
                                            var reward_item_dest = (int)reward_item_src;
                        dest.reward_list.Add(reward_item_dest);
            }
                    }

            /// <summary>
            /// Unlike the scalar Merge methods, this clears and refills the list exactly as Copy
            /// does, so an empty src list leaves dest empty too.
            /// </summary>
            public  static void Merge( MsgResponseSystemPreOpen dest, MsgResponseSystemPreOpen src )
            {
                        dest.reward_list.Clear();
                foreach(var reward_item_src in src.reward_list)
                {
                                            var reward_item_dest = (int)reward_item_src;
                        dest.reward_list.Add(reward_item_dest);
            }
                    }
        }
        [System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgRequestSystemPreOpenReward")]
        public class MsgRequestSystemPreOpenReward : ProtoBuf.Net.Msg
        {
            public XLua.LuaTable extend = null;
            
            /// <summary>
            /// Write skips a reward_id of 0, so a reader finds no field 1 and keeps its default 0.
            /// </summary>
            [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int reward_id;

            public MsgRequestSystemPreOpenReward()
            {
                MsgId = 3016574395;
                            }
        
            public override void Read(ProtoBuf.ProtoReader reader)
            {
                extend = null;
                int num;
                
                while((num = reader.ReadFieldHeader()) > 0)
                {
                    switch(num)
                    {
                        case 1:
                            // ReadInt32 decodes the varint written by WriteInt32 in Write below.
                            reward_id = reader.ReadInt32();
                            break;
                        default:
                            var luaenv = LuaManager.Instance.LuaEnv;
                            if(extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId); 
                            LuaProtoUtility.ReadFieldItem(luaenv.L,reader,luaenv.translator,extend,MsgId,num); break;
                    }
                }
            }
        
            public override void Write(ProtoBuf.ProtoWriter writer)
            {
                                if( reward_id != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(reward_id, writer);
                }
                            }
        
        }

            public  class MsgRequestSystemPreOpenRewardHelper
        {
            
            public static void Copy( MsgRequestSystemPreOpenReward dest, MsgRequestSystemPreOpenReward src )
            {
                // Copies even a zero reward_id, unlike Merge below.
                dest.reward_id = src.reward_id;
                        }

            public  static void Merge( MsgRequestSystemPreOpenReward dest, MsgRequestSystemPreOpenReward src )
            {
                // A zero reward_id in src cannot overwrite dest, because 0 is the value Merge
                // treats as absent.
                if(src.reward_id != default(int))
                    dest.reward_id = src.reward_id;
                    }
        }
}
