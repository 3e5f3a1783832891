/*
 * Wraps one UI GameObject with a visibility flag and lifecycle hooks for subclasses. Visibility
 * can be set before an object is attached; attaching applies it, then calls OnInit and, if
 * visible, OnShow. Later visibility changes call OnShow or OnHide, and Dispose destroys the object
 * and then calls OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIViewBase
{
	public UIViewBase(bool visible = true)
	{
		_isVisible = visible;
	}
	
	public GameObject CachedGo
	{
		get
		{
			return _go;
		}
		set
		{
			// The object can be attached only once; a null value or a second assignment is
			// ignored.
			if(null != _go || null == value)
				return;
			
			_go = value;
			if(null != _go)
			{
				_rectTransform = _go.transform as RectTransform;
				_go.SetActive(_isVisible);
				OnInit();
				if(_isVisible) OnShow();
			}
		}
	}
	
	public RectTransform CachedTramsform
	{
		get
		{
			return _rectTransform;
		}
	}
	
	public bool IsVisible
	{
		get
		{
			return _isVisible;
		}
		set
		{
			if(null != _go && _go.activeSelf != value)
				_go.SetActive(value);
			
			// Setting visible when already visible calls OnReshow rather than OnShow.
			if(_isVisible == value)
			{
				if(value && null != _go)
					OnReshow();
				
				return;
			}
			
			_isVisible = value;
			if(null != _go)
			{
				if(_isVisible)	OnShow();
				else			OnHide();
			}
		}
	}

	protected virtual GameObject Find(string path)
	{
		Transform child = _go.transform.FindChild(path);
		if(null == child)
			return null;
		
		return child.gameObject;
	}
	
	protected virtual T Find<T>(string path) where T : Component
	{
		// An empty path returns the component on the root object itself.
		Transform child = string.IsNullOrEmpty(path) ? _go.transform : _go.transform.FindChild(path);
		if (child == null)
		{
			return null;
		}
		return child.GetComponent<T>();
	}

	protected virtual void OnInit(){}
	protected virtual void OnShow(){}
	protected virtual void OnReshow(){}
	protected virtual void OnHide(){}
	protected virtual void OnDestroy(){}
	public virtual void OnClose(){}
	
	public void Dispose()
	{
		if(null == _go)
			return;
		
		GameObject.Destroy(_go);
		_go = null;
		_rectTransform = null;
		
		OnDestroy();
	}
	
	private bool _isVisible;
	private GameObject _go;
	private RectTransform _rectTransform;
}
