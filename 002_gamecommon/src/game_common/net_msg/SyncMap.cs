/*
 * A synced key-value map that applies full or delta updates from a protobuf stream and reports
 * each change to registered callbacks. Reading a key and a value is done by functions set through
 * SetReadKeyFun and SetReadValueFun, which must be set before Read. The value function stores the
 * value into the map itself. Separate add, update and delete callback lists receive the key and
 * value. CopyFrom and MergeFrom change the map without calling any callback.
 */
using System.Collections.Generic;
using ProtoBuf;
using Game.Common;

namespace game_common.net_msg
{
    public class SyncMap : ProtoBuf.Net.SyncObject
    {
        /// <summary>
        /// Receives the key and its value; for deletes, the value that was removed.
        /// </summary>
        public delegate void MAPSYNCHANDLER(object key, object value);

        private READKEY m_funReadKey;
        private READVALUE m_funReadValue;

        private List<MAPSYNCHANDLER> m_listOnAdd;
        private List<MAPSYNCHANDLER> m_listOnUpdate;
        private List<MAPSYNCHANDLER> m_listOnDel;


        /// <summary>
        /// Keys are objects, so lookups use Equals and GetHashCode. Boxed numbers of the same type
        /// and value match.
        /// </summary>
        Dictionary<object, object> m_map = new Dictionary<object, object>();

        /// <summary>
        /// Resets the data, the reader functions and the callbacks, so both reader functions must
        /// be set again before the next Read.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            m_map.Clear();
            m_funReadKey = null;
            m_funReadValue = null;
            if (m_listOnAdd != null)
            {
                m_listOnAdd.Clear();
            }
            if (m_listOnDel != null)
            {
                m_listOnDel.Clear();
            }
            if (m_listOnUpdate != null)
            {
                m_listOnUpdate.Clear();
            }
        }


        public void SetReadKeyFun(READKEY keyFun)
        {
            m_funReadKey = keyFun;
        }

        public void SetReadValueFun(READVALUE valFun)
        {
            m_funReadValue = valFun;
        }


        #region call back

        /// <summary>
        /// The list is created on first add. A delegate already present, by delegate equality, is
        /// not added twice.
        /// </summary>
        private void AddCallBackImp(ref List<MAPSYNCHANDLER> kList, MAPSYNCHANDLER callback)
        {
            if (kList == null)
            {
                kList = new List<MAPSYNCHANDLER>();
            }
            if (kList.IndexOf(callback) == -1)
            {
                kList.Add(callback);
            }
        }

        /// <summary>
        /// Removing from a list never created, or removing a callback not in it, does nothing.
        /// </summary>
        private void RemoveCallBackImp(ref List<MAPSYNCHANDLER> kList, MAPSYNCHANDLER callback)
        {
            if (kList == null)
            {
                return;
            }

            kList.Remove(callback);
        }

        public void AddOnAddCallBack(MAPSYNCHANDLER addCallBack)
        {
            AddCallBackImp(ref m_listOnAdd, addCallBack);
        }

        public void RemoveOnAddCallBack(MAPSYNCHANDLER addCallBack)
        {
            RemoveCallBackImp(ref m_listOnAdd, addCallBack);
        }

        public void AddOnUpdateCallBack(MAPSYNCHANDLER updateCallBack)
        {
            AddCallBackImp(ref m_listOnUpdate, updateCallBack);
        }

        public void RemoveOnUpdateCallBack(MAPSYNCHANDLER updateCallBack)
        {
            RemoveCallBackImp(ref m_listOnUpdate, updateCallBack);
        }

        public void AddOnDelCallBack(MAPSYNCHANDLER delCallBack)
        {
            AddCallBackImp(ref m_listOnDel, delCallBack);
        }

        public void RemoveOnDelCallBack(MAPSYNCHANDLER delCallBack)
        {
            RemoveCallBackImp(ref m_listOnDel, delCallBack);
        }

        #endregion

        //--------------------------------------
        // 拷贝
        //--------------------------------------
        public void CopyFrom(SyncMap source)
        {
            // Copies the source's entries into a new dictionary, so later changes on either
            // side stay separate.
            m_map = new Dictionary<object, object>(source.m_map);
        }

        //--------------------------------------
        // 合并
        //--------------------------------------
        public void MergeFrom(SyncMap source)
        {
            // Overwrites keys present in the source and keeps keys that are only in this map. For
            // example, {1:a, 2:b} merged with {2:c, 3:d} gives {1:a, 2:c, 3:d}.
            foreach (object key in source.m_map.Keys)
            {
                m_map[key] = source.m_map[key];
            }
        }


        //--------------------------------------
        // 序列化
        //--------------------------------------
        public override void Read(ProtoReader reader)
        {
            // Wire layout: a field header and a boolean full-sync flag, then a header and an entry
            // count.
            reader.ReadFieldHeader();
            bool fullSync = reader.ReadBoolean();
            // A full sync clears the map first; the listed entries are then written and
            // each fires OnAdd.
            if (fullSync)
            {
                // Clearing does not call the delete callbacks. Each entry read afterward calls
                // only the add callbacks, with the value read back from the map after the value
                // function stored it.
                m_map.Clear();
                reader.ReadFieldHeader();
                uint size = reader.ReadUInt32();
                for (uint i = 0; i < size; ++i)
                {
                    object key = m_funReadKey(reader);
                    m_funReadValue(m_map, key, reader);

                    if (m_listOnAdd != null)
                    {
                        object value = m_map[key];
                        for (int j = 0; j < m_listOnAdd.Count; ++j)
                        {
                            MAPSYNCHANDLER handler = m_listOnAdd[j];
                            handler(key, value);
                        }
                    }
                }
            }
            else
            {
                // Each delta entry has a header, an add-or-modify flag and a key; only
                // add-or-modify entries are followed by a value. For example, entries (true, 5)
                // and (false, 7) with key 5 present update 5 and run the update callbacks. They
                // then remove 7 and run the delete callbacks with its old value.
                reader.ReadFieldHeader();
                uint size = reader.ReadUInt32();
                for (uint i = 0; i < size; ++i)
                {
                    reader.ReadFieldHeader();
                    bool bAddOrMod = reader.ReadBoolean();
                    object key = m_funReadKey(reader);
                    if (bAddOrMod)
                    {
                        // Whether the key already existed decides between the update and add
                        // callbacks. It is checked before the value function stores into the map.
                        if (m_map.ContainsKey(key))
                        {
                            m_funReadValue(m_map, key, reader);
                            if (m_listOnUpdate != null)
                            {
                                object value = m_map[key];
                                for (int j = 0; j < m_listOnUpdate.Count; ++j)
                                {
                                    MAPSYNCHANDLER handler = m_listOnUpdate[j];
                                    handler(key, value);
                                }
                            }
                        }
                        else
                        {
                            m_funReadValue(m_map, key, reader);
                            if (m_listOnAdd != null)
                            {
                                object value = m_map[key];
                                for (int j = 0; j < m_listOnAdd.Count; ++j)
                                {
                                    MAPSYNCHANDLER handler = m_listOnAdd[j];
                                    handler(key, value);
                                }
                            }
                        }

                    }
                    else
                    {
                        // Deleting a key that is not in the map is ignored and calls no callback.
                        if (m_map.ContainsKey(key))
                        {
                            object value = m_map[key];
                            m_map.Remove(key);
                            if (m_listOnDel != null)
                            {
                                for (int j = 0; j < m_listOnDel.Count; ++j)
                                {
                                    MAPSYNCHANDLER handler = m_listOnDel[j];
                                    handler(key, value);
                                }
                            }
                        }
                    }
                }
            }
        }

        #region 读

        //------------------------------------
        // 取得一个key对应的数据
        //------------------------------------
        public object GetValue(object key)
        {
            // Returns null both for a missing key and for a key stored with a null value.
            object getObj = null;
            if (m_map.TryGetValue(key, out getObj))
            {
                return getObj;
            }
            return null;
        }

        public object this[object key]
        {
            get
            {
                // Same result as GetValue: null when the key is missing.
                if (m_map.ContainsKey(key))
                {
                    return m_map[key];
                }
                else
                {
                    return null;
                }
            }
        }


        //------------------------------------
        // 遍历
        //------------------------------------
        public Dictionary<object, object>.Enumerator GetMapIEnumerator()
        {
            // A Dictionary enumerator throws if the map changes during enumeration, for example
            // through Read or AddKeyValue.
            return m_map.GetEnumerator();
        }

        //------------------------------------
        // 元素个数
        //------------------------------------
        public int count
        {
            get
            {
                return m_map.Count;
            }
        }

        #endregion

        #region 写

        //------------------------------------
        // 加入一个key value对
        //------------------------------------
        public void AddKeyValue(object _key, object _value)
        {
            // Dictionary.Add throws ArgumentException when the key already exists. No callbacks
            // are called.
            m_map.Add(_key, _value);
        }

        #endregion
    }

    internal class SyncMapHelper
    {
        /// <summary>
        /// Static wrappers over CopyFrom and MergeFrom, with the destination first.
        /// </summary>
        public static void Copy(SyncMap dest, SyncMap src)
        {
            dest.CopyFrom(src);
        }

        public static void Merge(SyncMap dest, SyncMap src)
        {
            dest.MergeFrom(src);
        }
    }

}
