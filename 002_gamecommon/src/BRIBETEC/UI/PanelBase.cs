/*
 * Gives UI panels a show/hide lifecycle around a root GameObject and records event subscriptions
 * so they can be undone later. SetBasePanel stores the root, takes the starting visibility from it
 * and runs initialization. Changing IsVisible toggles the object and calls OnShow or OnHide.
 * OnShow registers events, while OnHide and OnDispose remove them; subscriptions made through
 * RegistEvent and RegistPlayerEvent are kept in pooled entries and removed together. An optional
 * Lua callback can replace or extend each step: a set replacement hook runs instead of the
 * matching C# virtual, and the paired after-hooks run either way.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC.Base.Utils;
using ProtoBuf.Net;

public enum EventDispatchType
{
    EventManger,
    Player
}
namespace BRIBETEC.UI
{
	public class PanelBase:BRIBETEC.Base.Disposable,IVisible
	{

		/// <summary>
        /// 面板根节点
        /// </summary>
	    protected GameObject _basePanel;
		
		/// <summary>
        /// 控件是否显示
        /// </summary>
        private bool _isVisible;

        /// <summary>
        /// Because it is static, every panel instance shares this pool; entries return to it in
        /// PanelBaseUnRegistAllEvent.
        /// </summary>
        static readonly SimplePool<EventInfoVo> EventPool = new SimplePool<EventInfoVo>();
	    /// <summary>
	    /// Holds each subscription made through RegistEvent and RegistPlayerEvent, so hiding or
	    /// disposing can remove all of them in one pass.
	    /// </summary>
	    readonly List<EventInfoVo> _eventInfoVoList = new List<EventInfoVo>();

        public UITab _uiTab = new UITab();

        /// <summary>
        /// 使用这个构造函数时，请认真的重写Init()方法
        /// </summary>
	    public PanelBase()
	    {

	    }

        public PanelBase(GameObject basePanel)
        {
            // Runs the whole SetBasePanel sequence inside the constructor. No Lua hook field can
            // be assigned yet at that point, so the C# Init is what runs.
            SetBasePanel(basePanel);
        }

        /// <summary>
        ///lua init面板 ref
        /// </summary>
        public Action _luaInit;
        /// <summary>
        ///lua面板已经初始化结束 ref
        /// </summary>
        public Action _luaInited;

        /// <summary>
        ///lua注销事件 ref
        /// </summary>
        public Action _luaUnRegistAllEvent;
        /// <summary>
        ///lua已经注销事件 ref
        /// </summary>
        public Action _luaUnRegistAllEvented;

        /// <summary>
        ///lua注册事件 ref
        /// </summary>
        public Action _luaRegistEvents;
        /// <summary>
        ///lua已注册事件 ref
        /// </summary>
        public Action _luaRegistEventsed;

        /// <summary>
        /// lua面板显示 ref
        /// </summary>
        public Action _luaOnShow;
        /// <summary>
        /// lua面板隐藏 ref
        /// </summary>
        public Action _luaOnHide;
        /// <summary>
        /// lua资源释放的时候调用 ref
        /// </summary>
        public Action _luaOnDispose;

		/// <summary>
		/// 有时候是必须使用带参数的构造函数进行创建视图控件。
		/// </summary>
		public void  SetBasePanel(GameObject go)
		{
            _basePanel = go;
            // The starting state comes from the object's own active flag. A panel whose object is
            // already active therefore gets no OnShow when IsVisible is later set to true.
            _isVisible = _basePanel.activeSelf;

            // A Lua init hook replaces Init entirely; _luaInited runs after whichever one ran.
            if (_luaInit != null)
            {
                _luaInit();
            }
            else
            {
                Init();
            }

            if (_luaInited != null)
            {
                _luaInited();
            }
        }

        /// <summary>
        /// 面板初始化
        /// </summary>
        protected virtual void Init()
        {
            PanelBaseInit();
        }

        public void PanelBaseInit()
        {
        }

        public bool IsVisible
	    {
	        set
	        {
                // Setting the current value again does nothing, so OnShow and OnHide never run
                // twice in a row through this setter.
                if (_isVisible == value)
                {
                    return;
                }
                _isVisible = value;
                
                // This is Unity's object check. The flag and callbacks still update when the root
                // is missing or destroyed; only SetActive is skipped.
                if (_basePanel)
                {
                    _basePanel.SetActive(value);
                }
                
	            if (value)
	            {
	                OnShow();
	            }
	            else
	            {
	                OnHide();
	            }

	        }
            get
            {
                return _isVisible;
            }
	    }

        public void SetVisible(bool isVisible)
        {
            IsVisible = isVisible;
        }

        /// <summary>
        /// 强制刷新/更新界面
        /// 只要父容器还在显示，强制更新界面
        /// </summary>
        public virtual void OnViewShow()
        {
            PanelBaseOnViewShow();
        }

        public void PanelBaseOnViewShow()
        {
            //只要父容器还在显示，强制更新界面
	        if (_isVisible)
	        {
	            // Calls OnShow without touching the flag or the GameObject. Nothing happens while
	            // the panel is hidden.
	            OnShow();
	        }
        }

        /// <summary>
        /// 强制关闭窗口上的打开的面板
        /// 只要父容器还在显示，强制执行隐藏处理
        /// </summary>
        public virtual void OnViewHide()
        {
            PanelBaseOnViewHide();
        }

        public void PanelBaseOnViewHide()
        {
            //只要父容器还在显示，强制执行隐藏处理
            if (_isVisible)
            {
                // Calls OnHide without touching the flag or the GameObject, and only while the
                // panel counts as visible.
                OnHide();
            }
        }

        public void RegistEvent(EventEnum evt, Action<object> callback)
        {
            EventManager.Regist(evt, callback);

            // Entries come from the shared pool and go back to it when they are unregistered.
            var vo = EventPool.Pop();
            vo.EventType = EventDispatchType.EventManger;
            vo.Evt = evt;
            vo.Callback = callback;
            _eventInfoVoList.Add(vo);
        }

        public void RegistPlayerEvent(string field, FIELD_UPDATE_CALL_BACK callback)
        {
            if (RoleControl.SelfPlayerData == null)
            {
                // Without local player data, the method returns without subscribing or recording
                // anything.
                return;
            }
            RoleControl.SelfPlayerData.RegisterFieldUpdateCallBack(field, callback);
            
            var vo = EventPool.Pop();
            vo.EventType = EventDispatchType.Player;
            vo.Field = field;
            vo.PlayerCallback = callback;
            _eventInfoVoList.Add(vo);
        }

        /// <summary>
        /// 注销通过RegistEvent和RegistPlayerEvent注册的所有事件
        /// </summary>
        protected virtual void UnRegistAllEvent()
        {
            PanelBaseUnRegistAllEvent();
        }

        public void PanelBaseUnRegistAllEvent()
        {
            for (int i = 0; i < _eventInfoVoList.Count; i++)
            {
                var vo = _eventInfoVoList[i];
                if (vo == null)
                {
                    continue;
                }
                switch (vo.EventType)
                {
                    case EventDispatchType.EventManger:
                        EventManager.UnRegist(vo.Evt, vo.Callback);
                        break;

                    case EventDispatchType.Player:
                        // Nothing to remove from when the local player data is gone.
                        if (RoleControl.SelfPlayerData != null)
                        {
                            RoleControl.SelfPlayerData.RemoveFieldUpdateCallBack(vo.Field, vo.PlayerCallback);
                        }
                        break;
                }
                // Every entry goes back to the pool whatever its type. Clearing the list
                // afterwards keeps a second pass from unregistering or pushing the same entries
                // again.
                EventPool.Push(vo);
            }
            _eventInfoVoList.Clear();
        }

        /// <summary>
        /// 面板显示时注册事件
        /// </summary>
        protected virtual void RegistEvents()
        {
            PanelBaseRegistEvents();
        }

        public void PanelBaseRegistEvents()
        {
        }

        public virtual void OnEndShow()
        {
        }

        /// <summary>
        /// 当界面显示的时候调用。
        /// </summary>
        protected virtual void OnShow()
        {
            // A Lua registration hook replaces RegistEvents. The after-hook and _luaOnShow run in
            // both cases.
            if (_luaRegistEvents != null)
            {
                _luaRegistEvents();
            }
            else
            {
                RegistEvents();
            }
            
            if (_luaRegistEventsed != null)
            {
                _luaRegistEventsed();
            }
            if (_luaOnShow != null)
            {
                _luaOnShow();
            }
        }


        /// <summary>
        /// 当界面隐藏的时候调用这个函数
        /// </summary>
        protected virtual void OnHide()
        {
            // Mirrors OnShow: events registered on show are dropped on hide, and the Lua hook
            // stands in for UnRegistAllEvent when it is set.
            if (_luaUnRegistAllEvent != null)
            {
                _luaUnRegistAllEvent();
            }
            else
            {
                UnRegistAllEvent();
            }
            if (_luaUnRegistAllEvented != null)
            {
                _luaUnRegistAllEvented();
            }
            if (_luaOnHide != null)
            {
                _luaOnHide();
            }
        }
        /// <summary>
        /// 当界面销毁的时候调用这个函数
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            // Unregisters the same way as OnHide, then lets Lua release its resources and disposes
            // the tab helper.
            if (_luaUnRegistAllEvent != null)
            {
                _luaUnRegistAllEvent();
            }
            else
            {
                UnRegistAllEvent();
            }
            if (_luaUnRegistAllEvented != null)
            {
                _luaUnRegistAllEvented();
            }
            if (_luaOnDispose != null)
            {
                _luaOnDispose();
            }
            _uiTab.Dispose();
        }
	}
}
