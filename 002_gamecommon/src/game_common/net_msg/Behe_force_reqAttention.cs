/*
 * Defines three request messages that carry matrix ids, registers each one with MsgFactory under a
 * numeric id, and supplies Copy and Merge helpers for them. Each constructor sets the same MsgId
 * that Register binds to its type, so the two numbers must change together. Read walks protobuf
 * field headers, fills the fields it knows and hands any other field to a Lua table created on
 * demand. Write emits only non-zero fields, and the helpers either copy every field or merge only
 * the non-zero ones.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    public class MatrixMsg_register
    {
        
        /// <summary>
        /// Each call binds an id to the type whose constructor assigns that same MsgId, so the
        /// literals here and in the constructors must stay equal.
        /// </summary>
        public static void Register() {
            MsgFactory.RegCreator<MsgRequestMatrixUpLevel>(870862367u);
            MsgFactory.RegCreator<MsgRequestMatrixTrans>(206390531u);
            MsgFactory.RegCreator<MsgRequestChangeMatrix>(3726264945u);
        }

}
    [Serializable, ProtoContract(Name = "MsgRequestMatrixUpLevel")]
    public  class MsgRequestMatrixUpLevel : Msg
    {
        /// <summary>
        /// Reserved for fields whose numbers Read does not handle; this class's Read and Write
        /// never set or emit it.
        /// </summary>
        public LuaTable extend;

        public MsgRequestMatrixUpLevel()
        {

            this.MsgId = 870862367u;
        }

        public override void Read(ProtoReader reader)
        {
        }
        public override void Write(ProtoWriter writer)
        {





        }



    }
    [Serializable, ProtoContract(Name = "MsgRequestMatrixTrans")]
    public  class MsgRequestMatrixTrans : Msg
    {
        public LuaTable extend;

        /// <summary>
        /// Variant encoding with TwosComplement writes a negative value sign-extended as a ten-byte
        /// varint, while small positive ids take one or two bytes.
        /// </summary>
        [DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "matrix_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int matrix_id;

        public MsgRequestMatrixTrans()
        {

            this.MsgId = 206390531u;
        }

        public override void Read(ProtoReader reader)
        {
            // Cleared first so unknown fields from an earlier Read of a reused instance do not
            // linger. Known fields are not reset, so a field absent from the stream keeps its
            // previous value.
            extend = null;

            int field;
            // ReadFieldHeader returns 0 at the end of the message, which ends the loop.
            while ((field = reader.ReadFieldHeader()) > 0)
            {

                switch (field)
                {

                    case 1:
                        this.matrix_id = reader.ReadInt32();
                        break;


                    default:
                        var  luaEnv = LuaManager.Instance.LuaEnv;
                        // The table is created only for the first unrecognized field number, so
                        // extend stays null when every field is known.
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

            // A zero value is left out, as the protobuf default. A receiver reading into a fresh
            // object sees 0, but a reused object keeps its old value because Read leaves absent
            // fields untouched.
            if(this.matrix_id !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.matrix_id,writer);
            }



        }



    }
    [Serializable, ProtoContract(Name = "MsgRequestChangeMatrix")]
    public  class MsgRequestChangeMatrix : Msg
    {
        public LuaTable extend;

        [DefaultValue(0), ProtoMember(1, IsRequired = false, Name = "matrix_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int matrix_id;

        [DefaultValue(0), ProtoMember(2, IsRequired = false, Name = "from", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int from;

        public MsgRequestChangeMatrix()
        {

            this.MsgId = 3726264945u;
        }

        public override void Read(ProtoReader reader)
        {
            extend = null;

            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {

                switch (field)
                {

                    case 1:
                        this.matrix_id = reader.ReadInt32();
                        break;

                    case 2:
                        this.from = reader.ReadInt32();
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

            if(this.matrix_id !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.matrix_id,writer);
            }


            // Each field is checked on its own: from=0 with matrix_id=7 sends only field 1.
            if(this.from !=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant, writer); 
                ProtoBuf.ProtoWriter.WriteInt32(this.from,writer);
            }



        }



    }
    public class MsgRequestMatrixUpLevelHelper
    {


        public static void Copy(MsgRequestMatrixUpLevel dest,MsgRequestMatrixUpLevel src){




        }

        public static void Merge(MsgRequestMatrixUpLevel dest,MsgRequestMatrixUpLevel src){



        }
    }
    public class MsgRequestMatrixTransHelper
    {


        /// <summary>
        /// Overwrites every field, zero included, and leaves extend untouched.
        /// </summary>
        public static void Copy(MsgRequestMatrixTrans dest,MsgRequestMatrixTrans src){


            dest.matrix_id = src.matrix_id;

        }

        /// <summary>
        /// Only a non-zero source value wins. For example, dest.matrix_id=5 merged with
        /// src.matrix_id=0 stays 5, whereas Copy would set it to 0.
        /// </summary>
        public static void Merge(MsgRequestMatrixTrans dest,MsgRequestMatrixTrans src){

            if(src.matrix_id !=0)
            {
                dest.matrix_id = src.matrix_id;
            }

        }
    }
    public class MsgRequestChangeMatrixHelper
    {


        public static void Copy(MsgRequestChangeMatrix dest,MsgRequestChangeMatrix src){


            dest.matrix_id = src.matrix_id;

            dest.from = src.from;

        }

        /// <summary>
        /// Fields merge independently: src {matrix_id=0, from=3} over dest {matrix_id=9, from=1}
        /// gives {9, 3}.
        /// </summary>
        public static void Merge(MsgRequestChangeMatrix dest,MsgRequestChangeMatrix src){

            if(src.matrix_id !=0)
            {
                dest.matrix_id = src.matrix_id;
            }

            if(src.from !=0)
            {
                dest.from = src.from;
            }

        }
    }
}
