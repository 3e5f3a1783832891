/*
 * Defines MatrixRecord, a SyncObject carrying a level, a matrix id and a SyncMap of MatrixTrans
 * values keyed by uint32, plus Copy and Merge helpers for MatrixTrans and MatrixRecord. It has two
 * decode paths: Read fills fields for a standalone message, while SyncReadFromStream also records
 * each decoded field's name in mUpdateFieldFlag and calls DispatchFieldUpdate once the stream
 * ends. Both paths decode field 3 through shared static key and value delegates, which are
 * installed on the map before SyncMap.Read runs. MatrixRecordHelper delegates the map itself to
 * SyncMapHelper.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{


    [Serializable, ProtoContract(Name = "MatrixRecord")]
    public  class MatrixRecord : SyncObject {

        public LuaTable extend;

        [DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int level;

        [DefaultValue(0), ProtoMember(2, IsRequired = false, Name = "matrix_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int matrix_id;

        [DefaultValue((string)null), ProtoMember(3, IsRequired = false, Name = "trans", DataFormat = ProtoBuf.DataFormat.Default)]
        public SyncMap trans;



        /// <summary>
        /// Skips the entry's key header and reads the key as a uint32, boxed to object for the
        /// untyped map.
        /// </summary>
        private static READKEY s_READ_KEY_FUNC0 = (ProtoBuf.ProtoReader subReader) =>
        {
            subReader.ReadFieldHeader();
            return (object)(subReader.ReadUInt32());
        };
        /// <summary>
        /// Expects map to be a Dictionary&lt;object,object&gt;, since any other type makes the cast
        /// throw. It reuses the MatrixTrans already stored under the key, so an update reads into
        /// the existing instance instead of replacing it.
        /// </summary>
        private static READVALUE s_READ_VALUE_FUNC0 = (object map,object key,ProtoBuf.ProtoReader subReader) => 
            {
                Dictionary<object,object> tMap = (Dictionary<object,object>)map;
                if(!tMap.ContainsKey(key))
                {
                    // This placeholder keeps the indexer read below from throwing
                    // KeyNotFoundException for a new key.
                    tMap[key] = null;
                }

                // The as cast yields null for the placeholder or for a non-MatrixTrans value,
                // which triggers the creation below.
                MatrixTrans sub = tMap[key] as MatrixTrans;
                subReader.ReadFieldHeader();

                // The value is a length-delimited sub-message, and the token bounds sub.Read to
                // it.
                SubItemToken subToken = ProtoReader.StartSubItem(subReader);
                if (null == sub)
                {
                    sub = new MatrixTrans();
                }
                sub.Read(subReader);
                tMap[key] = sub;
                ProtoReader.EndSubItem(subToken, subReader);
            };


        public MatrixRecord(){

            this.MsgId = 3396743178u;




        }

        /// <summary>
        /// Unlike Read, this path does not reset extend, so unknown fields accumulate in the
        /// existing table. Every decoded field name, including those from Lua, is added to
        /// mUpdateFieldFlag.
        /// </summary>
        public override void SyncReadFromStream(ProtoReader reader)
        {

            var field = 0;
            while ((field = reader.ReadFieldHeader()) > 0) {

                SubItemToken token;
                switch (field)
                {
                    case 1:
                        this.level = reader.ReadInt32();
                        base.mUpdateFieldFlag.Add("level");
                        break;

                    case 2:
                        this.matrix_id = reader.ReadInt32();
                        base.mUpdateFieldFlag.Add("matrix_id");
                        break;

                    case 3:

                        token = ProtoBuf.ProtoReader.StartSubItem( reader);
                        if(null==this.trans)
                        {
                            this.trans = new SyncMap();
                        }
                        // The delegates are set on every read because a map created with new
                        // SyncMap(), here or in MatrixRecordHelper, has none until this point.
                        this.trans.SetReadKeyFun(s_READ_KEY_FUNC0);
                        this.trans.SetReadValueFun(s_READ_VALUE_FUNC0);
                        this.trans.Read(reader);
                        ProtoReader.EndSubItem(token, reader);
                        this.mUpdateFieldFlag.Add("trans");
                        break;

                    default:
                        var  luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field, base.mUpdateFieldFlag);
                        break;

                }


            }
            // Runs once after the loop, so it sees every field name added during this pass.
            DispatchFieldUpdate();

        }

        public override void Read(ProtoReader reader)
        {
            extend = null;

            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {

                SubItemToken token;
                switch (field)
                {
                    case 1:
                        this.level = reader.ReadInt32();
                        break;

                    case 2:
                        this.matrix_id = reader.ReadInt32();
                        break;

                    case 3:
                        token = ProtoBuf.ProtoReader.StartSubItem( reader);
                        if(null==this.trans)
                        {
                            this.trans = new SyncMap();
                        }
                        this.trans.SetReadKeyFun(s_READ_KEY_FUNC0);
                        this.trans.SetReadValueFun(s_READ_VALUE_FUNC0);
                        this.trans.Read(reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;

                    default:
                        var  luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;

                }


            }
        }
        public override void Write(ProtoWriter writer)
        {

            if(this.level !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.level,writer);
            }


            if(this.matrix_id !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.matrix_id,writer);
            }


            // A non-null map is written even when it holds no entries.
            if (this.trans != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(this.trans, writer);
                this.trans.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token,writer);
            }

        }



    }

    public class MatrixTransHelper
    {


        public static void Copy(MatrixTrans dest,MatrixTrans src){


            dest.matrix_id = src.matrix_id;

            dest.lv = src.lv;

        }

        /// <summary>
        /// For example, dest {matrix_id 4, lv 2} merged with src {0, 5} becomes {4, 5}.
        /// </summary>
        public static void Merge(MatrixTrans dest,MatrixTrans src){

            if(src.matrix_id !=0)
            {
                dest.matrix_id = src.matrix_id;
            }

            if(src.lv !=0)
            {
                dest.lv = src.lv;
            }

        }
    }
    public class MatrixRecordHelper
    {


        /// <summary>
        /// Mirrors src: a null src.trans sets dest.trans to null. Otherwise dest keeps or gets a
        /// map, and SyncMapHelper.Copy fills it.
        /// </summary>
        public static void Copy(MatrixRecord dest,MatrixRecord src){


            dest.level = src.level;

            dest.matrix_id = src.matrix_id;

            if (null == src.trans)
            {

                dest.trans = null;

            }else
            {

                if (null == dest.trans)
                {
                    dest.trans = new SyncMap();
                }

                SyncMapHelper.Copy(dest.trans,src.trans);

            }

        }

        /// <summary>
        /// Never clears a value: a null src.trans or a zero level leaves dest's value in place.
        /// </summary>
        public static void Merge(MatrixRecord dest,MatrixRecord src){

            if(src.level !=0)
            {
                dest.level = src.level;
            }

            if(src.matrix_id !=0)
            {
                dest.matrix_id = src.matrix_id;
            }

            if (null != src.trans)
            {
                if (null == dest.trans)
                {
                    dest.trans = new SyncMap();
                }

                SyncMapHelper.Merge(dest.trans,src.trans);

            }

        }
    }
}
