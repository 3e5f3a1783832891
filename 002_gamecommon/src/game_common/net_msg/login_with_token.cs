/*
 * Defines PlayerPvPData, a message of three counters (allscore, dailycount, weeklyscore) that uses
 * the same explicit field loop as the other net messages. Its MsgId is the same value that
 * TeamPvPData_register passes to MsgFactory.RegCreator. A helper class copies or merges one
 * instance into another.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg{
    /// <summary>
    ///玩家PVP数据
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PlayerPvPData")]
    public class PlayerPvPData : ProtoBuf.Net.Msg
    {

        /// <summary>
        /// This MsgId matches the id registered in TeamPvPData_register.Register.
        /// </summary>
        public PlayerPvPData()
        {
            MsgId = 3797163656;
        }

        public LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="allscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int allscore;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="dailycount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int dailycount;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="weeklyscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int weeklyscore;

        /// <summary>
        /// Fields 1 to 3 are int32 varints. Other field numbers go into extend, which is reset to
        /// null at the start, while the counters keep their prior values if they are absent from
        /// the input.
        /// </summary>
        public override void  Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while (true) {
              int fieldId = reader.ReadFieldHeader(); if (fieldId <= 0) break;
              switch (fieldId) {
                case 1:
                  this.allscore = reader.ReadInt32();
                  break;
                case 2:
                  this.dailycount = reader.ReadInt32();
                  break;
                case 3:
                  this.weeklyscore = reader.ReadInt32();
                  break;
                default:
                  LuaEnv lua = LuaManager.Instance.LuaEnv;
                  if (extend == null) extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                  LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, fieldId);
                  break;
              }
            }
        }

        /// <summary>
        /// Each counter is written only when non-zero, so an all-zero instance encodes to an empty
        /// body.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if ((global::System.Int32)allscore!=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)allscore, writer);
            }
            if ((global::System.Int32)dailycount!=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)dailycount, writer);
            }
            if ((global::System.Int32)weeklyscore!=0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((global::System.Int32)weeklyscore, writer);
            }
        }
    }

	public class PlayerPvPDataHelper
	{
		/// <summary>
		/// Overwrites all three counters unconditionally, so zeros in src replace the values in
		/// dest. extend is not copied.
		/// </summary>
		public static void Copy(PlayerPvPData dest, PlayerPvPData src)
		{
			dest.allscore = src.allscore;
			dest.dailycount = src.dailycount;
			dest.weeklyscore = src.weeklyscore;
		}

		/// <summary>
		/// Takes only the counters that are non-zero in src. For example, dest allscore 120 and
		/// dailycount 3, merged with src allscore 0 and dailycount 4, gives allscore 120 and
		/// dailycount 4. Merge never sets a counter to zero; Copy does that.
		/// </summary>
		public static void Merge(PlayerPvPData dest, PlayerPvPData src)
		{
			if (src.allscore != 0) dest.allscore = src.allscore;
			if (src.dailycount != 0) dest.dailycount = src.dailycount;
			if (src.weeklyscore != 0) dest.weeklyscore = src.weeklyscore;
		}

	}
}
