/*
 * Builds and runs the action of one guide step. Get picks a subclass from the step config's
 * guideAction. SetParam stores the config parameters and the step, then calls Init, where
 * subclasses resolve their target window. Excute plays the step's voice, then the subclass either
 * shows a click or drag hint on a child of a window or opens a window. Done, handed to the guide
 * window as a callback, finishes the step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace NewBieGuide
{
    public class NewbieGuideOption
    {
        protected List<string> paramList;
        protected NewbieGuideStep _step;
        public void SetParam(List<string> param, NewbieGuideStep step)
        {
            paramList = param;
            _step = step;
            Init();
        }

        protected virtual void Init()
        {

        }

        /// <summary>
        /// An unknown guideAction value gets the base option, which only plays the voice.
        /// </summary>
        public static NewbieGuideOption Get(NewbieGuideStep step)
        {
            NewbieGuideOption option;
            NewbieGuideOptionType type = (NewbieGuideOptionType)step.stepCfg.guideAction;
            switch (type)
            {
                case NewbieGuideOptionType.clickBtn:
                    option = new NewbieGuideOptionClickBtn();
                    break;
                case NewbieGuideOptionType.DownAndDrag:
                    option = new NewbieGuideOptionDownAndDrag();
                    break;
                case NewbieGuideOptionType.openWnd:
                    option = new NewbieGuideOptionOpenWnd();
                    break;
                default:
                    option = new NewbieGuideOption();
                    break;
            }
            option.SetParam(step.stepCfg.param, step);
            return option;
        }

        /// <summary>
        /// A voice id of 0 means no sound is played.
        /// </summary>
        public virtual void Excute()
        {
            if (_step.voiceId != 0)
            {
                EventManager.Send(EventEnum.PlayGuideSound, _step.voiceId);
            }
        }

        public virtual void ExcuteWeak()
        {

        }

        public void Done()
        {
            _step.Finish();
        }
    }

    /// <summary>
    /// Parameters: [0] is the window name and [1] is the child path under that window's transform.
    /// </summary>
    class NewbieGuideOptionDownAndDrag : NewbieGuideOption
    {
        WndBase _targetView;

        protected override void Init()
        {
            base.Init();

            // With fewer than two parameters, _targetView stays null and Excute does nothing
            // beyond the voice.
            if (this.paramList.Count < 2)
            {
                Log.LogError("NewbieGuideOptionClickBtn paramList.Count < 2");
                return;
            }
            _targetView = ViewManager.Get(this.paramList[0]) as WndBase;
            if (_targetView == null)
            {
                Log.LogError("找不到 paramList[0] " + paramList[0]);
            }
        }

        public override void Excute()
        {
            base.Excute();

            if (_targetView == null)
            {
                return;
            }

            // The child is looked up inside the callback registered on the window. The window is
            // made visible only after the callback is registered.
            _targetView.AddCallback(() =>
            {
                var t = _targetView.CachedTramsform.Find(this.paramList[1]);
                if (null == t)
                {
                    Log.LogError("null == t: " + _targetView.CachedGo.name + ":" + this.paramList[1]);
                    return;
                }
                ViewManager.Get<WndNewbieGuide>().ShowDownAndDragGuide(t as RectTransform, Done, _step);
            });
            _targetView.IsVisible = true;
        }
    }

    /// <summary>
    /// Parameter [0] names the window to open. autoCommit decides how the step ends: 2 finishes it
    /// after a one-shot timer of delayCommit, 0 leaves finishing to other code, and any other value
    /// finishes it at once.
    /// </summary>
    class NewbieGuideOptionOpenWnd : NewbieGuideOption
    {
        public override void Excute()
        {
            base.Excute();
            // Without parameters it returns before any autoCommit handling, so the step is not
            // finished here.
            if (this.paramList == null || this.paramList.Count == 0)
            {
                return;
            }
            WndBase wnd = ViewManager.Get(this.paramList[0]) as WndBase;
            if (wnd != null)
            {
                // A float text window gets the step description and delayCommit instead of simply
                // being shown.
                if (wnd is WndFloatText)
                {
                    (wnd as WndFloatText).Show(_step.stepCfg.desc, _step.stepCfg.delayCommit);
                }
                else
                {
                    wnd.IsVisible = true;
                }
            }

            if (_step.stepCfg.autoCommit == 2)
            {
                // The timer unregisters itself before it finishes the step.
                TimerManager.Regist(this._step.stepCfg.delayCommit, (id) =>
                {
                    TimerManager.UnRegist(id);
                    this._step.Finish();

				}, 1);

				return;
            }
            if (_step.stepCfg.autoCommit == 0)
            {
                return;
            }

            _step.Finish();
        }
    }

    /// <summary>
    /// Uses the same parameter layout as the drag option: window name, then child path.
    /// </summary>
    class NewbieGuideOptionClickBtn : NewbieGuideOption
    {
        WndBase _targetView;

        protected override void Init()
        {
            base.Init();

            if (this.paramList.Count < 2)
            {
                Log.LogError("NewbieGuideOptionClickBtn paramList.Count < 2");
                return;
            }
            var wnd = ViewManager.Get(this.paramList[0]);
            _targetView = ViewManager.Get(this.paramList[0]) as WndBase;
            if (_targetView == null)
            {
                Log.LogError("找不到 paramList[0] " + paramList[0]);
            }
        }

        public override void Excute()
        {
            base.Excute();

            if (_targetView == null)
            {
                return;
            }

            _targetView.AddCallback(() =>
            {
                var t = _targetView.CachedTramsform.Find(this.paramList[1]);
                // If the child cannot be found, the hint is skipped and automatic tasking is
                // allowed again.
                if (null == t)
                {
                    Log.LogError("null == t: " + _targetView.CachedGo.name + ":" + this.paramList[1] + "stepId:" + _step.Id);
                    var taskModel = ModelManager.Get<TaskModel>();
                    taskModel.taskItemInfoList.stopAutoTask = false;
                    return;
                }
                // An endOfFrame value of 1 defers to EndOfFrameHandler, which looks the child up
                // again after the frame and can scroll to it.
                if (this._step.stepCfg.endOfFrame == 1)
                {
                    Main.Instance.StartCoroutine(this.EndOfFrameHandler());
                    return;
                }
                ViewManager.Get<WndNewbieGuide>().ShowClickGuide(t as RectTransform, Done, _step);
            });

			// For this window type, the copy window is shown with argument 11 instead of making
			// the target visible, and the method returns there.
			if (_targetView is WndNewDemonTower)
			{
                UIManager.Instance.GetWndIntance<WndCopy>().Show(11);
				return;
			}

			_targetView.IsVisible = true;
        }

        /// <summary>
        /// scrollFactor holds [0] the ScrollRect path and [1] the normalized vertical position to
        /// set.
        /// </summary>
        private IEnumerator EndOfFrameHandler()
        {
            yield return new WaitForEndOfFrame();
            var t = _targetView.CachedTramsform.Find(paramList[1]);

            //scroll rect 寻找
            if (_step.stepCfg.scrollFactor != null && _step.stepCfg.scrollFactor.Count > 0)
            {
                var pathStr = _step.stepCfg.scrollFactor[0];
                var vNormalizedPos = float.Parse(_step.stepCfg.scrollFactor[1]);
                var scrollRect = UGUITools.GetComponent<ScrollRect>(_targetView.CachedGo, pathStr);

                //约定每页2列，固定只考虑每行2个的情况
                if (_targetView is WndDailyActivites)
                {
                    var gridLayout = scrollRect.GetComponentInChildren<GridLayoutGroup>(true);
                    if (gridLayout != null)
                    {
                        // Example: a sibling index of 4 and 10 grid children give rowIndex 5,
                        // totalRow 5 and a position of 1 - 4 / 2 / 5 = 0.6. totalRow uses integer
                        // division.
                        var rowIndex = t.GetSiblingIndex() + 1;
                        var totalRow = gridLayout.transform.childCount / 2 ;
                        vNormalizedPos = 1.0f - (rowIndex - 1) / 2.0f / totalRow;
                    }
                }
                scrollRect.verticalNormalizedPosition = vNormalizedPos;
            }

            ViewManager.Get<WndNewbieGuide>().ShowClickGuide(t as RectTransform, Done, _step);
        }
    }
}
