/*
 * Holds one weapon fashion's dye colors as configs resolved once from the fashion's dressID list.
 * The first config is the default look, and its ClothCost unlocks the fashion itself. Ownership,
 * equip state and the SyncMap of unlocked colors are all assigned from outside. Every query reads
 * that map keyed by color config id and treats a missing map as nothing unlocked.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
/// <summary>
/// 武器时装数据
/// </summary>
public class WeaponItemInfo
{

    private ConfigFashionweapon _cfg;
    //默认染色
    private ConfigFashionweapondata _defaultClothCfg;

    //所有染色颜色
    private List<ConfigFashionweapondata> _coloringClothCfgs = new List<ConfigFashionweapondata>();

    private bool _isEquip;
    private bool _isGet;
    private SyncMap _unlockColors;

    private List<AttriInfo> tempAttriInfoList = new List<AttriInfo>();

    public WeaponItemInfo(ConfigFashionweapon cfg)
    {
        _cfg = cfg;
        // Configs keep dressID order, which decides both the default color and the color
        // GetNextUnlockColor offers first; an empty dressID leaves the default null.
        for (int i = 0; i < _cfg.dressID.Count; i++)
        {
            var id = _cfg.dressID[i];
            var clothCfg = ConfigManager.GetConfig<ConfigFashionweapondata>(id);
            _coloringClothCfgs.Add(clothCfg);
            if (i == 0)
            {
                _defaultClothCfg = clothCfg;
            }
        }
    }

    public int UnlockColorCount()
    {
        int count = 0;
        if (_unlockColors != null)
        {
            count = _unlockColors.count;
        }
        return count;
    }

    /// <summary>
    /// 检查某个染色颜色是否已解锁
    /// </summary>
    /// <param name="clothCfgId"> 染色颜色 id</param>
    /// <returns></returns>
    public bool CheckClothUnlock(int clothCfgId)
    {
        if (_unlockColors == null)
        {
            return false;
        }
        // A color counts as unlocked only when the map holds a non-null value for its id.
        return _unlockColors.GetValue(clothCfgId) != null;
    }

    /// <summary>
    /// 获取当前所有解锁效果
    /// </summary>
    /// <returns></returns>
    public List<AttriInfo> GetAllUnlockClothAttriInfoList(bool needAddDefaultClothAttri = false)
    {
        // Unlocked colors add their attributes in dressID order into one reused list, which is
        // cleared here on every call.
        tempAttriInfoList.Clear();
        for (int i = 0; i < _coloringClothCfgs.Count; i++)
        {
            var cfg = _coloringClothCfgs[i];
            int colorId = cfg.ID;
            if (cfg != null && cfg.attribute != null)
            {
                var isUnlock = CheckClothUnlock(colorId);
                if (isUnlock)
                {
                    AttriUtil.GetAttriInfoList(cfg.attribute, tempAttriInfoList);
                }
            }
        }
        // With nothing unlocked and the flag set, the default color's attributes fill the list as
        // a preview.
        if (tempAttriInfoList.Count == 0)
        {
            if (needAddDefaultClothAttri)
            {
                AttriUtil.GetAttriInfoList(_defaultClothCfg.attribute, tempAttriInfoList);
            }
        }
        return tempAttriInfoList;
    }

    //获取下一个染色颜色
    public ConfigFashionweapondata GetNextUnlockColor()
    {
        // Returns the first color in dressID order that has no unlock entry, or null once every
        // listed color is unlocked.
        for (int i = 0; i < _coloringClothCfgs.Count; i++)
        {
            var cfg = _coloringClothCfgs[i];
            int colorId = cfg.ID;
            var isUnlock = CheckClothUnlock(colorId);
            if (!isUnlock)
            {
                return cfg;
            }
        }
        return null;
    }

    public bool IsAllUnlockCloth()
    {
        if (_unlockColors == null)
        {
            return false;
        }
        int unlockCount = _unlockColors.count;
        // Only counts are compared, so this holds whenever the map has as many entries as dressID
        // has ids, whichever ids those are.
        if (unlockCount == _cfg.dressID.Count)
        {
            return true;
        }
        return false;
    }

    public SyncMap unlockColors
    {
        get
        {
            return _unlockColors;
        }
        set
        {
            _unlockColors = value;
        }
    }


    public bool CheckClothCanColoring()
    {
        // Returns true as soon as any locked color's ClothCost passes ItemUtil.ItemsEnougth;
        // colors already unlocked are skipped.
        for (int i = 0; i < coloringClothCfgs.Count; i++)
        {
            var cfg = coloringClothCfgs[i];
            bool isUnlock = CheckClothUnlock(cfg.ID);
            if (!isUnlock)
            {
                bool isEnouth = ItemUtil.ItemsEnougth(cfg.ClothCost);
                if (isEnouth)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// The fashion is unlocked by paying the default color's ClothCost, so this needs an unowned
    /// fashion and an affordable default.
    /// </summary>
    public bool CheckFashionCanUnlock()
    {
        if(isGet)
        {
            return false;
        }
        if (defaultClothCfg != null)
        {
            bool isEnouth = ItemUtil.ItemsEnougth(defaultClothCfg.ClothCost);
            if (isEnouth)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Runs the same search as GetNextUnlockColor, returning the first locked color in dressID
    /// order or null.
    /// </summary>
    public ConfigFashionweapondata GetNextUnlockCloth()
    {
        for (int i = 0; i < _coloringClothCfgs.Count; i++)
        {
            var cfg = _coloringClothCfgs[i];
            int colorId = cfg.ID;
            var isUnlock = CheckClothUnlock(colorId);
            if (!isUnlock)
            {
                return cfg;
            }
        }
        return null;
    }

    public ConfigFashionweapondata defaultClothCfg
    {
        get
        {
            return _defaultClothCfg;
        }
        set
        {
            _defaultClothCfg = value;
        }
    }

    public List<ConfigFashionweapondata> coloringClothCfgs
    {
        get
        {
            return _coloringClothCfgs;
        }
    }

    public ConfigFashionweapon cfg
    {
        get
        {
            return _cfg;
        }
    }

    /// <summary>
    /// Set by callers; once it is true, CheckFashionCanUnlock returns false.
    /// </summary>
    public bool isGet
    {
        get
        {
            return _isGet;
        }
        set
        {
            _isGet = value;
        }
    }


    public bool isEquip
    {
        get
        {
            return _isEquip;
        }
        set
        {
            _isEquip = value;
        }
    }

}
