/*
 * Base class for network-synced objects: a Msg with a uid and per-field change callbacks.
 * Callbacks are registered by field name. DispatchFieldUpdate runs the callbacks for each name
 * held in mUpdateFieldFlag once and then empties that set.
 */
using System.Collections.Generic;
using ProtoBuf;
using game_common.net_msg;

namespace ProtoBuf.Net
{
    //////////////////////////////////////////////////////////////
    // 可以同步的对象
    //////////////////////////////////////////////////////////////
    public class SyncObject : Msg
    {
        /// <summary>
        /// Key under which SyncObjMgr stores the object.
        /// </summary>
        public uint uid
        {
            get;
            set;
        }

        //////////////////////////////////////////////
        //update callback
        //////////////////////////////////////////////
        protected HashSet<string> mUpdateFieldFlag
        {
            get
            {
                // The set is created on first access, so code that reads _updateFieldFlag directly
                // must handle null, as Clear and DispatchFieldUpdate do.
                if (_updateFieldFlag == null)
                {
                    _updateFieldFlag = new HashSet<string>();
                }
                return _updateFieldFlag;
            }
        }

        private HashSet<string> _updateFieldFlag = null;
        /// <summary>
        /// Maps a field name to a multicast callback. Entries with no callbacks left are removed.
        /// </summary>
        protected Dictionary<string, FIELD_UPDATE_CALL_BACK> m_listFieldUpdate = null;
        
        //--------------------------------------
        // 字段更新回调
        //--------------------------------------
        public void RegisterFieldUpdateCallBack(string fieldName, FIELD_UPDATE_CALL_BACK kCallback)
        {
            if (m_listFieldUpdate == null)
            {
                m_listFieldUpdate = new Dictionary<string, FIELD_UPDATE_CALL_BACK>();
            }
            FIELD_UPDATE_CALL_BACK kTmpCB = null;
            if (m_listFieldUpdate.TryGetValue(fieldName, out kTmpCB))
            {
                // Removing the callback before adding it means registering the same delegate twice
                // leaves one copy.
                kTmpCB -= kCallback;
                kTmpCB += kCallback;
                m_listFieldUpdate[fieldName] = kTmpCB;
            }
            else
            {
                // Here kTmpCB is null, and removing from null stays null, so the stored result is
                // just the new callback.
                kTmpCB -= kCallback;
                kTmpCB += kCallback;
                m_listFieldUpdate[fieldName] = kTmpCB;
            }
        }

        public void RemoveFieldUpdateCallBack(string fieldName, FIELD_UPDATE_CALL_BACK kCallback)
        {
            if (m_listFieldUpdate == null)
            {
                return;
            }
            FIELD_UPDATE_CALL_BACK kTmpCB = null;
            if (m_listFieldUpdate.TryGetValue(fieldName, out kTmpCB))
            {
                kTmpCB -= kCallback;
                // Dropping empty entries keeps dispatch from finding a null delegate.
                if (kTmpCB == null)
                {
                    m_listFieldUpdate.Remove(fieldName);
                }
                else
                {
                    m_listFieldUpdate[fieldName] = kTmpCB;
                }
            }
        }


        /// <summary>
        /// Only clears pending field flags; registered callbacks remain.
        /// </summary>
        public virtual void Clear()
        {
            if (_updateFieldFlag != null)
            {
                _updateFieldFlag.Clear();
            }
        }
        
        //--------------------------------------
        // 派发属性更新
        //--------------------------------------
        public void DispatchFieldUpdate()
        {
            if (_updateFieldFlag == null || _updateFieldFlag.Count == 0)
            {
                return;
            }
            // Fields with no registered callback are skipped, and the set is emptied afterward, so
            // each change notifies once. For example, flags {hp, mp} with a callback only on hp
            // run that one callback and leave the set empty.
            HashSet<string>.Enumerator iter = _updateFieldFlag.GetEnumerator();
            while (iter.MoveNext())
            {
                string fieldName = iter.Current;

                FIELD_UPDATE_CALL_BACK kTmpCB = null;
                if ((m_listFieldUpdate != null) && m_listFieldUpdate.TryGetValue(fieldName, out kTmpCB))
                {
                    if (kTmpCB != null)
                    {
                        kTmpCB();
                    }
                }
            }
            _updateFieldFlag.Clear();
        }

    }

}
