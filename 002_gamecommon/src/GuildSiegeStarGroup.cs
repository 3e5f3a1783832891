/*
 * Drives three star icons taken from the first three children of a GameObject. For each star it
 * shows or hides the icon and tints it through a UIBlendColor. The type field decides the style.
 * TYPE_1 shows only earned stars, lit for a win and dark for a loss. TYPE_2 lights the earned
 * stars and shows the rest dark, hiding all three at zero. Set type before calling SetStar,
 * because it is read on each call.
 */
using UnityEngine;


/// <summary>
/// 星星组
/// </summary>
public class GuildSiegeStarGroup
{
    private static Color Color_Dark = new Color(120f / 255f, 120f / 255f, 120f / 255f);
    private static Color Color_Light = new Color(255f / 255f, 255f / 255f, 255f / 255f);
    
    /// <summary>
    /// Starts true to match an object that is assumed active. The setter skips SetActive when the
    /// value is unchanged, so a wrong starting value would leave the object in the wrong state.
    /// </summary>
    private bool _active = true;

    public StarGroupType type;
    private GameObject _cacheGo;
    private GameObject[] _stars;
    private UIBlendColor[] _bendColor;

    /// <summary>
    /// The number of stars currently shown; Result recolors only this many.
    /// </summary>
    private int curNum;
    private bool result;

    public GuildSiegeStarGroup(GameObject go)
    {
        _cacheGo = go;

        Transform root = _cacheGo.transform;

        // The root needs at least three children; the first three become the stars.
        _stars = new GameObject[3];
        _bendColor = new UIBlendColor[3];

        for (int i = 0; i < 3; i++)
        {
            _stars[i] = root.GetChild(i).gameObject;
            // The blend component is added when missing, so every star can be tinted.
            _bendColor[i] = _stars[i].AddMissingComponent<UIBlendColor>();
        }
    }
    public GameObject CacheGo
    {
        get
        {
            return _cacheGo;
        }
    }

    public bool active
    {
        get
        {
            return _active;
        }
        set
        {
            // A null root leaves _active unchanged, so a later assignment is tried again.
            if (_active == value) return;

            if (null == _cacheGo) return;

            _active = value;
            
            _cacheGo.SetActive(value);
        }
    }

    public void SetStar(int starNum, int result)
    {
        if (type == StarGroupType.TYPE_1)
        {
            // The count must be set before the result, since Result only recolors the first curNum
            // stars.
            StartNum = starNum;
            Result = result == 1 ? true : false;
        }
        else if(type == StarGroupType.TYPE_2)
        {
            // TYPE_2 ignores the result argument; color comes only from the star count.
            StartNum = starNum;
        }
    }

    private int StartNum
    {
        get
        {
            return curNum;
        }
        set
        {
            // Values outside 0..3 are ignored entirely, keeping the previous count and visuals.
            if (value > 3 || value < 0) return;

            curNum = value;

            // With TYPE_2 and a count of 2, stars 0 and 1 are lit and star 2 is shown dark. With a
            // count of 0, all three are hidden.
            for (int i = 0; i < 3; i++)
            {
                if(i < curNum)
                {
                    _stars[i].SetActive(true);
                    if (type == StarGroupType.TYPE_2)
                    {
                        _bendColor[i].color = Color_Light;
                        _bendColor[i].Refresh();
                    }
                }
                else
                {
                    if(type == StarGroupType.TYPE_1)
                    {
                        _stars[i].SetActive(false);
                    }
                    else if(type == StarGroupType.TYPE_2)
                    {
                        if(curNum >0)
                        {
                            _stars[i].SetActive(true);
                            _bendColor[i].color = Color_Dark;
                            _bendColor[i].Refresh();
                        }
                        else
                        {
                            _stars[i].SetActive(false);
                        }
                    }
                }
            }
        }
    }

    private bool Result
    {
        get
        {
            return result;
        }
        set
        {
            result = value;

            // A result of true lights the shown stars, and false darkens them.
            Color c = result ? Color_Light : Color_Dark;

            for (int i = 0; i < curNum; i++)
            {
                _bendColor[i].color = c;
                _bendColor[i].Refresh();
            }
        }
    }

}
