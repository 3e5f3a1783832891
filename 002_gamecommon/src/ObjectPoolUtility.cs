/*
 * Shared pools whose release hooks reset a MemoryStream to empty at position 0 and clear a LuaMsg,
 * so reused objects start empty.
 */
using System.IO;
using ProtoBuf.Net;
using UnityEngine;

public class ObjectPoolUtility {
  public static ObjectPool<MemoryStream> MemoryStreamPool = new ObjectPool<MemoryStream>(null, (data) => {
    data.SetLength(0);
    data.Position = 0;
  });

  public static ObjectPool<LuaMsg> LuaMsgPool = new ObjectPool<LuaMsg>(null, (data)=> {
    data.Clear();
  });
}
