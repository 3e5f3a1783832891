/*
 * Routes received network messages to C# handlers and to a Lua router. Connectors' receive ring
 * buffers are registered with AddReceiveRingBuff. Each Update call drains them in list order, up
 * to 200 messages in total, and decodes each message for the C# handlers or the Lua side or both.
 * Every MsgInfo is then returned to its connector. C# handlers are multicast delegates keyed by
 * message ID. The lazily created singleton calls ProtoFactoryRegistor.Register when it is built.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Net;
using Game.Common;
using UnityEngine;
using XLua;

//网络消息路由器
public class MsgRouter {
  /// <summary>
  /// The cap is shared across all ring buffers in one Update call, not counted per buffer. Invalid
  /// packets count toward it too.
  /// </summary>
  private const int MAX_MSG_PER_FRAME = 200;

  private static MsgRouter _instance;
  public static MsgRouter instance {
    get {
      if (_instance == null) {
        _instance = new MsgRouter();
      }
      return _instance;
    }
  }
  private LuaFunction mLuaMsgHandler;

  //id -> msg 的监听lua
  private HashSet<uint> mLuaMsgListener = new HashSet<uint>();
  //id -> msg 的处理者映射表
  private Dictionary<UInt32, MsgHandler> _handlerMap = new Dictionary<uint, MsgHandler>();

  private List<RingBuffer<MsgInfo>> _ringBufferList = new List<RingBuffer<MsgInfo>>();

  private MsgRouter() {
    Init();

    return;
  }

  protected void Init() {
    ProtoFactoryRegistor.Register();
    return;
  }

  public void Handle<T>(MsgHandler handler, bool val) where T : ProtoBuf.Net.Msg
  {
    Handle(typeof(T), handler, val);
  }

  public void Handle(System.Type type, MsgHandler msgHandler, bool isAdd) {
    if (type == null) {
      return;
    }

    // Type-based registration keys handlers by the CRC32 of the type's full name. DispatchMessage
    // looks handlers up by msg.MsgId, so it finds them only when that ID has the same value.
    uint msgId = Game.Common.CRC.GetCRC32(type.FullName);
    Handle(msgId, msgHandler, isAdd);
  }

  public void Handle(UInt32 msgId, MsgHandler msgHandler, bool isAdd) {
    if (msgHandler == null) {
      return;
    }

    // Adding to an existing ID appends to the delegate. Removing the last handler drops the map
    // entry, so ContainsKey reflects only IDs with live handlers.
    if(isAdd) {
      if(!_handlerMap.ContainsKey(msgId)) {
        _handlerMap.Add(msgId, msgHandler);
      } else {
        _handlerMap[msgId] += msgHandler;
      }
    } else {
      if(_handlerMap.ContainsKey(msgId)) {
        _handlerMap[msgId] -= msgHandler;
        if (_handlerMap[msgId] == null) {
          _handlerMap.Remove(msgId);
        }
      }
    }
  }


  public void Clear(Type t) {
    uint msgId = Game.Common.CRC.GetCRC32(t.FullName);
    Clear(msgId);
  }

  //清除消息监听
  public void Clear(UInt32 msgId) {
    _handlerMap.Remove(msgId);
  }


  public void AddMsgListener<T>(MsgHandler callback) where T : ProtoBuf.Net.Msg
  {
    Handle<T>(callback, true);
  }

  public void RemoveMsgListener<T>(MsgHandler callback) where T : ProtoBuf.Net.Msg
  {
    Handle<T>(callback, false);
  }


  public void AddLuaMsgListener(UInt32 msgId) {
    if (!mLuaMsgListener.Contains(msgId)) mLuaMsgListener.Add(msgId);
  }
  
  public void RemoveLuaMsgListener(UInt32 msgId) {
    mLuaMsgListener.Remove(msgId);
  }

  public void AddReceiveRingBuff(RingBuffer<MsgInfo> ringBuffer) {
    _ringBufferList.Add(ringBuffer);
  }

  /// <summary>
  /// For each buffer, reads until it is empty or the shared count reaches the cap; continue still
  /// advances the count, break does not. The MemoryStream overloads rewind to position 0, so the
  /// Lua path can reread info._ms after the C# path has read it. Invalid entries are recycled
  /// before continue, and the rest in finally, even when a handler throws.
  /// </summary>
  public void Update() {
    int dealNum = 0;
    for (int i = 0; i < _ringBufferList.Count; ++i) {
      RingBuffer<MsgInfo> ringBuffer = _ringBufferList[i];
      for (; dealNum < MAX_MSG_PER_FRAME; ++dealNum) {
        MsgInfo info = ringBuffer.Read();
        if(info == null) {
          break;
        }

        //收包异常
        if (!info._isValid) {
          Log.LogError("收包异常", info._connector, info._msgId);  //包异常时处理之
          info._connector.RecycleMsgInfo(info);  
          continue;
        }

        try {
          UInt32 id = info._msgId;
          if (_handlerMap.ContainsKey(id)) {
            Msg msg = info._msg;
            // A message the connector already decoded is used as is. Otherwise it is rebuilt from
            // the raw stream.
            if (msg == null) {
              msg = MsgSerializer.Unserialize(id, info._ms);
            }
            DispatchMessage(msg, info._connector);
          }
          if (mLuaMsgListener.Contains(id)) {
            LuaMsg msg = MsgSerializer.UnserializeToLuaMsg(id, info._ms);
            DispatchLuaMessage(msg, info._connector);
          }
        } catch (Exception e) {
          UnityEngine.Debug.LogError("DispatchMessage Exception =>\n" + e);
        } finally {
          info._connector.RecycleMsgInfo(info);
        }
      }

      if (dealNum >= MAX_MSG_PER_FRAME && ringBuffer.ReadAvailable > 0) {
        Debug.LogErrorFormat("MsgRouter:Update => Dispatch msg count({0}) > MAX_MSG_PER_FRAME", i + ringBuffer.ReadAvailable);
      }
    }
  }

  public void DispatchMessage(Msg msg, BaseConnector connector) {
    Log.LogNetObj(msg, "dispatch: ", connector);
    uint id = msg.MsgId;

    if(_handlerMap.ContainsKey(id)) {
      _handlerMap[id](msg, connector);
    } else {
      Log.LogError("客户端没有监听的协议", id);
    }
  }

  /// <summary>
  /// The Lua handler is looked up once and cached. A table for the message is pushed and filled,
  /// then the handler and a copy of the table are pushed. lua_pcall calls the handler with one
  /// argument and no results, and sends errors to the loaded error function. lua_settop then drops
  /// everything pushed here.
  /// </summary>
  public void DispatchLuaMessage(LuaMsg msg, BaseConnector connector) {
    Log.LogNetObj(msg, "dispatchLua: ", connector);
    if (mLuaMsgHandler == null)
      mLuaMsgHandler = LuaManager.Instance.LuaEnv.Global.GetInPath<LuaFunction>("LuaMsgRouter.OnMsgHandler");
    if (mLuaMsgHandler != null) {
      var L = LuaManager.Instance.LuaEnv.L;
      //整理堆栈后将req压栈
      var oldTop = XLua.LuaDLL.Lua.lua_gettop(L);
      var errfn = XLua.LuaDLL.Lua.load_error_func(L,  LuaManager.Instance.LuaEnv.errorFuncRef);

      LuaProtoUtility.PushMsgTable(L, msg.MsgId);
      msg.ReadLuaMsgReal(L, msg.MsgId);

      mLuaMsgHandler.push(L);
      XLua.LuaDLL.Lua.lua_pushvalue(L, -2);
      XLua.LuaDLL.Lua.lua_pcall(L, 1, 0, errfn);

      //恢复堆栈
      XLua.LuaDLL.Lua.lua_settop(L, oldTop);
    }
  }


}
