/*
 * Drives a sliding switch. A click on its Button flips isOn, tweens the "toggle" knob between two
 * positions and, once the tween ends, swaps the "bg" image between a light and a dark sprite.
 * Assigning isOn from code runs the same animation without calling the callback. Default sprites
 * come from the "ui/common" bundle and can be replaced with SetSprites.
 */
using System;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BRIBETEC.UI
{
    public class ToggleHelper : Disposable
    {
        private Button _btn;
        private Image _toggleBg;
        private GameObject _toggle;

        private GameObject _gameObject;

        /// <summary>
        /// Latest tween started by UpdateToggle, kept so that OnDispose can reset it.
        /// </summary>
        private TweenUIPosition twPos;

        private Sprite _spLight;
        private Sprite _spDark;

        private bool _isOn;
        public bool isOn
        {
            get { return _isOn; }
            set
            {
                _isOn = value;
                UpdateToggle();
            }
        }

        /// <summary>
        /// isOn starts false and no animation runs here, so the knob and background start as laid
        /// out in the prefab.
        /// </summary>
        public ToggleHelper(GameObject go, Action<bool> onValueChange = null)
        {
            _gameObject = go;
            _btn = go.Search<Button>();
            _btn.interactable = true;
            _toggleBg = go.Search<Image>("bg");
            _toggle = UGUITools.Find(go, "toggle");
            _spLight = ResourceManager.GetAsset("ui/common", "suoping-light") as Sprite;
            _spDark = ResourceManager.GetAsset("ui/common", "suoping-di") as Sprite;

            _btn.SetClickFunc(obj =>
            {
                isOn = !isOn;
                if (onValueChange != null)
                    onValueChange(isOn);
            });
        }

        /// <summary>
        /// Both sprites are required; a null argument logs an error and keeps the previous pair.
        /// The background is not refreshed until the next toggle.
        /// </summary>
        public void SetSprites(Sprite spLight, Sprite spDark)
        {
            if (spLight == null || spDark == null)
            {
                Debug.LogError("Set Null Sprites to ToggleHelper!");
                return;
            }

            _spLight = spLight;
            _spDark = spDark;
        }

        /// <summary>
        /// On moves the knob to (50, 0) and targets the light sprite; off moves it to (0, 0) and
        /// targets the dark one. The sprite is captured when the tween starts and applied only in
        /// the finish callback, so the background changes after the 0.2-second slide.
        /// </summary>
        private void UpdateToggle()
        {
            Sprite toSprite;
            Vector2 toPos;
            if (isOn)
            {
                toPos = new Vector2(50, 0);
                toSprite = _spLight;
            }
            else
            {
                toPos = Vector2.zero;
                toSprite = _spDark;
            }

            twPos = TweenUIPosition.Begin(_toggle, 0.2f, toPos);
            _btn.interactable = false;  //tween期间貌似可以重复点击（触发多次timer），播放动画期间设置无法点击 

            twPos.SetFinishedCallback(delegate
            {
                _btn.interactable = true;
                
                _toggleBg.SetSprite(toSprite);
            });

            twPos.enabled = true;
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            if (twPos != null)
                twPos.ResetToBeginning();
            _btn = null;
            _toggle = null;
            _toggleBg = null;
            _spLight = null;
            _spDark = null;
        }
    }
}
