/*
 * Protobuf-net message holding two lists of InterManorFight matches and a list of guild name
 * strings, all as repeated fields. Read collects each run of same-numbered headers into its list,
 * reading matches as length-delimited sub-messages through InterManorFight.Read, and sends other
 * numbers to the Lua extend table. Write emits one header per element, so empty lists produce no
 * bytes. MsgResponseFightShowHelper in InterMsg_merge copies these three lists.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = "MsgResponseFightShow")]
    public class MsgResponseFightShow : Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Initialised here so Read and the helpers can call Clear and Add on a fresh instance.
        /// </summary>
        [ProtoMember(1, Name = @"first_round", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<InterManorFight> first_round = new System.Collections.Generic.List<InterManorFight>();

        [ProtoMember(2, Name = @"second_round", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<InterManorFight> second_round = new System.Collections.Generic.List<InterManorFight>();

        [ProtoMember(3, Name = @"bye_guild", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<string> bye_guild = new System.Collections.Generic.List<string>();

        public MsgResponseFightShow()
        {
            MsgId = 1235391997u;
        }

        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num = 0;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                    case 1:
                        {
                            // The current header's number is kept so TryReadFieldHeader continues
                            // only while the next header is again field 1.
                            int fieldNumber = reader.FieldNumber;
                            // Cleared before the run so a reused instance does not append to
                            // matches from a previous read.
                            first_round.Clear();
                            do
                            {
                                // The token limits InterManorFight.Read to the length-delimited
                                // bytes of this entry; EndSubItem must run before the next header
                                // is read.
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                InterManorFight interManorFight = new InterManorFight();
                                interManorFight.Read(reader);
                                first_round.Add(interManorFight);
                                ProtoReader.EndSubItem(token, reader);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                    case 2:
                        {
                            int fieldNumber = reader.FieldNumber;
                            second_round.Clear();
                            do
                            {
                                SubItemToken token2 = ProtoReader.StartSubItem(reader);
                                InterManorFight interManorFight2 = new InterManorFight();
                                interManorFight2.Read(reader);
                                second_round.Add(interManorFight2);
                                ProtoReader.EndSubItem(token2, reader);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                    case 3:
                        {
                            // Strings are repeated without packing: each name carries its own
                            // header, so two byes produce header 3, name, header 3, name.
                            int fieldNumber = reader.FieldNumber;
                            bye_guild.Clear();
                            do
                            {
                                bye_guild.Add(reader.ReadString());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Written in field order 1, 2, 3, with all of first_round before second_round, so Read
            // sees each list as one contiguous run.
            if (first_round != null)
            {
                System.Collections.Generic.List<InterManorFight> list = first_round;
                foreach (InterManorFight item in list)
                {
                    // WireType.String is the length-delimited wire type, used for nested messages
                    // as well as text.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (second_round != null)
            {
                System.Collections.Generic.List<InterManorFight> list = second_round;
                foreach (InterManorFight item in list)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (bye_guild != null)
            {
                System.Collections.Generic.List<string> list = bye_guild;
                foreach (string item in list)
                {
                    // One header per string, matching the per-element loop in case 3 of Read.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteString(item, writer);
                }
            }
        }
    }
}
