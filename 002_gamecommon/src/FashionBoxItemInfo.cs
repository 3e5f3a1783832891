/*
 * Holds the fashion wardrobe level and experience. Setting the level reloads the config rows for
 * that level and the next one, and announces the change.
 */
using UnityEngine;
/// <summary>
/// 时装衣柜的等级与经验
/// </summary>
public class FashionBoxItemInfo
{
    private ConfigFashiondresswardrobe _curLvFashionDressWardrobe;
    private ConfigFashiondresswardrobe _nextLvFashionDressWardrobe;
    private int _lv;
    private int _exp;
    public ConfigFashiondresswardrobe curLvFashionDressWardrobe
    {
        get
        {
            return _curLvFashionDressWardrobe;
        }
    }

    public ConfigFashiondresswardrobe nextLvFashionDressWardrobe
    {
        get
        {
            return _nextLvFashionDressWardrobe;
        }
    }

    /// <summary>
    /// 当前等级
    /// </summary>
    public int lv
    {
        get
        {
            return _lv;
        }

        set
        {
            _lv = value;
            // Config rows are keyed by level; e.g. lv 5 loads rows 5 and 6. A missing current row
            // is logged, and a missing next row is simply left null.
            _curLvFashionDressWardrobe = ConfigManager.GetConfig<ConfigFashiondresswardrobe>(_lv);
            if (_curLvFashionDressWardrobe == null)
            {
                Debug.LogError("could not find ConfigFashiondresswardrobe lv: "+ _lv);
            }
            _nextLvFashionDressWardrobe = ConfigManager.GetConfig<ConfigFashiondresswardrobe>(_lv + 1);

            // The event is sent on every level set, even when the value is unchanged; the exp
            // setter sends nothing.
            EventManager.Send(EventEnum.onFashionBoxExpChange, null);
        }
    }
    /// <summary>
    /// 当前经验
    /// </summary>
    public int exp
    {
        get
        {
            return _exp;
        }

        set
        {
            _exp = value;
        }
    }
}
