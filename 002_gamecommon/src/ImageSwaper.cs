/*
 * Plays a UI Image as a frame animation over sprites from one atlas under "ui/". SetSpriteInfo
 * stores the atlas path and sprite names, and Start loads the atlas. After Start has run, a later
 * SetSpriteInfo loads the atlas itself. The load callback builds the sprite array and shows the
 * first frame. Update then steps through frames on unscaled time every _swapeTime seconds and
 * holds the last frame once _lifeTime has passed.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// ui切换componment 
/// 根据传入的 atlasName 获取对应的 图集
/// 然后根据传入的spriteName 进行切换
/// </summary>
public class ImageSwaper : MonoBehaviour {

    string _atlasPath; /* atlasName */
    string[] _spriteNames; /* 精灵名称 */
    bool _repeatSameAtlas; /* 是否存在重复的atlas */
    bool _isRepeat;

    Image _img; /* image 组件 */
    public Sprite[] _sprites; /* sprite 数组  有动画效果的精灵*/

    int _idx; /* 精灵idx  */
    public float _swapeTime = 0.5f;/* 切换时间 */
    public float _lifeTime = float.MaxValue; /* 生命周期 超出变为 最后一张*/

    float _time;
    float _totalTime;

    /// <summary>
    /// 初始化接口 atlasName atlasPath
    /// </summary>
    static public ImageSwaper Get(GameObject go)
    {
        return UGUITools.AddMissingComponent<ImageSwaper>(go);
    }

    /// <summary>
    /// 待设置的 atlas图集名称 和 精灵名称
    /// </summary>
    public void SetSpriteInfo(string atlasName, string[] spriteNames)
    {
        if (string.IsNullOrEmpty(atlasName))
        {
            Log.LogWarning("string.IsNullOrEmpty(atlasName): " + atlasName);
            this.enabled = false;
            return;
        }

        if (null == spriteNames || 0 == spriteNames.Length)
        {
            Log.LogWarning("null == spriteNames || 0 == spriteNames.Length");
            this.enabled = false;
            return;
        }

        string atlasPath = string.Format("ui/{0}", atlasName);
        // Compares against the previous path, so a second call can tell whether the atlas is
        // already loaded.
        _repeatSameAtlas = atlasPath == _atlasPath;

        // Arrays use reference hash codes, so this fires for a different array instance on the
        // same atlas after Start, rebuilding the frames without reloading.
        if (_img != null && _isRepeat  && _repeatSameAtlas && _spriteNames.GetHashCode() != spriteNames.GetHashCode())
        {
            _spriteNames = spriteNames;
            SetSprites();
        }

        _atlasPath = string.Format("ui/{0}", atlasName);
        _spriteNames = spriteNames;

        // A new atlas after Start is loaded here; before Start, Start does the load instead.
        if (_img != null && _isRepeat && !_repeatSameAtlas)
        {
            _idx = 0;
            ResourceManager.LoadAsset(_atlasPath, OnAtlasDownLoaded, "");
        }
    }

    void Awake()
    {
        _img = GetComponent<Image>();

        if(null == _img)
        {
            _img = gameObject.AddComponent<Image>();
        }
    }

    void Start()
    {
        if(!string.IsNullOrEmpty(_atlasPath))
        {
            // Hides the image until SetSprites restores full alpha.
            _img.color = new Color(1, 1, 1, 0);
            ResourceManager.LoadAsset(_atlasPath, OnAtlasDownLoaded, "");
        }

        _isRepeat = true;
    }

    void OnAtlasDownLoaded(UnityEngine.Object obj,string path)
    {
        // OnDestroy clears _exist, so a load that finishes late does not touch the destroyed
        // image.
        if(!_exist)
        {
            return;
        }

        SetSprites();
        // Frame 0 is already shown, so the first swap shows frame 1.
        _idx++;
    }

    void SetSprites()
    {
        List<Sprite> sprites = new List<Sprite>();

        for (int i = 0; i < _spriteNames.Length; i++)
        {
            Sprite temp = ResourceManager.GetAsset(_atlasPath, _spriteNames[i]) as Sprite;

            // Missing names are skipped, so _sprites can be shorter than _spriteNames.
            if (null == temp)
            {
                continue;
            }

            sprites.Add(temp);
        }

        if (sprites.Count == 0)
        {
            this.enabled = false;
            return;
        }

        _sprites = sprites.ToArray();
        _img.color = new Color(1, 1, 1, 1);
        UGUITools.SetSprite(_img, _sprites[0]);
    }



    bool _exist = true;
    void OnDestroy()
    {
        _exist = false;
    }

    void Update()
    {
        // Fewer than two frames leaves nothing to cycle.
        if(null == _sprites || _sprites.Length < 2)
        {
            return;
        }

        _time += Time.unscaledDeltaTime;
        _totalTime += Time.unscaledDeltaTime;

        if (_time < _swapeTime)
        {
            return;
        }

        // _time is not reset here, so the last frame is set again on every later Update.
        if (_totalTime >= _lifeTime)
        {
            UGUITools.SetSprite(_img, _sprites[_sprites.Length-1]);
            return;
        }

        _time = 0;

        // With 3 sprites, _idx 2 shows frame 2 and becomes 3, then wraps to 0.
        if((_sprites.Length - 1) >= _idx)
        {
            UGUITools.SetSprite(_img, _sprites[_idx++]);
        }

        if(_idx >= _sprites.Length)
        {
            _idx = 0;
        }
    }



    public void Reset()
    {
        _idx = 0;
        _time = 0;
        _totalTime = 0;
        if(null != _img)
            this.enabled = true;
    }

    /// <summary>
    /// 播放到结束 静止最后一帧
    /// </summary>
    public void StopAtEnd()
    {
        if (_img != null)
        {
            // Makes the next swap tick hold the last frame.
            _totalTime = _lifeTime;
            if(_sprites != null && _sprites.Length > 0)
            {
                UGUITools.SetSprite(_img, _sprites[_sprites.Length-1]);
            }
        }
    }
}
