/*
 * Relays animation-clip events to the assigned begin and end delegates, and key-frame indices to
 * the role. Unset targets are skipped. Dispose clears only the role; both delegates stay attached.
 */
using System;
using UnityEngine;

public class AnimationListener : MonoBehaviour 
{
	public System.Action<AnimationEvent> _onAnimationBegin;

	public System.Action<AnimationEvent> _onAnimationEnd;

	public RoleBase _roleBase;

	private void OnAnimationBegin( AnimationEvent ae )
	{
		if ( _onAnimationBegin != null )
		{
			_onAnimationBegin(ae);
		}
	}

	private void OnAnimationEnd( AnimationEvent ae )
	{
		if ( _onAnimationEnd != null )
		{
			_onAnimationEnd(ae);
		}
    }

	private void KeyCheckPoint( int index )
	{
		if ( _roleBase != null )
		{
			_roleBase.TriggerKeyFrame(index);
		}
	}
	
	public void Dispose()
	{
		_roleBase = null;
	}
}
