/*
 * Each instance holds one row of a Lua config table with ten columns, loaded one property at a
 * time on first access. Each getter checks its own bit in `_mask0`, and if the bit is clear it
 * sets it and copies the key's value out of `_lt` into a private field. Setters also mark the bit,
 * so assigned values take precedence over the table. Scalar columns use the generic value reader,
 * single lists use the 1D reader, and PlayerAttrList uses the 2D reader.
 */
using System.Collections.Generic;

/// <summary>
/// 坐骑阶级升星表
/// </summary>
public class ConfigMountstar : ConfigBase
{
    /// <summary>
    /// Bits run in doubling steps from 1 (ID) to 512 (NewMountId), one per property in declaration
    /// order. For example, reading Star and then NeedExp moves the mask from 0 to 4 and then to 12.
    /// </summary>
    private int _mask0;
    private int _Section;
    private int _Star;
    private int _NeedExp;
    private int _AllExp;
    private List<List<int>> _PlayerAttrList;
    private List<int> _SkillList;
    private List<int> _MountSkillList;
    private List<int> _Mounts;
    private int _NewMountId;

    public override int ID
    {
        get
        {
            // A clear bit means this key has not been loaded or assigned yet; the bit is set
            // before the read, so the lookup runs at most once.
            if ((_mask0 & 1) == 0)
            {
                _mask0 |= 1;
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        // Assigning ID marks bit 1 and stores into the base class's `_ID`, which later gets return
        // unchanged.
        set { _mask0 |= 1; _ID = value; }
    }

    /// <summary>
    /// 阶级
    /// </summary>
    public int Section
    {
        get
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 |= 2;
                _Section = this.GetLuaTableValueTemplete<int>(_lt, "Section");
            }
            return _Section;
        }
        set { _mask0 |= 2; _Section = value; }
    }

    /// <summary>
    /// 星级
    /// </summary>
    public int Star
    {
        get
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 |= 4;
                _Star = this.GetLuaTableValueTemplete<int>(_lt, "Star");
            }
            return _Star;
        }
        set { _mask0 |= 4; _Star = value; }
    }

    /// <summary>
    /// 升下一星所需经验
    /// </summary>
    public int NeedExp
    {
        get
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 |= 8;
                // NeedExp and AllExp are two separate keys with separate bits (8 and 16); reading
                // one never loads or changes the other.
                _NeedExp = this.GetLuaTableValueTemplete<int>(_lt, "NeedExp");
            }
            return _NeedExp;
        }
        set { _mask0 |= 8; _NeedExp = value; }
    }

    /// <summary>
    /// 推荐总经验
    /// </summary>
    public int AllExp
    {
        get
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 |= 16;
                _AllExp = this.GetLuaTableValueTemplete<int>(_lt, "AllExp");
            }
            return _AllExp;
        }
        set { _mask0 |= 16; _AllExp = value; }
    }

    /// <summary>
    /// 人物属性系数列表
    /// </summary>
    public List<List<int>> PlayerAttrList
    {
        get
        {
            if ((_mask0 & 32) == 0)
            {
                _mask0 |= 32;
                // Loaded as a list of int lists; the cached reference is handed out on every get.
                _PlayerAttrList = this.GetLuaTable2DListTemplete<int>(_lt, "PlayerAttrList");
            }
            return _PlayerAttrList;
        }
        set { _mask0 |= 32; _PlayerAttrList = value; }
    }

    /// <summary>
    /// 技能列表
    /// </summary>
    public List<int> SkillList
    {
        get
        {
            if ((_mask0 & 64) == 0)
            {
                _mask0 |= 64;
                // SkillList, MountSkillList and Mounts each use the one-dimensional list reader
                // and each has its own bit (64, 128, 256).
                _SkillList = this.GetLuaTable1DListTemplete<int>(_lt, "SkillList");
            }
            return _SkillList;
        }
        set { _mask0 |= 64; _SkillList = value; }
    }

    /// <summary>
    /// 坐骑技能列表
    /// </summary>
    public List<int> MountSkillList
    {
        get
        {
            if ((_mask0 & 128) == 0)
            {
                _mask0 |= 128;
                _MountSkillList = this.GetLuaTable1DListTemplete<int>(_lt, "MountSkillList");
            }
            return _MountSkillList;
        }
        set { _mask0 |= 128; _MountSkillList = value; }
    }

    /// <summary>
    /// 坐骑幻化
    /// </summary>
    public List<int> Mounts
    {
        get
        {
            if ((_mask0 & 256) == 0)
            {
                _mask0 |= 256;
                _Mounts = this.GetLuaTable1DListTemplete<int>(_lt, "Mounts");
            }
            return _Mounts;
        }
        set { _mask0 |= 256; _Mounts = value; }
    }

    /// <summary>
    /// 替换成新坐骑ID
    /// </summary>
    public int NewMountId
    {
        get
        {
            // Bit 512 is the highest flag in this class, so the mask never exceeds 1023.
            if ((_mask0 & 512) == 0)
            {
                _mask0 |= 512;
                _NewMountId = this.GetLuaTableValueTemplete<int>(_lt, "NewMountId");
            }
            return _NewMountId;
        }
        set { _mask0 |= 512; _NewMountId = value; }
    }

}
