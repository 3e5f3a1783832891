using System;
using System.Collections.Generic;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    /// <summary>
    /// Creates a message object from its wire id. Every feature's *_register class tells it which
    /// type each id stands for (ProtoFactoryRegistor calls them all before any message is read).
    /// </summary>
    public static class MsgFactory
    {
        private static Dictionary<uint, Func<Msg>> _creators = new Dictionary<uint, Func<Msg>>();

        public static void RegCreator<T>(uint msgId) where T : Msg, new()
        {
            _creators[msgId] = () => new T();
        }

        /// <summary>
        /// Returns null for an id nobody registered.
        /// </summary>
        public static Msg CreateMsg(uint msgId)
        {
            Func<Msg> creator;
            if (_creators.TryGetValue(msgId, out creator))
            {
                return creator();
            }
            return null;
        }
    }
}
