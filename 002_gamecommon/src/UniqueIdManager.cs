/*
 * Hands out integer ids counting up from min, wrapping back to min when the counter reaches max,
 * and records each issued id in a set that RemoveUniqueId and RemoveAllUniqueId clear.
 */
using System.Collections.Generic;

public class UniqueIdManager
{
    private int m_min;
    private int m_max;
    private int m_uniqueId;
    private int m_addAround;
    private HashSet<int> m_uniqueIdSet;
    private bool m_findFailed;

    public UniqueIdManager(int min = 1, int max = 0x7FFFFFFF)
    {
        m_uniqueIdSet = new HashSet<int>();
        m_min = min;
        m_max = max;
        m_addAround = 0;
        m_uniqueId = m_min;
        m_findFailed = false;
    }
    
    public int GetUniqueId()
    {
        int uniqueId = m_uniqueId;
        // At max, min is returned instead, so max itself is never issued; with min 1 and max 3 the
        // sequence is 1, 2, 1, 2.
        if (m_uniqueId == m_max)
        {
            m_uniqueId = m_min;
            uniqueId = m_min;
            m_uniqueId++;
        }
        else
        {
            m_uniqueId++;
        }

        m_uniqueIdSet.Add(uniqueId);
        return uniqueId;
    }

    public void RemoveUniqueId(int id)
    {
        if (IsExistUniqueId(id))
        {
            m_uniqueIdSet.Remove(id);
        }
    }

    public void RemoveAllUniqueId()
    {
        m_uniqueIdSet.Clear();
        // The counter is reset too, so numbering restarts from min.
        m_uniqueId = m_min;
    }

    private bool IsExistUniqueId(int id)
    {
        if (m_uniqueIdSet.Contains(id))
        {
            return true;
        }

        return false;
    }
}
