/*
 * Registers message ids for a voice-contest message set and defines three of those messages with
 * hand-written protobuf Read and Write. Each constructor stores in MsgId the same number that
 * Register passes to MsgFactory.RegCreator for that type. Read walks field headers, assigns the
 * known fields and routes unknown ones into a lazily created Lua table. Write emits only fields
 * that differ from their defaults.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using XLua;

namespace game_common.net_msg
{

    public class GameGoodVoiceMsg_register
    {
      public static void Register()
      {
          // Each id here must match the MsgId assigned in the corresponding type's constructor;
          // for the request, response and submit types below the numbers agree.
          MsgFactory.RegCreator<MsgApplyRequest>(1865923642);
          MsgFactory.RegCreator<MsgApplyResponse>(2559835311);
          MsgFactory.RegCreator<MsgSubmitRequest>(2189462712);
          MsgFactory.RegCreator<MsgSubmitResponse>(2613619091);
          MsgFactory.RegCreator<MsgBuyFlowerRequest>(2625577123);
          MsgFactory.RegCreator<MsgGiveFlowerRequest>(1710877955);
          MsgFactory.RegCreator<MsgGiveFlowerResponse>(3348937462);
          MsgFactory.RegCreator<MsgVoteRequest>(3413612012);
          MsgFactory.RegCreator<MsgVoteResponse>(4152871783);
          MsgFactory.RegCreator<MsgAskVotesNoticeRequest>(1337938086);
          MsgFactory.RegCreator<MsgAskVotesNoticeResponse>(1628089132);
          MsgFactory.RegCreator<MsgCareRequest>(2030416988);
          MsgFactory.RegCreator<MsgCareResponse>(1012140746);
      }
    }


    /// <summary>
    /// Carries no fields, so Read and Write are empty and extend is never filled.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"MsgApplyRequest")]
    public  class  MsgApplyRequest : ProtoBuf.Net.Msg 
    {

        public XLua.LuaTable extend = null;

        public MsgApplyRequest() 
        {
            MsgId = 1865923642;
        }
        #region Read Methodss

        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }
        #endregion

        #region Write Methods

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
        #endregion

    }


    [System.Serializable]
    [ProtoContract(Name = @"MsgApplyResponse")]
    public  class  MsgApplyResponse : ProtoBuf.Net.Msg 
    {

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
  		public int result = default(int);

        public XLua.LuaTable extend = null;

        public MsgApplyResponse() 
        {
            MsgId = 2559835311;
        }
        #region Read Methodss

        /// <summary>
        /// Same loop as the other messages: field 1 goes to result, and any other number goes to
        /// the lazily created extend table.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num=0;
            while((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, num);
                        break;
                    }   
                }
            }
        }
        #endregion

        #region Write Methods

        /// <summary>
        /// A result of 0 is not written, so the receiver sees 0 only through the field's default.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(result != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
        }
        #endregion

    }


    [System.Serializable]
    [ProtoContract(Name = @"MsgSubmitRequest")]
    public  class  MsgSubmitRequest : ProtoBuf.Net.Msg 
    {

        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"voice_intro", DataFormat = DataFormat.Default)]
  		public string voice_intro = "";
        
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"web_voice_uid", DataFormat = DataFormat.Default)]
  		public string web_voice_uid = "";
        
        /// <summary>
        /// Repeated field that starts as an empty list and has no DefaultValue, because Write
        /// checks it for null rather than for a default.
        /// </summary>
        [ProtoMember(3, Name = @"voice_details", DataFormat = DataFormat.TwosComplement)]
  		public List<int> voice_details = new List<int>();

        public XLua.LuaTable extend = null;

        public MsgSubmitRequest() 
        {
            MsgId = 2189462712;
        }
        #region Read Methodss

        /// <summary>
        /// voice_details is appended to and never cleared here, so reading into an instance whose
        /// list already holds values keeps those values ahead of the new ones.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num=0;
            while((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        voice_intro = reader.ReadString();
                        break;
                    case 2:
                        web_voice_uid = reader.ReadString();
                        break;
                    case 3:
                        // Accepts both encodings of a repeated int field: a separate varint per
                        // element, or one length-delimited packed block, which arrives with
                        // WireType.String.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            var i = reader.FieldNumber;
                            // Reads the current element, then keeps reading while the next header
                            // repeats the same field number. For example, three consecutive
                            // field-3 entries are consumed in one pass.
                            do
                             voice_details.Add(reader.ReadInt32());
                            while (reader.TryReadFieldHeader(i));
                        }
                        else
                        {
                             // Packed form: reads varints until the sub-item's length is used up,
                             // then returns to the outer message.
                             var token = ProtoReader.StartSubItem(reader);
                             while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                    voice_details.Add(reader.ReadInt32());
                             ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, num);
                        break;
                    }   
                }
            }
        }
        #endregion

        #region Write Methods

        /// <summary>
        /// Writes voice_details unpacked, with one field-3 header per element; Read accepts this
        /// form as well as the packed one. An empty list writes nothing for field 3.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(voice_intro != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(voice_intro, writer);
            }
            if(web_voice_uid != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(web_voice_uid, writer);
            }
            if (voice_details != null){
                foreach (var v in voice_details){
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(v, writer);
                }
            }
        }
        #endregion

    }
}
