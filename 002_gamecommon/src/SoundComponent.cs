/*
 * Plays sound effects through AudioSource components on the entity's model and gives each
 * SoundType its own source. When the onMainModelLoaded inside event delivers a model, the
 * component forgets its previous sources, releases held resource references and collects the
 * model's existing AudioSources for reuse. GetSound hands those out one per type before adding new
 * 3D sources. Play and PlayOneShot take one resource reference per distinct path and start an
 * asynchronous clip load. Mute and volume are first read from SettingModel and then pushed to
 * every assigned source.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 声音组件
/// </summary>
public class SoundComponent : BehaviourComponent
{
    /// <summary>
    /// Model that owns the sources; GetSound returns null until a model has been loaded.
    /// </summary>
    private GameObject _go;

    private bool _isOpen = true;

    private float _volume = 1;

    private Dictionary<SoundType, Sound> _soundMap;

    /// <summary>
    /// Sources found on the model that are not yet assigned to a type; they are taken from the end
    /// of the list.
    /// </summary>
    private List<AudioSource> _cachedAudioSourceList;

    /// <summary>
    /// Paths this component already holds a resource reference for, so each path is referenced once
    /// however often it plays.
    /// </summary>
    private HashSet<string> _loadedResPathMap;

    public override void Init(InsideEventManager manager)
    {
        base.Init(manager);
        // Sound is on only when the setting equals 1.
        _isOpen = 1 == SettingModel.SoundEffect;
        _volume = SettingModel.VolumeOfSoundEffect;
        RegistInsideEvent(InsideEventType.onMainModelLoaded, OnModelLoaded);
    }

    private void OnModelLoaded(object obj)
    {
        _go = obj as GameObject;
        if (null != _soundMap)
        {
            // Sources of the previous model are forgotten without being stopped.
            _soundMap.Clear();
        }

        if (null != _loadedResPathMap && _loadedResPathMap.Count != 0)
        {
            foreach (var path in _loadedResPathMap)
            {
                // One reference is released per path, matching the single reference AddResRef
                // takes per path.
                ResourceManager.RemoveRef(path, true);
            }
            _loadedResPathMap.Clear();
        }

        if (null == _cachedAudioSourceList)
        {
            _cachedAudioSourceList = new List<AudioSource>();
        }

        // Filling the list through GetComponents replaces its contents with the new model's
        // sources.
        _go.GetComponents<AudioSource>(_cachedAudioSourceList);
    }

    /// <summary>
    /// 获取声音资源
    /// </summary>
    /// <param name="soundType"></param>
    /// <returns></returns>
    private Sound GetSound(SoundType soundType)
    {
        if (null == _go)
        {
            return null;
        }

        if (null == _soundMap)
        {
            _soundMap = new Dictionary<SoundType, Sound>();
        }

        // An entry holding null is dropped so that a fresh source is assigned below.
        if (_soundMap.ContainsKey(soundType) && null == _soundMap[soundType])
        {
            _soundMap.Remove(soundType);
        }

        Sound sound = null;
        if (!_soundMap.ContainsKey(soundType))
        {
            AudioSource source = null;
            // Reused model sources keep their own spatial settings; only mute and volume are
            // applied to them.
            if (_cachedAudioSourceList.Count != 0)
            {
                int index = _cachedAudioSourceList.Count - 1;
                sound = new Sound();
                source = _cachedAudioSourceList[index];
                source.mute = !_isOpen;
                source.volume = _volume;
                sound._source = source;
                _soundMap.Add(soundType, sound);
                _cachedAudioSourceList.RemoveAt(index);
            }
            else
            {
                sound = new Sound();
                // New sources are fully 3D, attenuate between 15 and 30 units and do not play when
                // created.
                source = _go.AddComponent<AudioSource>();
                source.mute = !_isOpen;
                source.volume = _volume;
                source.spatialBlend = 1;
                source.minDistance = 15;
                source.maxDistance = 30;
                source.playOnAwake = false;
                sound._source = source;
                _soundMap.Add(soundType, sound);
            }
        }
        else
        {
            sound = _soundMap[soundType];
        }

        return sound;
    }

    /// <summary>
    /// 播放音效
    /// </summary>
    /// <param name="soundType"></param>
    public void Play(SoundType soundType, string path)
    {
        Sound sound = GetSound(soundType);
        if (null == sound)
        {
            return;
        }
        // The reference is taken before loading and held until the next model load or Dispose.
        AddResRef(path);
        sound.Play(path);
    }

    public void PlayOneShot(string path)
    {
        // All one-shot sounds share the playOntShot source, so a new one replaces a clip that is
        // still playing.
        Sound sound = GetSound(SoundType.playOntShot);
        if (null == sound)
        {
            return;
        }
        AddResRef(path);
        sound.Play(path);
    }

    /// <summary>
    /// 停止声音
    /// </summary>
    /// <param name="soundType"></param>
    public void Stop(SoundType soundType)
    {
        if (null == _soundMap || !_soundMap.ContainsKey(soundType))
        {
            return;
        }
        _soundMap[soundType].Stop();
    }

    /// <summary>
    /// 开启关闭声音
    /// </summary>
    /// <param name="isOpen"></param>
    public void SetOpen(bool isOpen)
    {
        if (_isOpen == isOpen)
        {
            return;
        }
        // Stored even when no sources exist yet, because GetSound reads it for sources it assigns
        // later.
        _isOpen = isOpen;
        if (null == _soundMap || _soundMap.Count == 0)
        {
            return;
        }
        foreach (var strKey in _soundMap)
        {
            strKey.Value._source.mute = !isOpen;
        }
    }

    /// <summary>
    /// 设置音量
    /// </summary>
    /// <param name="volume"></param>
    public void SetVolume(float volume)
    {
        // Unlike SetOpen, this applies even when the value is unchanged, and it skips entries
        // whose source is null.
        _volume = volume;
        if (null == _soundMap || _soundMap.Count == 0)
        {
            return;
        }
        foreach (var strKey in _soundMap)
        {
            if (null != strKey.Value._source)
            {
                strKey.Value._source.volume = volume;
            }
        }
    }

    private void AddResRef(string path)
    {
        if (null == _loadedResPathMap)
        {
            _loadedResPathMap = new HashSet<string>();
        }

        if (!_loadedResPathMap.Contains(path))
        {
            ResourceManager.AddRef(path, false);
            _loadedResPathMap.Add(path);
        }
    }

    private void RemoveResRef()
    {
        if (null != _loadedResPathMap && _loadedResPathMap.Count != 0)
        {
            foreach (var path in _loadedResPathMap)
            {
                ResourceManager.RemoveRef(path, true);
            }
            _loadedResPathMap.Clear();
        }
    }

    public override void Dispose()
    {
        base.Dispose();

        if (null != _soundMap)
        {
            _soundMap.Clear();
        }

        if (null != _cachedAudioSourceList)
        {
            _cachedAudioSourceList.Clear();
        }

        // Releases every reference held for played paths after the sources have been forgotten.
        RemoveResRef();
    }

    /// <summary>
    /// Pairs one AudioSource with the path last requested on it.
    /// </summary>
    private class Sound
    {
        public AudioSource _source;

        private string _path;
        private bool _isDisposed;

        public void Init()
        {
            _isDisposed = false;
        }

        /// <summary>
        /// 播放
        /// </summary>
        /// <param name="path">资源路径</param>
        public void Play(string path)
        {
            if (null == _source)
            {
                return;
            }
            // Recorded before the existence check, so a pending load for an older path is ignored
            // when it completes.
            _path = path;
            if (!ResourceManager.HasAssets(path))
            {
                return;
            }
            // Loading is asynchronous, and the clip starts in OnClipLoaded.
            ResourceManager.LoadAsset(path, OnClipLoaded, "");
        }

        private void OnClipLoaded(Object obj, string path)
        {
            // Drops a late callback if Dispose ran or a newer Play changed the path.
            if (_isDisposed || _path != path)
            {
                return;
            }
            if (null == _source)
            {
                return;
            }
            AudioClip clip = obj as AudioClip;
            _source.clip = clip;
            _source.Play();
        }

        public void Stop()
        {
            if (null == _source)
            {
                return;
            }
            _source.Stop();
        }

        public void Dispose()
        {
            // Marks the wrapper so pending loads are ignored, and drops its source.
            _isDisposed = true;
            _source = null;
        }
    }
}
