/*
 * Carries a map of integer keys to integer values, finishs, decoded from a nested protobuf
 * sub-message. The two read paths differ only in bookkeeping. SyncReadFromStream adds each field
 * name it reads to mUpdateFieldFlag and calls DispatchFieldUpdate at the end, while Read clears
 * the Lua table extend first and records nothing. Unknown tags are handed to LuaProtoUtility with
 * this type's MsgId. Write emits only finishs, and only when it is non-null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using ProtoBuf.Net;
using XLua;
using game_common.net_msg;


namespace game_common.net_msg
{
    [global::System.Serializable][global::ProtoBuf.ProtoContract(Name = @"FinishedGuideInfo")]
    public  class FinishedGuideInfo : global::ProtoBuf.Net.SyncObject
    {

        public FinishedGuideInfo()
        {
            // Fixed MsgId, given to LuaProtoUtility both for creating extend and for every unknown
            // field read into it.
            MsgId = 4059022631;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"finishs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SyncMap finishs;

        public XLua.LuaTable extend;

        /// <summary>
        /// Runs until ReadFieldHeader returns 0 at the end of the message. extend survives between
        /// calls, so unknown fields keep accumulating in the same table.
        /// </summary>
        public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
        {                    
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch(tag)
                {     
                    case 1:        
                        
                        // Entering the sub-item limits reading to the map's bytes. EndSubItem must
                        // follow so the outer loop continues from the next field.
                        var subItemToken = ProtoReader.StartSubItem(reader);
                        // The same SyncMap object is kept between reads. One is created only on
                        // first use.
                        if (this.finishs == null)
                        {
                            finishs = new SyncMap();
                        }
                        // Key and value each sit behind a field header inside the entry. The
                        // header is consumed but its tag is ignored, so any tag is accepted.
                        READKEY readKeyFun =  (ProtoReader subReader) =>
                        {
                            int tt = subReader.ReadFieldHeader();
                            return subReader.ReadInt32();
                        };
                        
                        // The entry is written through the dictionary indexer. A key seen twice
                        // keeps its last value instead of raising a duplicate-key error.
                        READVALUE readValueFun = (object map, object key, ProtoReader subReader) => {
                            var data = map as Dictionary<System.Object, System.Object>;
                            int tt = subReader.ReadFieldHeader();
                            data[key] = subReader.ReadInt32();
                            return;
                        };
                        
                        // The delegates are installed on every tag 1 read, just before
                        // finishs.Read uses the outer reader.
                        finishs.SetReadKeyFun(readKeyFun);
                        finishs.SetReadValueFun(readValueFun);
                        finishs.Read(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        // Added for each occurrence of tag 1, even when the map contents come out
                        // the same.
                        mUpdateFieldFlag.Add("finishs");
                        continue;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (null == extend)
                        {
          					extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator,MsgId);   
                        }
                        LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, tag, mUpdateFieldFlag);    
                        continue;                                                   
                }
            DispatchFieldUpdate();
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {      
            // Only extend is reset. finishs and its entries carry over into the full read.
            this.extend = null;                                      
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0)
                switch(tag)
                {     
                    case 1:        
                        
                        var subItemToken = ProtoReader.StartSubItem(reader);
                        if (this.finishs == null)
                        {
                            finishs = new SyncMap();
                        }
                        READKEY readKeyFun =  (ProtoReader subReader) =>
                        {
                            int tt = subReader.ReadFieldHeader();
                            return subReader.ReadInt32();
                        };
                        
                        READVALUE readValueFun = (object map, object key, ProtoReader subReader) => {
                            var data = map as Dictionary<System.Object, System.Object>;
                            int tt = subReader.ReadFieldHeader();
                            data[key] = subReader.ReadInt32();
                            return;
                        };
                        
                        finishs.SetReadKeyFun(readKeyFun);
                        finishs.SetReadValueFun(readValueFun);
                        finishs.Read(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        continue;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if(null == extend)
                        {
          					extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);   
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, tag);
                        
                      continue;                                                   
                }
        }
        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {                                   
            if (finishs != null)
            {
                // The map is written as a length-delimited sub-message, which is the shape
                // StartSubItem expects when reading.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                var subItemToken = ProtoBuf.ProtoWriter.StartSubItem(finishs, writer);
                finishs.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
            }
        }
    }
}
