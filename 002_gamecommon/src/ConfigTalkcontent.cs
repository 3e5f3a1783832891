/*
 * Exposes one talk-content configuration row as typed properties that are read lazily from the Lua
 * table _lt held by ConfigBase. Each property owns one bit of _mask0. The first get sets that bit,
 * reads the field named by the key string and caches it in a backing field, so later gets return
 * the cache without touching the table. A set also marks the bit, so an assigned value replaces
 * the table value for all later reads. Bits 0 to 8 are in use, one for each of the nine
 * properties.
 */
using UnityEngine;
public class ConfigTalkcontent : ConfigBase
{
    /// <summary>
    /// Bit n is set once the property using it has been loaded or assigned, and nothing in this
    /// class clears a bit, so each field is read from the table at most once per object. For
    /// example, after reading ID and OrthographicSize the mask is 1 | 4 = 5.
    /// </summary>
    private int _mask0 = 0;

    /// <summary>
    /// Overrides ConfigBase's ID and caches into the inherited _ID field, using the same bit-flag
    /// scheme as the fields declared here.
    /// </summary>
    public override int ID
    {
        get
        {
            if ((_mask0 & (1 << 0)) == 0)
            {
                // The bit is set before the table read, so if the read throws, later gets find the
                // bit set and return the backing field's current value instead of retrying.
                _mask0 |= 1 << 0;
                _ID = GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            // Marking the bit on set is what stops a later get from overwriting the assigned value
            // with the table's.
            if ((_mask0 & (1 << 0)) == 0)
                _mask0 |= 1 << 0;
            _ID = value;
        }
    }
    private int _HeadId;
    public int HeadId
    {
        get
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 |= 1 << 1;
                // The key string must match the Lua field name exactly; renaming the property
                // leaves the key, and so the field read, unchanged.
                _HeadId = GetLuaTableValueTemplete<int>(_lt, "HeadId");
            }
            return _HeadId;
        }
        set
        {
            if ((_mask0 & (1 << 1)) == 0)
                _mask0 |= 1 << 1;
            _HeadId = value;
        }
    }
    private float _OrthographicSize;
    public float OrthographicSize
    {
        get
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 |= 1 << 2;
                // Float fields go through GetLuaTableValueTemplete<float>, int fields through the
                // int form, and string fields through GetLuaTableString.
                _OrthographicSize = GetLuaTableValueTemplete<float>(_lt, "OrthographicSize");
            }
            return _OrthographicSize;
        }
        set
        {
            if ((_mask0 & (1 << 2)) == 0)
                _mask0 |= 1 << 2;
            _OrthographicSize = value;
        }
    }
    private float _offsetX;
    public float offsetX
    {
        get
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 |= 1 << 3;
                _offsetX = GetLuaTableValueTemplete<float>(_lt, "offsetX");
            }
            return _offsetX;
        }
        set
        {
            if ((_mask0 & (1 << 3)) == 0)
                _mask0 |= 1 << 3;
            _offsetX = value;
        }
    }
    private float _offsetY;
    public float offsetY
    {
        get
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 |= 1 << 4;
                _offsetY = GetLuaTableValueTemplete<float>(_lt, "offsetY");
            }
            return _offsetY;
        }
        set
        {
            if ((_mask0 & (1 << 4)) == 0)
                _mask0 |= 1 << 4;
            _offsetY = value;
        }
    }
    private float _ScaleUIValue;
    public float ScaleUIValue
    {
        get
        {
            if ((_mask0 & (1 << 5)) == 0)
            {
                _mask0 |= 1 << 5;
                _ScaleUIValue = GetLuaTableValueTemplete<float>(_lt, "ScaleUIValue");
            }
            return _ScaleUIValue;
        }
        set
        {
            if ((_mask0 & (1 << 5)) == 0)
                _mask0 |= 1 << 5;
            _ScaleUIValue = value;
        }
    }
    private string _FaceType;
    public string FaceType
    {
        get
        {
            if ((_mask0 & (1 << 6)) == 0)
            {
                _mask0 |= 1 << 6;
                _FaceType = GetLuaTableString(_lt, "FaceType");
            }
            return _FaceType;
        }
        set
        {
            if ((_mask0 & (1 << 6)) == 0)
                _mask0 |= 1 << 6;
            _FaceType = value;
        }
    }
    private string _NpcName;
    public string NpcName
    {
        get
        {
            if ((_mask0 & (1 << 7)) == 0)
            {
                _mask0 |= 1 << 7;
                _NpcName = GetLuaTableString(_lt, "NpcName");
            }
            return _NpcName;
        }
        set
        {
            if ((_mask0 & (1 << 7)) == 0)
                _mask0 |= 1 << 7;
            _NpcName = value;
        }
    }
    private string _Content;
    public string Content
    {
        get
        {
            if ((_mask0 & (1 << 8)) == 0)
            {
                _mask0 |= 1 << 8;
                // Content is bit 8, so 1 << 8 = 256: the first get finds _mask0 & 256 equal to 0,
                // sets it and reads "Content", and the second get finds 256 and returns the cached
                // string.
                _Content = GetLuaTableString(_lt, "Content");
            }
            return _Content;
        }
        set
        {
            if ((_mask0 & (1 << 8)) == 0)
                _mask0 |= 1 << 8;
            _Content = value;
        }
    }

}
