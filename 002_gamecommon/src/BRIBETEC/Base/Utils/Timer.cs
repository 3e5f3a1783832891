/*
 * Repeating timer built on TimerManager. Set stores the interval, callback, time-scale flag, delay
 * and name; Start registers with TimerManager, and Stop unregisters. With a positive delay, Start
 * first registers a delay timer whose callback either fires the callback once and stops (interval
 * not positive) or registers the repeating timer. Set and Start both call Stop first, so any
 * existing registration is released before it is replaced.
 */
using System;
using BRIBETEC.Base;

namespace BRIBETEC.Base.Utils
{
    public class Timer : Disposable
    {
        /// <summary>
        /// True from Start until Stop, including the delay phase.
        /// </summary>
        private bool _isRunning;
        private bool _isIgnoreTimerScale;
        /// <summary>
        /// Ids come from TimerManager.Regist; zero means nothing is registered, which Stop tests
        /// with &gt; 0.
        /// </summary>
        private int _timerId;
        private int _delayTimerId;
        private float _interval;
        private float _delay;
        private string _name;
        private Action<int> _callback;
        private Action<int> _stopCallback;

        public bool IsRunning { get { return _isRunning; } }
        public Timer() { Initialization(); }

        private void Initialization()
        {
            _isRunning = false;
            _isIgnoreTimerScale = false;
            _timerId = 0;
            _interval = 0f;
            _delay = 0f;
            _name = "";
            _callback = null;
            _stopCallback = null;
        }
        /// <summary>
        /// One-off timeout handed straight to TimerManager; no id is kept, so this class cannot
        /// stop it.
        /// </summary>
        public static void StartTimeOut(float time, Action<int> callback)
        {
            TimerManager.SetTimeOut(time, callback);
        }
        public void Set(float interval, Action<int> callback, 
            bool ignoreTimeScale = true, float delay = 0f, string name = "")
        {
            // A running timer is stopped by Set and stays stopped until Start is called again.
            Stop();
            _interval = interval;
            _isIgnoreTimerScale = ignoreTimeScale;
            _callback = callback;
            _delay = delay;
            _name = name;
        }
        public void SetStopCallback(Action<int> stopCallback)
        {
            _stopCallback = stopCallback;
        }
        /// <summary>
        /// isCallbackRightNow fires the callback once right after the repeating registration, in
        /// addition to the regular ticks; with a delay, that happens only after the delay ends.
        /// </summary>
        public void Start(bool isCallbackRightNow = false)
        {
            Stop();
            if (_delay > 0f)
            {
                _isRunning = true;
                _delayTimerId = TimerManager.Regist(_delay,
                    (id) => {
                        _delayTimerId = 0;
                        // With a non-positive interval the delay works as a single timeout: the
                        // callback runs once, then Stop clears the running state.
                        if (_interval <= 0f) 
                        {
                            _callback(_delayTimerId);
                            Stop();
                            return;
                        }
                        _isRunning = true;
                        _timerId = TimerManager.Regist(_interval,
                            _callback, _isIgnoreTimerScale, int.MaxValue);
                        if (isCallbackRightNow) { _callback(_timerId); }
                    }, 1);
            }
            else
            {
                _isRunning = true;
                _timerId = TimerManager.Regist(_interval,
                    _callback, _isIgnoreTimerScale, int.MaxValue);
                if (isCallbackRightNow) { _callback(_timerId); }
            }
        }
        public void Stop()
        {
            _isRunning = false;
            if (_delayTimerId > 0)
            {
                TimerManager.UnRegist(_delayTimerId);
                _delayTimerId = 0;
            }
            if (_timerId > 0)
            {
                // Runs only when the repeating timer was registered, with its id, before
                // unregistering; stopping during the delay phase skips it.
                if (_stopCallback != null) { _stopCallback(_timerId); }
                TimerManager.UnRegist(_timerId);
                _timerId = 0;
            }
        }
        protected override void OnDispose()
        {
            base.OnDispose();
            Stop();
            // Stop must come before Initialization, which zeroes _timerId; in the reverse order
            // the repeating registration would stay in TimerManager.
            Initialization();
        }
        public override string ToString()
        {
            return base.ToString();
        }
    }
}
