/*
 * Lazily created singleton, reached through Instance, exposing Run, which takes an action with an
 * object argument, and Recycle.
 */
using UnityEngine;

public class JobSystem
{
	private static JobSystem _instance;
	public static JobSystem Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = new JobSystem();
			}
			return _instance;
		}
	}

	private JobSystem()
	{
	}

	public void Run(System.Action<object> action)
	{	
	
	}

	public void Recycle()
	{
		
	}
}
