/*
 * Shows one drawn rune slot and its animated effects. SetId sets the rune id that the tip click
 * and effect filling use. ShowExplodeEffect plays a one-shot effect and, after a delay, a lasting
 * effect chosen by rune quality. Effects are loaded through WndWingStoneBuy, kept in a dictionary
 * keyed by path and replayed on later calls. HideAllEffects only deactivates them, while
 * HideEffect and Dispose destroy them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using BRIBETEC.UI;

public class WingStoneGetItem
{
    protected GameObject _go;

    protected Image _bg;

    protected Image _imglv;

    protected bool _isGray;

    private Canvas _effectCanvas;

    private int _index;

    /// <summary>
    /// Keyed by effect path; the value stays null while its load is pending.
    /// </summary>
    protected Dictionary<string, GameObject> _effectDic = new Dictionary<string, GameObject>();

    private string _explodeEffectPath = @"sfx/prefabs/ui_yinjichouqu_1time";

    /// <summary>
    /// Five lasting effects, picked for quality 1 to 5 at index quality - 1.
    /// </summary>
    private List<string> _keepEffectPathList = new List<string>() { @"sfx/prefabs/ui_yinji_bai", @"sfx/prefabs/ui_yinji_lv", @"sfx/prefabs/ui_yinji_lan", @"sfx/prefabs/ui_yinji_zi", @"sfx/prefabs/ui_yinji_jin" };

    private Regex _dightRegex = new Regex("(\\d+)");

    private ConfigRune _baseData;

    private int _runeId;

    private int _quality;

    //旧晶石--------------------
    protected GameObject _bgGo;
    protected GameObject _borderGo;
    protected GameObject _iconGo;
    protected GameObject _textGo;
    protected GameObject _lvGo;
    private int runcLv;

    readonly Vector2 fixedTipPosition = new Vector2(31, 567);

    #region/*构造*/

    public WingStoneGetItem(GameObject go)
    {
        _go = go;
        Init();
    }

    public void Init()
    {
        _bg = UGUITools.GetComponent<Image>(_go, "bg");
        // The background is made fully transparent.
        _bg.color = new Color(0, 0, 0, 0);

        _imglv = UGUITools.GetComponent<Image>(_go, "lvtip");
        _imglv.gameObject.SetActive(false);

        _effectCanvas = UGUITools.GetComponent<Canvas>(_go, "effect");
        // The effect canvas sorts on its own, so ShowEffect can set its order per slot.
        _effectCanvas.overrideSorting = true;

        _bgGo = _bg.gameObject;
        _borderGo = UGUITools.Find(_go, "border");
        _iconGo = UGUITools.Find(_go, "icon");
        _textGo = UGUITools.Find(_go, "text");
        _lvGo = UGUITools.Find(_go, "lvtip");

        Util.SetActiveExt(_go, true);

        _quality = 0;

        UIButton.Get(_go)._onClick = StoneGetItemClickHandler;
    }

    private void StoneGetItemClickHandler(GameObject obj)
    {
        // Before SetId there is no data and a click does nothing.
        if (_baseData != null)
            UIManager.Instance.GetWndIntance<WndSmallRuneTip>().Show(_baseData, fixedTipPosition);
    }

    private void SetEffectData(GameObject effectGo)
    {
        // Fills the rune's icon, name and colours into the effect's own copy of the item under
        // root/stoneItem; an effect without that child is left as loaded.
        GameObject itemAnimGo = UGUITools.Find(effectGo, "root/stoneItem");
        if (itemAnimGo != null)
        {
            Image border = UGUITools.GetComponent<Image>(itemAnimGo, "border");
            ConfigRune stoneData = ConfigManager.GetConfig<ConfigRune>(_runeId);
            Image icon = UGUITools.GetComponent<Image>(itemAnimGo, "icon");
            IconHelper iconHelper = new IconHelper(icon);
            iconHelper.SetIcon(stoneData.Icon);
            Text text = UGUITools.GetComponent<Text>(itemAnimGo, "text");
            text.text = stoneData.Name;
            text.color = ColorUtil.HtmlColorToUnityColor("fef8bb");
            Outline outline = UGUITools.AddMissingComponent<Outline>(text.gameObject);
            outline.effectColor = ColorUtil.HtmlColorToUnityColor("85381e");
            Image lvtip = UGUITools.GetComponent<Image>(itemAnimGo, "lvtip");
            lvtip.gameObject.SetActive(false);
        }
    }

    #endregion
    public void ShowExplodeEffect()
    {
        ShowEffect(_explodeEffectPath, Vector2.zero, () =>
            {
                // Waits 1.4 - 0.05 = 1.35 s after the explosion effect is ready, then starts the
                // lasting effect.
                TimerManager.SetTimeOut(1.4f - 0.05f, delegate(int count)
                    {
                        ShowKeepEffect();
                    });
            });
    }

    public void ShowKeepEffect()
    {
        // For example, quality 3 picks the third path; nothing is shown if the rune id has no
        // config.
        ConfigRune rune = ConfigManager.GetConfig<ConfigRune>(_runeId);
        if (rune != null)
        {
            _quality = rune.Quality;
            ShowEffect(_keepEffectPathList[_quality - 1], Vector2.zero);
        }
    }

    private void ShowEffect(string effectPath, Vector2 pos,System.Action callback=null)
    {
        // The key is stored as null before the load starts, so a repeat call during loading does
        // not load again. Such a call finds null and does nothing, including its callback.
        if (!_effectDic.ContainsKey(effectPath))
        {
            _effectDic[effectPath] = null;
            ViewManager.Get<WndWingStoneBuy>().AddEffect(effectPath, string.Format("getPanel/{0}/effect", _go.name), pos, delegate(GameObject go)
                {
                    _effectDic[effectPath] = go;
                    SetEffectData(go);
                    if (callback != null)
                        callback();
                    // Each slot gets its own sorting order: index 2 gives 364.
                    _effectCanvas.sortingOrder = 360 + _index * 2;
                });
        }
        else
        {
            GameObject go = _effectDic[effectPath];
            if (null != go)
            {
                // Toggled off and on so the effect's enable-time behaviour runs again.
                go.SetActive(false);
                go.SetActive(true);
                SetEffectData(go);
                if (callback != null)
                    callback();
            }
        }
    }

    public void HideEffect(string effectPath)
    {
        if (_effectDic.ContainsKey(effectPath))
        {
            // Removing the key makes the next ShowEffect load this effect anew.
            GameObject.DestroyImmediate(_effectDic[effectPath]);
            _effectDic.Remove(effectPath);
        }
    }

    public virtual void SetId(int id)
    {
        _runeId = id;
        _baseData = ConfigManager.GetConfig<ConfigRune>(id);
        SetBaseInfo(_baseData);
    }

    public void SetIndex(int index)
    {
        _index = index;
    }

    private void SetBaseInfo(ConfigRune itemdata)
    {
        this.VisibleText(true);
    }

    public void VisibleText(bool isV)
    {
        // Only false changes anything; true returns at once, so nothing here shows a hidden text
        // again.
        if (isV == true)
            return;
        Util.SetActiveExt(_textGo, isV);
    }

    public void VisibleLevel(bool isV)
    {
        if (isV == true)
            return;
        Util.SetActiveExt(_lvGo, isV);
    }

    public void SetVisible(bool visible)
    {
        // As with VisibleText, only false acts, hiding every part of the slot.
        if (visible == true)
        {
            return;
        }
        if (_go != null)
        {
            Util.SetActiveExt(_bgGo, visible);
            Util.SetActiveExt(_borderGo, visible);
            Util.SetActiveExt(_iconGo, visible);
            Util.SetActiveExt(_textGo, visible);
            Util.SetActiveExt(_lvGo, visible);
        }
    }

    public void HideAllEffects()
    {
        // Deactivates without removing, so ShowEffect later reuses the loaded objects.
        for (int i = 0; i < _keepEffectPathList.Count; i++)
        {
            if (_effectDic.ContainsKey(_keepEffectPathList[i]))
            {
                GameObject go = _effectDic[_keepEffectPathList[i]];
                Util.SetActiveExt(go, false);
            }
        }

        if (_effectDic.ContainsKey(_explodeEffectPath))
        {
            GameObject go = _effectDic[_explodeEffectPath];
            Util.SetActiveExt(go, false);
        }
    }

    public void Dispose()
    {
        for (int i = 0; i < _keepEffectPathList.Count; i++)
        {
            HideEffect(_keepEffectPathList[i]);
        }

        HideEffect(_explodeEffectPath);
    }

    public GameObject go
    {
        get
        {
            return _go;
        }
    }
}
