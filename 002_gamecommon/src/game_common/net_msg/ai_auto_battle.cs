/*
 * Declares two messages with no fields. Their Read and Write are empty, so Write puts out no
 * bytes, and each constructor sets only its MsgId.
 */
namespace game_common.net_msg
{
    using System;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [ProtoContract(Name="MsgRequestOpenAiAutoBattle")]
    [Serializable]
    public class MsgRequestOpenAiAutoBattle : Msg
    {
        /// <summary>
        /// Nothing in this class assigns it, so it stays null.
        /// </summary>
        public LuaTable extend = null;

        public MsgRequestOpenAiAutoBattle()
        {
            this.MsgId = 944291583u;
        }

        public override void Read(ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }
    }

    [ProtoContract(Name="MsgRequestStopAiAutoBattle")]
    [Serializable]
    public class MsgRequestStopAiAutoBattle : Msg
    {
        /// <summary>
        /// Never assigned in this class either, since Read does nothing.
        /// </summary>
        public LuaTable extend = null;

        public MsgRequestStopAiAutoBattle()
        {
            this.MsgId = 1877427771u;
        }

        public override void Read(ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }
    }
}
