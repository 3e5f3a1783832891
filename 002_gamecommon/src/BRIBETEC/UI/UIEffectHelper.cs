/*
 * Tracks UI particle effects for one owner, keyed by the attach path rather than by resource name.
 * AddEffect checks that the prefab exists and reuses or re-shows an effect already at that path.
 * Otherwise it asks the window of type T to load the effect, with a loading flag per path so that
 * repeated calls during a load start only one. HideEffect deactivates, RemoveEffect destroys and
 * forgets, and disposing the helper removes every cached effect.
 */
using System;
using System.Collections.Generic;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using UnityEngine;

namespace BRIBETEC.UI
{
    public class UIEffectHelper : Disposable
    {
        /// <summary>
        /// Loaded effect per path, and whether a load for that path is still pending.
        /// </summary>
        private readonly Dictionary<string, GameObject> _effectDic;
        private readonly Dictionary<string, bool> _effectLoadingDic;
        public UIEffectHelper()
        {
            _effectDic = new Dictionary<string, GameObject>();
            _effectLoadingDic = new Dictionary<string, bool>();
        }

        /// <summary>
        /// resName "Fire" looks for "sfx/prefabs/fire"; if that is missing, only noResourceCallback
        /// runs. If an effect already sits at path, it is reactivated and callback receives it only
        /// when it was hidden; a visible one returns silently. A different resource requested for
        /// the same path therefore gets the existing effect back.
        /// </summary>
        public void AddEffect<T>(string resName, string path = "", Vector2 pos = default(Vector2), Action<GameObject> callback = null, Action noResourceCallback = null) where T : WndBase
        {
            var sfxPath = string.Format("{0}{1}", "sfx/prefabs/", resName.ToLower());
            if (!ResourceManager.HasAssets(sfxPath))
            {
                if (noResourceCallback != null)
                    noResourceCallback();
                return;
            }
            GameObject effect;
            if (_effectDic.TryGetValue(path, out effect))
            {
                if (!effect.activeSelf)
                {
                    effect.SetActive(true);
                    if (callback != null)
                        callback(effect);
                }
                return;
            }

            bool isLoading;
            if (_effectLoadingDic.TryGetValue(path, out isLoading) && isLoading)
            {
                return;
            }

            if (_effectLoadingDic.ContainsKey(path))
            {
                _effectLoadingDic[path] = true;
            }
            else
            {
                _effectLoadingDic.Add(path, true);
            }

            // The load is done by the window from ViewManager.Get<T>(). Its callback stores the
            // new object and clears the loading flag, or destroys the object at once if this
            // helper was disposed in the meantime.
            var wnd = ViewManager.Get<T>();
            wnd.AddEffect(sfxPath, path, pos, go =>
            {
                if (!IsDispose())
                {
                    _effectLoadingDic[path] = false;
                    _effectDic.Add(path, go);
                    if (callback != null)
                        callback(go);
                }
                else
                {
                    UnityEngine.Object.DestroyImmediate(go);
                }
            });
        }

        /// <summary>
        /// Deactivates only; the object stays cached, so a later AddEffect for the path shows it
        /// again.
        /// </summary>
        public void HideEffect(string path = "")
        {
            GameObject effect;
            if (_effectDic.TryGetValue(path, out effect))
            {
                if (effect.activeSelf)
                    effect.SetActive(false);
            }
        }

        /// <summary>
        /// Destroys the cached object and clears both entries for the path. A path that is still
        /// loading is not cached yet and is left alone.
        /// </summary>
        public void RemoveEffect(string path = "")
        {
            GameObject effect;
            if (_effectDic.TryGetValue(path, out effect))
            {
                UnityEngine.Object.DestroyImmediate(effect);
                _effectDic.Remove(path);
                _effectLoadingDic.Remove(path);
            }
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            // Keys are copied first because RemoveEffect deletes from the dictionary being
            // iterated. Loads still pending are destroyed by their own callback once they finish.
            new List<string>(_effectDic.Keys).Foreach(RemoveEffect);
            _effectLoadingDic.Clear();
            _effectDic.Clear();

        }
    }
}
