/*
 * Plays background music and 2D UI sounds through two AudioSources added to the main game object,
 * applying the player's on/off and volume settings and re-reading them whenever the settings
 * events fire. Voice recording or playback mutes both sources until the matching end event
 * restores the settings. A BGM change loads the clip asynchronously and, when a clip is already
 * set, fades it out, swaps in the new one and fades back in, releasing the old clip's reference
 * afterwards. Each UI sound holds a resource reference that a timer releases once the clip's
 * length has passed.
 */
using System.Collections.Generic;
using UnityEngine;

public class TwoDSoundManager : ControlBase
{
    private bool _isBGMOpen = true;
    private float _musicVolume = 1f;

    private bool _isSoundEffectOpen = true;
    private float _soundEffectVolume = 1f;

    private AudioSource _bgmAudioSource;
    private AudioSource _uiAudioSource;

    private string _sceneClipPath;
    private string _lastSceneClipPath;
    private bool _isBGMLoaded = false;
    /// <summary>
    /// Paths that Init marks with AddDonnotRelease.
    /// </summary>
    private HashSet<string> _alwaysKeepMap = new HashSet<string>();

    AudioClip _audioClipBGM;

    /// <summary>
    /// Maps the timer started for each UI sound to the clip path whose reference it releases.
    /// </summary>
    private Dictionary<int, string> _timerId2ClipPathMap = new Dictionary<int, string>();
    private Tweener _tweenerBGM = null;

    #region ControlBase

    public override void Init()
    {
        base.Init();

        var iter = _alwaysKeepMap.GetEnumerator();
        while (iter.MoveNext())
        {
            ResourceManager.AddDonnotRelease(iter.Current);
        }

        var go = Main.Instance.gameObject;

        _bgmAudioSource = go.AddComponent<AudioSource>();
        // spatialBlend 0 keeps both sources fully 2D, so listener position has no effect on them.
        _bgmAudioSource.spatialBlend = 0f;
        _bgmAudioSource.loop = true;

        _uiAudioSource = go.AddComponent<AudioSource>();
        _uiAudioSource.spatialBlend = 0f;

        // The setters skip values equal to the current field, and the fields start at open and 1
        // to match a fresh AudioSource, so only settings that differ are applied.
        SetBGMOpen(SettingModel.Sound == 1);
        SetMusicVolume(SettingModel.VolumeOfSound);
        SetSoundEffectOpen(SettingModel.SoundEffect == 1);
        SetSoundEffectVolume(SettingModel.VolumeOfSoundEffect);

        EventManager.Regist(EventEnum.PlaySound, OnPlayeSoundByConfigId);

        EventManager.Regist(EventEnum.onSoundEffectSwitched, OnSoundEffectSwitched);
        EventManager.Regist(EventEnum.onBGMSwitched, OnSoundSwitched);
        EventManager.Regist(EventEnum.onSoundEffectValueChanged, OnSoundEffectValueChanged);
        EventManager.Regist(EventEnum.onBGMValueChanged, OnBGMValueChanged);

        // Recording and voice playback share the same mute and restore handlers.
        EventManager.Regist(EventEnum.onBeginRecordAudio, OnTmpCloseAudio);
        EventManager.Regist(EventEnum.onEndRecordAudio, OnRecoverTmpAudio);

        EventManager.Regist(EventEnum.onBeginPlayAudio, OnTmpCloseAudio);
        EventManager.Regist(EventEnum.onEndPlayAudio, OnRecoverTmpAudio);
    }

    void OnTmpCloseAudio(System.Object obj)
    {
        SetSoundEffectOpen(false);
        SetBGMOpen(false);
    }

    void OnRecoverTmpAudio(System.Object obj)
    {
        // Restores from the saved settings rather than from the state before muting, so setting
        // changes made meanwhile take effect.
        SetSoundEffectOpen(SettingModel.SoundEffect == 1);
        SetBGMOpen(SettingModel.Sound == 1);
    }

    void OnSoundEffectSwitched(System.Object obj)
    {
        SetSoundEffectOpen(SettingModel.SoundEffect == 1);
    }

    void OnSoundSwitched(System.Object obj)
    {
        SetBGMOpen(SettingModel.Sound == 1);
    }

    void OnSoundEffectValueChanged(System.Object obj)
    {
        SetSoundEffectVolume(SettingModel.VolumeOfSoundEffect);
    }

    void OnBGMValueChanged(System.Object obj)
    {
        SetMusicVolume(SettingModel.VolumeOfSound);
    }

    void OnPlayeSoundByConfigId(System.Object obj)
    {
        // The event payload must be a boxed int config id; the cast throws otherwise.
        PlaySoundByConfigId((int)obj);
    }

    public void PlaySoundByConfigId(int configId)
    {
        var soundConfig = ConfigManager.GetConfig<ConfigSoundconfig>(configId);
        if (soundConfig == null)
        {
            Log.LogError("音效表没有这个id", configId);
            return;
        }
        // The config's Url is relative; PlayUISound adds the sound/ prefix.
        this.PlayUISound(soundConfig.Url);
    }
    //打开背景音乐
    public void SetBGMOpen(bool isOpen)
    {
        // Muting keeps the clip playing silently, so reopening resumes at the clip's current
        // position.
        if (this._isBGMOpen == isOpen)
            return;

        this._isBGMOpen = isOpen;

        _bgmAudioSource.mute = !isOpen;
    }

    public void SetMusicVolume(float volume)
    {
        // Changes smaller than 0.01 are ignored; otherwise a running BGM fade-in is stopped so it
        // cannot overwrite the new volume, while a fade-out runs on so the pending clip swap happens.
        if (Mathf.Abs(_musicVolume - volume) < 0.01f)
            return;

        this._musicVolume = volume;

        if(null != _tweenerBGM && _tweenerBGM.enabled && _bgmAudioSource.clip == _audioClipBGM)
        {
            _tweenerBGM.enabled = false;
        }

        _bgmAudioSource.volume = volume;
    }

    //打开UI音效
    public void SetSoundEffectOpen(bool isOpen)
    {
        if (this._isSoundEffectOpen == isOpen)
            return;

        this._isSoundEffectOpen = isOpen;

        _uiAudioSource.mute = !isOpen;
    }

    public void SetSoundEffectVolume(float volume)
    {
        // Same 0.01 threshold as the music volume.
        if (Mathf.Abs(_soundEffectVolume - volume) < 0.01f)
            return;

        this._soundEffectVolume = volume;

        _uiAudioSource.volume = volume;
    }

    public void PlayBGM(string path)
    {
        // Asking for the current path again does nothing, even while its load is still pending.
        if (_sceneClipPath == path)
        {
            return;
        }

        // The previous clip never finished loading, so its reference is released at once, any
        // running fade is stopped, and no previous path is kept for later release.
        if (_sceneClipPath != null && !_isBGMLoaded)
        {
            ResourceManager.RemoveRef(_sceneClipPath, true);

            if (null != _tweenerBGM && _tweenerBGM.isActiveAndEnabled)
            {
                _tweenerBGM.enabled = false;
            }

            _lastSceneClipPath = null;
        }
        else
        {
            // The previous clip, which may still be playing, is remembered so OnBGMVolume0
            // releases it after the fade-out.
            _lastSceneClipPath = _sceneClipPath;
        }
        
        _sceneClipPath = path;

        // A null path clears the current path without loading anything or stopping the clip that
        // is playing.
        if (path != null)
        {
            _isBGMLoaded = false;
            ResourceManager.AddRef(path);
            ResourceManager.LoadAsset(path, OnBgmClipLoaded);
        }
    }

    void OnBgmClipLoaded(UnityEngine.Object obj, string path)
    {
        // Set before the stale check, so a finished load for an older path also marks the BGM as
        // loaded.
        _isBGMLoaded = true;

        // Ignores loads for paths replaced by a later PlayBGM call.
        if (path != _sceneClipPath)
            return;

        _audioClipBGM = obj as AudioClip;

        // No clip set yet: the new one starts at the current volume with no fade.
        if (null == _bgmAudioSource.clip)
        {
            if (null != _audioClipBGM)
            {
                _bgmAudioSource.clip = _audioClipBGM;
                _bgmAudioSource.Play();
            }
        }
        else
        {
            // Otherwise the current clip fades to 0, and the swap happens in OnBGMVolume0 when the
            // tween finishes.
            _tweenerBGM = TweenVolume.Begin(_bgmAudioSource, 1f, 0f);
            _tweenerBGM.SetFinishedCallback(OnBGMVolume0);
        }
    }

    void OnBGMVolume0()
    {
        if (_lastSceneClipPath != null)
        {
            // The old clip's reference is released only now, after it has faded out.
            ResourceManager.RemoveRef(_lastSceneClipPath, true);
        }

        _bgmAudioSource.clip = _audioClipBGM;
        _bgmAudioSource.Play();

        // Fades back up to the music volume as stored at this moment.
        _tweenerBGM = TweenVolume.Begin(_bgmAudioSource, 1f, this._musicVolume);
    }

    public void PlayUISound(string clipPath)
    {
        // Every UI sound path gets the sound/ prefix, and each play adds one reference.
        clipPath = "sound/" + clipPath;
        ResourceManager.AddRef(clipPath);
        ResourceManager.LoadAsset(clipPath, OnUIClipLoaded);
    }

    void OnUIClipLoaded(UnityEngine.Object obj, string path)
    {
        var clip = obj as AudioClip;
        _uiAudioSource.PlayOneShot(clip);
        float time = clip.length;
        // The reference is held for the clip's length; this Regist overload counts scaled time, so
        // the hold stretches or shrinks with timeScale.
        var timerId = TimerManager.Regist(time, OnUIClipTimeup);
        _timerId2ClipPathMap.Add(timerId, path);
    }

    void OnUIClipTimeup(int timerId)
    {
        // Releases one reference per play, matching the AddRef in PlayUISound.
        var clipPath = _timerId2ClipPathMap[timerId];
        ResourceManager.RemoveRef(clipPath, true);
        _timerId2ClipPathMap.Remove(timerId);
    }

    #endregion
}
