/*
 * Holds every live SyncObject keyed by its uid and serves lookups for the sync listener. The last
 * instance constructed becomes the static singleton; a second construction only logs before
 * replacing it. Objects enter only through AddSyncObject, which refuses a uid already present.
 * They leave through RemoveSyncObject or the clear methods.
 */
using System.Collections.Generic;
using Game.Common;
using ProtoBuf.Net;

namespace Core.Net.SyncHandler
{

    //--------------------------------------
    // 单件
    //--------------------------------------
    public class SyncObjMgr
    {
        //--------------------------------------
        // 简单单件
        //--------------------------------------
        public static SyncObjMgr singleton;

        /// <summary>
        /// Keyed by SyncObject.uid. Duplicate uids are refused on add, so each uid maps to the
        /// first object added with it.
        /// </summary>
        private Dictionary<uint, SyncObject> m_dicSyncObj;

        public SyncObjMgr()
        {
            if (singleton != null)
            {
                Log.LogNormal(" error! you can instance SyncObjMgr more than twice!!!！");
            }
            singleton = this;
            m_dicSyncObj = new Dictionary<uint, SyncObject>();
        }

        //--------------------------------------
        // 加入SyncObject
        //--------------------------------------
        public void AddSyncObject(SyncObject kObj)
        {
            // On a uid conflict the existing entry is kept, and the new object is dropped after
            // logging.
            if (m_dicSyncObj.ContainsKey(kObj.uid))
            {
                Log.LogNormal("obj uid conflict!!!");
                return;
            }
            m_dicSyncObj[kObj.uid] = kObj;
        }

        //--------------------------------------
        // 删除SyncObject
        //--------------------------------------
        public void RemoveSyncObject(uint uid)
        {
            // Removing a uid that is not present does nothing.
            m_dicSyncObj.Remove(uid);
        }

        //--------------------------------------
        // 删除所有SyncObject
        //--------------------------------------
        public void RemoveAllSyncObject()
        {
            m_dicSyncObj.Clear();
        }

        //--------------------------------------
        // 删除所有SyncObject
        //--------------------------------------
        public void RemoveAllSyncObjectAndNotify()
        {
            // Clears the registry the same way as RemoveAllSyncObject. No removeSyncObj events are
            // sent.
            RemoveAllSyncObject();
        }


        //--------------------------------------
        // 查找SyncObject
        //--------------------------------------
        public SyncObject GetSyncObject(uint uid)
        {
            SyncObject kObj = null;
            if (m_dicSyncObj.TryGetValue(uid, out kObj))
            {
                return kObj;
            }
            return null;
        }

        //--------------------------------------
        // 遍历SyncObject
        //--------------------------------------
        public void ForeachSyncObject(System.Action<SyncObject> callback)
        {
            // The callback must not add or remove objects: changing a Dictionary during
            // enumeration makes the enumerator throw InvalidOperationException.
            foreach (SyncObject kObj in m_dicSyncObj.Values)
            {
                callback(kObj);
            }
        }

    }
}
