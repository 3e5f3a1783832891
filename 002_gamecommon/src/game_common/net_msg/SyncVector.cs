/*
 * A synced list that applies full or delta updates from a protobuf stream and reports each change
 * to index-based callbacks. Elements live in m_arrObj with a parallel m_arrId list of ids, so
 * index j in both lists belongs to the same element. Delta operations find elements by id, and
 * callbacks receive the element's current index. Values are read by a function set through
 * SetReadValueFun, which writes into the list slot it is given. CopyFrom and MergeFrom replace the
 * contents without callbacks.
 */
using System.Collections.Generic;

namespace game_common.net_msg
{
    public class SyncVector : ProtoBuf.Net.SyncObject
    {
        //---------------------------------------
        // 委托
        //---------------------------------------
        public delegate void VECSYNCHANDLER(int index, object value);

        //--------------------------------------
        // 数据
        //--------------------------------------
        private List<object> m_arrObj = new List<object>();

        /// <summary>
        /// Parallel to m_arrObj: every add, insert and remove changes both lists at the same index,
        /// so their counts stay equal.
        /// </summary>
        private List<int> m_arrId = new List<int>();

        //------------------------------------
        // 数据读取接口
        //------------------------------------
        private READVECVALUE m_funReadValue;

        private List<VECSYNCHANDLER> m_listOnAdd;
        private List<VECSYNCHANDLER> m_listOnUpdate;
        private List<VECSYNCHANDLER> m_listOnDel;

        /// <summary>
        /// Resets the data, the callbacks and the value reader, which must be set again before the
        /// next Read.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            m_arrObj.Clear();
            m_arrId.Clear();
            if (m_listOnAdd != null)
            {
                m_listOnAdd.Clear();
            }
            if (m_listOnUpdate != null)
            {
                m_listOnUpdate.Clear();
            }
            if (m_listOnDel != null)
            {
                m_listOnDel.Clear();
            }
            m_funReadValue = null;
        }

        //----------------------------------------
        // 设置数据读取器
        //----------------------------------------
        public void SetReadValueFun(READVECVALUE valueFun)
        {
            m_funReadValue = valueFun;
        }

        //--------------------------------------
        // 加入变更回调
        //--------------------------------------
        #region CallBack

        private void AddCallBackImp(ref List<VECSYNCHANDLER> kList, VECSYNCHANDLER callback)
        {
            if (kList == null)
            {
                kList = new List<VECSYNCHANDLER>();
            }
            // Delegate equality keeps a callback from being listed twice.
            if (kList.IndexOf(callback) == -1)
            {
                kList.Add(callback);
            }
        }

        private void RemoveCallBackImp(ref List<VECSYNCHANDLER> kList, VECSYNCHANDLER callback)
        {
            if (kList == null)
            {
                return;
            }
            kList.Remove(callback);
        }

        public void AddOnAddCallBack(VECSYNCHANDLER addCallBack)
        {
            AddCallBackImp(ref m_listOnAdd, addCallBack);
        }

        public void RemoveOnAddCallBack(VECSYNCHANDLER addCallBack)
        {
            RemoveCallBackImp(ref m_listOnAdd, addCallBack);
        }

        public void AddOnUpdateCallBack(VECSYNCHANDLER updateCallBack)
        {
            AddCallBackImp(ref m_listOnUpdate, updateCallBack);
        }

        public void RemoveOnUpdateCallBack(VECSYNCHANDLER updateCallBack)
        {
            RemoveCallBackImp(ref m_listOnUpdate, updateCallBack);
        }

        public void AddOnDelCallBack(VECSYNCHANDLER delCallBack)
        {
            AddCallBackImp(ref m_listOnDel, delCallBack);
        }

        public void RemoveOnDelCallBack(VECSYNCHANDLER delCallBack)
        {
            RemoveCallBackImp(ref m_listOnDel, delCallBack);
        }

        /// <summary>
        /// Callbacks run in registration order. An empty or never-created list calls nothing.
        /// </summary>
        private void NotifyImp(List<VECSYNCHANDLER> listHandler, int index, object value)
        {
            if (listHandler == null)
            {
                return;
            }
            for (int i = 0; i < listHandler.Count; ++i)
            {
                listHandler[i](index, value);
            }
        }

        private void OnAdd(int index, object value)
        {
            NotifyImp(m_listOnAdd, index, value);
        }

        private void OnUpdate(int index, object value)
        {
            NotifyImp(m_listOnUpdate, index, value);
        }

        private void OnDelete(int index, object value)
        {
            NotifyImp(m_listOnDel, index, value);
        }

        #endregion

        //--------------------------------------
        // 拷贝
        //--------------------------------------
        public void CopyFrom(SyncVector source)
        {
            // Copies both source lists, so later edits to either object stay separate.
            m_arrObj = new List<object>(source.m_arrObj);
            m_arrId = new List<int>(source.m_arrId);
        }

        /// <summary>
        /// Merging replaces the whole contents, the same as CopyFrom: elements only in this vector
        /// are dropped.
        /// </summary>
        public void MergeFrom(SyncVector source)
        {
            CopyFrom(source);
        }


        //--------------------------------------
        // 序列化
        //--------------------------------------
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Wire layout: a header and a full-sync flag, then a header and a count of either
            // elements or operations.
            reader.ReadFieldHeader();
            bool fullSync = reader.ReadBoolean();
            // A full sync clears existing elements before reading the new ones.
            if (fullSync)
            {
                // Clearing calls no delete callbacks. Each element then has a header, its id and a
                // value. A null slot is appended first because the value function writes into the
                // existing index i. Each element then calls the add callbacks with its index.
                m_arrObj.Clear();
                m_arrId.Clear();
                reader.ReadFieldHeader();
                uint size = reader.ReadUInt32();
                for (int i = 0; i < size; ++i)
                {
                    reader.ReadFieldHeader();
                    int id = reader.ReadInt32();

                    m_arrObj.Add(null);
                    m_funReadValue(m_arrObj, i, reader);

                    m_arrId.Add(id);
                    OnAdd(i, m_arrObj[i]);
                }
            }
            else
            {
                // Each operation is a header and an opcode: 0 deletes by id, 1 inserts after an
                // anchor id, 2 modifies by id. Ids are matched by linear scan, and only the first
                // match is used.
                reader.ReadFieldHeader();
                uint opCount = reader.ReadUInt32();
                for (int i = 0; i < opCount; ++i)
                {
                    reader.ReadFieldHeader();

                    int opCode = reader.ReadInt32();

                    if (opCode == 0)
                    {
                        //删除一个元素
                        reader.ReadFieldHeader();
                        int delId = reader.ReadInt32();

                        // Deleting id 10 from ids [10, 20, 30] removes index 0 from both lists and
                        // calls the delete callbacks with index 0 and the removed value. An id
                        // that is not present changes nothing.
                        int count = m_arrId.Count;
                        for (int j = 0; j < count; ++j)
                        {
                            if (m_arrId[j] == delId)
                            {
                                object delObj = m_arrObj[j];

                                m_arrObj.RemoveAt(j);
                                m_arrId.RemoveAt(j);

                                OnDelete(j, delObj);
                                break;
                            }
                        }
                    }
                    else if (opCode == 1)
                    {
                        //插入一个元素
                        reader.ReadFieldHeader();
                        int srcId = reader.ReadInt32();

                        reader.ReadFieldHeader();
                        int addId = reader.ReadInt32();

                        // Anchor id 0 means insert at the front, so an element whose id is 0 can't
                        // serve as an anchor. Otherwise the new element goes right after the
                        // anchor: inserting 25 after 20 in [10, 20, 30] gives [10, 20, 25, 30] and
                        // calls the add callbacks with index 2. If no element has the anchor id,
                        // nothing is inserted.
                        if (srcId == 0)
                        {
                            //插入到最开始
                            m_arrObj.Insert(0, null);
                            m_funReadValue(m_arrObj, 0, reader);

                            m_arrId.Insert(0, addId);

                            OnAdd(0, m_arrObj[0]);
                        }
                        else
                        {
                            int count = m_arrId.Count;
                            for (int j = 0; j < count; ++j)
                            {
                                if (m_arrId[j] == srcId)
                                {
                                    m_arrObj.Insert(j + 1, null);
                                    m_funReadValue(m_arrObj, j + 1, reader);

                                    m_arrId.Insert(j + 1, addId);

                                    OnAdd(j + 1, m_arrObj[j + 1]);
                                    break;
                                }
                            }
                        }
                    }
                    else if (opCode == 2)
                    {
                        //修改一个元素
                        reader.ReadFieldHeader();
                        // Modify reads a new value into the matched slot and calls the update
                        // callbacks with its index. The element's id stays the same.
                        int modId = reader.ReadInt32();
                        int count = m_arrId.Count;
                        for (int j = 0; j < count; ++j)
                        {
                            if (m_arrId[j] == modId)
                            {
                                m_funReadValue(m_arrObj, j, reader);

                                OnUpdate(j, m_arrObj[j]);
                                break;
                            }
                        }
                    }
                }
            }
        }



        //--------------------------------------
        // 读取
        //--------------------------------------
        public object this[int index]
        {
            get
            {
                // Out-of-range indexes return null instead of throwing, the same result as a
                // stored null.
                if (index < 0 || index >= m_arrObj.Count)
                {
                    return null;
                }
                return m_arrObj[index];
            }
        }


        #region 查找/遍历

        //--------------------------------------
        // 元素个数
        //--------------------------------------
        public int count
        {
            get
            {
                if (m_arrObj != null)
                {
                    return m_arrObj.Count;
                }
                else
                {
                    return 0;
                }
            }
        }


        #endregion
    }

    internal class SyncVectorHelper
    {
        //--------------------------------------
        // 拷贝
        //--------------------------------------
        public static void Copy(SyncVector dest, SyncVector src)
        {
            // Static wrappers over CopyFrom and MergeFrom, destination first; both replace the
            // destination's contents.
            dest.CopyFrom(src);
        }

        public static void Merge(SyncVector dest, SyncVector src)
        {
            dest.MergeFrom(src);
        }
    }

}
