/*
 * Holds one event subscription: dispatch type, event id, an object callback, and a field name with
 * a player field-update callback. A new instance defaults to EventManger dispatch.
 */
using System;
using ProtoBuf.Net;

namespace BRIBETEC.UI
{
    internal class EventInfoVo : BRIBETEC.Base.Disposable
    {
        public EventDispatchType EventType;
        public EventEnum Evt;
        public Action<object> Callback;
        public string Field;
        public FIELD_UPDATE_CALL_BACK PlayerCallback;
        public EventInfoVo()
        {
            EventType = EventDispatchType.EventManger;
            Evt = EventEnum.None;
            Callback = null;
            Field = "";
            PlayerCallback = null;
        }
        protected override void OnDispose()
        {
            base.OnDispose();
            // Disposal sets the dispatch type to None, unlike the constructor's default, and drops
            // both callbacks.
            EventType = EventDispatchType.None;
            Evt = EventEnum.None;
            Callback = null;
            Field = "";
            PlayerCallback = null;
        }
    }
}
